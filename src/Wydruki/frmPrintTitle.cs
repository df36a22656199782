/*
 * Modal dialog that collects a report title, an object description, a performer description and a
 * chart checkbox. The Print and Cancel buttons close it by setting DialogResult. The internal
 * constructor loads translated control texts and palette colours, and the properties read or fill
 * the text boxes.
 */
using System;
using System.Windows.Forms;

namespace Reader5.Wydruki
{
    public partial class frmPrintTitle : ComponentFactory.Krypton.Toolkit.KryptonForm 
    {
        private ComponentFactory.Krypton.Toolkit.KryptonManager _manager;
        private Lang _lang;

        public frmPrintTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the controls exist before the
        /// language texts and colours are applied to them.
        /// </summary>
        internal frmPrintTitle(ComponentFactory.Krypton.Toolkit.KryptonManager manager,Reader5.Lang lang) :this()
        {
            _manager = manager;
            _lang = lang;
            _lang.WczytajAutoDlaKontenera(this.Controls,true,"frmPrintTitle");

            tableLayoutPanel1.BackColor = _manager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            tableLayoutPanel2.BackColor = _manager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);

            // For this product name the dialog border and both buttons use the alternate Krypton
            // styles.
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
                this.buttonCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
                this.buttonPrint.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
                
            }

            // Runs after texts and styles have changed, so scaling and the non-client area are
            // recalculated for the new content.
            this.PerformAutoScale();
            this.Refresh();
            this.RecalcNonClient();
            this.UpdateBounds();
        }
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Tytu³ raportu
        /// </summary>
        public string Title { get { return textBoxTitle.Text; } set { textBoxTitle.Text = value; } }

        /// <summary>
        /// The setter splits on '\n', so "Hall A\nFloor 2" fills the multiline box as two lines.
        /// </summary>
        public string ObiectName { get { return textBoxObiect.Text; } set { textBoxObiect.Lines = value.Split('\n'); } }
        public string Wykonawca { get { return textBoxWykonwaca.Text; } set { textBoxWykonwaca.Lines = value.Split('\n'); } }
        /// <summary>
        /// Read-only: it reports the checkbox state and cannot be preset by the caller.
        /// </summary>
        public bool Chart { get { return graphPrint.Checked; } }
    }
}
