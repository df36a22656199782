/*
 * Shows one stored IP measurement row as a panel and, through a second constructor, as plain text
 * for spreadsheet export. The display constructor builds the layout, then reads the date, IP
 * value, limit, S, frequency, method and optional verdict from the DataTable row. The caption,
 * date and OK/NOK icon go into tableLayoutPanel1, and the five value labels go into the nested
 * tableLayoutPanel2. The value labels share a paint handler that draws <sub>...</sub> text as a
 * smaller, lowered subscript using the manager's palette. The export constructor builds no
 * controls and only fills Excel.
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
    internal class ValueIP : UserControl
    {
        /// <summary>
        /// Read only by the paint handler and assigned only in the display constructor.
        /// </summary>
        private Krypton.Toolkit.KryptonManager _kryptonManager;
        private Lang _lang;
        private System.ComponentModel.IContainer components;
        private Krypton.Toolkit.KryptonLabel label_IP;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Inner grid at cell (1,1) of tableLayoutPanel1 that holds the value labels in three
        /// columns and two rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Export text with lines separated by "\n"; it stays empty for the display constructor.
        /// </summary>
        private string excel = "";
        public string Excel { get => excel; }

        public ValueIP(Krypton.Toolkit.KryptonManager manager, Lang lang, DataTable table, int row)
        {
            // This must run first, because Pe6Compatible and the label placement below use the
            // designer-built panels.
            InitializeComponent();
            this._kryptonManager = manager;
            Pe6Compatible();
            this._lang = lang;

            // The caption is translated under the control's name, falling back to the designer
            // text "IP".
            label_IP.Text = _lang.ReadString("PAT815Tests", label_IP.Name, label_IP.Text);

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // The cell text is parsed as an integer: 1 gives the OK icon, any other integer
                // the NOK icon, and without the column no icon is set.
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
                // When the table has several rows the caption is numbered, e.g. row 2 gives "IP
                // #3".
                label_IP.Text += " #" + (row + 1).ToString();
            }

            Krypton.Toolkit.KryptonLabel l1 = new Krypton.Toolkit.KryptonLabel();
            l1.Text = table.Rows[row]["VAL_DateTime"].ToString();
            // The date sits beside the caption in the top row of the outer grid.
            this.tableLayoutPanel1.Controls.Add(l1, 1, 0);

            Krypton.Toolkit.KryptonLabel l2 = new Krypton.Toolkit.KryptonLabel();
            l2.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l2.Name = "IP";
            // The fallback is label_IP.Text, which by now may include the " #n" suffix.
            l2.Text = _lang.ReadString("PAT815Tests", label_IP.Name, label_IP.Text) + " = " + table.Rows[row]["VAL_Ip_Ip"].ToString();
            this.tableLayoutPanel2.Controls.Add(l2, 0, 0);

            Krypton.Toolkit.KryptonLabel l4 = new Krypton.Toolkit.KryptonLabel();
            l4.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l4.Name = "IpLimit";
            l4.Text = _lang.ReadString("PAT815Tests", "label_IP_LIMIT", "label_IP_LIMIT") + " = " + table.Rows[row]["VAL_Ip_Ip_Limit"].ToString();
            this.tableLayoutPanel2.Controls.Add(l4, 1, 0);

            Krypton.Toolkit.KryptonLabel l6 = new Krypton.Toolkit.KryptonLabel();
            l6.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l6.Name = "s";
            l6.Text = _lang.ReadString("PAT815Tests", "label_IP_S", "S") + " = " + table.Rows[row]["VAL_Ip_Ip_S"].ToString();
            // Top row of the inner grid: IP value (0,0), limit (1,0), S (2,0).
            this.tableLayoutPanel2.Controls.Add(l6, 2, 0);

            Krypton.Toolkit.KryptonLabel l8 = new Krypton.Toolkit.KryptonLabel();
            l8.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l8.Name = "f";
            l8.Text = _lang.ReadString("PAT815Tests", "label_IP_f", "f") + " = " + table.Rows[row]["VAL_Ip_Ip_Frequency"].ToString();
            // Bottom row of the inner grid: frequency (0,1), method (1,1).
            this.tableLayoutPanel2.Controls.Add(l8, 0, 1);

            Krypton.Toolkit.KryptonLabel l11 = new Krypton.Toolkit.KryptonLabel();
            l11.Paint += new System.Windows.Forms.PaintEventHandler(label_SelvPelv_Paint_1);
            l11.Name = "Method";
            // The stored method value is itself used as a translation key, so a method with no
            // translation shows its raw stored text.
            string method = table.Rows[row]["VAL_Ip_Ip_Method"].ToString();
            l11.Text = _lang.ReadString("PAT815Tests", "ValueIPMethod", "Method") + " = " + _lang.ReadString("PAT815Tests", method, method);
            this.tableLayoutPanel2.Controls.Add(l11, 1, 1);
        }


        /// <summary>
        /// Konstruktor służący do tekstu do wyeksportowania w excelu
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="table"></param>
        /// <param name="row"></param>
        public ValueIP(Lang lang, DataTable table, int row)
        {
            // InitializeComponent is not called here, so the controls and _kryptonManager stay
            // unset and Excel is the only output.
            this._lang = lang;
            // Lines come out in this order: IP, limit, S, frequency, method, date, then the
            // verdict text if the column exists.
            this.excel = _lang.ReadString("PAT815Tests", "label_IP", "IP") + " = " + table.Rows[row]["VAL_Ip_Ip"].ToString();
            this.excel += "\n" + _lang.ReadString("PAT815Tests", "label_IP_LIMIT", "label_IP_LIMIT") + " = " + table.Rows[row]["VAL_Ip_Ip_Limit"].ToString();
            this.excel += "\n" + _lang.ReadString("PAT815Tests", "label_IP_S", "label_IP_S") + " = " + table.Rows[row]["VAL_Ip_Ip_S"].ToString();
            this.excel += "\n" + _lang.ReadString("PAT815Tests", "label_IP_f", "label_IP_f") + " = " + table.Rows[row]["VAL_Ip_Ip_Frequency"].ToString();

            string method = table.Rows[row]["VAL_Ip_Ip_Method"].ToString();
            this.excel += "\n" + _lang.ReadString("PAT815Tests", "ValueIPMethod", "Method") + " = " + _lang.ReadString("PAT815Tests", method, method);

            this.excel += "\n" + table.Rows[row]["VAL_DateTime"].ToString();

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // The same rule as the display constructor applies: 1 maps to the OK string and
                // any other integer to NotOK.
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
        /// Splits the label text into parts tagged 0 for normal and 1 for subscript, then draws
        /// them from left to right. For "C&lt;sub&gt;x&lt;/sub&gt; = 2" the loop stores (0,"C"),
        /// then (1,"x"), then (0," = 2") once no further "&lt;sub&gt;" is found.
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
            string text = lab.Text;
            List<KeyValuePair<byte, string>> m_TextLines = new List<KeyValuePair<byte, string>>();
            // The tag being searched for switches between the opening and closing form after each
            // match.
            string delimiter = "<sub>";

            do
            {
                int iPos = text.IndexOf(delimiter);

                // A match must lie past position 0, so a tag at the very start of the remaining
                // text stays as literal text, and text after an unclosed <sub> is drawn as normal
                // text.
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

            // Vertical centring treats the height of "A" in the label's font as one line.
            float y = (clip.Top + (clip.Height - e.Graphics.MeasureString("A", lab.Font).Height) / 2);

            for (int i = 0; i < m_TextLines.Count; i++)
            {
                Font drawFont = lab.Font;
                int yOffset = 0;

                if (m_TextLines[i].Key == 1)
                {
                    // A subscript uses the same face with the size reduced by 2 and is drawn 4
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
            // When the product name equals ReaderForm.TelbetorPE6Name, the outer panel takes the
            // current global palette's client background in place of SystemColors.Control.
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                this.tableLayoutPanel1.BackColor = Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(Krypton.Toolkit.PaletteBackStyle.ControlClient, Krypton.Toolkit.PaletteState.Normal);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if there is one, before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the outer grid has a fixed 26-pixel top row for the caption and date,
        /// and a second row for the icon and the auto-sized inner grid, which is docked to fill
        /// cell (1,1).
        /// </summary>
        private void InitializeComponent()
        {
            this.label_IP = new Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_IP
            // 
            this.label_IP.Location = new System.Drawing.Point(3, 3);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(21, 20);
            this.label_IP.TabIndex = 2;
            this.label_IP.Tag = "label_IP";
            this.label_IP.Values.Text = "IP";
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
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_IP, 0, 0);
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
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(52, 29);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(385, 51);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // ValueIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ValueIP";
            this.Size = new System.Drawing.Size(440, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
