/*
 * Builds a panel showing one visual-check result: a heading, a date, a large pass/fail icon and a
 * column of VisualValue rows, one row per checked item. Three constructors fill the panel from
 * different sources: a DataRow with JSON in measures_json, a DataTable row whose VIS_Values packs
 * name/flag pairs with control characters, and a dictionary of "name;evaluation" strings. The
 * fourth constructor creates no controls and only composes the Excel text from the packed format.
 * In the UI constructors the first item uses the inner table's existing row, and each later item
 * adds an AutoSize row style and grows this control's height by that item's height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;

namespace Reader5.PrzegladanieDanych.Tests
{
    class VisualCheck : UserControl
    {
        private KryptonManager _kryptonManager;

        private IContainer components = null;

        Lang _lang;

        private KryptonLabel label_Visual;
        private PictureBox pictureBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Filled only by the Lang/DataTable/row constructor; the other constructors leave it
        /// empty.
        /// </summary>
        private string excel = "";

        public string Excel
        {
            get { return excel; }
        }

        #region PE6

        /// <summary>
        /// Only under the product name ReaderForm.TelbetorPE6Name does the outer table take the
        /// disabled PanelAlternate back colour of the current Krypton palette; otherwise the
        /// designer colour stays.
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
        /// Builds the panel from a row with date and measures_json columns, where measures_json
        /// must deserialize to a measureslist, e.g. {"measures":[{"name":"Seal","value":"good"}]}.
        /// </summary>
        public VisualCheck(KryptonManager manager, Lang lang, DataRow measure)
        {
            InitializeComponent();

            _kryptonManager = manager;

            Pe6Compatible();

            _lang = lang;

            label_Visual.Text = _lang.ReadString("PAT815Tests", label_Visual.Name, label_Visual.Text);

            // The large icon is set only when a score column exists. The comparison with "good" is
            // exact, so "Good" or an empty score shows the not-OK icon.
            if (measure.Table.Columns.Contains("score"))
            {
                if (measure["score"].ToString() == "good")
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }

            KryptonLabel k = new KryptonLabel();

            k.Text = measure["date"].ToString();

            tableLayoutPanel1.Controls.Add(k, 1, 0);

            measureslist measures = JsonConvert.DeserializeObject<measureslist>(measure["measures_json"].ToString());

            // j counts only the rows actually added, so entries skipped for an empty name leave no
            // gap in the inner table.
            int j = 0;

            for (int i = 0; i < measures.measures.Count; i++)
            {
                if (string.IsNullOrEmpty(measures.measures[i].name))
                    continue;

                if (j == 0)
                {
                    
                    // The value string goes to the two-string VisualValue overload, so only
                    // GOOD/CORRECT and BAD/INCORRECT, in any case and trimmed, get an icon.
                    VisualValue k0 = new VisualValue(measures.measures[i].name, measures.measures[i].value);
                    tableLayoutPanel2.Controls.Add(k0, 0, 0);
                }
                else
                {
                    VisualValue k1 = new VisualValue(measures.measures[i].name, measures.measures[i].value);

                    // Example: three named measures fill row 0 and then rows 1 and 2, each with an
                    // AutoSize style, and the panel grows by two item heights.
                    tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.AutoSize));

                    this.Size = new Size(this.Size.Width, this.Size.Height + k1.Size.Height);

                    tableLayoutPanel2.Controls.Add(k1, 0, (int)j);
                }

                j++;
            }


        }
        /// <summary>
        /// Table-row variant: VAL_DateTime supplies the date and VIS_Values supplies the items.
        /// When VAL_Verdict is present it must parse as an integer, and only 1 gives the OK icon.
        /// </summary>
        public VisualCheck(KryptonManager manager, Lang lang,  DataTable table, int row)
        {
            InitializeComponent();

            _kryptonManager = manager;

            Pe6Compatible();

            _lang = lang;

            label_Visual.Text = _lang.ReadString("PAT815Tests", label_Visual.Name, label_Visual.Text);

            if (table.Columns.Contains("VAL_Verdict"))
            {
                if ( Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }

            // row is zero-based, so row 0 of a multi-row table shows "#1". A single-row table gets
            // no suffix.
            if(table.Rows.Count > 1)
                label_Visual.Text += " #" + (row + 1).ToString();

            KryptonLabel k = new KryptonLabel();

            k.Text = table.Rows[row]["VAL_DateTime"].ToString();

            tableLayoutPanel1.Controls.Add(k, 1, 0);

            // \x02 separates entries and \x01 separates a name from its flag. Trimming the outer
            // \x02 first avoids empty first and last entries, e.g. "\x02A\x011\x02B\x010\x02"
            // gives "A\x011" and "B\x010".
            string[] msr = table.Rows[row]["VIS_Values"].ToString().Trim('\x02').Split('\x02');

            int j = 0;

            for (int i = 0; i < msr.Length; i++)
            {
                string[] measures = msr[i].Split('\x01');

                // Entries that don't split into exactly two parts are skipped without advancing j.
                // This includes the empty entries produced by doubled separators.
                if (measures.Length == 2)
                {
                    if (string.IsNullOrEmpty(measures[0]))
                        continue;

                    if (j == 0)
                    {
                        // Convert.ToInt32 throws on a non-numeric flag. Any integer other than 1
                        // shows the not-OK icon.
                        VisualValue k0 = new VisualValue(measures[0], Convert.ToInt32(measures[1]));
                        tableLayoutPanel2.Controls.Add(k0, 0, 0);
                    }
                    else
                    {
                        VisualValue k1 = new VisualValue(measures[0], Convert.ToInt32(measures[1]));

                        tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.AutoSize));

                        this.Size = new Size(this.Size.Width, this.Size.Height + k1.Size.Height);

                        tableLayoutPanel2.Controls.Add(k1, 0, (int)j);
                    }

                    j++;
                }
            }
        }
        /// <summary>
        /// Dictionary variant: keys are sorted ascending, so rows follow key order rather than the
        /// dictionary's enumeration order.
        /// </summary>
        public VisualCheck(KryptonManager manager, Lang lang, Dictionary<int, string> values)
        {
            InitializeComponent();

            _kryptonManager = manager;

            Pe6Compatible();

            _lang = lang;

            label_Visual.Text = _lang.ReadString("PAT815Tests", label_Visual.Name, label_Visual.Text);

            List<int> sorted_keys = new List<int>();
            foreach (KeyValuePair<int, string> item in values)
            {
                sorted_keys.Add(item.Key);
            }
            sorted_keys.Sort();

            int j = 0;

            foreach (int key in sorted_keys)
            {
                // Each value must be "name;evaluation", e.g. "Seal;good". Strings with no ';' or
                // more than one are skipped, and unlike the other variants, an empty name still
                // produces a row.
                string[] measures = values[key].Split(';');

                if (measures.Length == 2)
                {
                    if (j == 0)
                    {
                        VisualValue value = new VisualValue(measures[0], measures[1]);
                        tableLayoutPanel2.Controls.Add(value, 0, 0);
                    }
                    else
                    {
                        VisualValue value = new VisualValue(measures[0], measures[1]);

                        tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.AutoSize));

                        this.Size = new Size(this.Size.Width, this.Size.Height + value.Size.Height);

                        tableLayoutPanel2.Controls.Add(value, 0, (int)j);
                    }

                    j++;
                }
            }
        }

        /// <summary>
        /// Text-only variant for export: it writes one line per VIS_Values entry as "name -
        /// OK/NotOK text", then the date line. When VAL_Verdict exists it then appends the verdict
        /// text, with no trailing newline.
        /// </summary>
        public VisualCheck(Lang lang, DataTable table, int row)
        {
            _lang = lang;

            string[] msr = table.Rows[row]["VIS_Values"].ToString().Trim('\x02').Split('\x02');

            for (int i = 0; i < msr.Length; i++)
            {
                string[] measures = msr[i].Split('\x01');

                // Here the empty-name check runs before the length check, so a non-empty entry
                // without \x01 is dropped only by the length test.
                if (string.IsNullOrEmpty(measures[0]))
                    continue;

                if (measures.Length == 2)
                {
                    // Only the literal flag "1" counts as OK. "0", "2" or any other text gets the
                    // NotOK text.
                    if (measures[1] == "1")
                    {
                        excel += measures[0] + " - " + _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK") + "\n";
                    }
                    else
                    {
                        excel += measures[0] + " - " + _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK") + "\n";
                    }
                }
            }

            excel += table.Rows[row]["VAL_DateTime"].ToString() + "\n";

            if (table.Columns.Contains("VAL_Verdict"))
            {
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                        
                }
                else
                {
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
                }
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
        /// Row 0 of the outer table holds the heading, and the constructors put the date in its
        /// column 1. Row 1 holds the large icon and, in column 1, the inner table that receives the
        /// VisualValue rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Visual = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Visual
            // 
            this.label_Visual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Visual.Location = new System.Drawing.Point(3, 3);
            this.label_Visual.Name = "label_Visual";
            this.label_Visual.Size = new System.Drawing.Size(77, 20);
            this.label_Visual.TabIndex = 2;
            this.label_Visual.Tag = "label_Visual";
            this.label_Visual.Values.Text = "Visual check";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_Visual, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 101);
            this.tableLayoutPanel1.TabIndex = 3;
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
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(86, 29);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1, 69);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // VisualCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VisualCheck";
            this.Size = new System.Drawing.Size(440, 101);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// JSON target for one entry of measures_json. Its value holds the evaluation word passed
        /// on to VisualValue.
        /// </summary>
        public class measure
        {
            public string name { get; set; }
            public string value { get; set; }
        }

        public class measureslist
        {
            public List<measure> measures { get; set; }
        }
    }
}
