namespace Reader5.Konfiguracja
{
    partial class controlConfigurationMPI530
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlConfigurationMPI530));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageObictName = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewObiects = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddObiectName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEditObiectName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeleteObuectName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageTestPointName = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddPointName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editPointName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeletePointName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataGridViewPointName = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonSend = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.progressControl = new Reader5.OdczytZMiernika.progressControlClass();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageObictName)).BeginInit();
            this.pageObictName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObiects)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestPointName)).BeginInit();
            this.pageTestPointName.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPointName)).BeginInit();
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
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel3);
            this.kryptonGroup1.Size = new System.Drawing.Size(668, 573);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.progressControl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.kryptonNavigator1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSend, 3, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(664, 569);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonNavigator1.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.kryptonNavigator1.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.kryptonNavigator1.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.LowProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tableLayoutPanel3.SetColumnSpan(this.kryptonNavigator1, 4);
            this.kryptonNavigator1.Location = new System.Drawing.Point(3, 3);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupInside;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageObictName,
            this.pageTestPointName});
            // 
            // kryptonNavigator1.Panel
            // 
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(658, 445);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageObictName
            // 
            this.pageObictName.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageObictName.Controls.Add(this.tableLayoutPanel1);
            this.pageObictName.Flags = 65534;
            this.pageObictName.LastVisibleSet = true;
            this.pageObictName.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageObictName.Name = "pageObictName";
            this.pageObictName.Size = new System.Drawing.Size(529, 443);
            this.pageObictName.Tag = "pageObictName";
            this.pageObictName.Text = "pageObictName";
            this.pageObictName.ToolTipTitle = "Page ToolTip";
            this.pageObictName.UniqueName = "4F757983712447942F9B326018FFD3E9";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewObiects, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(529, 443);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dataGridViewObiects
            // 
            this.dataGridViewObiects.AllowUserToResizeColumns = false;
            this.dataGridViewObiects.AllowUserToResizeRows = false;
            this.dataGridViewObiects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewObiects.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewObiects.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewObiects.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewObiects.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewObiects.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewObiects.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewObiects.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewObiects.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewObiects.MultiSelect = false;
            this.dataGridViewObiects.Name = "dataGridViewObiects";
            this.dataGridViewObiects.RowHeadersWidth = 4;
            this.dataGridViewObiects.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewObiects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewObiects.Size = new System.Drawing.Size(523, 403);
            this.dataGridViewObiects.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.buttonAddObiectName, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonEditObiectName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonDeleteObuectName, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 412);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(523, 28);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // buttonAddObiectName
            // 
            this.buttonAddObiectName.AutoSize = true;
            this.buttonAddObiectName.Location = new System.Drawing.Point(3, 3);
            this.buttonAddObiectName.Name = "buttonAddObiectName";
            this.buttonAddObiectName.Size = new System.Drawing.Size(22, 22);
            this.buttonAddObiectName.TabIndex = 0;
            this.buttonAddObiectName.Values.Image = global::Reader5.Properties.Resources.add_16;
            this.buttonAddObiectName.Values.Text = "";
            this.buttonAddObiectName.Click += new System.EventHandler(this.buttonAddObiectName_Click);
            // 
            // buttonEditObiectName
            // 
            this.buttonEditObiectName.AutoSize = true;
            this.buttonEditObiectName.Location = new System.Drawing.Point(31, 3);
            this.buttonEditObiectName.Name = "buttonEditObiectName";
            this.buttonEditObiectName.Size = new System.Drawing.Size(22, 22);
            this.buttonEditObiectName.TabIndex = 1;
            this.buttonEditObiectName.Values.Image = global::Reader5.Properties.Resources.edit_16;
            this.buttonEditObiectName.Values.Text = "";
            this.buttonEditObiectName.Click += new System.EventHandler(this.buttonEditObiectName_Click);
            // 
            // buttonDeleteObuectName
            // 
            this.buttonDeleteObuectName.AutoSize = true;
            this.buttonDeleteObuectName.Location = new System.Drawing.Point(59, 3);
            this.buttonDeleteObuectName.Name = "buttonDeleteObuectName";
            this.buttonDeleteObuectName.Size = new System.Drawing.Size(22, 22);
            this.buttonDeleteObuectName.TabIndex = 2;
            this.buttonDeleteObuectName.Values.Image = global::Reader5.Properties.Resources.delete_16;
            this.buttonDeleteObuectName.Values.Text = "";
            this.buttonDeleteObuectName.Click += new System.EventHandler(this.buttonDeleteObuectName_Click);
            // 
            // pageTestPointName
            // 
            this.pageTestPointName.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageTestPointName.Controls.Add(this.tableLayoutPanel2);
            this.pageTestPointName.Flags = 65534;
            this.pageTestPointName.LastVisibleSet = true;
            this.pageTestPointName.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageTestPointName.Name = "pageTestPointName";
            this.pageTestPointName.Size = new System.Drawing.Size(410, 350);
            this.pageTestPointName.Tag = "pageTestPointName";
            this.pageTestPointName.Text = "pageTestPointName";
            this.pageTestPointName.ToolTipTitle = "Page ToolTip";
            this.pageTestPointName.UniqueName = "A16D9015315643E588856EF07961BEA2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dataGridViewPointName, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(410, 350);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.buttonAddPointName, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.editPointName, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonDeletePointName, 2, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 319);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(413, 28);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // buttonAddPointName
            // 
            this.buttonAddPointName.AutoSize = true;
            this.buttonAddPointName.Location = new System.Drawing.Point(3, 3);
            this.buttonAddPointName.Name = "buttonAddPointName";
            this.buttonAddPointName.Size = new System.Drawing.Size(22, 22);
            this.buttonAddPointName.TabIndex = 0;
            this.buttonAddPointName.Values.Image = global::Reader5.Properties.Resources.add_16;
            this.buttonAddPointName.Values.Text = "";
            this.buttonAddPointName.Click += new System.EventHandler(this.buttonAddPointName_Click);
            // 
            // editPointName
            // 
            this.editPointName.AutoSize = true;
            this.editPointName.Location = new System.Drawing.Point(31, 3);
            this.editPointName.Name = "editPointName";
            this.editPointName.Size = new System.Drawing.Size(22, 22);
            this.editPointName.TabIndex = 1;
            this.editPointName.Values.Image = global::Reader5.Properties.Resources.edit_16;
            this.editPointName.Values.Text = "";
            this.editPointName.Click += new System.EventHandler(this.editPointName_Click);
            // 
            // buttonDeletePointName
            // 
            this.buttonDeletePointName.AutoSize = true;
            this.buttonDeletePointName.Location = new System.Drawing.Point(59, 3);
            this.buttonDeletePointName.Name = "buttonDeletePointName";
            this.buttonDeletePointName.Size = new System.Drawing.Size(22, 22);
            this.buttonDeletePointName.TabIndex = 2;
            this.buttonDeletePointName.Values.Image = global::Reader5.Properties.Resources.delete_16;
            this.buttonDeletePointName.Values.Text = "";
            this.buttonDeletePointName.Click += new System.EventHandler(this.buttonDeletePointName_Click);
            // 
            // dataGridViewPointName
            // 
            this.dataGridViewPointName.AllowUserToResizeColumns = false;
            this.dataGridViewPointName.AllowUserToResizeRows = false;
            this.dataGridViewPointName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPointName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPointName.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewPointName.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewPointName.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewPointName.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPointName.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPointName.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPointName.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPointName.MultiSelect = false;
            this.dataGridViewPointName.Name = "dataGridViewPointName";
            this.dataGridViewPointName.RowHeadersWidth = 4;
            this.dataGridViewPointName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPointName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPointName.Size = new System.Drawing.Size(413, 310);
            this.dataGridViewPointName.TabIndex = 0;
            // 
            // buttonSend
            // 
            this.buttonSend.AutoSize = true;
            this.buttonSend.Location = new System.Drawing.Point(553, 454);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(108, 38);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Tag = "buttonSend";
            this.buttonSend.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonSend.Values.Image")));
            this.buttonSend.Values.Text = "buttonSend";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // progressControl
            // 
            this.progressControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progressControl.AutoSize = true;
            this.progressControl.Location = new System.Drawing.Point(3, 454);
            this.progressControl.MinimumSize = new System.Drawing.Size(526, 50);
            this.progressControl.Name = "progressControl";
            this.progressControl.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.progressControl.Size = new System.Drawing.Size(544, 112);
            this.progressControl.TabIndex = 12;
            this.progressControl.Visible = false;
            // 
            // controlConfigurationMPI530
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlConfigurationMPI530";
            this.Size = new System.Drawing.Size(668, 573);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageObictName)).EndInit();
            this.pageObictName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObiects)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestPointName)).EndInit();
            this.pageTestPointName.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPointName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageObictName;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageTestPointName;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewObiects;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewPointName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSend;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddObiectName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEditObiectName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteObuectName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddPointName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton editPointName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeletePointName;
        private OdczytZMiernika.progressControlClass progressControl;
    }
}
