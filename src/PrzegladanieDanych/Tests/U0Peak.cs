/*
 * Shows one row of a U0 peak measurement table as a small panel in a five-column grid. The panel
 * holds a title, a verdict picture, the measurement time and two labelled values: the measured U0
 * and its limit. The four-argument constructor lays out the designer controls, recolors and
 * localizes them, and adds value labels whose Paint handler draws <sub>…</sub> parts as
 * subscripts. The three-argument constructor creates no controls; it only builds newline-separated
 * Excel text from the same columns.
 */
using ClosedXML.Excel;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class U0Peak : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_U0PEAK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Filled only by the three-argument constructor; it stays empty on display instances.
        /// </summary>
        string excel = "";
        public string Excel
        {
            get { return excel; }
        }

        /// <summary>
        /// Writes tableLayoutPanel1, so it is valid only after InitializeComponent. Under the
        /// product named ReaderForm.TelbetorPE6Name, the grid uses the Krypton palette's client
        /// background.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            }
        }

        public U0Peak(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            this.InitializeComponent();
            this._kryptonManager = manager;
            Pe6Compatible();
            _lang = lang;

            this.label_U0PEAK.Text = _lang.ReadString("PAT815Tests", this.label_U0PEAK.Name, this.label_U0PEAK.Text);

            // A missing VAL_Verdict column leaves the picture empty. A value of 1 shows the OK
            // icon, any other integer shows the other icon, and non-integer text makes
            // Convert.ToInt32 throw.
            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            }

            // Appends a one-based number only for multi-row tables; row 2 becomes "... #3".
            if (table.Rows.Count > 1)
                this.label_U0PEAK.Text += " #" + (row + 1).ToString();

            var measured_timeStamp = new KryptonLabel()
            {
                Text = table.Rows[row]["VAL_DateTime"].ToString()
            };
            //Tu się wkleja data i czas pomiaru
            this.tableLayoutPanel1.Controls.Add(measured_timeStamp, 1, 0);

            // The U0 caption reuses the title's lookup key, which is the label's Name. With the
            // designer name this is the same label_U0PEAK key the Excel text uses, so renaming the
            // control changes both the title lookup and this caption.
            var pelviU = new KryptonLabel()
            {
                Name = "labelPelvU",
                Text = _lang.ReadString("PAT815Tests", label_U0PEAK.Name, label_U0PEAK.Name) + " = " + table.Rows[row]["VAL_U0_U0"].ToString()
            };
            pelviU.Paint += label_Paint;
            //Tu się wkleja wartość pola U
            this.tableLayoutPanel1.Controls.Add(pelviU, 1, 1);

            // The limit goes to column 2 of the value row. With only two values, column 3 stays
            // empty.
            var pelviUpperLimit = new KryptonLabel()
            {
                Name = "labelPelvU",
                Text = _lang.ReadString("PAT815Tests", "label_U0PEAKLimit", "label_U0PEAKLimit") + " = " + table.Rows[row]["VAL_U0_U0_Limit"].ToString()
            };
            pelviUpperLimit.Paint += label_Paint;
            this.tableLayoutPanel1.Controls.Add(pelviUpperLimit, 2, 1);
        }
        /// <summary>
        /// Builds only the Excel text, in the order U0, limit, timestamp, then the localized
        /// verdict word if VAL_Verdict exists. No controls are created, so the control fields stay
        /// null on this instance.
        /// </summary>
        public U0Peak(Lang lang, DataTable table, int row)
        {
            _lang = lang;

            excel = _lang.ReadString("PAT815Tests", "label_U0PEAK", "label_U0PEAK") + " = " + table.Rows[row]["VAL_U0_U0"].ToString();

            excel += "\n" + _lang.ReadString("PAT815Tests", "label_U0PEAKLimit", "label_U0PEAKLimit") + " = " + table.Rows[row]["VAL_U0_U0_Limit"].ToString();

            //Tu się wkleja data i czas pomiaru
            excel += "\n" + table.Rows[row]["VAL_DateTime"].ToString();

            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                else
                    excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
            }
        }

        /// <summary>
        /// Cuts the caption into alternating plain and subscript pieces and draws each one after
        /// the last. For example, "U&lt;sub&gt;0&lt;/sub&gt;" yields (0,"U") and then (1,"0"). At
        /// that point the remaining text is empty, so the loop stops without a trailing piece.
        /// </summary>
        private void label_Paint(object sender, PaintEventArgs e)
        {
            KryptonLabel label = (KryptonLabel)sender;
            Rectangle region = label.ClientRectangle;
            region.Offset(-1, 0);
            region.Height = region.Height - 1;

            string fin = label.Text;
            List<KeyValuePair<byte, string>> slowka = new List<KeyValuePair<byte, string>>();

            string separatorStart = "<sub>";
            do
            {
                int index = fin.IndexOf(separatorStart);
                // A tag at index 0 is not treated as a split point; the rest of the text, tags
                // included, is then drawn as one plain piece.
                if (index > 0)
                {
                    switch (separatorStart)
                    {
                        case "<sub>":
                            slowka.Add(new KeyValuePair<byte, string>(0, fin.Substring(0, index)));
                            fin = fin.Substring(index + separatorStart.Length);
                            separatorStart = "</sub>";
                            break;
                        case "</sub>":
                            slowka.Add(new KeyValuePair<byte, string>(1, fin.Substring(0, index)));
                            fin = fin.Substring(index + separatorStart.Length);
                            separatorStart = "<sub>";
                            break;
                    }
                }
                else
                {
                    slowka.Add(new KeyValuePair<byte, string>(0, fin));
                    break;
                }
            } while (fin.Length != 0);


            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;


            float x = (float)(region.Left + 2);
            // Vertical position is the measured height of "A" centered in the trimmed client
            // rectangle.
            float y = (float)(region.Top + (region.Height - e.Graphics.MeasureString("A", label.Font).Height) / 2);
            for (int i = 0; i < slowka.Count; i++)
            {
                Font slowko = label.Font;
                int C = 0;
                // Subscript pieces use a font 2 points smaller, shifted 4 pixels down.
                if (slowka[i].Key == 1)
                {
                    slowko = new Font(slowko.Name, slowko.Size - 2);
                    C = 4;
                }

                float s = e.Graphics.MeasureString(slowka[i].Value, slowko).Width;

                e.Graphics.DrawString(slowka[i].Value, slowko, new SolidBrush(Color.Black), x, y + C);

                // Advances by the measured width minus one pixel, so consecutive pieces sit closer
                // than MeasureString's padded widths would place them.
                x += s - 1;
            }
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
        /// Sets up five columns, the last fixed at 374 pixels, and two rows, the first fixed at 26
        /// pixels. The title is placed at cell (0,0) and the verdict picture at (0,1).
        /// </summary>
        private void InitializeComponent()
        {
            this.label_U0PEAK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_U0PEAK
            // 
            this.label_U0PEAK.Location = new System.Drawing.Point(3, 3);
            this.label_U0PEAK.Name = "label_U0PEAK";
            this.label_U0PEAK.Size = new System.Drawing.Size(85, 20);
            this.label_U0PEAK.TabIndex = 2;
            this.label_U0PEAK.Tag = "label_U0PEAK";
            this.label_U0PEAK.Values.Text = "label_U0PEAK";
            // 
            // pictureBox1
            // 
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(43, 51);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 374F));
            this.tableLayoutPanel1.Controls.Add(this.label_U0PEAK, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 80);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // U0Peak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "U0Peak";
            this.Size = new System.Drawing.Size(440, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
