/*
 * Renders one row of VAL_Iclamp results either as a panel or as plain text exposed by Excel. The
 * display constructor builds the designer grid and recolours it for the product named by
 * ReaderForm.TelbetorPE6Name. It then sets a verdict icon and adds date, value and limit labels
 * directly to that grid. The text constructor skips InitializeComponent and fills only Excel, in
 * the order value, limit, date, verdict.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class IClamp : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";

        public string Excel => excel;


        public IClamp(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            InitializeComponent();
            // Runs after InitializeComponent because tableLayoutPanel1 only exists from there on;
            // the palette it reads is static.
            Pe6Compatible();
            _kryptonManager = manager;
            _lang = lang;
            // Here the third argument is an empty string rather than the designer text "IClamp".
            label_IClamp.Text = _lang.ReadString("PAT815Tests", "label_IClamp", "");
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            // With several rows, row 0 of 2 gets the suffix " #1".
            if (table.Rows.Count > 1)
                label_IClamp.Text += " #" + (row + 1);
            // Every label goes straight into tableLayoutPanel1: the date at (1,0) beside the
            // title, the value at (1,1) and the limit at (2,1), to the right of the icon.
            KryptonLabel kryptonLabel = new KryptonLabel();
            kryptonLabel.Text = table.Rows[row]["VAL_DateTime"].ToString();
            tableLayoutPanel1.Controls.Add(kryptonLabel, 1, 0);
            KryptonLabel kryptonLabel1 = new KryptonLabel();
            kryptonLabel1.Tag = "ICLAMP";
            kryptonLabel1.Text = _lang.ReadString("PAT815Tests", "label_IClamp", label_IClamp.Text) + " = " +
                                 table.Rows[row]["VAL_Iclamp"];
            tableLayoutPanel1.Controls.Add(kryptonLabel1, 1, 1);
            KryptonLabel kryptonLabel2 = new KryptonLabel();
            kryptonLabel2.Tag = "limit";
            kryptonLabel2.Text = _lang.ReadString("PAT815Tests", "IClamp_LIMIT ", "IClamp_LIMIT") + " = " +
                                 table.Rows[row]["VAL_Iclamp_Limit"];
            tableLayoutPanel1.Controls.Add(kryptonLabel2, 2, 1);
        }


        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                tableLayoutPanel1.BackColor =
                    KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundCustom3,
                        PaletteState.Normal);
        }


        /// <summary>
        /// Excel lines end in "\n" except the verdict, which is appended last and only when
        /// VAL_Verdict exists.
        /// </summary>
        public IClamp(Lang lang, DataTable table, int row)
        {
            _lang = lang;
            excel += _lang.ReadString("PAT815Tests", "label_IClamp", "label_IClamp") + " = " +
                     table.Rows[row]["VAL_Iclamp"] + "\n";
            excel += _lang.ReadString("PAT815Tests", "IClamp_LIMIT ", "IClamp_LIMIT") + " = " +
                     table.Rows[row]["VAL_Iclamp_Limit"] + "\n";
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
        /// components is never assigned in InitializeComponent, so the check fails and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label_IClamp = new KryptonLabel();
            pictureBox1 = new PictureBox();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(label_IClamp, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // label_IClamp
            // 
            label_IClamp.Location = new Point(3, 3);
            label_IClamp.Name = "label_IClamp";
            label_IClamp.Size = new Size(49, 20);
            label_IClamp.TabIndex = 2;
            label_IClamp.Tag = "label_IClamp";
            label_IClamp.Values.Text = "IClamp";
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
            // IClamp
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Name = "IClamp";
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel label_IClamp;

        private PictureBox pictureBox1;
    }
}
