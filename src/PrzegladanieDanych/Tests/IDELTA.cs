/*
 * Renders one row of VAL_Idelta_Idelta results either as a panel or as plain text exposed by
 * Excel. The display constructor builds the designer grid and recolours it for the product named
 * by ReaderForm.TelbetorPE6Name. It then sets a verdict icon and places date, value and limit
 * labels in the four-column grid. The text constructor skips InitializeComponent, so its instance
 * holds only the Excel string: value, limit, date and then the verdict if that column exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class IDELTA : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private string excel = "";

        public string Excel => excel;


        public IDELTA(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            InitializeComponent();
            _kryptonManager = manager;
            // Runs after _kryptonManager is set, but it uses the static palette, so that order
            // does not matter. It must still follow InitializeComponent, which creates
            // tableLayoutPanel1.
            Pe6Compatible();
            _lang = lang;
            label_IDELTA.Text = lang.ReadString("PAT815Tests", "label_IDELTA", label_IDELTA.Text);
            // A verdict of 1 shows the ok icon and any other integer the nok icon; with no
            // VAL_Verdict column no image is set.
            if (table.Columns.Contains("VAL_Verdict"))
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            // The suffix numbers rows from one and is added only for multi-row tables, e.g. row 0
            // of 3 gives " #1".
            if (table.Rows.Count > 1)
                label_IDELTA.Text += " #" + (row + 1);
            KryptonLabel kryptonLabel = new KryptonLabel();
            kryptonLabel.Text = table.Rows[row]["VAL_DateTime"].ToString();
            tableLayoutPanel1.Controls.Add(kryptonLabel, 1, 0);
            KryptonLabel kryptonLabel1 = new KryptonLabel();
            kryptonLabel1.Tag = "IDELTA";
            // The value and limit labels take cells (1,1) and (2,1), to the right of the icon in
            // column 0; the date sits at (1,0) beside the title.
            kryptonLabel1.Text = lang.ReadString("PAT815Tests", "label_IDELTA", label_IDELTA.Text) + " = " +
                                 table.Rows[row]["VAL_Idelta_Idelta"];
            tableLayoutPanel1.Controls.Add(kryptonLabel1, 1, 1);
            KryptonLabel kryptonLabel2 = new KryptonLabel();
            kryptonLabel2.Tag = "limit";
            kryptonLabel2.Text = lang.ReadString("PAT815Tests", "IDELTA_LIMIT", "IDELTA LIMIT") + " = " +
                                 table.Rows[row]["VAL_Idelta_Idelta_Limit"];
            tableLayoutPanel1.Controls.Add(kryptonLabel2, 2, 1);
        }


        public IDELTA(Lang lang, DataTable table, int row)
        {
            _lang = lang;
            // The first line is assigned rather than appended; because the field starts empty, the
            // result matches the other panels.
            excel = _lang.ReadString("PAT815Tests", "label_IDELTA", "label_IDELTA") + " = " +
                    table.Rows[row]["VAL_Idelta_Idelta"] + "\n";
            excel += _lang.ReadString("PAT815Tests", "IDELTA_LIMIT", "IDELTA LIMIT") + " = " +
                     table.Rows[row]["VAL_Idelta_Idelta_Limit"] + "\n";
            // The date line keeps its newline, so without a verdict column the text ends in "\n".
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
            // components is never assigned by InitializeComponent, so only base.Dispose does work
            // here.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four auto-sized columns and two rows, the first fixed at 26 pixels. The constructor adds
        /// the date, value and limit labels after this layout has resumed.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label_IDELTA = new KryptonLabel();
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
            tableLayoutPanel1.Controls.Add(label_IDELTA, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(440, 80);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // label_IDELTA
            // 
            label_IDELTA.Location = new Point(3, 3);
            label_IDELTA.Name = "label_IDELTA";
            label_IDELTA.Size = new Size(49, 20);
            label_IDELTA.TabIndex = 2;
            label_IDELTA.Tag = "label_IDELTA";
            label_IDELTA.Values.Text = "IDELTA";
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
            // IDELTA
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Name = "IDELTA";
            Size = new Size(440, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private KryptonLabel label_IDELTA;

        private PictureBox pictureBox1;
    }
}
