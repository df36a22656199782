/*
 * Draws one checked item as a small status icon in a fixed 20-pixel column beside a wrapping label
 * at most 200 pixels wide. Each constructor picks the icon from a different kind of result value,
 * then sets the label text and an initial width. OnLayout keeps the control as tall as the label,
 * so names that wrap onto several lines make the row taller.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    public class VisualValue : UserControl
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonWrapLabel kryptonLabel1;

        #region PE6

        /// <summary>
        /// Same palette adjustment as in VisualCheck, applied to this row's table.
        /// </summary>
        void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Disabled);
            }

        }

        #endregion

        /// <summary>
        /// Integer flag: exactly 1 shows the OK icon, and every other value shows the not-OK icon.
        /// </summary>
        public VisualValue(string value, int TestValue)
        {
            InitializeComponent();
            Pe6Compatible();
            if (TestValue == 1)
            {
                pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_small.png");
            }
            else
            {
                pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_small.png");
            }

            this.kryptonLabel1.Text = value;

            // Width follows the table's preferred width, so the row hugs the icon and text. Height
            // is settled later in OnLayout.
            this.Size = new System.Drawing.Size(this.tableLayoutPanel1.PreferredSize.Width, this.Size.Height);
        }

        /// <summary>
        /// The evaluation is trimmed and upper-cased, so " good " matches. A word outside the four
        /// recognised ones leaves the picture empty, and a null evaluation throws on Trim.
        /// </summary>
        public VisualValue(string value, string evaluate)
        {
            InitializeComponent();
            Pe6Compatible();
            evaluate = evaluate.Trim().ToUpper();
            if (evaluate == "CORRECT" || evaluate == "GOOD")
            {
                pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_small.png");
            }
            else if (evaluate == "INCORRECT" || evaluate == "BAD")
            {
                pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_small.png");
            }

            this.kryptonLabel1.Text = value;

            this.Size = new System.Drawing.Size(this.tableLayoutPanel1.PreferredSize.Width, this.Size.Height);
        }

        public VisualValue(string value, string evaluate, bool TestValue)
        {
            InitializeComponent();
            Pe6Compatible();

            // Five words select their own image. Any other word, including BAD or an empty string,
            // falls to bad_result, so this overload always shows an icon.
            switch (evaluate.Trim().ToUpper())
            {
                case "GOOD":
                    pictureBox1.Image = Properties.Resources.good_result;
                    break;

                case "INDEFINABLE":
                    pictureBox1.Image = Properties.Resources.indefinable;
                    break;

                case "NOTAPPLICABLE":
                    pictureBox1.Image = Properties.Resources.not_applicable;
                    break;

                case "OMITTED":
                    pictureBox1.Image = Properties.Resources.omitted;
                    break;

                case "NOTDONE":
                    pictureBox1.Image = Properties.Resources.not_executed;
                    break;

                default:
                    pictureBox1.Image = Properties.Resources.bad_result;
                    break;
            }

            this.kryptonLabel1.Text = value;
            // Width is the sum of the label's and icon's preferred widths. Height copies the inner
            // table's current height.
            this.Size = new System.Drawing.Size(this.kryptonLabel1.PreferredSize.Width + this.pictureBox1.PreferredSize.Width, tableLayoutPanel1.Height); ;

         
        }


        /// <summary>
        /// Runs after each layout pass and gives both the table and the whole control the label's
        /// height. A label wrapped onto two lines therefore makes the row about two lines tall
        /// instead of clipping the text.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.tableLayoutPanel1.Height = kryptonLabel1.Height;
            this.Size = new System.Drawing.Size(this.tableLayoutPanel1.Width, this.kryptonLabel1.Height);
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
        /// The 20-pixel absolute first column matches the 20×20 stretched icon. The label has a
        /// minimum height of 22 and a maximum width of 200, where height 0 means no height limit,
        /// so long text wraps rather than widening the row.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.kryptonLabel1 = new KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();

            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;

            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;


            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Padding = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.UseCompatibleTextRendering = false;
            this.kryptonLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 0);
            this.kryptonLabel1.Margin = new Padding(0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.AutoSize = true;


            this.kryptonLabel1.MinimumSize = new System.Drawing.Size(0, 22);

            this.kryptonLabel1.MaximumSize = new System.Drawing.Size(200, 0);
            // 
            // VisualValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VisualValue";

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
