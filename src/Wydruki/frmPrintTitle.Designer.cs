namespace Reader5.Wydruki
{
    partial class frmPrintTitle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintTitle));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelObiect = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelWykonawca = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxObiect = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxWykonwaca = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.graphPrint = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonPrint, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(527, 225);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonPrint.AutoSize = true;
            this.buttonPrint.Location = new System.Drawing.Point(3, 182);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(106, 38);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Values.Image")));
            this.buttonPrint.Values.Text = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(115, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 38);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Values.Image")));
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxTitle, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelObiect, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelWykonawca, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxObiect, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxWykonwaca, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.graphPrint, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(522, 172);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(64, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Tag = "labelTitle";
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // textBoxTitle
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxTitle, 2);
            this.textBoxTitle.Location = new System.Drawing.Point(50, 29);
            this.textBoxTitle.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(276, 23);
            this.textBoxTitle.TabIndex = 1;
            // 
            // labelObiect
            // 
            this.labelObiect.Location = new System.Drawing.Point(3, 58);
            this.labelObiect.Name = "labelObiect";
            this.labelObiect.Size = new System.Drawing.Size(72, 20);
            this.labelObiect.TabIndex = 2;
            this.labelObiect.Tag = "labelObiect";
            this.labelObiect.Values.Text = "labelObiect";
            // 
            // labelWykonawca
            // 
            this.labelWykonawca.Location = new System.Drawing.Point(264, 58);
            this.labelWykonawca.Name = "labelWykonawca";
            this.labelWykonawca.Size = new System.Drawing.Size(102, 20);
            this.labelWykonawca.TabIndex = 3;
            this.labelWykonawca.Tag = "labelWykonawca";
            this.labelWykonawca.Values.Text = "labelWykonawca";
            // 
            // textBoxObiect
            // 
            this.textBoxObiect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxObiect.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxObiect.Location = new System.Drawing.Point(3, 84);
            this.textBoxObiect.Multiline = true;
            this.textBoxObiect.Name = "textBoxObiect";
            this.textBoxObiect.Size = new System.Drawing.Size(255, 85);
            this.textBoxObiect.TabIndex = 4;
            // 
            // textBoxWykonwaca
            // 
            this.textBoxWykonwaca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWykonwaca.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxWykonwaca.Location = new System.Drawing.Point(264, 84);
            this.textBoxWykonwaca.Multiline = true;
            this.textBoxWykonwaca.Name = "textBoxWykonwaca";
            this.textBoxWykonwaca.Size = new System.Drawing.Size(255, 85);
            this.textBoxWykonwaca.TabIndex = 5;
            // 
            // graphPrint
            // 
            this.graphPrint.Location = new System.Drawing.Point(264, 3);
            this.graphPrint.Name = "graphPrint";
            this.graphPrint.Size = new System.Drawing.Size(56, 20);
            this.graphPrint.TabIndex = 6;
            this.graphPrint.TabStop = false;
            this.graphPrint.Values.Text = "graph";
            // 
            // frmPrintTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(527, 225);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintTitle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintTitle";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiect;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWykonawca;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObiect;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWykonwaca;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox graphPrint;
    }
}
