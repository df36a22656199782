/*
 * Shows the contents of a data file loaded by the owner form's plikDanych provider, with a tree of
 * meters on the left and the tests of the selected node in a grid. At runtime the constructor
 * applies the Krypton palette and translations, then builds the icon list and the tree. Selecting
 * a node runs treeView_AfterSelect, which resets the per-selection state and calls LoadTests.
 * LoadTests binds the provider's DataTable and reshapes it one way for Esonel meters and another
 * way for all other meters, then sizes the grid's layout column. SelectFirst chooses the initial
 * selection by provider type, and PlotMIC charts the JSON produced by an external program for the
 * current row.
 */
using BraroRa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using ClosedXML.Excel;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using Newtonsoft.Json;
using Reader5.PrzegladanieDanych.LOGGER;
using EsonelJsonResultModel = Reader5.PrzegladanieDanych.ElvalixJsonResultModel;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromClientControl : System.Windows.Forms.UserControl
    {
        private static List<DaslFetcher.Meters.Meter.MeterModel> fazoweModele;


        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        private Lang _lang;
        private ReaderForm _owner;
        private string[] currentFunctions = null;
        /// <summary>
        /// Set back to -1 by treeView_AfterSelect on every node selection, so a value from an
        /// earlier node never carries over to the next one.
        /// </summary>
        private int row = -1;
        /// <summary>
        /// After a selection this stays true only when the meter's memory type is one of the two
        /// NJPM_M4100 PAT types; for every other meter treeView_AfterSelect sets it back to false.
        /// </summary>
        private bool showCheckBoxOnColumnHeader = false;
        private XLWorkbook document;
        private string langTAK;
        private string langNIE;
        private string langBLAD;
        private string langOK;
        /// <summary>
        /// LoadTests sets this to null just before calling AnalizeHasImages, so image data from the
        /// previously loaded table is dropped on each load.
        /// </summary>
        private DataTable _images;
        private System.ComponentModel.IContainer components;
        public KryptonGroup kryptonGroup1;
        public KryptonSplitContainer kryptonSplitContainer1;
        public KryptonTreeView treeView;
        public System.Windows.Forms.ImageList treeViewImageList;
        public KryptonPanel kryptonPanel1;
        public KryptonButton kryptonButtonMinus;
        public KryptonTrackBar kryptonTrackBar1;
        public KryptonButton kryptonButtonPlus;
        public KryptonHeaderGroup groupHeader;
        public ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        public KryptonContextMenu contextMenuHeader;
        public KryptonContextMenuItems kryptonContextMenuItems1;
        public KryptonContextMenuItem contextItemCheckedAll;
        public KryptonContextMenuItem contextItemUncheckedAll;
        private KryptonDataGridView dataGridViewTests;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonImages;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Only builds the designer layout; no data is loaded, and _owner, _lang and
        /// _kryptonManager stay null.
        /// </summary>
        internal dataViewFromClientControl()
        {
            InitializeComponent();
        } internal dataViewFromClientControl(ReaderForm owner, ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang)
        {
            InitializeComponent();
            // Runtime setup is skipped in design mode, where only the layout from
            // InitializeComponent is shown.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this._kryptonManager = manager;
                // The back colour comes from the palette's ControlClient style in the Normal
                // state, so the control matches the active Krypton theme.
                this.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                this._lang = lang;
                this._lang.WczytajAutoDlaKontenera(Controls, false, "dataViewFromMeterControl");
                this._owner = owner;
                // Windows major version 5 covers Windows 2000, XP and Server 2003. On those
                // systems the standard CellPainting handler is detached and the _forWinXP one is
                // attached, so only one of the two paints the cells.
                if (System.Environment.OSVersion.Version.Major == 5)
                {
                    dataGridViewTests.CellPainting -= new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
                    dataGridViewTests.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting_forWinXP);

                }
                // LoadImage runs before LoadTreeData so the image list is filled and attached
                // before the nodes are built. BeginUpdate and EndUpdate keep the tree from
                // redrawing while nodes are added.
                this.treeView.BeginUpdate();
                this.LoadImage();
                this.LoadTreeData();
                this.treeView.EndUpdate();
            }
        }
        /// <summary>
        /// Grows the tree's minimum width and row height so the children just revealed fit.
        /// totalWidth is the left padding of the panel plus the tree's X offset. As an example,
        /// take padding 3, X 0, a child whose Bounds.Right is 180, and a current minimum width of
        /// 150. minimumWidth becomes 183, and MinimumSize becomes 183 plus the scrollbar width,
        /// which is 200 with a 17-pixel scrollbar. A splitter at 160 is then moved to 200 plus the
        /// right padding.
        /// </summary>
        private void TreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Dodajemy padding jako odstęp od lewej do miejsca, gdzie zaczyna się wyświetlanie węzła
            int totalWidth = this.kryptonSplitContainer1.Panel1.Padding.Left + this.treeView.Location.X;

            // Zachowujemy obecną szerokość jako bazę
            int minimumWidth = this.treeView.MinimumSize.Width;
            // Starts from the current ItemHeight and only takes larger values, so this handler can
            // raise the row height but never lower it.
            int maxTextBound = this.treeView.ItemHeight;
            // Jeśli podano węzeł do sprawdzenia
            if (e.Node.Nodes != null)
            {
                // Tworzymy obiekt graficzny, by móc zmierzyć rozmiar tekstu
                using (Graphics g = this.treeView.CreateGraphics())
                {
                    // Dla wszystkich węzłów we wskazanym węźle
                    foreach (TreeNode tn in e.Node.Nodes)
                    {
                        // Jeśli prawa krawędź węzła + padding + padding musi być większa niż obecna szerokość
                        minimumWidth = Math.Max(minimumWidth, totalWidth + tn.Bounds.Right);
                        // The node's own font is used when it has one, otherwise the tree's font,
                        // so the height matches what is actually drawn.
                        var size = g.MeasureString(tn.Text,
                            tn.NodeFont ?? tn.TreeView.Font);

                        maxTextBound = Math.Max(maxTextBound, (int)size.Height);
                    }
                }
            }
            // A TreeView has a single ItemHeight, so the tallest measured child sets the height of
            // every row.
            this.treeView.ItemHeight = maxTextBound;
            // Jeśli szerokość nie jest jak w oryginale, ustaw ją na nowo
            this.treeView.MinimumSize = minimumWidth > this.treeView.MinimumSize.Width
                ? new Size(minimumWidth + SystemInformation.VerticalScrollBarWidth, this.treeView.MinimumSize.Height)
                : this.treeView.MinimumSize;
            // The splitter is only pushed outward to uncover the tree; a splitter already wider
            // than the tree's minimum width is kept.
            this.kryptonSplitContainer1.SplitterDistance = this.kryptonSplitContainer1.SplitterDistance < this.treeView.MinimumSize.Width ?
                this.treeView.MinimumSize.Width + this.kryptonSplitContainer1.Panel1.Padding.Right : this.kryptonSplitContainer1.SplitterDistance;

        }
        /// <summary>
        /// The provider fills the tree. An empty tree disables the whole control and shows the
        /// "Empty" message. Exactly one node in total collapses the tree panel and disables export.
        /// In every other case the panel is shown, and export is enabled only for a
        /// DataMeterEsonelClass provider.
        /// </summary>
        private void LoadTreeData()
        {
            this._owner.plikDanych.GetTree(this.treeView);
            if (this.treeView.Nodes.Count > 0)
            {
                // Only the first root is expanded, so deeper levels stay folded until the user
                // opens them.
                this.treeView.Nodes[0].Expand();
            }
            else
            {
                this.treeView.Enabled = false;
                this.Enabled = false;
                KryptonMessageBox.Show(this._lang.ReadString("functionTranslate", "Empty", "File is empty"));
            }

            // GetNodeCount(true) counts nested nodes too, so 1 means a single root with no
            // children. An empty tree gives 0 and takes the else branch.
            if (this.treeView.GetNodeCount(true) == 1)
            {
                this.kryptonSplitContainer1.Panel1Collapsed = true;
                this._owner.buttonExportToProtocol.Enabled = false;
            }
            else
            {
                this.kryptonSplitContainer1.Panel1Collapsed = false;
                this._owner.buttonExportToProtocol.Enabled = this._owner.plikDanych is DostawcaDanych.DataMeterEsonelClass;
            }
        }

        /// <summary>
        /// Maps the trackbar to the icon size and node font size. Value 0 gives 16 px icons and a 5
        /// pt font, value 2 gives 32 px and 10 pt, and any other value gives 24 px and 8 pt. The
        /// icons are then loaded from the embedded resources that match that size.
        /// </summary>
        private void LoadImage()
        {
            // Cleared first so the list holds only icons of the size chosen below.
            this.treeViewImageList.Images.Clear();

            int baseFontSize = 8;
            switch (this.kryptonTrackBar1.Value)
            {
                case (0):
                    this.treeViewImageList.ImageSize = new Size(16, 16);
                    this.treeView.StateCommon.Node.Content.ShortText.Font = new Font(this.treeView.Font.FontFamily, baseFontSize - 3);
                    break;
                case (2):
                    this.treeViewImageList.ImageSize = new Size(32, 32);
                    this.treeView.StateCommon.Node.Content.ShortText.Font = new Font(this.treeView.Font.FontFamily, baseFontSize + 2);

                    break;
                default:
                    this.treeViewImageList.ImageSize = new Size(24, 24);
                    this.treeView.StateCommon.Node.Content.ShortText.Font = new Font(this.treeView.Font.FontFamily, baseFontSize);

                    break;
            }
            // With 24 px icons the prefix is "Reader5.Image.MeterIcon.Size_24.", so only resources
            // of the selected size are listed.
            var baseSize = @"Reader5.Image.MeterIcon.Size_" + this.treeViewImageList.ImageSize.Width + @".";
            var plikiObrazkow = Zasoby.LoadElementList(baseSize);

            for (int i = 0; i < plikiObrazkow.Length; i++)
            {
                // The key is made by stripping the prefix, then the width followed by ".png", then
                // every dash. For example, "meter-a24.png" becomes "meter-a" and then "metera".
                var item = plikiObrazkow[i].Substring(baseSize.Length);
                var nazwa = item.Replace(this.treeViewImageList.ImageSize.Width + ".png", "").Replace("-", "");
                this.treeViewImageList.Images.Add(nazwa, Zasoby.LoadImage(plikiObrazkow[i]));
            }
            this.treeView.ImageList = this.treeViewImageList;
        }
        internal void SelectFirst()
        {
            // Exact GetType comparisons are used here, unlike the "is" checks elsewhere, so a
            // subclass of these providers matches none of the branches. An unlisted provider type
            // does nothing.
            if ((this._owner.plikDanych.GetType() == typeof(DostawcaDanych.DataMeterVAL5Class)) || (this._owner.plikDanych.GetType() == typeof(DostawcaDanych.DataMeterVAL6Class)))
            {
                if (this.treeView.Nodes.Count > 0)
                {
                    this.treeView.SelectedNode = this.treeView.Nodes[0];
                }
                this.LoadLANGTranslation();
                if (this.kryptonSplitContainer1.Panel1Collapsed)
                {
                    // When the tree panel is collapsed the handler is called directly. It reads
                    // only treeView.SelectedNode, so null arguments are accepted.
                    this.treeView_AfterSelect(null, null);
                }
            }
            else if (this._owner.plikDanych.GetType() == typeof(DostawcaDanych.DataMeterDPEClass))
            {
                // DPE and Esonel providers do not select a tree node; they raise onSelectMeter
                // with null and two false flags. Only the DPE branch then loads translations.
                if (this.onSelectMeter != null)
                {
                    this.onSelectMeter(null, false, false);
                }
                this.LoadLANGTranslation();
            }
            else if (this._owner.plikDanych.GetType() == typeof(DostawcaDanych.DataMeterEsonelClass))
            {
                if (this.onSelectMeter != null)
                {
                    this.onSelectMeter(null, false, false);
                }
            }
        }
        internal event DelegatSelectMeter onSelectMeter;
        internal event DelegatSelectRowChange onSelectRowChange;

        /// <summary>
        /// Drops onSelectMeter subscribers when the handle is destroyed, so handlers on the owning
        /// form are no longer referenced or invoked through this control.
        /// </summary>
        protected override void DestroyHandle()
        {
            this.onSelectMeter = null;
            base.DestroyHandle();
        }
        /// <summary>
        /// Rebuilds the view for the newly selected node. The selected node's Tag must be a
        /// TreeMeter, because the direct cast throws for any other object; a null selection leaves
        /// everything unchanged.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.row = -1;
            if (this.treeView.SelectedNode != null)
            {
                DostawcaDanych.DataMeterVAL5Class.TreeMeter meter;
                meter = (DostawcaDanych.DataMeterVAL5Class.TreeMeter)this.treeView.SelectedNode.Tag;
                this.tableLayoutPanel2.Controls.Clear();

                LoadGroupHeader(meter);

                // The CellMouseDown handler is detached first and re-attached only for meters that
                // are not PAT types. This keeps it attached at most once, however many times nodes
                // are selected.
                this.dataGridViewTests.CellMouseDown -= new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
                this.showCheckBoxOnColumnHeader = true;
                dataGridViewTests.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dataGridViewTests.RowHeadersWidth = 4;

                if ((meter.memoryTyp != DaslFetcher.Structures.Base.MemoryStructure.MemoryType.MemoryType_NJPM_M4100_v5_PAT) && (meter.memoryTyp != DaslFetcher.Structures.Base.MemoryStructure.MemoryType.MemoryType_NJPM_M4100_v6_PAT))
                {
                    this.showCheckBoxOnColumnHeader = false;
                    this.dataGridViewTests.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
                    this.dataGridViewTests.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.dataGridViewTests.RowHeadersWidth = 20;
                }
                this.LoadTests();
            }
        }

        /// <summary>
        /// For a DPE provider a new pseudo-meter is returned on each call. Otherwise the method
        /// climbs to the root; a node at level 2, for example, climbs twice. It returns the root's
        /// TreeMeter, or null when nothing is selected or the root's Tag is not a TreeMeter.
        /// </summary>
        private DostawcaDanych.DataMeterVAL5Class.TreeMeter GetCurrentMeter()
        {
            // PAT: jedna tabela plaska (wiersze = testy, brak drzewa miernikow) — zwracamy pseudo-meter
            if (this._owner.plikDanych is DostawcaDanych.DataMeterDPEClass)
                return new DostawcaDanych.DataMeterVAL5Class.TreeMeter { name = "TelbetorPAT", Text = "TelbetorPAT" };
            TreeNode tempNode = this.treeView.SelectedNode;
            if (tempNode == null)
            {
                return null;
            }
            while (tempNode.Level > 0)
            {
                tempNode = tempNode.Parent;
            }
            // At this point tempNode is a root whose Parent is null, so the loop ends after at
            // most one check.
            while (!(tempNode.Tag is DostawcaDanych.DataMeterVAL5Class.TreeMeter))
            {
                if (tempNode.Parent == null)
                    return null;
                tempNode = tempNode.Parent;
            }
            return (DostawcaDanych.DataMeterVAL5Class.TreeMeter)tempNode.Tag;
        }
        /// <summary>
        /// Unlike GetCurrentMeter, this looks only at the selected node itself and returns null
        /// when its Tag is not a TreeMeter.
        /// </summary>
        private DostawcaDanych.DataMeterVAL5Class.TreeMeter GetCurrentElement()
        {
            // PAT: jedna tabela plaska — zwracamy pseudo-meter
            if (this._owner.plikDanych is DostawcaDanych.DataMeterDPEClass)
                return new DostawcaDanych.DataMeterVAL5Class.TreeMeter { name = "TelbetorPAT", Text = "TelbetorPAT" };
            TreeNode tempNode = this.treeView.SelectedNode;
            if (tempNode == null)
            {
                return null;
            }
            if (tempNode.Tag is DostawcaDanych.DataMeterVAL5Class.TreeMeter)
                return (DostawcaDanych.DataMeterVAL5Class.TreeMeter)tempNode.Tag;
            return null;
        }

        private void PlotMIC(string function)
        {
            // The first cell is used as the id only when it is not an integer; otherwise the
            // second cell is taken.
            string id = dataGridViewTests.CurrentRow.Cells[0].Value.ToString();
            if (!int.TryParse(id, out int result))
            {
                id = dataGridViewTests.CurrentRow.Cells[1].Value.ToString();
            }
            Process myProcess = new Process();
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Arguments have the form: -n "<directory of the data file>" "<id>". Quotes are
            // removed from the id and trailing backslashes trimmed, because under Windows
            // command-line parsing a backslash before the closing quote would escape it.
            myProcess.StartInfo.Arguments = "-n \"" + System.IO.Path.GetDirectoryName(_owner.plikDanych.filePath) + "\" \"" + id.Replace("\"", "").TrimEnd('\\') + "\"";
            myProcess.StartInfo.FileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\CLIDartProgram\\main.exe";
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.CreateNoWindow = true;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.StartInfo.RedirectStandardInput = true;
            myProcess.Start();
            string result2 = "";
            // Standard output is read until the process has exited, and the collected text is
            // parsed as one JSON list of PlotData.
            do
            {
                result2 += myProcess.StandardOutput.ReadToEnd();
            } while (!myProcess.HasExited);
            var results = JsonConvert.DeserializeObject<List<EsonelJsonResultModel.PlotData>>(result2);
            frmChart.chartSeries x1 = new frmChart.chartSeries();
            x1.name = "Riso(t)";
            x1.text = "Riso(t)";
            frmChart.chartSeries x2 = new frmChart.chartSeries();
            x2.name = "Il(t)";
            x2.text = "Il(t)";
            frmChart.chartSeries x3 = new frmChart.chartSeries();
            x3.name = "time";
            x3.text = "time";
            List<double> x1data = new List<double>();
            List<double> x2data = new List<double>();
            List<double> x3data = new List<double>();
            // With more than one row selected the method returns here and nothing is charted.
            if (dataGridViewTests.SelectedRows.Count > 1) return;
            foreach (var item in results)
            {
                // Each result's values go to the series for its resultName. RisoOnePair goes to
                // Riso(t), RisoI goes to Il(t) and TimeProgress goes to time; other names are
                // ignored.
                switch (item.resultName)
                {
                    case "RisoOnePair":
                        foreach (var measurement in item.measureValues)
                        {
                            // The value and its prefix are joined with a space, as in "5 M", and
                            // converted to the default unit. The success flag is discarded, so
                            // each measurement adds one point either way.
                            _ = BraroraUnit.ParseToDefaultUnitEsonel(measurement.originalValue.ToString() + " " + measurement.originalUnitPrefix, out double temp);
                            x1data.Add(temp);
                        }
                        break;

                    case "RisoI":
                        foreach (var measurement in item.measureValues)
                        {
                            _ = BraroraUnit.ParseToDefaultUnitEsonel(measurement.originalValue.ToString() + " " + measurement.originalUnitPrefix, out double temp);
                            x2data.Add(temp);
                        }

                        break;

                    case "TimeProgress":

                        foreach (var measurement in item.measureValues)
                        {
                            _ = BraroraUnit.ParseToDefaultUnitEsonel(measurement.originalValue.ToString() + " " + measurement.originalUnitPrefix, out double temp);
                            x3data.Add(temp);
                        }
                        break;
                }
            }
            x1.dataY = x1data.ToArray();
            x2.dataY = x2data.ToArray();
            x3.dataY = x3data.ToArray();
            // Only Riso(t) and Il(t) are plotted as series; the time series is passed separately
            // as the X axis.
            List<frmChart.chartSeries> chartSeries = new List<frmChart.chartSeries>();
            chartSeries.Add(x1);
            chartSeries.Add(x2);
            frmChart.ShowSerierChar(this.FindForm(), chartSeries, x3, this._lang, function);
        }
        /// <summary>
        /// Binds the provider's DataTable for the selected TreeMeter, then relabels, hides and
        /// translates columns. The Esonel branch and the non-Esonel branch differ in column names
        /// and in how evaluations are shown. Finally the first layout column is sized to the total
        /// width of the visible columns.
        /// </summary>
        private void LoadTests()
        {
            if ((this.treeView.SelectedNode != null) && (this.treeView.SelectedNode.Tag as DostawcaDanych.DataMeterVAL5Class.TreeMeter != null))
            {
                // The static language is set before binding so HTMLCell instances created for the
                // name column translate with this control's language.
                HTMLCell.lang = this._lang;
                DostawcaDanych.DataMeterVAL5Class.TreeMeter meter = (DostawcaDanych.DataMeterVAL5Class.TreeMeter)this.treeView.SelectedNode.Tag;

                this.dataGridViewTests.SuspendLayout();
                this.dataGridViewTests.ReadOnly = true;
                this.dataGridViewTests.AllowUserToAddRows = false;
                this.dataGridViewTests.Columns.Clear();
                this.dataGridViewTests.ColumnAdded += new DataGridViewColumnEventHandler(this.DataGridViewTests_ColumnAdded);

                var data = this._owner.plikDanych.GetTest(meter);


                // The string column Evaluate is added to Esonel tables before binding so it
                // becomes a grid column. It is filled by TranslateScoreForEsonel when
                // overall_score exists and hidden otherwise.
                if (meter.IsEsonel && data != null)
                {
                    data.Columns.Add("Evaluate", typeof(String));
                }

                this.dataGridViewTests.DataSource = data;
                _images = null;
                AnalizeHasImages();

                if ((this.dataGridViewTests.DataSource) != null)
                {
                    foreach (DataGridViewColumn COL in this.dataGridViewTests.Columns)
                    {
                        // Every bound column is made not sortable by header click.
                        COL.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    var typeChanged = false;
                    var dateChanged = false;
                    var timeOffset = false;
                    if (meter.IsEsonel)
                    {
                        this.dataGridViewTests.SortCompare += new DataGridViewSortCompareEventHandler(this.DataGridViewTests_SortCompare);
                        // Lp is an unbound column added after binding. It is shown first and
                        // filled with i + 1 in the row loop below.
                        dataGridViewTests.Columns.Add("Lp", this._lang.ReadString("columnName", "mie_lp", "MIE_Lp"));
                        dataGridViewTests.Columns["Lp"].DisplayIndex = 0;
                        dataGridViewTests.Columns["Lp"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                        if (dataGridViewTests.Columns["name"] != null)
                        {
                            dataGridViewTests.Columns["name"].HeaderText = this._lang.ReadString("columnName", "name", "name");
                            dataGridViewTests.Columns["name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                        if (dataGridViewTests.Columns.Contains("utc_offset"))
                        {
                            timeOffset = true;
                        }
                        if (dataGridViewTests.Columns["date"] != null)
                        {
                            dataGridViewTests.Columns["date"].HeaderText = this._lang.ReadString("columnName", "date", "date");
                            dateChanged = true;
                        }
                        if (dataGridViewTests.Columns["inspector"] != null)
                        {
                            dataGridViewTests.Columns["inspector"].HeaderText =
                                this._lang.ReadString("columnName", "inspector", "inspector");
                        }


                        if (dataGridViewTests.Columns.Contains("test_type"))
                        {
                            dataGridViewTests.Columns["test_type"].HeaderText =
                                this._lang.ReadString("columnName", "type", "type");
                            dataGridViewTests.Columns["test_type"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            typeChanged = true;

                        }
                        if (dataGridViewTests.Columns.Contains("chart_status"))
                        {
                            dataGridViewTests.Columns["chart_status"].Visible = false;
                        }
                        // All three branches hide tree_object_id, so an Esonel table is expected
                        // to contain that column.
                        if (dataGridViewTests.Columns.Contains("measurement_data_id"))
                        {
                            dataGridViewTests.Columns["measurement_data_id"].Visible = false;
                            dataGridViewTests.Columns["tree_object_id"].Visible = false;
                            dataGridViewTests.Columns["id"].Visible = false;
                        }
                        else if (dataGridViewTests.Columns.Contains("id"))
                        {
                            dataGridViewTests.Columns["tree_object_id"].Visible = false;
                            dataGridViewTests.Columns["id"].Visible = false;
                        }
                        else
                            dataGridViewTests.Columns["tree_object_id"].Visible = false;

                        dataGridViewTests.Columns["date"].HeaderText = this._lang.ReadString("columnName", "date", "date");
                        if (dataGridViewTests.Columns.Contains("inspector"))
                            dataGridViewTests.Columns["inspector"].HeaderText = this._lang.ReadString("columnName", "inspector", "inspector");
                        if (dataGridViewTests.Columns.Contains("description"))
                            dataGridViewTests.Columns["description"].HeaderText = this._lang.ReadString("columnName", "description", "description");

                        // When overall_score exists, the raw score is hidden and the translated
                        // Evaluate column is shown instead; without it, Evaluate is hidden.
                        bool blah = dataGridViewTests.Columns.Contains("overall_score");

                        if (blah)
                        {
                            dataGridViewTests.Columns["overall_score"].Visible = false;
                            dataGridViewTests.Columns["Evaluate"].HeaderText = this._lang.ReadString("dataGridViewTests", "TES_Evaluate", "TES_Evaluate");
                        }
                        else
                            dataGridViewTests.Columns["Evaluate"].Visible = false;

                        for (int i = 0; i < this.dataGridViewTests.Rows.Count; i++)
                        {
                            if (dateChanged)
                            {
                                // The stored date is shifted to the row's utc_offset in whole
                                // hours; the cast drops fractions, so 5.5 becomes +05:00. For
                                // example, 12:05:00 +00:00 with offset 2 is shown as 14:05:00 UTC
                                // +02:00. The cell then holds the formatted string, not the
                                // original value.
                                var tempDate = DateTimeOffset.Parse(this.dataGridViewTests["date", i].Value.ToString());
                                if (timeOffset)
                                {
                                    var utcOffset = double.Parse(this.dataGridViewTests["utc_offset", i].Value.ToString());
                                    tempDate = tempDate.ToOffset(new TimeSpan((int)utcOffset, 0, 0));
                                }
                                string formattedDate = tempDate.ToString(@"dd-MM-yy HH:mm:ss 'UTC' zzz");
                                this.dataGridViewTests["date", i].Value = formattedDate;
                            }
                            if (typeChanged)
                                this.dataGridViewTests["test_type", i].Value = this._lang.ReadString("dataGridViewTests", this.dataGridViewTests["test_type", i].Value.ToString(), this.dataGridViewTests["test_type", i].Value.ToString());
                            if (blah)
                                this.TranslateScoreForEsonel(i);
                            this.dataGridViewTests["Lp", i].Value = i + 1;
                        }
                        if (timeOffset)
                        {
                            // Removed only after the loop, because the loop reads utc_offset for
                            // every row.
                            dataGridViewTests.Columns.Remove("utc_offset");
                        }

                        this.dataGridViewTests.Sorted += new EventHandler(this.DataGridViewTests_Sorted);
                        if (this.dataGridViewTests.Rows.Count > 0)
                        {
                            // The first displayed cell becomes current and its row is selected, so
                            // a row is highlighted right after loading.
                            this.dataGridViewTests.CurrentCell = this.dataGridViewTests.FirstDisplayedCell;
                            if (this.dataGridViewTests.CurrentCell != null)
                            {
                                this.dataGridViewTests.Rows[this.dataGridViewTests.CurrentCell.RowIndex].Selected = true;
                            }
                            this.dataGridViewTests.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                        }

                    }
                    else
                    {
                        this.dataGridViewTests.Columns["TESk_1_ID"].HeaderText = this._lang.ReadString("columnName", "mie_lp", "MIE_Lp");
                        // TESk_1_ID is shown as the Lp column, and its Tag carries a
                        // HeaderDataClass marking it as Lp.
                        this.dataGridViewTests.Columns["TESk_1_ID"].Tag = new HeaderDataClass("Lp", false);
                        this.dataGridViewTests.Columns["TESk_1_ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        this.dataGridViewTests.Columns["TRE_ID"].Visible = false;
                        this.dataGridViewTests.Columns["TES_TestList"].Visible = false;

                        this.dataGridViewTests.Columns["TES_Description"].Visible = false;
                        this.dataGridViewTests.Columns["TES_Evaluate"].Visible = false;
                        if (this.dataGridViewTests.Columns.Contains("TES_Method"))
                            this.dataGridViewTests.Columns["TES_Method"].Visible = false;
                        // Starts at index 2, so the first two columns keep their headers; each
                        // remaining header is translated by its column name, with the name as
                        // fallback.
                        for (int i = 2; i < this.dataGridViewTests.Columns.Count; i++)
                        {
                            this.dataGridViewTests.Columns[i].HeaderText =
                                this._lang.ReadString("dataGridViewTests", this.dataGridViewTests.Columns[i].Name.ToString(),
                                    this.dataGridViewTests.Columns[i].Name.ToString());
                        }



                        if (this.dataGridViewTests.Columns.Contains("TES_Evaluate"))
                        {
                            this.dataGridViewTests.Columns["TES_Evaluate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            dataGridViewTests.Columns.Add("Evaluate", this._lang.ReadString("dataGridViewTests", "TES_Evaluate", "TES_Evaluate"));
                            for (int b = 0; b < this.dataGridViewTests.Rows.Count; b++)
                            {
                                // TES_Evaluate is shown as text in a new unbound Evaluate column:
                                // -1 becomes Evaluate_NotOK, 1 becomes Evaluate_OK, and any other
                                // number, such as 0, becomes "---".
                                int tempValue = Convert.ToInt32(this.dataGridViewTests["TES_Evaluate", b].Value);
                                if (tempValue == -1)
                                {
                                    dataGridViewTests["Evaluate", b].Value = this._lang.ReadString("dataGridViewTests", "Evaluate_NotOK", this.dataGridViewTests["TES_Evaluate", b].Value.ToString());
                                    continue;
                                }
                                if (tempValue == 1)
                                {
                                    dataGridViewTests["Evaluate", b].Value = this._lang.ReadString("dataGridViewTests", "Evaluate_OK", this.dataGridViewTests["TES_Evaluate", b].Value.ToString());
                                    continue;
                                }
                                else
                                    this.dataGridViewTests["Evaluate", b].Value = "---";
                            }

                        }
                    }

                    this.dataGridViewTests.RowHeadersWidth = 4;
                    this.dataGridViewTests.AutoResizeColumnHeadersHeight();
                    // The grid width is the sum of visible column widths plus the row header width
                    // plus the horizontal margin. For example, columns of 60, 120 and 80, a row
                    // header of 4 and margins of 3 and 3 give 270. That width is used for the
                    // first layout column and as the grid's minimum.
                    int startWidth = 0;
                    this.dataGridViewTests.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    this.dataGridViewTests.PerformLayout();
                    this.tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
                    for (int i = 0; i < this.dataGridViewTests.Columns.Count; i++)
                    {
                        if (this.dataGridViewTests.Columns[i].Visible)
                            startWidth += this.dataGridViewTests.Columns[i].Width;
                    }
                    startWidth = startWidth + this.dataGridViewTests.RowHeadersWidth + dataGridViewTests.Margin.Horizontal;
                    this.tableLayoutPanel1.ColumnStyles[0].Width = startWidth;

                    this.dataGridViewTests.MinimumSize = new Size(startWidth, this.dataGridViewTests.Height);
                    this.dataGridViewTests.Width = startWidth;
                    // The middle column takes the remaining space as a percentage and the third
                    // sizes to its content, so the grid keeps its fixed computed width.
                    this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent;
                    this.tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.AutoSize;

                    this.dataGridViewTests.ResumeLayout();
                    this.ResumeLayout(true);
                    this.dataGridViewTests.Update();
                }
            }
        }
        /// <summary>
        /// Only the date column gets custom ordering, compared as DateTimeOffset values. Every
        /// other column falls back to the grid's default comparison.
        /// </summary>
        private void DataGridViewTests_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.DataPropertyName == "date")
            {
                e.SortResult = DateTimeOffset.Compare(DateTimeOffset.Parse(e.CellValue1.ToString()), DateTimeOffset.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// A column bound to the "name" field gets an HTMLCell template, aligned middle-left. Any
        /// exception is swallowed, so a failing template does not interrupt binding.
        /// </summary>
        private void DataGridViewTests_ColumnAdded(Object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                if (e.Column.DataPropertyName == "name")
                {
                    e.Column.CellTemplate = new HTMLCell();
                    e.Column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
            catch (Exception)
            {
                // Ignore all errors
            }
        }
    }
}
