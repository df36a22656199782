/*
 * Shows one measurement as a small panel with a title, a pass/fail icon, a timestamp and labelled
 * values laid into a table, or, through a constructor that creates no controls, as multi-line text
 * read through Excel. One display constructor reads a DataRow whose measures_json holds a
 * DecimalUnitStates array, and the other reads fixed VAL_ columns from a DataTable row. Both
 * display constructors call InitializeComponent first, because every later step, Pe6Compatible
 * included, writes into the panel, title label and picture box it creates.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych.Tests
{
	internal class RISO : UserControl
	{
		/// <summary>
		/// Only the text-only constructor fills this, so it stays empty after either display
		/// constructor.
		/// </summary>
		public string Excel => this.excel;

		/// <summary>
		/// The panel takes the palette's ControlClient back colour only when the product name
		/// equals ReaderForm.TelbetorPE6Name; otherwise the designer colour stays. It needs
		/// InitializeComponent to have run first.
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

		private KryptonLabel label_RISO;

		private PictureBox pictureBox1;

		/// <summary>
		/// Row 0 gets the title in column 0 and the date in column 1, and each usable
		/// DecimalUnitStates entry adds a name in column 1 and a value in column 2 from row 1 down.
		/// The icon is set only when the table has a score column: "good" gives the ok image and
		/// any other text gives the nok image.
		/// </summary>
		public RISO(ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang, DataRow measure, string title)
		{
			this.InitializeComponent();
			this._kryptonManager = manager;
			this.Pe6Compatible();
			this._lang = lang;
			this.label_RISO.Text = title;
			if (measure.Table.Columns.Contains("score"))
			{
				if (measure["score"].ToString() == "good")
				{
					this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
				}
				else
				{
					this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
				}
			}
			KryptonLabel krypton_Label_RISO_value_time = new KryptonLabel
			{
				Text = measure["date"].ToString()
			};
			this.tableLayoutPanel1.Controls.Add(krypton_Label_RISO_value_time, 1, 0);
			// Parse throws on text that is not a JSON object, so a bad measures_json stops
			// construction.
			Newtonsoft.Json.Linq.JObject jsonObj = Newtonsoft.Json.Linq.JObject.Parse(measure["measures_json"].ToString());
			int row = 1;
			if (jsonObj.ContainsKey("DecimalUnitStates"))
			{
				Newtonsoft.Json.Linq.JToken decimalUnitStatesToken = jsonObj.SelectToken("DecimalUnitStates");
				if (decimalUnitStatesToken != null && decimalUnitStatesToken is Newtonsoft.Json.Linq.JArray)
				{
					foreach (Newtonsoft.Json.Linq.JToken item in (Newtonsoft.Json.Linq.JArray)decimalUnitStatesToken)
					{
						// Entries that are not objects, or whose parsed key name is null or empty,
						// are skipped and do not advance row, so no empty rows appear; the name is
						// the EsonelTests entry "Val" plus the key, with the key itself as
						// fallback.
						if (item != null && item is Newtonsoft.Json.Linq.JObject tokenEl)
						{
							EsonelValuesParser.MeasureValue measureVal = EsonelValuesParser.ExtractDecimalUnitStates(
								tokenEl
							);
							if (measureVal != null && !String.IsNullOrEmpty(measureVal.KeyName))
							{
								string strVal = measureVal.Value;
								KryptonLabel label_name = new KryptonLabel
								{
									Tag = this._lang
											.ReadString("EsonelTests", "Val" + measureVal.KeyName, $"{measureVal.KeyName}"),
									Text = this._lang
											.ReadString("EsonelTests", "Val" + measureVal.KeyName, $"{measureVal.KeyName}"),
								};
								KryptonLabel label_value = new KryptonLabel
								{
									Tag = this._lang
											.ReadString("EsonelTests", "Val" + measureVal.KeyName, $"{measureVal.KeyName}"),
									Text = $"{strVal}"
								};
								// Row 1 already exists from the designer, so the first entry goes
								// straight in, and each later entry adds an AutoSize row style and
								// grows the control by one label height. With three entries, rows
								// 2 and 3 each add a style and a label height.
								if (row == 1)
								{
									this.tableLayoutPanel1.Controls.Add(label_name, 1, 1);
									this.tableLayoutPanel1.Controls.Add(label_value, 2, 1);
								}
								else
								{
									this.tableLayoutPanel1.Controls.Add(label_name, 1, row);
									this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
									this.Size = new Size(this.Size.Width, this.Size.Height + label_value.Size.Height);
									this.tableLayoutPanel1.Controls.Add(label_value, 2, row);
								}
								row++;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the panel from table.Rows[row]: the date goes at (1,0), and the RISO value, limit
		/// and Un go in columns 1, 2 and 3 of row 1.
		/// </summary>
		public RISO(ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang, DataTable table, int row, string title)
		{
			this.InitializeComponent();
			this._kryptonManager = manager;
			this.Pe6Compatible();
			this._lang = lang;
			this.label_RISO.Text = title;
			if (table.Columns.Contains("VAL_Verdict"))
			{
				// The VAL_Verdict text is converted to int, where 1 shows the ok icon and any
				// other number shows the nok icon; text that is not an integer makes
				// Convert.ToInt32 throw.
				if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
				{
					this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
				}
				else
				{
					this.pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
				}
			}
			// With more than one row, the title gets a one-based suffix, so row 0 reads "title
			// #1".
			if (table.Rows.Count > 1)
			{
				KryptonLabel label_RISO = this.label_RISO;
				string text = label_RISO.Text;
				label_RISO.Text = text + " #" + (row + 1);
			}
			KryptonLabel krypton_Label_RISO_value_time = new KryptonLabel
			{
				Text = table.Rows[row]["VAL_DateTime"].ToString()
			};
			this.tableLayoutPanel1.Controls.Add(krypton_Label_RISO_value_time, 1, 0);
			KryptonLabel krypton_Label_RISO_value_RISO = new KryptonLabel
			{
				Tag = "RISO"
			};
			string value = table.Rows[row]["VAL_RISO_RISO"].ToString();
			// A value that holds < or > already carries its comparison, so it is joined with a
			// space instead of " = ": "> 500" gives "label > 500" rather than "label = > 500".
			if (!value.Contains("<") && !value.Contains(">"))
			{
				krypton_Label_RISO_value_RISO.Text = this._lang.ReadString("PAT815Tests", this.label_RISO.Name, this.label_RISO.Text) + " = " + value;
			}
			else
			{
				krypton_Label_RISO_value_RISO.Text = this._lang.ReadString("PAT815Tests", this.label_RISO.Name, this.label_RISO.Text) + " " + value;
			}
			this.tableLayoutPanel1.Controls.Add(krypton_Label_RISO_value_RISO, 1, 1);
			KryptonLabel krypton_Label_RISO_value_RISO_limit = new KryptonLabel
			{
				Tag = "limit",
				Text = this._lang.ReadString("PAT815Tests", "RISO_LIMIT", "RISO LIMIT") + " = " + table.Rows[row]["VAL_RISO_RISO_Limit"].ToString()
			};
			this.tableLayoutPanel1.Controls.Add(krypton_Label_RISO_value_RISO_limit, 2, 1);
			KryptonLabel krypton_Label_RISO_value_RdIn5_In = new KryptonLabel
			{
				Tag = "Un",
				Text = this._lang.ReadString("PAT815Tests", "RISO_UN", "Un") + " = " + table.Rows[row]["VAL_RISO_Un"].ToString()
			};
			this.tableLayoutPanel1.Controls.Add(krypton_Label_RISO_value_RdIn5_In, 3, 1);
		}

		/// <summary>
		/// Builds only the Excel text and creates no controls. It writes lines for RISO, limit, Un
		/// and date, each ending in a newline, then adds the verdict text with no newline when a
		/// VAL_Verdict column exists. The RISO line uses the same &lt; or &gt; rule as the display
		/// constructor.
		/// </summary>
		public RISO(Lang lang, DataTable table, int row)
		{
			this._lang = lang;
			string value = table.Rows[row]["VAL_RISO_RISO"].ToString();
			if (!value.Contains("<") && !value.Contains(">"))
			{
				this.excel = this._lang.ReadString("PAT815Tests", "label_RISO", "label_RISO") + " = " + value + "\n";
			}
			else
			{
				this.excel = this._lang.ReadString("PAT815Tests", "label_RISO", "label_RISO") + " " + value + "\n";
			}
			this.excel = this.excel + this._lang.ReadString("PAT815Tests", "RISO_LIMIT", "RISO LIMIT") + " = " + table.Rows[row]["VAL_RISO_RISO_Limit"].ToString() + "\n";
			this.excel = this.excel + this._lang.ReadString("PAT815Tests", "RISO_UN", "Un") + " = " + table.Rows[row]["VAL_RISO_Un"].ToString() + "\n";
			this.excel = this.excel + table.Rows[row]["VAL_DateTime"].ToString() + "\n";
			if (table.Columns.Contains("VAL_Verdict"))
			{
				if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
				{
					this.excel += this._lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
				}
				else
				{
					this.excel += this._lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
				}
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
		/// Designer layout: a four-column panel fills the control, with a 26-pixel first row for
		/// the title and date and a content-sized second row that holds the icon in column 0.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label_RISO = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.label_RISO, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 80);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// label_RISO
			// 
			this.label_RISO.Location = new System.Drawing.Point(3, 3);
			this.label_RISO.Name = "label_RISO";
			this.label_RISO.Size = new System.Drawing.Size(37, 20);
			this.label_RISO.TabIndex = 2;
			this.label_RISO.Tag = "label_RISO";
			this.label_RISO.Values.Text = "RISO";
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
			// RISO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "RISO";
			this.Size = new System.Drawing.Size(440, 80);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
