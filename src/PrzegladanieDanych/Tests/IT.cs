using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// One result panel for a touch current test row. The four-argument constructor builds the panel, and
    /// the three-argument one only fills Excel. Every VAL_It column is a value, shown with its
    /// "_Limit" column next to it.
    /// </summary>
    internal class IT : UserControl
    {
        private const string prefix = "VAL_It";
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";

        public string Excel => excel;


        public IT(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            InitializeComponent();
            _kryptonManager = manager;
            Pe6Compatible();
            _lang = lang;
            label_IT.Text = lang.ReadString("PAT815Tests", "label_IT", label_IT.Text);
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            if (table.Rows.Count > 1)
                label_IT.Text += " #" + (row + 1);
            KryptonLabel kryptonLabel = new KryptonLabel();
            kryptonLabel.Text = table.Rows[row]["VAL_DateTime"].ToString();
            tableLayoutPanel1.Controls.Add(kryptonLabel, 1, 0);
            // One row per value, from row 1 down; the limit goes in column 2 of the same row.
            int tableRow = 1;
            foreach (DataColumn column in table.Columns)
            {
                if (!IsValue(column))
                    continue;
                KryptonLabel kryptonLabel1 = new KryptonLabel();
                kryptonLabel1.Tag = column.ColumnName;
                kryptonLabel1.Text = ValueText(table, column, row);
                tableLayoutPanel1.Controls.Add(kryptonLabel1, 1, tableRow);
                if (table.Columns.Contains(column.ColumnName + "_Limit"))
                {
                    KryptonLabel kryptonLabel2 = new KryptonLabel();
                    kryptonLabel2.Tag = "limit";
                    kryptonLabel2.Text = LimitText(table, column, row);
                    tableLayoutPanel1.Controls.Add(kryptonLabel2, 2, tableRow);
                }
                tableRow++;
            }
        }


        /// <summary>
        /// Lines are each value followed by its limit, then time and verdict, with no newline after
        /// the verdict.
        /// </summary>
        public IT(Lang lang, DataTable table, int row)
        {
            _lang = lang;
            foreach (DataColumn column in table.Columns)
            {
                if (!IsValue(column))
                    continue;
                excel += ValueText(table, column, row) + "\n";
                if (table.Columns.Contains(column.ColumnName + "_Limit"))
                    excel += LimitText(table, column, row) + "\n";
            }
            excel += table.Rows[row]["VAL_DateTime"] + "\n";
            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                else
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
            }
        }

        private static bool IsValue(DataColumn column)
        {
            return column.ColumnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) &&
                   !column.ColumnName.EndsWith("_Limit", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Translation key of a value column: "IT" for the main value (prefix, "_" and that name), otherwise
        /// "IT_" and the rest of the name in upper case, e.g. "IT_UN".
        /// </summary>
        private static string Key(DataColumn column)
        {
            string rest = column.ColumnName.Substring(prefix.Length).TrimStart('_');
            return string.Equals(rest, "IT", StringComparison.OrdinalIgnoreCase) ? "IT" : "IT_" + rest.ToUpperInvariant();
        }

        /// <summary>
        /// Values that already carry "&lt;" or "&gt;" are shown without " = ".
        /// </summary>
        private string ValueText(DataTable table, DataColumn column, int row)
        {
            string key = Key(column);
            string value = table.Rows[row][column].ToString();
            string name = key == "IT" ? _lang.ReadString("PAT815Tests", "label_IT", "IT") : _lang.ReadString("PAT815Tests", key, key);
            return name + (value.StartsWith("<") || value.StartsWith(">") ? " " : " = ") + value;
        }

        private string LimitText(DataTable table, DataColumn column, int row)
        {
            string key = Key(column) + "_LIMIT";
            return _lang.ReadString("PAT815Tests", key, key.Replace('_', ' ')) + " = " + table.Rows[row][column.ColumnName + "_Limit"];
        }


        /// <summary>
        /// Same recolouring as the other panels, applied only under the product named by
        /// ReaderForm.TelbetorPE6Name.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                tableLayoutPanel1.BackColor =
                    KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundCustom3,
                        PaletteState.Normal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label_IT = new KryptonLabel();
            pictureBox1 = new PictureBox();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(label_IT, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // label_IT
            // 
            label_IT.Location = new Point(3, 3);
            label_IT.Name = "label_IT";
            label_IT.Size = new Size(49, 20);
            label_IT.TabIndex = 2;
            label_IT.Tag = "label_IT";
            label_IT.Values.Text = "IT";
            // 
            // pictureBox1
            // 
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(3, 29);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(43, 51);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            tableLayoutPanel1.SetRowSpan(pictureBox1, 8);
            // 
            // IT
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Name = "IT";
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel label_IT;

        private PictureBox pictureBox1;
    }
}
