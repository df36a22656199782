/*
 * Shows one row of an RCD test-result table, either as a Windows Forms panel or as plain text. The
 * constructor that takes a KryptonManager builds the designer layout and sets a pass or fail icon
 * from VAL_Verdict. It puts the date beside the title, places one label per non-empty measurement
 * column in a fixed cell of a two-column grid, then grows the control's height to fit the fuller
 * column. The constructor without a manager creates no controls; it joins the same measurement
 * lines, the date and a verdict word into the string returned by Excel. Both read the same columns
 * and format each value the same way.
 */
namespace Reader5.PrzegladanieDanych.Tests
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class RCD : UserControl
    {
        /// <summary>
        /// Never assigned in the shown code, so Dispose releases it only when something else has
        /// set it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Filled only by the text-building constructor; instances made by the panel constructor
        /// keep the empty initial value.
        /// </summary>
        private string excel = "";
        private Lang _lang;
        private KryptonManager _kryptonManager;
        /// <summary>
        /// Outer 2x2 grid: title and date in row 0, verdict icon and measurement grid in row 1.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Inner grid of 2 columns by 5 rows: positive-sine values go in column 0 and negative-sine
        /// values in column 1. Rows 0 to 4 hold Ia, then ta at x0.5, x1, x2 and x5.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel label_RCD;
        private PictureBox pictureBox1;

        /// <summary>
        /// Preconditions: row must be a valid index into table.Rows, and a VAL_DateTime column must
        /// exist, because the DataRow indexer throws otherwise. If VAL_Verdict exists, its text
        /// must parse as an integer.
        /// </summary>
        internal RCD(KryptonManager manager, Lang lang, DataTable table, int row)
        {
            // Must run first, because every later line uses controls created here.
            InitializeComponent();
            _kryptonManager = manager;
            // Placed after InitializeComponent because it recolours tableLayoutPanel1, which is
            // null until the designer code creates it.
            Pe6Compatible();
            _lang = lang;
            // The label's Name is the lookup key and its designer text "RCD" is passed as the
            // third argument.
            label_RCD.Text = lang.ReadString("PAT815Tests", label_RCD.Name, label_RCD.Text);

            if (table.Columns.Contains("VAL_Verdict"))
            {
                // Convert.ToInt32 on an empty or non-numeric string throws FormatException. Any
                // integer other than 1, such as 0 or 2, selects the not-OK icon.
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.ok_char_big.png");
                }
                else
                {
                    pictureBox1.Image = Zasoby.LoadImage("Reader5.Image.Ikony.nok_char_big.png");
                }
            }
            // Numbers the panel only when the table has several rows: row 0 of a three-row table
            // gives "RCD #1", and a single-row table gets no suffix.
            if (table.Rows.Count > 1)
            {
                label_RCD.Text = label_RCD.Text + " #" + (row + 1).ToString();
            }



            // Fills column 1 of the title row, beside label_RCD.
            KryptonLabel DateTime_ = new KryptonLabel();
            DateTime_.Text = table.Rows[row]["VAL_DateTime"].ToString();
            tableLayoutPanel1.Controls.Add(DateTime_, 1, 0);
            // _counter1 counts labels placed in the left (positive) column and _counter2 those in
            // the right (negative) column. Each can reach at most 5, one per grid row.
            int _counter1 = 0;
            int _counter2 = 0;

            // Every block below follows the same pattern. It is skipped when the column is absent
            // or the cell text is empty. Because each label's cell is fixed, a skipped value
            // leaves a blank cell and does not shift the values below it.
            if (table.Columns.Contains("VAL_RCD_IaSinPositive"))
            {
                KryptonLabel IaPlus = new KryptonLabel();
                IaPlus.Tag = "IaPlus";
                string result = table.Rows[row]["VAL_RCD_IaSinPositive"].ToString();
                if (result != "")
                {
                    // Text that already has a comparison sign gets only a space: "<0.5" gives
                    // "Ia(sin+) <0.5", while "12.3" gives "Ia(sin+) = 12.3".
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        IaPlus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinPositive", "Ia(sin+)") + " " + result;
                    }
                    else
                    {
                        IaPlus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinPositive", "Ia(sin+)") + " = " + result;
                    }
                    // Column 0, row 0 of the inner grid; the matching negative value takes column
                    // 1 of the same row.
                    tableLayoutPanel2.Controls.Add(IaPlus, 0, 0);
                    // Counted only when a label was actually added, so empty cells do not make the
                    // panel taller.
                    _counter1++;
                }
            }
            if (table.Columns.Contains("VAL_RCD_IaSinNegative"))
            {
                KryptonLabel IaMin = new KryptonLabel();
                IaMin.Tag = "IaMin";
                string result = table.Rows[row]["VAL_RCD_IaSinNegative"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        IaMin.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinNegative", "Ia(sin-)") + " " + result;
                    }
                    else
                    {
                        IaMin.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinNegative", "Ia(sin-)") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(IaMin, 1, 0);
                    _counter2++;
                }
            }
            // The four ta pairs fill inner-grid rows 1 to 4 in the order x0.5, x1, x2, x5, with
            // positive left and negative right.
            if (table.Columns.Contains("VAL_RCD_taSinPositive05x"))
            {
                KryptonLabel ta05SinPlus = new KryptonLabel();
                ta05SinPlus.Tag = "ta0_5plus";
                string result = table.Rows[row]["VAL_RCD_taSinPositive05x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta05SinPlus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive05x", "ta(sin+)x0.5") + " " + result;
                    }
                    else
                    {
                        ta05SinPlus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive05x", "ta(sin+)x0.5") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta05SinPlus, 0, 1);
                    _counter1++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative05x"))
            {
                KryptonLabel ta05SinMin = new KryptonLabel();
                ta05SinMin.Tag = "ta0_5min";
                string result = table.Rows[row]["VAL_RCD_taSinNegative05x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta05SinMin.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative05x", "ta(sin-)x0.5") + " " + result;
                    }
                    else
                    {
                        ta05SinMin.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative05x", "ta(sin-)x0.5") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta05SinMin, 1, 1);
                    _counter2++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive1x"))
            {
                KryptonLabel ta1plus = new KryptonLabel();
                ta1plus.Tag = "ta1plus";
                string result = table.Rows[row]["VAL_RCD_taSinPositive1x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta1plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive1x", "ta(sin+)x1") + " " + result;
                    }
                    else
                    {
                        ta1plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive1x", "ta(sin+)x1") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta1plus, 0, 2);
                    _counter1++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative1x"))
            {
                KryptonLabel ta1min = new KryptonLabel();
                ta1min.Tag = "ta1min";
                string result = table.Rows[row]["VAL_RCD_taSinNegative1x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta1min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative1x", "ta(sin-)x1") + " " + result;
                    }
                    else
                    {
                        ta1min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative1x", "ta(sin-)x1") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta1min, 1, 2);
                    _counter2++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive2x"))
            {
                KryptonLabel ta2plus = new KryptonLabel();
                ta2plus.Tag = "ta2plus";
                string result = table.Rows[row]["VAL_RCD_taSinPositive2x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta2plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive2x", "ta(sin+)x2") + " " + result;
                    }
                    else
                    {
                        ta2plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive2x", "ta(sin+)x2") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta2plus, 0, 3);
                    _counter1++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative2x"))
            {
                KryptonLabel ta2min = new KryptonLabel();
                ta2min.Tag = "ta2min";
                string result = table.Rows[row]["VAL_RCD_taSinNegative2x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta2min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative2x", "ta(sin-)x2") + " " + result;
                    }
                    else
                    {
                        ta2min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative2x", "ta(sin-)x2") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta2min, 1, 3);
                    _counter2++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive5x"))
            {
                KryptonLabel ta5plus = new KryptonLabel();
                ta5plus.Tag = "ta5plus";
                string result = table.Rows[row]["VAL_RCD_taSinPositive5x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta5plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive5x", "ta(sin+)x5") + " " + result;
                    }
                    else
                    {
                        ta5plus.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive5x", "ta(sin+)x5") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta5plus, 0, 4);
                    _counter1++;
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative5x"))
            {
                KryptonLabel ta5min = new KryptonLabel();
                ta5min.Tag = "ta2min";
                string result = table.Rows[row]["VAL_RCD_taSinNegative5x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        ta5min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative5x", "ta(sin-)x5") + " " + result;
                    }
                    else
                    {
                        ta5min.Text = _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative5x", "ta(sin-)x5") + " = " + result;
                    }
                    tableLayoutPanel2.Controls.Add(ta5min, 1, 4);
                    _counter2++;
                }
            }






            // Uses the larger count; on a tie the else branch runs with _counter2, which then
            // equals _counter1.
            if (_counter1 > _counter2)
            {
                // Counts of 0 to 2 match no case and leave the height unchanged. From the designer
                // height of 80 the cases give 105, 130 and 160.
                switch (_counter1)
                {
                    case 3:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 25);
                        break;
                    case 4:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 50);
                        break;
                    case 5:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 80);
                        break;
                }
            }
            else
            {
                // Same height steps as the branch above, applied to the right-column count.
                switch (_counter2)
                {
                    case 3:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 25);
                        break;
                    case 4:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 50);
                        break;
                    case 5:
                        Size = new System.Drawing.Size(Size.Width, Size.Height + 80);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the text built by the manager-less constructor, or an empty string for a panel
        /// instance.
        /// </summary>
        public string Excel { get { return excel; } }

        /// <summary>
        /// Builds only text: InitializeComponent is not called, so every control field stays null
        /// and this instance is meant only for reading Excel. The output has one line per non-empty
        /// measurement in the same order as the panel (Ia+, Ia-, then each ta multiplier positive
        /// before negative), then the date, then the verdict.
        /// </summary>
        internal RCD(Lang lang, DataTable table, int row)
        {
            _lang = lang;

            if (table.Columns.Contains("VAL_RCD_IaSinPositive"))
            {
                string result = table.Rows[row]["VAL_RCD_IaSinPositive"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        // Each measurement line ends in "\n". With label text L, the value "12"
                        // adds "L = 12\n" and "<0.5" adds "L <0.5\n".
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinPositive", "Ia(sin+)") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinPositive", "Ia(sin+)") + " = " + result + "\n";
                    }
                }
            }
            if (table.Columns.Contains("VAL_RCD_IaSinNegative"))
            {
                string result = table.Rows[row]["VAL_RCD_IaSinNegative"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinNegative", "Ia(sin-)") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_IaSinNegative", "Ia(sin-)") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive05x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinPositive05x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive05x", "ta(sin+)x0.5") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive05x", "ta(sin+)x0.5") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative05x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinNegative05x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative05x", "ta(sin-)x0.5") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative05x", "ta(sin-)x0.5") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive1x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinPositive1x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive1x", "ta(sin+)x1") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive1x", "ta(sin+)x1") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative1x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinNegative1x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative1x", "ta(sin-)x1") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative1x", "ta(sin-)x1") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive2x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinPositive2x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive2x", "ta(sin+)x2") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive2x", "ta(sin+)x2") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative2x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinNegative2x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative2x", "ta(sin-)x2") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative2x", "ta(sin-)x2") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinPositive5x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinPositive5x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive5x", "ta(sin+)x5") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinPositive5x", "ta(sin+)x5") + " = " + result + "\n";
                    }
                }
            }

            if (table.Columns.Contains("VAL_RCD_taSinNegative5x"))
            {
                string result = table.Rows[row]["VAL_RCD_taSinNegative5x"].ToString();
                if (result != "")
                {
                    if (result.Contains("<") || result.Contains(">"))
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative5x", "ta(sin-)x5") + " " + result + "\n";
                    }
                    else
                    {
                        excel += _lang.ReadString("PAT815Tests", "VAL_RCD_taSinNegative5x", "ta(sin-)x5") + " = " + result + "\n";
                    }
                }
            }

            // Unlike the measurement columns, this column is not checked for existence, so a table
            // without VAL_DateTime throws here.
            excel += table.Rows[row]["VAL_DateTime"].ToString() + "\n";


            // Without a VAL_Verdict column the string ends with the date line's newline.
            if (table.Columns.Contains("VAL_Verdict"))
            {
                // The same parse rule as the panel applies: only 1 maps to the OK text, and
                // non-numeric text throws FormatException.
                if (Convert.ToInt32(table.Rows[row]["VAL_Verdict"].ToString()) == 1)
                {
                    // The verdict is appended without a trailing newline, so it is always the last
                    // part of the string.
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_OK", "Evaluate_OK");
                }
                else
                {
                    excel += _lang.ReadString("dataGridViewTests", "Evaluate_NotOK", "Evaluate_NotOK");
                }
            }
        }

        /// <summary>
        /// Gives the outer grid the global palette's disabled PanelClient back colour, but only
        /// when Application.ProductName equals the name held in ReaderForm. It reads the static
        /// global palette, not the stored _kryptonManager.
        /// </summary>
        private void Pe6Compatible()
        {
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Disabled);
        }

        /// <summary>
        /// Releases the components container when disposing is true and it is set, then lets the
        /// base control dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout at 440x80. The title label sits in a 26-pixel row 0, the 43x51
        /// icon sits at column 0 of row 1, and the auto-sized, docked inner grid sits at column 1
        /// of row 1. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_RCD = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_RCD, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 80);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // label_RCD
            // 
            this.label_RCD.Location = new System.Drawing.Point(3, 3);
            this.label_RCD.Name = "label_RCD";
            this.label_RCD.Size = new System.Drawing.Size(34, 20);
            this.label_RCD.TabIndex = 2;
            this.label_RCD.Tag = "label_RCD";
            this.label_RCD.Values.Text = "RCD";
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
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(52, 29);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(385, 51);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // RCD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RCD";
            this.Size = new System.Drawing.Size(440, 80);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
