using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// One result panel for a test row whose values are the columns starting with prefix (e.g.
    /// VAL_IPE), each shown with its "_Limit" column next to it; name (e.g. IPE) gives the
    /// translation keys. The panel constructor builds the panel, the other one only fills Excel.
    /// IPE, ISUB, IT, Power and IEC are such panels.
    /// </summary>
    internal class ValueTestPanel : UserControl
    {
        private readonly string prefix;
        private readonly string name;
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";

        public string Excel => excel;


        protected ValueTestPanel(string prefix, string name, string titleKey, string titleDefault, KryptonManager manager, Lang lang, DataTable table, int row)
        {
            this.prefix = prefix;
            this.name = name;
            InitializeComponent();
            _kryptonManager = manager;
            Pe6Compatible();
            _lang = lang;
            labelTitle.Text = lang.ReadString("PAT815Tests", titleKey, titleDefault);
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            if (table.Rows.Count > 1)
                labelTitle.Text += " #" + (row + 1);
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
        protected ValueTestPanel(string prefix, string name, Lang lang, DataTable table, int row)
        {
            this.prefix = prefix;
            this.name = name;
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

        private bool IsValue(DataColumn column)
        {
            return column.ColumnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) &&
                   !column.ColumnName.EndsWith("_Limit", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Translation key of a value column: name for the main value (prefix, "_" and name), otherwise
        /// name, "_" and the rest of the column name in upper case, e.g. "IPE_UN".
        /// </summary>
        private string Key(DataColumn column)
        {
            string rest = column.ColumnName.Substring(prefix.Length).TrimStart('_');
            return string.Equals(rest, name, StringComparison.OrdinalIgnoreCase) ? name : name + "_" + rest.ToUpperInvariant();
        }

        /// <summary>
        /// Values that already carry "&lt;" or "&gt;" are shown without " = ".
        /// </summary>
        private string ValueText(DataTable table, DataColumn column, int row)
        {
            string key = Key(column);
            string value = table.Rows[row][column].ToString();
            string text = key == name ? _lang.ReadString("PAT815Tests", "label_" + name, name) : _lang.ReadString("PAT815Tests", key, key);
            return text + (value.StartsWith("<") || value.StartsWith(">") ? " " : " = ") + value;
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
            labelTitle = new KryptonLabel();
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
            tableLayoutPanel1.Controls.Add(labelTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // labelTitle
            // 
            labelTitle.Location = new Point(3, 3);
            labelTitle.Name = "label_" + name;
            labelTitle.Size = new Size(49, 20);
            labelTitle.TabIndex = 2;
            labelTitle.Tag = "label_" + name;
            labelTitle.Values.Text = name;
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
            // ValueTestPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Name = name;
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel labelTitle;

        private PictureBox pictureBox1;
    }
}
