namespace Reader5.Konfiguracja {
    partial class PAT815SeriesConfigurationControl {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAT815SeriesConfigurationControl));
            this.progressControl = new Reader5.OdczytZMiernika.progressControlClass();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.uploadButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serviceModeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serviceCodeTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progressControl.AutoSize = true;
            this.mainTableLayoutPanel.SetColumnSpan(this.progressControl, 4);
            this.progressControl.Location = new System.Drawing.Point(3, 47);
            this.progressControl.MinimumSize = new System.Drawing.Size(526, 50);
            this.progressControl.Name = "progressControl";
            this.progressControl.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.progressControl.Size = new System.Drawing.Size(556, 112);
            this.progressControl.TabIndex = 10;
            this.progressControl.Visible = false;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.progressControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.uploadButton, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.serviceModeButton, 3, 0);
            this.mainTableLayoutPanel.Controls.Add(this.serviceCodeTextBox, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.kryptonLabel1, 1, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(672, 538);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uploadButton.AutoSize = true;
            this.uploadButton.Location = new System.Drawing.Point(3, 3);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(118, 38);
            this.uploadButton.TabIndex = 11;
            this.uploadButton.Tag = "uploadButton";
            this.uploadButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("uploadButton.Values.Image")));
            this.uploadButton.Values.Text = "uploadButton";
            this.uploadButton.Click += new System.EventHandler(this.OnUploadButtonClick);
            // 
            // serviceModeButton
            // 
            this.serviceModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.serviceModeButton.AutoSize = true;
            this.serviceModeButton.Location = new System.Drawing.Point(404, 3);
            this.serviceModeButton.Name = "serviceModeButton";
            this.serviceModeButton.Size = new System.Drawing.Size(27, 38);
            this.serviceModeButton.TabIndex = 13;
            this.serviceModeButton.Values.Text = "OK";
            this.serviceModeButton.Visible = false;
            this.serviceModeButton.Click += new System.EventHandler(this.OnServiceButtonClick);
            // 
            // serviceCodeTextBox
            // 
            this.serviceCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceCodeTextBox.Location = new System.Drawing.Point(279, 12);
            this.serviceCodeTextBox.MaxLength = 8;
            this.serviceCodeTextBox.Name = "serviceCodeTextBox";
            this.serviceCodeTextBox.Size = new System.Drawing.Size(119, 20);
            this.serviceCodeTextBox.TabIndex = 12;
            this.serviceCodeTextBox.Visible = false;
            this.serviceCodeTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.serviceCodeTextBox_KeyUp);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(154, 5);
            this.kryptonLabel1.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(119, 34);
            this.kryptonLabel1.TabIndex = 14;
            this.kryptonLabel1.Values.Image = global::Reader5.Properties.Resources.Warning_Message_red_32;
            this.kryptonLabel1.Values.Text = "Service code:";
            this.kryptonLabel1.Visible = false;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.mainTableLayoutPanel);
            this.kryptonGroup1.Size = new System.Drawing.Size(676, 542);
            this.kryptonGroup1.TabIndex = 2;
            // 
            // PAT815SeriesConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "PAT815SeriesConfigurationControl";
            this.Size = new System.Drawing.Size(676, 542);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton uploadButton;
        private OdczytZMiernika.progressControlClass progressControl;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox serviceCodeTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton serviceModeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
    }
}
