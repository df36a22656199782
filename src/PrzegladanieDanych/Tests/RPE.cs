/*
 * Shows one measurement as a panel with a title, a pass/fail icon, a timestamp and RPE, limit and
 * In values, or, through a constructor that creates no controls, as newline-joined text read
 * through Excel. The display constructor attaches label_Rpe_Paint_1 to the three value labels, so
 * each one draws its text with <sub>...</sub> spans as smaller, lowered subscripts.
 * InitializeComponent must run before Pe6Compatible and the label steps, because they use the
 * controls it creates, and _kryptonManager must be set before any paint, because the handler reads
 * its palette.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych.Tests
{
	internal class RPE : UserControl
	{
		/// <summary>
		/// Only the text-only constructor fills this; the display constructor leaves it empty.
		/// </summary>
		public string Excel => this.excel;

		/// <summary>
		/// The panel takes the palette's ControlClient back colour only when the product name
		/// equals ReaderForm.TelbetorPE6Name, and it needs tableLayoutPanel1 to exist first.
		/// </summary>
		private void Pe6Compatible()
		{
			if (Application.ProductName == ReaderForm.TelbetorPE6Name)
			{
				this.tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
			}
		}

		private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;

		private Lang _lang;

		private string excel = "";

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private KryptonLabel label_Rpe;

		private PictureBox pictureBox1;

		/// <summary>
		/// Fills the panel from table.Rows[row]: the date goes at (1,0), the RPE, limit and In
		/// values go in columns 1, 2 and 3 of row 1, and an optional auto-zero icon goes in column
		/// 4. The title is looked up with its Name as key and its designer text as fallback, and it
		/// gets a one-based "#n" suffix when the table has more than one row.
		/// </summary>
		public RPE(ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang, DataTable table, int row)
		{
			this.InitializeComponent();
			this._kryptonManager = manager;
			this.Pe6Compatible();
			this._lang = lang;
			this.label_Rpe.Text = this._lang.ReadString("PAT815Tests", this.label_Rpe.Name, this.label_Rpe.Text);
			if (table.Columns.Contains("VAL_Verdict"))
			{
				// A VAL_Verdict value that converts to 1 shows the ok icon and any other integer
				// shows the nok icon; text that is not an integer makes Convert.ToInt32 throw.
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
				KryptonLabel kryptonLabel = this.label_Rpe;
				string text = kryptonLabel.Text;
				kryptonLabel.Text = text + " #" + (row + 1);
			}
			KryptonLabel krypton_Label_Rpe_value_time = new KryptonLabel
			{
				Text = table.Rows[row]["VAL_DateTime"].ToString()
			};
			this.tableLayoutPanel1.Controls.Add(krypton_Label_Rpe_value_time, 1, 0);
			KryptonLabel krypton_Label_Rpe_value_rpe_value = new KryptonLabel();
			krypton_Label_Rpe_value_rpe_value.Paint += this.label_Rpe_Paint_1;
			this.label_Rpe.Tag = "RPE";
			krypton_Label_Rpe_value_rpe_value.Text = this._lang.ReadString("PAT815Tests", this.label_Rpe.Name, this.label_Rpe.Text) + " = " + table.Rows[row]["VAL_RPE_RPE"].ToString();
			this.tableLayoutPanel1.Controls.Add(krypton_Label_Rpe_value_rpe_value, 1, 1);
			KryptonLabel krypton_Label_Rpe_value_rpe_value_limit = new KryptonLabel();
			krypton_Label_Rpe_value_rpe_value_limit.Paint += this.label_Rpe_Paint_1;
			krypton_Label_Rpe_value_rpe_value_limit.Tag = "limit";
			krypton_Label_Rpe_value_rpe_value_limit.Text = this._lang.ReadString("PAT815Tests", "RPE_LIMIT", "RPE LIMIT") + " = " + table.Rows[row]["VAL_RPE_RPE_Limit"].ToString();
			this.tableLayoutPanel1.Controls.Add(krypton_Label_Rpe_value_rpe_value_limit, 2, 1);
			KryptonLabel krypton_Label_Rpe_value_In = new KryptonLabel();
			krypton_Label_Rpe_value_In.Paint += this.label_Rpe_Paint_1;
			krypton_Label_Rpe_value_In.Tag = "In";
			krypton_Label_Rpe_value_In.Text = this._lang.ReadString("PAT815Tests", "RPE_IN", "In") + " = " + table.Rows[row]["VAL_RPE_In"].ToString();
			this.tableLayoutPanel1.Controls.Add(krypton_Label_Rpe_value_In, 3, 1);
			// The icon appears only when the VAL_RPE_Offset column exists and its value converts
			// to 1, and && skips the conversion when the column is absent.
			if (table.Columns.Contains("VAL_RPE_Offset") && Convert.ToInt32(table.Rows[row]["VAL_RPE_Offset"].ToString()) == 1)
			{
				PictureBox pictureBox = new PictureBox
				{
					Image = Zasoby.LoadImage("Reader5.Image.Ikony.auto_zero_small.png")
				};
				this.tableLayoutPanel1.Controls.Add(pictureBox, 4, 1);
			}
		}

		/// <summary>
		/// Lines are joined by "\n" with no trailing newline, in this order: RPE, limit, In, an
		/// AUTOZERO line when the offset flag is 1, the date, and then the verdict when a
		/// VAL_Verdict column exists.
		/// </summary>
		public RPE(Lang lang, DataTable table, int row)
		{
			this._lang = lang;
			this.excel = this._lang.ReadString("PAT815Tests", "label_Rpe", "label_Rpe") + " = " + table.Rows[row]["VAL_RPE_RPE"].ToString();
			this.excel = this.excel + "\n" + this._lang.ReadString("PAT815Tests", "RPE_LIMIT", "RPE LIMIT") + " = " + table.Rows[row]["VAL_RPE_RPE_Limit"].ToString();
			this.excel = this.excel + "\n" + this._lang.ReadString("PAT815Tests", "RPE_IN", "In") + " = " + table.Rows[row]["VAL_RPE_In"].ToString();
			if (table.Columns.Contains("VAL_RPE_Offset") && Convert.ToInt32(table.Rows[row]["VAL_RPE_Offset"].ToString()) == 1)
			{
				this.excel += "\nAUTOZERO";
			}
			this.excel = this.excel + "\n" + table.Rows[row]["VAL_DateTime"].ToString();
			if (table.Columns.Contains("VAL_Verdict"))
			{
				if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
				{
					this.excel = this.excel + "\n" + this._lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
				}
				else
				{
					this.excel = this.excel + "\n" + this._lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
				}
			}
		}

		/// <summary>
		/// Splits the label text into segments keyed 0 for normal and 1 for subscript by searching
		/// for &lt;sub&gt; and &lt;/sub&gt; in turn, then draws the segments left to right. For
		/// "R&lt;sub&gt;PE&lt;/sub&gt; = 1" the loop yields (0,"R"), (1,"PE") and (0," = 1").
		/// </summary>
		private void label_Rpe_Paint_1(object sender, PaintEventArgs e)
		{
			KryptonLabel text = (KryptonLabel)sender;
			Rectangle rect = text.ClientRectangle;
			rect.Offset(-1, 0);
			rect.Height -= 1;
			this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
			new SolidBrush(this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal));
			string str2print = text.Text;
			List<KeyValuePair<byte, string>> partFonts = new List<KeyValuePair<byte, string>>();
			string toFind = "<sub>";
			while (true)
			{
				// A match counts only after position 0, so a miss, or a tag at the very start,
				// ends the split and keeps the rest as one normal segment.
				int index_beg_sub = str2print.IndexOf(toFind);
				if (index_beg_sub > 0)
				{
					if (toFind == "<sub>")
					{
						partFonts.Add(new KeyValuePair<byte, string>(0, str2print.Substring(0, index_beg_sub)));
						str2print = str2print.Substring(index_beg_sub + toFind.Length);
						toFind = "</sub>";
					}
					else if (toFind == "</sub>")
					{
						partFonts.Add(new KeyValuePair<byte, string>(1, str2print.Substring(0, index_beg_sub)));
						str2print = str2print.Substring(index_beg_sub + toFind.Length);
						toFind = "<sub>";
					}
				}
				else
				{
					partFonts.Add(new KeyValuePair<byte, string>(0, str2print));
					break;
				}
				// This ends the loop when a tag was the last thing in the text, so no empty
				// trailing segment is added.
				if (str2print.Length == 0)
				{
					break;
				}
			}
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			float xx = (float)rect.Left + 2f;
			// Text is centred vertically using the height of "A" in the label font.
			float yy = (float)rect.Top + ((float)rect.Height - e.Graphics.MeasureString("A", text.Font).Height) / 2f;
			for (int i = 0; i < partFonts.Count; i++)
			{
				Font fnt_to_use = text.Font;
				int popr_yy = 0;
				// Subscript segments use a font 2 points smaller and are drawn 4 pixels lower.
				if (partFonts[i].Key == 1)
				{
					fnt_to_use = new Font(fnt_to_use.Name, fnt_to_use.Size - 2f);
					popr_yy = 4;
				}
				float width = e.Graphics.MeasureString(partFonts[i].Value, fnt_to_use).Width;
				e.Graphics.DrawString(partFonts[i].Value, fnt_to_use, new SolidBrush(Color.Black), xx, yy + (float)popr_yy);
				// Each segment starts one pixel before the previous segment's measured width ends,
				// so neighbouring segments overlap by a pixel.
				xx += width - 1f;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a five-column panel fills the control, with a fixed 391-pixel last
		/// column, a 26-pixel first row for the title and date, and a content-sized second row that
		/// holds the icon in column 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label_Rpe = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 391F));
			this.tableLayoutPanel1.Controls.Add(this.label_Rpe, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 80);
			this.tableLayoutPanel1.TabIndex = 4;
			// 
			// label_Rpe
			// 
			this.label_Rpe.Location = new System.Drawing.Point(3, 3);
			this.label_Rpe.Name = "label_Rpe";
			this.label_Rpe.Size = new System.Drawing.Size(31, 20);
			this.label_Rpe.TabIndex = 2;
			this.label_Rpe.Tag = "label_Rpe";
			this.label_Rpe.Values.Text = "RPE";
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
			// RPE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "RPE";
			this.Size = new System.Drawing.Size(440, 80);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
