/*
 * Renders one row of a DataTable of test results either as a panel or, through a second
 * constructor, as plain text exposed by Excel. The display constructor builds the designer grid,
 * recolours it for the product named by ReaderForm.TelbetorPE6Name, and picks a pass or fail icon
 * from VAL_Verdict. It then adds labels for the date, IHV, limit, UN and an optional UHV. The text
 * constructor never calls InitializeComponent, so its instance carries only the Excel string,
 * built from the same columns. Both index table.Rows[row], so row must lie inside the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class HV : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";
        /// <summary>
        /// Filled only by the text constructor; an instance made by the display constructor returns
        /// the empty string.
        /// </summary>
        public string Excel => excel;


        /// <summary>
        /// Reads VAL_DateTime, VAL_HV_IHV, VAL_HV_IHV_Limit and VAL_HV_Un unconditionally;
        /// VAL_Verdict and VAL_HV_UHV_Max are checked first, and their icon or label is skipped
        /// when the column is absent.
        /// </summary>
        public HV(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates tableLayoutPanel1 and sets the
            // SystemColors.Control default that this call may replace. It reads the static global
            // palette, so _kryptonManager need not be set yet.
            Pe6Compatible();
            _kryptonManager = manager;
            _lang = lang;
            label_HV.Text = lang.ReadString("PAT815Tests", label_HV.Name, label_HV.Text);
            // A verdict of 1 shows the ok icon and any other integer shows the nok icon; without
            // the column the picture box stays empty.
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            // Rows are numbered from one only when the table holds several, e.g. row 2 of 3 gives
            // the suffix " #3".
            if (table.Rows.Count > 1)
                label_HV.Text += " #" + (row + 1);
            KryptonLabel kryptonLabel = new KryptonLabel();
            kryptonLabel.Text = table.Rows[row]["VAL_DateTime"].ToString();
            tableLayoutPanel1.Controls.Add(kryptonLabel, 1, 0);
            KryptonLabel kryptonLabel1 = new KryptonLabel();
            kryptonLabel1.Tag = "IHV";
            var ihv = table.Rows[row]["VAL_HV_IHV"].ToString();
            // A value that already carries a comparison sign, e.g. "<0.5", is joined with a space
            // ("IHV <0.5"), while a plain value gets " = " ("IHV = 0.5").
            if (ihv.Contains("<") || ihv.Contains(">"))
            {
                kryptonLabel1.Text = _lang.ReadString("PAT815Tests", "HV_IHV", "IHV") + " " + ihv;
            }
            else
            {
                kryptonLabel1.Text = _lang.ReadString("PAT815Tests", "HV_IHV", "IHV") + " = " + ihv;
            }
            tableLayoutPanel2.Controls.Add(kryptonLabel1, 0, 0);
            KryptonLabel kryptonLabel2 = new KryptonLabel();
            kryptonLabel2.Tag = "IHV limit";
            kryptonLabel2.Text = _lang.ReadString("PAT815Tests", "HV_IHV_LIMIT", "IHV LIMIT") + " = " +
                                 table.Rows[row]["VAL_HV_IHV_Limit"];
            tableLayoutPanel2.Controls.Add(kryptonLabel2, 1, 0);
            KryptonLabel kryptonLabel3 = new KryptonLabel();
            kryptonLabel3.Tag = "UN";
            kryptonLabel3.Text = _lang.ReadString("PAT815Tests", "HV_UN", "UN") + " = " + table.Rows[row]["VAL_HV_Un"];
            tableLayoutPanel2.Controls.Add(kryptonLabel3, 2, 0);
            // UHV goes on the second row of tableLayoutPanel2, under IHV, and only when the cell
            // text is non-empty, so a DBNull cell adds no label.
            if (table.Columns.Contains("VAL_HV_UHV_Max"))
            {
                KryptonLabel kryptonLabel4 = new KryptonLabel();
                kryptonLabel4.Tag = "UHV_MAX";
                var uhv = table.Rows[row]["VAL_HV_UHV_Max"].ToString();
                if (uhv != "")
                {
                    if (uhv.Contains("<") || uhv.Contains(">"))
                    {
                        kryptonLabel4.Text = _lang.ReadString("PAT815Tests", "HV_UHV", "UHV") + " " + uhv;
                    }
                    else
                    {
                        kryptonLabel4.Text = _lang.ReadString("PAT815Tests", "HV_UHV", "UHV") + " = " + uhv;
                    }
                    tableLayoutPanel2.Controls.Add(kryptonLabel4, 0, 1);
                }
            }
        }


        /// <summary>
        /// Only under the product named by ReaderForm.TelbetorPE6Name does the outer panel take the
        /// palette grid colour instead of SystemColors.Control.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                tableLayoutPanel1.BackColor =
                    KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundCustom3,
                        PaletteState.Normal);
        }


        /// <summary>
        /// Text-only constructor. The line order is IHV, limit, UN, optional UHV, date, verdict.
        /// Every line but the verdict ends in "\n", so without VAL_Verdict the text ends with the
        /// date line's newline.
        /// </summary>
        public HV(Lang lang, DataTable table, int row)
        {
            _lang = lang;
            var ihv = table.Rows[row]["VAL_HV_IHV"].ToString();
            if (ihv.Contains("<") || ihv.Contains(">"))
            {
                excel += _lang.ReadString("PAT815Tests", "HV_IHV", "IHV") + " " + ihv + "\n";
            }
            else
            {
                excel += _lang.ReadString("PAT815Tests", "HV_IHV", "IHV") + " = " + ihv + "\n";
            }
            excel += _lang.ReadString("PAT815Tests", "HV_IHV_LIMIT", "IHV LIMIT") + " = " +
                     table.Rows[row]["VAL_HV_IHV_Limit"] + "\n";
            excel += _lang.ReadString("PAT815Tests", "HV_UN", "UN") + " = " + table.Rows[row]["VAL_HV_Un"] + "\n";
            // A missing UHV column is treated like an empty cell, and neither adds a line.
            var uhv = table.Columns.Contains("VAL_HV_UHV_Max") ? table.Rows[row]["VAL_HV_UHV_Max"].ToString() : "";
            if (uhv != "")
            {
                if (uhv.Contains("<") || uhv.Contains(">"))
                {
                    excel += _lang.ReadString("PAT815Tests", "HV_UHV", "UHV") + " " + uhv + "\n";
                }
                else
                {
                    excel += _lang.ReadString("PAT815Tests", "HV_UHV", "UHV") + " = " + uhv + "\n";
                }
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

        /// <summary>
        /// InitializeComponent never assigns components, so with either constructor only
        /// base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// tableLayoutPanel1 is a 2×2 grid with a fixed 26-pixel title row: label_HV at (0,0), the
        /// icon at (0,1), and tableLayoutPanel2 for the value labels at (1,1). The constructor
        /// later puts the date at (1,0).
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label_HV = new KryptonLabel();
            pictureBox1 = new PictureBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = SystemColors.Control;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(label_HV, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 11;
            // 
            // label_HV
            // 
            label_HV.Location = new Point(3, 3);
            label_HV.Name = "label_HV";
            label_HV.Size = new Size(27, 20);
            label_HV.TabIndex = 2;
            label_HV.Tag = "label_HV";
            label_HV.Values.Text = "HV";
            // 
            // pictureBox1
            // 
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(3, 29);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(43, 51);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(52, 29);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RightToLeft = RightToLeft.No;
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(385, 51);
            tableLayoutPanel2.TabIndex = 3;
            // 
            // HV
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "HV";
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel label_HV;

        private PictureBox pictureBox1;

        private TableLayoutPanel tableLayoutPanel2;
    }
}
