namespace Reader5.PrzegladanieDanych
{
    partial class dataViewFromClientControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.treeView = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonButtonMinus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTrackBar1 = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.kryptonButtonPlus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.contextMenuHeader = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextItemCheckedAll = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextItemUncheckedAll = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewTests = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel2 = new DoubleBufferedTableLayoutPanel();
            this.buttonImages = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            this.groupHeader.Panel.SuspendLayout();
            this.groupHeader.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTests)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonGroup1.Size = new System.Drawing.Size(900, 500);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.groupHeader);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(898, 498);
            this.kryptonSplitContainer1.SplitterDistance = 220;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.treeViewImageList;
            this.treeView.Location = new System.Drawing.Point(3, 3);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(214, 462);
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
            this.kryptonPanel1.Controls.Add(this.kryptonButtonMinus);
            this.kryptonPanel1.Controls.Add(this.kryptonTrackBar1);
            this.kryptonPanel1.Controls.Add(this.kryptonButtonPlus);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 465);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(214, 30);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // kryptonButtonMinus
            // 
            this.kryptonButtonMinus.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonButtonMinus.Location = new System.Drawing.Point(0, 0);
            this.kryptonButtonMinus.Name = "kryptonButtonMinus";
            this.kryptonButtonMinus.Size = new System.Drawing.Size(30, 30);
            this.kryptonButtonMinus.TabIndex = 0;
            this.kryptonButtonMinus.Values.Text = "-";
            this.kryptonButtonMinus.Click += new System.EventHandler(this.kryptonButtonMinus_Click);
            // 
            // kryptonTrackBar1
            // 
            this.kryptonTrackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTrackBar1.Location = new System.Drawing.Point(30, 0);
            this.kryptonTrackBar1.Maximum = 2;
            this.kryptonTrackBar1.Name = "kryptonTrackBar1";
            this.kryptonTrackBar1.Size = new System.Drawing.Size(154, 30);
            this.kryptonTrackBar1.TabIndex = 1;
            this.kryptonTrackBar1.Value = 1;
            this.kryptonTrackBar1.ValueChanged += new System.EventHandler(this.kryptonTrackBar1_ValueChanged);
            // 
            // kryptonButtonPlus
            // 
            this.kryptonButtonPlus.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonButtonPlus.Location = new System.Drawing.Point(184, 0);
            this.kryptonButtonPlus.Name = "kryptonButtonPlus";
            this.kryptonButtonPlus.Size = new System.Drawing.Size(30, 30);
            this.kryptonButtonPlus.TabIndex = 2;
            this.kryptonButtonPlus.Values.Text = "+";
            this.kryptonButtonPlus.Click += new System.EventHandler(this.kryptonButtonPlus_Click);
            // 
            // groupHeader
            // 
            this.groupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupHeader.Location = new System.Drawing.Point(0, 0);
            this.groupHeader.Name = "groupHeader";
            this.groupHeader.Size = new System.Drawing.Size(673, 100);
            this.groupHeader.TabIndex = 1;
            this.groupHeader.Visible = false;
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
            this.contextItemCheckedAll.Text = "Check all";
            // 
            // contextItemUncheckedAll
            // 
            this.contextItemUncheckedAll.Tag = "contextItemUncheckedAll";
            this.contextItemUncheckedAll.Text = "Uncheck all";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewTests, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonImages, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 100);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(673, 398);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Resize += new System.EventHandler(this.TableLayoutPanel1_Resize);
            // 
            // dataGridViewTests
            // 
            this.dataGridViewTests.AllowUserToAddRows = false;
            this.dataGridViewTests.AllowUserToDeleteRows = false;
            this.dataGridViewTests.AllowUserToResizeRows = false;
            this.dataGridViewTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTests.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTests.MultiSelect = true;
            this.dataGridViewTests.Name = "dataGridViewTests";
            this.dataGridViewTests.ReadOnly = true;
            this.dataGridViewTests.RowHeadersWidth = 4;
            this.dataGridViewTests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTests.Size = new System.Drawing.Size(294, 392);
            this.dataGridViewTests.TabIndex = 0;
            this.dataGridViewTests.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridViewTests.SelectionChanged += new System.EventHandler(this.dataGridViewTests_SelectionChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(303, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(277, 392);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonImages
            // 
            this.buttonImages.AutoSize = true;
            this.buttonImages.Location = new System.Drawing.Point(586, 3);
            this.buttonImages.Name = "buttonImages";
            this.buttonImages.Size = new System.Drawing.Size(84, 30);
            this.buttonImages.TabIndex = 2;
            this.buttonImages.Tag = "buttonImages";
            this.buttonImages.Values.Text = "Images";
            this.buttonImages.Visible = false;
            this.buttonImages.Click += new System.EventHandler(this.buttonImages_Click);
            // 
            // dataViewFromClientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "dataViewFromClientControl";
            this.Size = new System.Drawing.Size(900, 500);
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            this.groupHeader.Panel.ResumeLayout(false);
            this.groupHeader.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTests)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
