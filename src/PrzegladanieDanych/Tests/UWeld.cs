/*
 * Shows one weld-voltage test result from a DataTable row as a panel that holds a title, a verdict
 * icon and a nested 3-column grid of values. The constructor needs InitializeComponent to run
 * first, because it fills tableLayoutPanel1 and tableLayoutPanel2, which are created there. Peak
 * and RMS values come with their limits, the U0 value with its voltage type, and a yes or no flag
 * for the ±15 limit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class UWeld : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel label_UWeld;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private string excel = "";
        public string Excel { get { return excel; } }

        /// <summary>
        /// Must run after InitializeComponent, since it sets the colour of tableLayoutPanel1 from
        /// the global palette.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.TabCustom2, PaletteState.Normal);
            }
        }

        public UWeld(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            this.InitializeComponent();

            this._kryptonManager = manager;
            this.Pe6Compatible();

            this._lang = lang;
            // The fixed "U0" replaces the designer text and is not looked up through the language
            // tables.
            label_UWeld.Text = "U0";
            // The icon is set only when VAL_Verdict exists: 1 shows the ok image and any other
            // number shows the nok image.
            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }
            if (table.Rows.Count > 1)
            {
                this.label_UWeld.Text += " #" + (row + 1).ToString();
            }

            KryptonLabel label_time = new KryptonLabel();
            label_time.Text = table.Rows[row]["VAL_DateTime"].ToString();
            this.tableLayoutPanel1.Controls.Add(label_time, 1, 0);

            KryptonLabel label_UWeld_Peak = new KryptonLabel();
            label_UWeld_Peak.Text =   this._lang.ReadString("PAT815Tests", "label_U0PEAK", "label_U0PEAK") + " ";
           
            // The "=" is added only when the value contains neither '<' nor '>', so "<0.5" is
            // shown as "label <0.5" and "1.2" as "label = 1.2".
            if(!table.Rows[row]["VAL_UWELD_UPeak"].ToString().Contains("<") && !table.Rows[row]["VAL_UWELD_UPeak"].ToString().Contains(">"))
            {
                label_UWeld_Peak.Text += "= ";
            }
            label_UWeld_Peak.Text += table.Rows[row]["VAL_UWELD_UPeak"].ToString();
            // Row 0 of the inner grid holds the measured peak, RMS and U0; row 1 holds the
            // matching limits and the ±15 flag in the same columns.
            this.tableLayoutPanel2.Controls.Add(label_UWeld_Peak, 0, 0);

            KryptonLabel label_UWeld_RMS = new KryptonLabel();
            label_UWeld_RMS.Text =  this._lang.ReadString("PAT815Tests", "label_U0rms", "label_U0rms") + " ";

            if (!table.Rows[row]["VAL_UWELD_URms"].ToString().Contains("<") && !table.Rows[row]["VAL_UWELD_URms"].ToString().Contains(">"))
            {
                label_UWeld_RMS.Text += "= ";
            }
            label_UWeld_RMS.Text += table.Rows[row]["VAL_UWELD_URms"].ToString();

            this.tableLayoutPanel2.Controls.Add(label_UWeld_RMS, 1, 0);

            KryptonLabel label_u0Type = new KryptonLabel();
            label_u0Type.Text = "U0 = ";
            label_u0Type.Text += table.Rows[row]["VAL_UWELD_U0"].ToString() + " ";
            label_u0Type.Text += table.Rows[row]["VAL_UWELD_VOLTAGE_TYPE"].ToString();


            this.tableLayoutPanel2.Controls.Add(label_u0Type, 2, 0);

            KryptonLabel label_PelvUp = new KryptonLabel();
            label_PelvUp.Text = this._lang.ReadString("PAT815Tests", "label_U0PEAKLimit", "label_U0PEAKLimit") + " = ";
            label_PelvUp.Text += table.Rows[row]["VAL_UWELD_UPeak_Limit"].ToString();

            this.tableLayoutPanel2.Controls.Add(label_PelvUp, 0, 1);

            KryptonLabel label_SelvDown = new KryptonLabel();
            label_SelvDown.Text = this._lang.ReadString("PAT815Tests", "label_U0rmsLimit", "label_U0rmsLimit") + " = ";
            label_SelvDown.Text += table.Rows[row]["VAL_UWELD_URms_Limit"].ToString();
            this.tableLayoutPanel2.Controls.Add(label_SelvDown, 1, 1);

            KryptonLabel label_UPeak15 = new KryptonLabel();
            label_UPeak15.Text = "±15 Limit = ";
            String u15 = table.Rows[row]["VAL_UWELD_UPEAK_Limit_15"].ToString();
            // Any text other than exactly "False", including an empty value, is shown as yes.
            label_UPeak15.Text += (u15 != "False") ? this._lang.ReadString("Ribbon", "Yes", "YES") : this._lang.ReadString("Ribbon", "No", "NO");
            this.tableLayoutPanel2.Controls.Add(label_UPeak15, 2, 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an outer grid of 2 columns and 2 rows with a 26-pixel title row, and puts the
        /// inner 3-column grid next to the icon in row 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label_UWeld = new KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_UWeld, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(440, 120);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // label_UWeld
            // 
            this.label_UWeld.Location = new Point(3, 3);
            this.label_UWeld.Name = "label_UWeld";
            this.label_UWeld.Size = new Size(28, 20);
            this.label_UWeld.TabIndex = 2;
            this.label_UWeld.Tag = "label_UWeld";
            this.label_UWeld.Values.Text = "UWeld";
            // 
            // pictureBox1
            // 
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(3, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(43, 51);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(52, 29);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RightToLeft = RightToLeft.No;
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(385, 88);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // UWeld
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IEC";
            this.Size = new Size(440, 120);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
