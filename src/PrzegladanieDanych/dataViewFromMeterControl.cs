/*
 * Shows measurement data from the owner's loaded meter file in a tree-and-grid view. The
 * constructor branches on the runtime type of the owner's data file. Tree-based meter files get an
 * icon set sized from the track bar and a filled tree, while DPE files hide the tree and header
 * and are loaded directly. Selecting a node, or calling SelectFirst, sets the grid's selection
 * mode, row-header width and header-checkbox flag for the node's memory type and meter model, then
 * raises onSelectMeter with the node's function list and logger/RCD flags. For MPI-540 visual
 * measurements, the selected row's step query/result columns are collected into a VisualCheck
 * panel.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ClosedXML;
using ClosedXML.Excel;
using static DaslFetcher.Meters.Meter;
using DaslFetcher.Structures.Base;
using mRibbon;
using PopupControl;
using Reader5.DostawcaDanych;
using Reader5.PrzegladanieDanych.Tests;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Reader5.PrzegladanieDanych
{
    internal partial class dataViewFromMeterControl : UserControl
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private ReaderForm _owner;
        private string[] currentFunctions;
        private static List<DaslFetcher.Meters.Meter.MeterModel> fazoweModele = null;

        /// <summary>
        /// Recomputed on every tree selection in treeView_AfterSelect: true for Inne and RCD
        /// memory, false for other memory types and for MZC340PV Inne memory in the general branch.
        /// </summary>
        private bool showCheckBoxOnColumnHeader = false;
        private List<bool> cellValueHasUnit;

        private XLWorkbook document;
        private DataTable dtToExcell;
        private string langTAK;
        private string langNIE;
        private string langBLAD;
        private string langOK;

        private IContainer components;
        public KryptonGroup kryptonGroup1;
        public KryptonSplitContainer kryptonSplitContainer1;
        public KryptonTreeView treeView;
        public ImageList treeViewImageList;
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
        public KryptonDataGridView dataGridView1;
        private Label labelEmpty;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;


        /// <summary>
        /// Builds the child controls; the main constructor chains to it so the controls exist
        /// before it touches them.
        /// </summary>
        internal dataViewFromMeterControl()
        {
            InitializeComponent();
        }

        internal dataViewFromMeterControl(ReaderForm owner, KryptonManager manager, Lang lang) : this()
        {
            // Set before the design-time return so the second column only appears once
            // LoadMPI540Visual sets two columns.
            tableLayoutPanel1.ColumnCount = 1;
            // At design time there is no owner, palette or language, so the rest of setup is
            // skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            _kryptonManager = manager;
            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormDockedInactive, PaletteState.Normal);
            _lang = lang;
            // Applies translated texts to the child controls from the section named after this
            // control.
            _lang.WczytajAutoDlaKontenera(this.Controls, false, "dataViewFromMeterControl");
            _owner= owner;

            //wersja dla XP
            if (Environment.OSVersion.Version.Major == 5)
            {
                // Removing the standard painting handler before adding the XP variant keeps both
                // from painting the same cells.
                dataGridView1.CellPainting -= new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting_forWinXP);
            }

#region załadowanie obrazków
            // Only these data-file types supply a node tree; any other type except DPE leaves the
            // tree empty and unloaded.
            bool isMeter = _owner.plikDanych.GetType() == typeof(DataMeterVAL6Class) ||
                       _owner.plikDanych.GetType() == typeof(DataMeterMMRClass) ||
                       _owner.plikDanych.GetType() == typeof(DataMeterVAL5Class) ||
                       _owner.plikDanych.GetType() == typeof(DataMeterMPI540Class);
            if (isMeter)
            {
                // BeginUpdate/EndUpdate stop repainting while icons and nodes are added, so the
                // tree redraws once.
                treeView.BeginUpdate();
                LoadImage();
                LoadTreeData();
                treeView.EndUpdate();
            }
            else if (_owner.plikDanych.GetType() == typeof(DataMeterDPEClass))
            {
                kryptonSplitContainer1.Panel1Collapsed = true;
                groupHeader.Visible = false;
                LoadDPEData();
            }
#endregion
        }

        /// <summary>
        /// The data file fills the tree itself. An empty tree collapses the tree panel and disables
        /// protocol export. Otherwise export is enabled unless the file belongs to an MZC340PV
        /// meter.
        /// </summary>
        private void LoadTreeData()
        {
            _owner.plikDanych.GetTree(treeView);
            if (treeView.Nodes.Count > 0)
                treeView.Nodes[0].Expand();

            if (treeView.Nodes.Count == 0)
            {
                kryptonSplitContainer1.Panel1Collapsed = true;
                _owner.buttonExportToProtocol.Enabled = false;
            }
            else
            {
                kryptonSplitContainer1.Panel1Collapsed = false;
                _owner.buttonExportToProtocol.Enabled = !_owner.plikDanych.isMeter("MZC340PV");
            }
        }

        /// <summary>
        /// Track-bar value 0 gives 16 px icons with a 6 pt font, 2 gives 32 px with 10 pt, and any
        /// other value gives 24 px with 8 pt. The icon list is rebuilt from scratch for the chosen
        /// size.
        /// </summary>
        private void LoadImage()
        {
            treeViewImageList.Images.Clear();

            int fontSize = 8;
            switch (kryptonTrackBar1.Value)
            {
                case 0:
                    treeViewImageList.ImageSize = new System.Drawing.Size(16, 16);
                    treeView.StateCommon.Node.Content.ShortText.Font = new System.Drawing.Font(treeView.Font.FontFamily, fontSize - 2);
                    break;
                case 2:
                    treeViewImageList.ImageSize = new System.Drawing.Size(32, 32);
                    treeView.StateCommon.Node.Content.ShortText.Font = new System.Drawing.Font(treeView.Font.FontFamily, fontSize + 2);
                    break;
                default:
                    treeViewImageList.ImageSize = new System.Drawing.Size(24, 24);
                    treeView.StateCommon.Node.Content.ShortText.Font = new System.Drawing.Font(treeView.Font.FontFamily, fontSize);
                    break;
            }

            string resourceName = "Reader5.Image.MeterIcon.Size_" + treeViewImageList.ImageSize.Width + ".";
            string[] iconsetFiles = Zasoby.LoadElementList(resourceName);

            for (int j = 0; j < iconsetFiles.Length; j++)
            {
                // Image keys come from the resource name:
                // "Reader5.Image.MeterIcon.Size_24.meter-24.png" becomes "meter-24.png", then
                // removing "24.png" and every hyphen leaves the key "meter".
                string fileName = iconsetFiles[j].Substring(resourceName.Length);
                string fileIndex = fileName.Replace(treeViewImageList.ImageSize.Width + ".png", null).Replace("-", null);
                treeViewImageList.Images.Add(fileIndex, Zasoby.LoadImage(iconsetFiles[j]));
            }

            treeView.ImageList = treeViewImageList;
        }

        /// <summary>
        /// Widens the tree to fit the expanded node's children and never shrinks it. For example, x
        /// = 3 and a child's right edge of 150 give maxRight 153. If the minimum width was 100, it
        /// becomes 153 plus the scrollbar width. A splitter distance below that is moved to the new
        /// width plus the panel's right padding.
        /// </summary>
        private void TreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            int x = kryptonSplitContainer1.Panel1.Padding.Left + treeView.Location.X;

            int maxRight = treeView.MinimumSize.Width;
            // Starts from the current item height, so measuring child text can only raise the
            // height, never lower it.
            int maxItemHeight = treeView.ItemHeight;
            if (e.Node.Nodes != null)
            {
                using (var g = treeView.CreateGraphics())
                {
                    foreach (TreeNode child in e.Node.Nodes)
                    {
                        maxRight = Math.Max(maxRight, x + child.Bounds.Right);
                        var size = g.MeasureString(child.Text, child.NodeFont ?? child.TreeView.Font);
                        maxItemHeight = Math.Max(maxItemHeight, (int)size.Height);
                    }
                }
            }
            treeView.ItemHeight= maxItemHeight;
            treeView.MinimumSize = (maxRight > treeView.MinimumSize.Width ? new Size(maxRight + SystemInformation.VerticalScrollBarWidth, treeView.MinimumSize.Height) : treeView.MinimumSize);
            kryptonSplitContainer1.SplitterDistance = kryptonSplitContainer1.SplitterDistance < treeView.MinimumSize.Width ? treeView.MinimumSize.Width + kryptonSplitContainer1.Panel1.Padding.Right : kryptonSplitContainer1.SplitterDistance;
        }

        /// <summary>
        /// Selects the first root meter after loading and loads that meter's translations
        /// beforehand.
        /// </summary>
        internal void SelectFirst()
        {
            if (_owner.plikDanych.GetType() == typeof(DataMeterVAL5Class) ||
                _owner.plikDanych.GetType() == typeof(DataMeterVAL6Class) ||
                _owner.plikDanych.GetType() == typeof(DataMeterMMRClass) ||
                _owner.plikDanych.GetType() == typeof(DataMeterMPI540Class))
            {
                if (treeView.Nodes.Count > 0)
                {
                    LoadLANGTranslation(GetCurrentMeter(treeView.Nodes[0]));
                    treeView.SelectedNode = treeView.Nodes[0];
                }

                // LoadTreeData collapses the panel only for an empty tree, so no selection event
                // fires. Calling the handler directly reports a null function list to subscribers.
                if (kryptonSplitContainer1.Panel1Collapsed)
                    treeView_AfterSelect(null, null);

            }
            else if (_owner.plikDanych.GetType() == typeof(DataMeterDPEClass))
            {
                // DPE data has no tree, so subscribers get a null function list and the
                // translations come from the fixed TelbetorPAT entry.
                onSelectMeter?.Invoke(null, false, false);
                LoadLANGTranslation(GetCurrentMeter());
            }
        }

        /// <summary>
        /// functionList is null when no meter or node is selected.
        /// </summary>
        internal delegate void DelegatSelectMeter(string[] functionList, Boolean isLogger, Boolean isTendRcd);
        internal event DelegatSelectMeter onSelectMeter;

        internal delegate void DelegatSelectRowChange(int rowCount, int cellCount);
        internal event DelegatSelectRowChange onSelectRowChange;

        /// <summary>
        /// Dropping subscribers here means no owner handler runs once the control's handle is gone.
        /// </summary>
        protected override void DestroyHandle()
        {
            onSelectMeter = null;
            base.DestroyHandle();
        }

        /// <summary>
        /// Reconfigures the grid for the selected node's memory type and tells subscribers which
        /// functions it offers.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Without subscribers the grid is not reconfigured either.
            if (onSelectMeter == null) return;

            labelEmpty.Visible = false;
            if (treeView.SelectedNode == null)
            {
                onSelectMeter.Invoke(null, false, false);
                return;
            }

            DataMeterVAL5Class.TreeMeter meterData = (DataMeterVAL5Class.TreeMeter)(treeView.SelectedNode.Tag);
            LoadGroupHeader(meterData);

            // The mouse handler is removed on every selection and re-added only for cell-select
            // memory types, so repeated selections never stack it.
            dataGridView1.CellMouseDown -= new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
            // Defaults suit Inne/RCD memory: whole-row selection, a narrow row header and header
            // checkboxes.
            this.showCheckBoxOnColumnHeader = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.RowHeadersWidth = 4;

            if (meterData.memoryTyp == MemoryStructure.MemoryType.Inne && meterData.model == MeterModel.MZC340PV)
            {
                dataGridView1.RowHeadersWidth = 20;
            }

            // Any other memory type, such as Flash, switches to single-cell selection with a 20 px
            // header and no header checkboxes.
            if (!(meterData.memoryTyp == MemoryStructure.MemoryType.Inne || meterData.memoryTyp == MemoryStructure.MemoryType.RCD))
            {
                this.showCheckBoxOnColumnHeader = false;

                dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
                dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dataGridView1.RowHeadersWidth = 20;

            }

            // The MI2166/7/8 microohmmeters report neither logger nor RCD data.
            if (meterData.model == MeterModel.Mikroomomierz_MI2168 || meterData.model == MeterModel.Mikroomomierz_MI2167|| meterData.model == MeterModel.Mikroomomierz_MI2166)
            {
                onSelectMeter.Invoke(_owner.plikDanych.getFunctionList(meterData.ID, meterData), false, false);
            }
            else if (_owner.plikDanych.GetType() == typeof(DataMeterMMRClass))
            {
                // MMR files mark only Logger nodes as logger data, and never RCD.
                onSelectMeter.Invoke(_owner.plikDanych.getFunctionList(meterData.ID, meterData), (meterData.typ == DataMeterVAL5Class.treeTypElement.Logger), false);
            }
            else
            {
                if ((meterData.memoryTyp == MemoryStructure.MemoryType.Flash || meterData.memoryTyp == MemoryStructure.MemoryType.Flash175))
                {
                    // A Flash node with no functions shows the translated "Empty" label, but
                    // subscribers are still notified.
                    if (_owner.plikDanych.getFunctionList(meterData.ID, meterData).Length == 0)
                    {
                        labelEmpty.Text = _lang.ReadString("functionTranslate", "Empty", "Empty");
                        labelEmpty.Visible = true;
                    }
                }

                if (meterData.model == MeterModel.MZC340PV && meterData.memoryTyp == MemoryStructure.MemoryType.Inne)
                {
                    this.showCheckBoxOnColumnHeader = false;
                }

                // Logger and SnapShot nodes count as logger data. The third flag is true only for
                // VAL5_485 or VEL7 nodes with Inne or RCD memory.
                onSelectMeter.Invoke(_owner.plikDanych.getFunctionList(meterData.ID, meterData), (meterData.typ == DataMeterVAL5Class.treeTypElement.Logger || meterData.typ == DataMeterVAL5Class.treeTypElement.SnapShot), (meterData.model == MeterModel.VAL5_485 || meterData.model == MeterModel.VEL7) && (meterData.memoryTyp == MemoryStructure.MemoryType.Inne || meterData.memoryTyp == MemoryStructure.MemoryType.RCD));
            }
        }

        /// <summary>
        /// DPE data gets a synthetic TelbetorPAT meter. Otherwise the method climbs from the given
        /// node, or the selected one, through its parents to the level-0 node and returns that
        /// node's Tag.
        /// </summary>
        private DataMeterVAL5Class.TreeMeter GetCurrentMeter(System.Windows.Forms.TreeNode node = null)
        {
            if (_owner.plikDanych is DataMeterDPEClass)
                return new DataMeterVAL5Class.TreeMeter() { name="TelbetorPAT", Text="TelbetorPAT" };


            if (node == null)
                node = treeView.SelectedNode;
            if (node == null) return null;

            while (true)
            {
                if (node.Level > 0)
                {
                    node = node.Parent;
                }
                else if (node.Tag is DataMeterVAL5Class.TreeMeter)
                {
                    break;
                }
            }

            return (DataMeterVAL5Class.TreeMeter)node.Tag;
        }
        /// <summary>
        /// Unlike GetCurrentMeter, it returns the selected node's own Tag, and null when that Tag
        /// is not a TreeMeter.
        /// </summary>
        private DataMeterVAL5Class.TreeMeter GetCurrentElement()
        {
            if (_owner.plikDanych is DataMeterDPEClass)
                return new DataMeterVAL5Class.TreeMeter() { name = "TelbetorPAT", Text = "TelbetorPAT" };

            TreeNode node = treeView.SelectedNode;
            if (node == null) return null;

            if (node.Tag is DataMeterVAL5Class.TreeMeter)
                return (DataMeterVAL5Class.TreeMeter)node.Tag;
            return null;
        }

        public string[] CurentFunctions
        {
            get
            {
                return currentFunctions;
            }
        }
        #region obsługa MPI-540
        /// <summary>
        /// The first matching substring picks the key, so "x.step.shape" maps to "step". Unmatched
        /// names use the column name as both key and fallback text.
        /// </summary>
        private string translateRCDAuto(string columnName)
        {
            if (columnName.Contains("step")) return _lang.ReadString("MPI540Header", "step", columnName);
            if (columnName.Contains("shape")) return _lang.ReadString("MPI540Header", "shapeCombo", columnName);
            if (columnName.Contains("t_a.formattedWithUnit")) return _lang.ReadString("MPI540Header", "t_a.formattedWithUnit", columnName);
            if (columnName.Contains("I_a.formattedWithUnit")) return _lang.ReadString("MPI540Header", "I_a.formattedWithUnit", columnName);


            return _lang.ReadString("MPI540Header", columnName, columnName);
        }

        /// <summary>
        /// The row last drawn into the visual panel, with -1 for none. Moving between cells of the
        /// same row then does not rebuild the panel.
        /// </summary>
        private int m_previousRow = -1;
        private void LoadMPI540Visual()
        {
            if (dataGridView1.RowCount == 0) return;
            if (dataGridView1.SelectedCells.Count == 0) return;
            if (currentFunctions.Length == 0) return;
            // Runs only when "VisualMeasurement" is the single current function.
            if (currentFunctions.Length != 1 || currentFunctions[0] != "VisualMeasurement") return;

            int rowIndex = dataGridView1.SelectedCells[0].RowIndex;

            if (rowIndex == m_previousRow)
                return;

            this.tableLayoutPanel2.Controls.Clear();

            // The second layout column holds the visual panel and is shown from here on.
            tableLayoutPanel1.ColumnCount = 2;

            // Stored before the columns are scanned, so a row without step columns is not
            // rescanned on reselection.
            m_previousRow = rowIndex;
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            DataTable table = (DataTable)dataGridView1.DataSource;
            foreach (DataColumn column in table.Columns)
            {
                try
                {
                    // Only columns whose name contains both "query" and "step" are used.
                    if (!column.ColumnName.Contains("query") || !column.ColumnName.Contains("step")) continue;
                    // "VisualMeasurement_step.3.query" gives key 3 and value "<query>;<result>",
                    // where the result comes from column "VisualMeasurement_step.3.result". A
                    // non-numeric step or a duplicate key throws and that column is skipped.
                    dictionary.Add(Convert.ToInt32(column.ColumnName.Replace("VisualMeasurement_step.", "").Replace(".query", "")), table.Rows[rowIndex][column.ColumnName].ToString() + ";" + table.Rows[rowIndex][column.ColumnName.Replace("query", "result")].ToString());
                }
                catch (Exception)
                {
                }
            }

            if (dictionary.Count == 0) return;

            // The visual check control receives the step-ordered query/result pairs of the
            // selected row.
            tableLayoutPanel2.Controls.Add(new VisualCheck(_kryptonManager, _lang, dictionary));

        }
        #endregion
    }
}
