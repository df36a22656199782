using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.OdczytZMiernika
{
    /// <summary>
    /// Asks for the PIN of one meter. OK returns the typed PIN in PIN; Cancel means the user gave
    /// up.
    /// </summary>
    internal class frmPinCode : KryptonForm
    {
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelInfo;
        private KryptonTextBox textBoxPin;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        internal frmPinCode(KryptonManager kryptonManager, Lang lang, string meter, string serial)
        {
            InitializeComponent();
            if (kryptonManager != null)
                BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            Text = lang.ReadString("frmPinCode", "labelTitle", "PIN");
            labelInfo.Text = lang.ReadString("frmPinCode", "labelInfo", "%1% %2%").Replace("%1%", meter).Replace("%2%", serial);
            buttonOK.Text = lang.ReadString("frmPinCode", "buttonOK", "OK");
            buttonCancel.Text = lang.ReadString("frmPinCode", "buttonCancel", "Cancel");
        }

        internal string PIN
        {
            get { return textBoxPin.Text; }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelInfo = new KryptonLabel();
            this.textBoxPin = new KryptonTextBox();
            this.buttonOK = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.Controls.Add(this.labelInfo, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.labelInfo, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPin, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxPin, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 2);

            this.labelInfo.AutoSize = true;
            this.labelInfo.Name = "labelInfo";
            this.textBoxPin.Name = "textBoxPin";
            this.textBoxPin.Dock = DockStyle.Fill;
            this.textBoxPin.PasswordChar = '*';
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPinCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
