using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// One result panel for a substitute leakage current test row. The four-argument constructor builds the panel, and
    /// the three-argument one only fills Excel. Every VAL_ISUB column is a value, shown with its
    /// "_Limit" column next to it.
    /// </summary>
    internal class ISUB : UserControl
    {
        private const string prefix = "VAL_ISUB";
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";

        public string Excel => excel;


        public ISUB(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            InitializeComponent();
            _kryptonManager = manager;
            Pe6Compatible();
            _lang = lang;
            label_ISUB.Text = lang.ReadString("PAT815Tests", "label_ISUB", label_ISUB.Text);
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            if (table.Rows.Count > 1)
                label_ISUB.Text += " #" + (row + 1);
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
        public ISUB(Lang lang, DataTable table, int row)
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
        /// Translation key of a value column: "ISUB" for the main value (prefix, "_" and that name), otherwise
        /// "ISUB_" and the rest of the name in upper case, e.g. "ISUB_UN".
        /// </summary>
        private static string Key(DataColumn column)
        {
            string rest = column.ColumnName.Substring(prefix.Length).TrimStart('_');
            return string.Equals(rest, "ISUB", StringComparison.OrdinalIgnoreCase) ? "ISUB" : "ISUB_" + rest.ToUpperInvariant();
        }

        /// <summary>
        /// Values that already carry "&lt;" or "&gt;" are shown without " = ".
        /// </summary>
        private string ValueText(DataTable table, DataColumn column, int row)
        {
            string key = Key(column);
            string value = table.Rows[row][column].ToString();
            string name = key == "ISUB" ? _lang.ReadString("PAT815Tests", "label_ISUB", "ISUB") : _lang.ReadString("PAT815Tests", key, key);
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
            label_ISUB = new KryptonLabel();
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
            tableLayoutPanel1.Controls.Add(label_ISUB, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // label_ISUB
            // 
            label_ISUB.Location = new Point(3, 3);
            label_ISUB.Name = "label_ISUB";
            label_ISUB.Size = new Size(49, 20);
            label_ISUB.TabIndex = 2;
            label_ISUB.Tag = "label_ISUB";
            label_ISUB.Values.Text = "ISUB";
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
            // ISUB
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Name = "ISUB";
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel label_ISUB;

        private PictureBox pictureBox1;
    }
}
