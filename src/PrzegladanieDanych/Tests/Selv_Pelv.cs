/*
 * Shows one row of a SELV/PELV measurement table as a small panel: a title, a verdict picture, the
 * measurement time and three labelled values (U, upper limit, lower limit) in a five-column grid.
 * The four-argument constructor builds the designer controls first, then recolors the grid,
 * localizes the title and adds the value labels. Those labels use a Paint handler that draws parts
 * between <sub> and </sub> as subscripts. The three-argument constructor creates no controls; it
 * only builds the same values as newline-separated text and exposes it through Excel.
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
    internal class Selv_Pelv : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label_SelvPelv;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Filled only by the three-argument constructor, so it stays empty on instances built for
        /// display.
        /// </summary>
        string excel = "";
        public string Excel
        {
            get { return excel; }
        }

        /// <summary>
        /// Writes tableLayoutPanel1, which is null until InitializeComponent runs, so it must be
        /// called after it. When the running product name equals ReaderForm.TelbetorPE6Name, the
        /// grid takes its background from the current Krypton palette instead of the designer's
        /// SystemColors.Control.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            }
        }

        public Selv_Pelv(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            this.InitializeComponent();
            this._kryptonManager = manager;
            Pe6Compatible();
            _lang = lang;

            // The title is looked up under section PAT815Tests, with the label's Name as key and
            // its designer text as the last argument.
            this.label_SelvPelv.Text = _lang.ReadString("PAT815Tests", this.label_SelvPelv.Name, this.label_SelvPelv.Text);

            // Tables without a VAL_Verdict column leave the picture empty. The cell is parsed from
            // its string form: 1 picks the OK icon and any other integer picks the other icon.
            // Text that is not an integer, including an empty cell, makes Convert.ToInt32 throw
            // FormatException.
            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString())==1)
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                else
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
            }

            // The title is numbered only when the table holds several rows, and the number is
            // one-based: row 0 of a three-row table reads "... #1".
            if (table.Rows.Count > 1)
                this.label_SelvPelv.Text += " #" + (row + 1).ToString();

            var measured_timeStamp = new KryptonLabel()
            {
                Text = table.Rows[row]["VAL_DateTime"].ToString()
            };
            //Tu się wkleja data i czas pomiaru
            this.tableLayoutPanel1.Controls.Add(measured_timeStamp, 1, 0);

            // The value labels go in grid row 1, columns 1 to 3, next to the picture in column 0.
            // Each one gets the custom Paint handler so that a <sub> part of its localized caption
            // is drawn as a subscript.
            var pelviU = new KryptonLabel()
            {
                Name = "labelPelvU",
                Text = _lang.ReadString("PAT815Tests", "labelPelvU", "labelPelvU") + " = " + table.Rows[row]["VAL_PELV_U"].ToString()
            };
            pelviU.Paint += label_SelvPelv_Paint_1;
            //Tu się wkleja wartość pola U
            this.tableLayoutPanel1.Controls.Add(pelviU, 1, 1);

            var pelviUpperLimit = new KryptonLabel()
            {
                Name = "labelPelvUp"
            };
            pelviUpperLimit.Text = _lang.ReadString("PAT815Tests", pelviUpperLimit.Name, pelviUpperLimit.Text) + " = " + table.Rows[row]["VAL_PELV_Upper_Limit"].ToString();
            pelviUpperLimit.Paint += label_SelvPelv_Paint_1;
            this.tableLayoutPanel1.Controls.Add(pelviUpperLimit, 2, 1);

            var pelviLowLimit = new KryptonLabel()
            {
                Name = "labelPelvLow"
            };
            pelviLowLimit.Text = _lang.ReadString("PAT815Tests", pelviLowLimit.Name, pelviLowLimit.Text) + " = " + table.Rows[row]["VAL_PELV_Lower_Limit"].ToString();
            pelviLowLimit.Paint += label_SelvPelv_Paint_1;
            this.tableLayoutPanel1.Controls.Add(pelviLowLimit, 3, 1);
        }

        /// <summary>
        /// Builds only the Excel text. InitializeComponent is not called, so every control field
        /// stays null and no member that touches the controls may be used on this instance. The
        /// lines come out in this order: U, upper limit, lower limit, timestamp, and then the
        /// localized OK or not-OK word if VAL_Verdict exists.
        /// </summary>
        public Selv_Pelv(Lang lang, DataTable table, int row)
        {
            _lang = lang;

            excel = _lang.ReadString("PAT815Tests", "labelPelvU", "labelPelvU") + " = " + table.Rows[row]["VAL_PELV_U"].ToString();

            excel += "\n" + _lang.ReadString("PAT815Tests", "labelPelvUp", "labelPelvUp") + " = " + table.Rows[row]["VAL_PELV_Upper_Limit"].ToString();

            excel += "\n" + _lang.ReadString("PAT815Tests", "labelPelvLow", "labelPelvLow") + " = " + table.Rows[row]["VAL_PELV_Lower_Limit"].ToString();

            //Tu się wkleja data i czas pomiaru
            excel += "\n" + table.Rows[row]["VAL_DateTime"].ToString();

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // This uses the same parse rule as the display constructor: 1 gives Evaluate_OK,
                // any other integer gives Evaluate_NotOK, and non-integer text throws.
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                    excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                else
                    excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
            }

        }




        /// <summary>
        /// Splits the label text into plain pieces (key 0) and subscript pieces (key 1) and draws
        /// them left to right. For example, "U&lt;sub&gt;0&lt;/sub&gt; = 5" yields (0,"U"), (1,"0")
        /// and (0," = 5"). The tag being searched for switches between &lt;sub&gt; and &lt;/sub&gt;
        /// after each cut.
        /// </summary>
        private void label_SelvPelv_Paint_1(object sender, PaintEventArgs e)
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
                // A tag splits the text only when it is found after position 0. A tag at the very
                // start, or no tag at all, sends the remainder, tags included, to the else branch
                // as one plain piece and ends the loop.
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
            // x starts 2 pixels in. y vertically centers the measured height of "A", so every
            // piece shares one top line before the subscript offset is added.
            float y = (float)(region.Top + (region.Height - e.Graphics.MeasureString("A", label.Font).Height) / 2);
            for (int i = 0; i < slowka.Count; i++)
            {
                Font slowko = label.Font;
                int C = 0;
                // A subscript piece is drawn with a font 2 points smaller and 4 pixels lower than
                // the label's font.
                if (slowka[i].Key == 1)
                {
                    slowko = new Font(slowko.Name, slowko.Size - 2);
                    C = 4;
                }

                float s = e.Graphics.MeasureString(slowka[i].Value, slowko).Width;

                e.Graphics.DrawString(slowka[i].Value, slowko, new SolidBrush(Color.Black), x, y + C);

                // Advances by the measured width less one pixel, which narrows the padding
                // MeasureString includes around each piece.
                x += s - 1;
            }
        }

        /// <summary>
        /// Only components is disposed here; the child controls are disposed by the base class
        /// together with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a grid of five columns, the last fixed at 20 pixels, and two rows, the first
        /// fixed at 26 pixels for the title and timestamp. The title is placed at cell (0,0) and
        /// the verdict picture at (0,1).
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_SelvPelv = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label_SelvPelv, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 80);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // label_SelvPelv
            // 
            this.label_SelvPelv.Location = new System.Drawing.Point(3, 3);
            this.label_SelvPelv.Name = "label_SelvPelv";
            this.label_SelvPelv.Size = new System.Drawing.Size(60, 20);
            this.label_SelvPelv.TabIndex = 2;
            this.label_SelvPelv.Tag = "label_SelvPelv";
            this.label_SelvPelv.Values.Text = "Selv/Pelv";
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
            // Selv_Pelv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Selv_Pelv";
            this.Size = new System.Drawing.Size(440, 80);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
