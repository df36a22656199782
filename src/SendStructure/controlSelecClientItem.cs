using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures.Base;

namespace Reader5.SendStructure
{
    /// <summary>
    /// Lets the user choose the page of the meter's client memory that the client tree goes to,
    /// then hands it to SenderForm.LoadSendTreeClientToMeter.
    /// </summary>
    internal class controlSelecClientItem : baseControlSendToMeter
    {
        private Lang _lang;
        private KryptonManager _kryptonManager;
        private DaslFetcher.Meters.Meter SelectedMeter;

        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelPage;
        private KryptonNumericUpDown numericPage;
        private KryptonButton sendButton;

        internal controlSelecClientItem(KryptonManager managerKryptona, Lang lang, DaslFetcher.DataProviders.Fetcher _fetch, DaslFetcher.Meters.Meter _selected, ReaderSettings readerSettings, StructureConfig Config)
        {
            InitializeComponent();
            this._kryptonManager = managerKryptona;
            this.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridDataCellList, PaletteState.Normal);
            this.SelectedMeter = _selected;
            this._lang = lang;
            this._lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

            this.titleText = _lang.ReadString("controlSelecClientItem", "labelTitle", "labelTitle").Replace("%1%", SelectedMeter.BasicInformation.MeterName);
            labelPage.Text = _lang.ReadString("controlSelecClientItem", "labelPage", "labelPage");
            sendButton.Text = _lang.ReadString("controlSearchMeterToSend", "sendButtonText", "sendButtonText");
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            ((SenderForm)Parent).LoadSendTreeClientToMeter((uint)numericPage.Value);
        }

        #region Designer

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelPage = new KryptonLabel();
            this.numericPage = new KryptonNumericUpDown();
            this.sendButton = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelPage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericPage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sendButton, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // labelPage
            // 
            this.labelPage.Anchor = AnchorStyles.Left;
            this.labelPage.Name = "labelPage";
            // 
            // numericPage
            // 
            this.numericPage.Anchor = AnchorStyles.Left;
            this.numericPage.Minimum = 1;
            this.numericPage.Maximum = 99;
            this.numericPage.Value = 1;
            this.numericPage.Name = "numericPage";
            // 
            // sendButton
            // 
            this.sendButton.Anchor = AnchorStyles.Left;
            this.sendButton.AutoSize = true;
            this.sendButton.Name = "sendButton";
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // controlSelecClientItem
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlSelecClientItem";
            this.Size = new System.Drawing.Size(689, 451);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
