namespace Reader5.PrzegladanieDanych
{
    partial class dataViewFromMeterControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.treeView = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonTrackBar1 = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.kryptonButtonMinus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonPlus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.contextMenuHeader = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextItemCheckedAll = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextItemUncheckedAll = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.labelEmpty = new System.Windows.Forms.Label();
            this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GroupBoxNone;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonGroup1.Size = new System.Drawing.Size(800, 500);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.treeView);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonPanel1);
            this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(798, 498);
            this.kryptonSplitContainer1.SplitterDistance = 250;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.treeViewImageList;
            this.treeView.Location = new System.Drawing.Point(3, 3);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(244, 458);
            this.treeView.TabIndex = 0;
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterExpand);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.treeViewImageList.ImageSize = new System.Drawing.Size(24, 24);
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonTrackBar1);
            this.kryptonPanel1.Controls.Add(this.kryptonButtonMinus);
            this.kryptonPanel1.Controls.Add(this.kryptonButtonPlus);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 461);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(244, 34);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // kryptonTrackBar1
            // 
            this.kryptonTrackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTrackBar1.LargeChange = 1;
            this.kryptonTrackBar1.Location = new System.Drawing.Point(26, 0);
            this.kryptonTrackBar1.Maximum = 2;
            this.kryptonTrackBar1.Name = "kryptonTrackBar1";
            this.kryptonTrackBar1.Size = new System.Drawing.Size(192, 34);
            this.kryptonTrackBar1.TabIndex = 1;
            this.kryptonTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.kryptonTrackBar1.Value = 1;
            this.kryptonTrackBar1.ValueChanged += new System.EventHandler(this.kryptonTrackBar1_ValueChanged);
            // 
            // kryptonButtonMinus
            // 
            this.kryptonButtonMinus.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonButtonMinus.Location = new System.Drawing.Point(0, 0);
            this.kryptonButtonMinus.Name = "kryptonButtonMinus";
            this.kryptonButtonMinus.Size = new System.Drawing.Size(26, 34);
            this.kryptonButtonMinus.TabIndex = 0;
            this.kryptonButtonMinus.Values.Text = "-";
            this.kryptonButtonMinus.Click += new System.EventHandler(this.kryptonButtonMinus_Click);
            // 
            // kryptonButtonPlus
            // 
            this.kryptonButtonPlus.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonButtonPlus.Location = new System.Drawing.Point(218, 0);
            this.kryptonButtonPlus.Name = "kryptonButtonPlus";
            this.kryptonButtonPlus.Size = new System.Drawing.Size(26, 34);
            this.kryptonButtonPlus.TabIndex = 2;
            this.kryptonButtonPlus.Values.Text = "+";
            this.kryptonButtonPlus.Click += new System.EventHandler(this.kryptonButtonPlus_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelEmpty, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(544, 498);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupHeader
            // 
            this.groupHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.groupHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupHeader.Location = new System.Drawing.Point(3, 3);
            this.groupHeader.Name = "groupHeader";
            this.groupHeader.Size = new System.Drawing.Size(538, 100);
            this.groupHeader.TabIndex = 0;
            this.groupHeader.ValuesPrimary.Heading = "groupHeader";
            this.groupHeader.Visible = false;
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.KryptonContextMenu = this.contextMenuHeader;
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Context;
            this.buttonSpecHeaderGroup1.UniqueName = "6F1C2B0A9E7D4C3B8A5F1E2D3C4B5A69";
            // 
            // contextMenuHeader
            // 
            this.contextMenuHeader.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextItemCheckedAll,
            this.contextItemUncheckedAll});
            // 
            // contextItemCheckedAll
            // 
            this.contextItemCheckedAll.Tag = "contextItemCheckedAll";
            this.contextItemCheckedAll.Text = "contextItemCheckedAll";
            this.contextItemCheckedAll.Click += new System.EventHandler(this.contextItemCheckedAll_Click);
            // 
            // contextItemUncheckedAll
            // 
            this.contextItemUncheckedAll.Tag = "contextItemUncheckedAll";
            this.contextItemUncheckedAll.Text = "contextItemUncheckedAll";
            this.contextItemUncheckedAll.Click += new System.EventHandler(this.contextItemUncheckedAll_Click);
            // 
            // labelEmpty
            // 
            this.labelEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEmpty.AutoSize = true;
            this.labelEmpty.Location = new System.Drawing.Point(3, 106);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.Size = new System.Drawing.Size(58, 13);
            this.labelEmpty.TabIndex = 1;
            this.labelEmpty.Text = "labelEmpty";
            this.labelEmpty.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 125);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(538, 370);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(544, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(0, 492);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // dataViewFromMeterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "dataViewFromMeterControl";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
