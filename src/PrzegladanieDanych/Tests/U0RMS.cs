/*
 * Shows one U0rms test result from a DataTable row as a small WinForms panel, or turns the same
 * row into plain text for export. The four-argument constructor builds the controls through
 * InitializeComponent and fills the table layout, while the three-argument constructor skips the
 * controls entirely and only fills Excel. Both read the same columns: VAL_UR_UR, VAL_UR_UR_Limit,
 * VAL_DateTime and, if present, VAL_Verdict. The two value labels are drawn by a custom Paint
 * handler, so text wrapped in sub tags is shown as a subscript.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class U0RMS : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private IContainer components;
        private KryptonLabel label_U0rms;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private string excel = "";
        public string Excel { get { return excel; } }

        /// <summary>
        /// Reads the static global palette, not the stored manager, and needs tableLayoutPanel1 to
        /// exist, so it may only run after InitializeComponent.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.TabCustom2, PaletteState.Normal);
            }
        }

        public U0RMS(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            this.InitializeComponent();

            this._kryptonManager = manager;
            this.Pe6Compatible();

            this._lang = lang;
            // The label's own Name is the lookup key and its designer text is passed as the third
            // argument.
            label_U0rms.Text = this._lang.ReadString("PAT815Tests", this.label_U0rms.Name, this.label_U0rms.Text);
            // The verdict icon is set only when the column exists; a verdict of 1 picks the ok
            // image and any other number picks the nok image.
            if(table.Columns.Contains("VAL_Verdict"))
            {
                if(Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }
            // When the table has several results, a 1-based index is appended, so row 0 shows "
            // #1".
            if(table.Rows.Count > 1)
            {
                this.label_U0rms.Text += " #" + (row+1).ToString();
            }

            KryptonLabel label_time = new KryptonLabel();
            label_time.Text = table.Rows[row]["VAL_DateTime"].ToString();
            // The time goes beside the title in row 0, and the two values go into columns 1 and 2
            // of row 1, next to the icon in column 0.
            this.tableLayoutPanel1.Controls.Add(label_time, 1, 0);

            KryptonLabel label_u0rms = new KryptonLabel();
            label_u0rms.Paint += new PaintEventHandler(label_SelvPelv_Paint_1);
            label_u0rms.Name = "labelu0RMS";
            // Unlike the title, this lookup uses the Name as both key and fallback, so a missing
            // entry shows "label_U0rms".
            label_u0rms.Text = this._lang.ReadString("PAT815Tests", this.label_U0rms.Name, this.label_U0rms.Name) + " = " + table.Rows[row]["VAL_UR_UR"].ToString();
            this.tableLayoutPanel1.Controls.Add(label_u0rms, 1, 1);

            KryptonLabel label_Uwarning = new KryptonLabel();
            label_Uwarning.Paint += new PaintEventHandler(label_SelvPelv_Paint_1);
            label_Uwarning.Name = "labelPelvUp";
            label_Uwarning.Text = this._lang.ReadString("PAT815Tests", "label_U0rmsLimit", "U0rmsLimit") + " = " + table.Rows[row]["VAL_UR_UR_Limit"].ToString();
            this.tableLayoutPanel1.Controls.Add(label_Uwarning, 2, 1);
        }

        /// <summary>
        /// Used for export only: no controls are created here, so Excel is the only result, and the
        /// four-argument constructor leaves it empty.
        /// </summary>
        public U0RMS(Lang lang, DataTable table, int row)
        {
            this._lang = lang;
            excel = this._lang.ReadString("PAT815Tests", "label_U0rms", "label_U0rms") + " = " + table.Rows[row]["VAL_UR_UR"].ToString();

            // Lines are joined with "\n" in a fixed order: value, limit, time, then verdict text
            // if the column exists.
            excel += "\n" + this._lang.ReadString("PAT815Tests", "label_U0rmsLimit", "U0rmsLimit") 
                + " = " + table.Rows[row]["VAL_UR_UR_Limit"].ToString();

            excel += "\n" + table.Rows[row]["VAL_DateTime"].ToString();

            if(table.Columns.Contains("VAL_Verdict"))
            {
                if(Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    excel += "\n" + this._lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                }
                else
                {
                    excel += "\n" + this._lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
                }
            }
        }

        /// <summary>
        /// Splits the label text into plain and subscript segments and draws them one after
        /// another, so any sub tags in the text are rendered rather than shown literally.
        /// </summary>
        private void label_SelvPelv_Paint_1(object sender, PaintEventArgs e)
        {
            KryptonLabel label = (KryptonLabel)sender;
            Rectangle newRectangle = label.ClientRectangle;
            newRectangle.Offset(-1, 0);
            newRectangle.Height = newRectangle.Height - 1;

            String labelText = label.Text;

            List<KeyValuePair<byte, String>> list = new List<KeyValuePair<byte, String>>();

            String toSearch = "<sub>";
            // Key 0 marks plain text and key 1 marks subscript. For example, "U<sub>0</sub>rms =
            // 5" gives (0,"U"), (1,"0"), (0,"rms = 5"). A tag found at index 0 does not count as a
            // match, so the whole remainder becomes one plain segment.
            do
            {
                int index = labelText.IndexOf(toSearch);
                if (index > 0)
                {
                    if (toSearch == "<sub>")
                    {
                        list.Add(new KeyValuePair<byte, string>(0, labelText.Substring(0, index)));
                        labelText = labelText.Substring(index + toSearch.Length);
                        toSearch = "</sub>";
                    }
                    else if (toSearch == "</sub>")
                    {
                        list.Add(new KeyValuePair<byte, string>(1, labelText.Substring(0, index)));
                        labelText = labelText.Substring(index + toSearch.Length);
                        toSearch = "<sub>";
                    }
                }
                else
                {
                    list.Add(new KeyValuePair<byte, string>(0, labelText));
                    break;
                }
            } while (labelText.Length != 0);


            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // The rectangle was shifted left by 1, so the first segment starts 1 pixel inside the
            // label.
            float x = (float)newRectangle.Left + 2;
            // Centres one line of text vertically in the label, using the height of "A"
            // as the line height.
            float y = (float)newRectangle.Top + ((float)(newRectangle.Height - e.Graphics.MeasureString("A", label.Font).Height))/2;
            for (int i = 0; i < list.Count; i++)
            {
                Font newFont = label.Font;
                int Yoffset = 0;
                if(list[i].Key == 1)
                {
                    // Subscript segments use a font 2 points smaller and are drawn 4 pixels lower
                    // than the plain text.
                    newFont = new Font(newFont.Name, newFont.Size - 2);
                    Yoffset = 4;
                }

                float width = e.Graphics.MeasureString(list[i].Value, newFont).Width;
                e.Graphics.DrawString(list[i].Value, newFont, new SolidBrush(Color.Black), new PointF(x, y + (float)Yoffset));
                // Each segment moves the pen by its measured width minus 1, which pulls
                // neighbouring segments a little closer together.
                x += width - 1;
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
        /// Sets up a 5-column, 2-row grid with a 26-pixel title row. Only the title and icon are
        /// placed here; the constructor adds the time and value labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_U0rms = new KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_U0rms
            // 
            this.label_U0rms.Location = new Point(3, 3);
            this.label_U0rms.Name = "label_U0rms";
            this.label_U0rms.Size = new Size(46, 20);
            this.label_U0rms.TabIndex = 2;
            this.label_U0rms.Tag = "label_U0rms";
            this.label_U0rms.Values.Text = "U0rms";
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 374F));
            this.tableLayoutPanel1.Controls.Add(this.label_U0rms, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(440, 80);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // U0RMS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "U0RMS";
            this.Size = new Size(440, 80);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
