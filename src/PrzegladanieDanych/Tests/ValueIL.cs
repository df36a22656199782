/*
 * Shows one stored IL measurement row as a small panel and, through a second constructor, as plain
 * text for spreadsheet export. The display constructor builds the designer layout, then reads the
 * row's date, IL value, limit and optional verdict from the DataTable and places them in
 * tableLayoutPanel1 as labels and an OK/NOK icon. The value labels share a paint handler that
 * draws text between <sub> and </sub> as a smaller, lowered subscript, using colours from the
 * manager's palette. The export constructor builds no controls and only fills Excel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton = ComponentFactory.Krypton;

namespace Reader5.PrzegladanieDanych.Tests
{
    internal class ValueIL : UserControl
    {
        /// <summary>
        /// Palette source read by the paint handler; only the display constructor assigns it.
        /// </summary>
        private Krypton.Toolkit.KryptonManager _kryptonManager;
        private Lang _lang;
        private System.ComponentModel.IContainer components;
        private Krypton.Toolkit.KryptonLabel label_IL;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Export text with one entry per line, separated by "\n"; it stays empty when the display
        /// constructor is used.
        /// </summary>
        private string excel = "";
        public string Excel { get => excel; }

        public ValueIL(Krypton.Toolkit.KryptonManager manager, Lang lang, DataTable table, int row)
        {
            // The controls must exist before Pe6Compatible recolours tableLayoutPanel1 and before
            // the labels below are added to it.
            InitializeComponent();
            this._kryptonManager = manager;
            Pe6Compatible();
            this._lang = lang;

            // The translation is looked up under the control's name, with the designer text "IL"
            // as the fallback.
            label_IL.Text = _lang.ReadString("PAT815Tests", label_IL.Name, label_IL.Text);

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // The verdict cell is turned into text and parsed as an integer: 1 picks the OK
                // icon, any other integer the NOK icon, and without the column no icon is set.
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }

            if (table.Rows.Count > 1)
            {
                // Numbers the measurement when the table holds several rows, e.g. row 0 of a
                // three-row table gives "IL #1".
                label_IL.Text += " #" + (row + 1).ToString();
            }

            Krypton.Toolkit.KryptonLabel l1 = new Krypton.Toolkit.KryptonLabel();
            l1.Text = table.Rows[row]["VAL_DateTime"].ToString();
            // The date goes into column 1 of the top row, beside the caption in column 0.
            this.tableLayoutPanel1.Controls.Add(l1, 1, 0);

            Krypton.Toolkit.KryptonLabel l2 = new Krypton.Toolkit.KryptonLabel();
            l2.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l2.Name = "Limit";
            // The fallback here is label_IL.Text, which already carries any " #n" suffix added
            // above.
            l2.Text = _lang.ReadString("PAT815Tests", label_IL.Name, label_IL.Text) + " = " + table.Rows[row]["VAL_IL_IL"].ToString();
            this.tableLayoutPanel1.Controls.Add(l2, 1, 1);

            Krypton.Toolkit.KryptonLabel l4 = new Krypton.Toolkit.KryptonLabel();
            l4.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l4.Name = "Limit";
            l4.Text = _lang.ReadString("PAT815Tests", "label_IL_LIMIT", "Limit") + " = " + table.Rows[row]["VAL_IL_IL_Limit"].ToString();
            // Grid positions: caption (0,0), date (1,0), icon (0,1), value (1,1), limit (2,1).
            this.tableLayoutPanel1.Controls.Add(l4, 2, 1);
        }

        /// <summary>
        /// Konstruktor służący do tekstu do wyeksportowania w excelu
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="table"></param>
        /// <param name="row"></param>
        public ValueIL(Lang lang, DataTable table, int row)
        {
            // InitializeComponent is not called here, so no controls exist and _kryptonManager
            // stays null; Excel is the only output.
            this._lang = lang;

            // Lines come out in this order: value, limit, date, then the verdict text when the
            // column exists.
            this.excel = _lang.ReadString("PAT815Tests", "label_IL", "label_IL")
                      + " = "
                      + table.Rows[row]["VAL_IL_IL"].ToString();

            this.excel += "\n" + _lang.ReadString("PAT815Tests", "label_IL_LIMIT", "Limit")
                       + " = "
                       + table.Rows[row]["VAL_IL_IL_Limit"].ToString();

            this.excel += "\n" + table.Rows[row]["VAL_DateTime"].ToString();

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // The same parsing rule as the display constructor applies: 1 maps to the OK
                // string and any other integer to NotOK.
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    this.excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                }
                else
                {
                    this.excel += "\n" + _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
                }
            }
        }

        /// <summary>
        /// Splits the label text on &lt;sub&gt;/&lt;/sub&gt; and draws the parts from left to
        /// right. For "U&lt;sub&gt;IL&lt;/sub&gt; = 5" it finds "&lt;sub&gt;" at 1 and stores
        /// (0,"U"), then finds "&lt;/sub&gt;" at 2 in "IL&lt;/sub&gt; = 5" and stores (1,"IL"),
        /// then finds no "&lt;sub&gt;" in " = 5", stores (0," = 5") and stops.
        /// </summary>
        private void label_SelvPelv_Paint_1(object sender, PaintEventArgs e)
        {
            Krypton.Toolkit.KryptonLabel lab = sender as Krypton.Toolkit.KryptonLabel;

            Rectangle clip = lab.ClientRectangle;

            // Rectangle is missing Left and Bottom border so adjust
            clip.Offset(-1, 0);

            // Top also need to be adjust which offset the Height
            clip.Height -= 1;

            Color textColour = this._kryptonManager.GlobalPalette.GetBackColor1(Krypton.Toolkit.PaletteBackStyle.InputControlStandalone, Krypton.Toolkit.PaletteState.Normal);

            Brush borderBrush = new SolidBrush(this._kryptonManager.GlobalPalette.GetBackColor1(Krypton.Toolkit.PaletteBackStyle.InputControlStandalone, Krypton.Toolkit.PaletteState.Normal));

            // Parse the text to find subscript
            String text = lab.Text;
            List<KeyValuePair<byte, String>> m_TextLines = new List<KeyValuePair<byte, String>>();
            String delimiter = "<sub>";

            do
            {
                int iPos = text.IndexOf(delimiter);

                // Only a match after position 0 counts, so a tag at the very start of the
                // remaining text is drawn as literal text, and text after an unclosed <sub> is
                // drawn as normal text.
                if (iPos > 0)
                {
                    if (delimiter == "<sub>")
                    {
                        // add normal text
                        m_TextLines.Add(new KeyValuePair<byte, string>(0, text.Substring(0, iPos)));

                        // rest of the string
                        text = text.Substring(iPos + delimiter.Length);
                        delimiter = "</sub>";
                    }
                    else if (delimiter == "</sub>")
                    {
                        // add subscript
                        m_TextLines.Add(new KeyValuePair<byte, string>(1, text.Substring(0, iPos)));

                        // rest of the string
                        text = text.Substring(iPos + delimiter.Length);
                        delimiter = "<sub>";
                    }
                }
                else
                {
                    // add normal text
                    m_TextLines.Add(new KeyValuePair<byte, string>(0, text));

                    break;
                }
            }

            while (text.Length > 0);

            // Get Anti-Aliasing
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // After the one-pixel left offset clip.Left is -1, so the first part starts at x = 1.
            float x = (float)clip.Left + 2;
            
            // Centres one line vertically, using the height of "A" in the label's font as the line
            // height.
            float y = (clip.Top + (clip.Height - e.Graphics.MeasureString("A", lab.Font).Height) / 2);

            for (int i = 0; i < m_TextLines.Count; i++)
            {
                Font drawFont = lab.Font;
                int yOffset = 0;

                if (m_TextLines[i].Key == 1)
                {
                    // Subscripts use the same font face with the size reduced by 2 and are drawn 4
                    // pixels lower.
                    drawFont = new Font(drawFont.Name, drawFont.Size - 2);
                    yOffset = 4;
                }

                // Get text size
                float fWidth = e.Graphics.MeasureString(m_TextLines[i].Value, drawFont).Width;

                // Draw it
                e.Graphics.DrawString(m_TextLines[i].Value, drawFont, new SolidBrush(Color.Black), x, y + yOffset);
                // The next part starts one pixel before the measured end of this one.
                x += fWidth - 1;
            }
        }

        /// <summary>
        /// To jest kompatybilność pomocnicza dla programu PE6
        /// </summary>
        private void Pe6Compatible()
        {
            // Only when the product name equals ReaderForm.TelbetorPE6Name does the panel take the
            // current global palette's client background in place of the designer's
            // SystemColors.Control.
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                this.tableLayoutPanel1.BackColor = Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(Krypton.Toolkit.PaletteBackStyle.ControlClient, Krypton.Toolkit.PaletteState.Normal);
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
        /// Designer layout: tableLayoutPanel1 fills the control with five columns, the last fixed
        /// at 391, and two rows, the first fixed at 26; layout is suspended while the children are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_IL = new Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_IL
            // 
            this.label_IL.Location = new System.Drawing.Point(3, 3);
            this.label_IL.Name = "label_IL";
            this.label_IL.Size = new System.Drawing.Size(20, 20);
            this.label_IL.TabIndex = 2;
            this.label_IL.Tag = "label_IL";
            this.label_IL.Values.Text = "IL";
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 391F));
            this.tableLayoutPanel1.Controls.Add(this.label_IL, 0, 0);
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
            // ValueIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ValueIL";
            this.Size = new System.Drawing.Size(440, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
