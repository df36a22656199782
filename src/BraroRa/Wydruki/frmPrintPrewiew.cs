/*
 * Shows a ribbon-driven preview of a document built from print parameters, and lets the user page
 * through it, zoom, change printer or page setup, and print. The document is built when the form
 * is first shown, and its BeginPrint and EndPrint handlers lock the ribbon while pages render and
 * then set the page grid, page counter and navigation buttons. The preview's zero-based StartPage
 * holds the page position, and the StartPageChanged handler mirrors it into the one-based page box
 * and the buttons. Zoom follows only the zoom list's selected index, which the zoom buttons move.
 * The form ends through DialogResult: OK after printing, Cancel on close, Retry to change options.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// clsas used to show print document
    /// </summary>
    partial class frmPrintPrewiew : KryptonForm
    {
        private Boolean lastGenerateIsOK = false;
        /// <summary>
        /// When true, buttonPrint_Click shows the print dialog before printing, and cancelling that
        /// dialog stops the print.
        /// </summary>
        internal Boolean askAsPrinterBodelBeforPrint = true;

        /// <summary>
        /// Set visibility of "select printer" button
        /// </summary>
        internal Boolean SelectPrinterButtonVisible
        {
            // Write-only; the designer starts this button hidden, so it appears only after a
            // caller sets true.
            set
            {
                buttonSelectPrinter.Visible = value;
            }
        }
        /// <summary>
        ///Set visibility of "page setting" button 
        /// </summary>
        internal Boolean PageSettinButtonVisible
        {
            // Write-only; the designer starts this button hidden, so it appears only after a
            // caller sets true.
            set
            {
                buttonPageSetting.Visible = value;
            }
        }
        /// <summary>
        /// Set visibility of "Back and change preferences" button 
        /// </summary>
        internal Boolean ButtonBackAndChangePreferensVisible
        {
            // Write-only; unlike the two buttons above, this one is visible by default.
            set
            {
                buttonChangeOptions.Visible = value;
            }
        }
        /// <summary>
        /// obiekt do parametrów przygotowania wydruku
        /// </summary>
        private ParametryDrukuClass parametry;
        /// <summary>
        /// języki
        /// </summary>
        private Lang lang;
        /// <summary>
        /// Supplies the palette colours and font given to the preview and panels in the
        /// constructor.
        /// </summary>
        KryptonManager kryptonManager;
        /// <summary>
        /// Dokument do wydrukowania
        /// </summary>
        private BraroRaPrintDocument document;

        /// <summary>
        /// Builds no controls: InitializeComponent is not called, so the designer fields stay null.
        /// </summary>
        internal frmPrintPrewiew()
        {
        }

        internal frmPrintPrewiew(Lang _lang, KryptonManager _kryptonManager)
        {
            lang = _lang;
            this.kryptonManager = _kryptonManager;
            BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            InitializeComponent();

            // Must follow InitializeComponent, because the controls passed in are created there.
            lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);


            // Takes the window state (for example maximized) from the application's first open
            // form.
            WindowState = Application.OpenForms[0].WindowState;

            printPreviewControl1.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            printPreviewControl1.ForeColor = kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonForm, PaletteState.Normal);
            printPreviewControl1.Font = kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonForm, PaletteState.Normal);

            tableLayoutPanel2.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonAlternate, PaletteState.Normal);

            if (Application.ProductName == Reader5.ReaderForm.TelbetorPE6Name)
                this.GroupBorderStyle = PaletteBorderStyle.HeaderSecondary;

        }

        internal frmPrintPrewiew(ParametryDrukuClass _parametry, Lang _lang, KryptonManager _kryptonManager)
            : this(_lang, _kryptonManager)
        {
            // Inserting Auto at index 0 shifts the percentages, so index 1 is 600% and the last
            // index is 10%; the zoom handlers rely on this order.
            comboBoxZoomList.Items.Insert(0, lang.ReadString(this.Name, "Auto", "Auto"));
            // Raises SelectedIndexChanged, which finds no number in the Auto entry and switches
            // the preview to AutoZoom.
            comboBoxZoomList.SelectedIndex = 0;

            parametry = _parametry;
            MouseWheel += new MouseEventHandler(frmPrintPrewiew_MouseWheel);
        }

        private void frmPrintPrewiew_MouseWheel(object sender, MouseEventArgs e)
        {
            // Reacts only to a plain wheel turn, with no button held and no click.
            if (e.Button == MouseButtons.None && e.Clicks == 0)
            {
                // e.Location is in form coordinates, and the preview is docked directly in the
                // form, so its Bounds use the same coordinates.
                if (printPreviewControl1.Bounds.Contains(e.Location))
                {
                    if (e.Delta > 0)
                        buttonGoToNext_Click(buttonGoToNext, new EventArgs());
                    else if (e.Delta < 0)
                        buttonGoToPrevious_Click(buttonGoToPrevious, new EventArgs());
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally and reports the choice to the
            // caller.
            DialogResult = DialogResult.Cancel;
        }

        private void buttonChangeOptions_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
        }

        private void frmPrintPrewiew_Shown(object sender, EventArgs e)
        {
            // Building the document here, not in the constructor, lets the form appear before the
            // pages are rendered.
            prepareDocument();
        }

        /// <summary>
        /// generuje zawartośc dokumentu głównego i odswieża widok
        /// </summary>
        private void prepareDocument()
        {
            label1.Text = lang.ReadString(Name, label1.Name, label1.Name);

            // The settings are attached before the document reaches the preview, because the
            // preview renders with them.
            document = parametry.GenerateDocumentRenderer();
            document.PrinterSettings = parametry.ustawieniaDrukarki;
            document.DefaultPageSettings = parametry.ustawieniaStrony;
            document.BeginPrint += new PrintEventHandler(document_BeginPrint);
            document.EndPrint += new PrintEventHandler(document_EndPrint);

            printPreviewControl1.ForeColor = System.Drawing.Color.White;


            printPreviewControl1.Document = document;
        }

        private void document_EndPrint(object sender, PrintEventArgs e)
        {

            // multiPageView.X gives the number of page columns and Y the number of rows shown at
            // once.
            printPreviewControl1.Columns = document.multiPageView.X;
            printPreviewControl1.Rows = document.multiPageView.Y;

            label2.Text = @"/" + document.PageCount;

            // Called with nulls only to sync the page box and navigation buttons with the new page
            // count.
            printPreviewControl1_StartPageChanged(null, null);

            kryptonRibbon.Enabled = true;

            this.Cursor = Cursors.Default;
            lastGenerateIsOK = e.Cancel;
        }

        /// <summary>
        /// The ribbon is locked while pages are generated, and it is unlocked again in
        /// document_EndPrint.
        /// </summary>
        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview itself is not locked: under Mono a change of its Enabled repaints it at
            // once, which starts another rendering from inside this one, without end.
            kryptonRibbon.Enabled = false;

            // Paired with document_EndPrint, which restores the default cursor and re-enables the
            // ribbon.
            this.Cursor = Cursors.WaitCursor;
        }

        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {
            // Unhooked so that writing Value does not call back into
            // numericUpDownCurrentPage_ValueChanged and set StartPage again.
            numericUpDownCurrentPage.ValueChanged -= new EventHandler(numericUpDownCurrentPage_ValueChanged);
            // StartPage is zero-based and the box one-based: StartPage 4 shows 5. The result is at
            // least 1, the box's designer Minimum.
            numericUpDownCurrentPage.Value = printPreviewControl1.StartPage + 1;
            numericUpDownCurrentPage.ValueChanged += new EventHandler(numericUpDownCurrentPage_ValueChanged);

            buttonGoToFirst.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToPrevious.Enabled = printPreviewControl1.StartPage > 0;
            // With PageCount 3, StartPage 2 disables Next and Last; with StartPage 0, First and
            // Previous are disabled.
            buttonGoToNext.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
            buttonGoToLast.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
        }

        private void numericUpDownCurrentPage_ValueChanged(object sender, EventArgs e)
        {
            // Converts back to zero-based: a box value of 1 sets StartPage 0.
            printPreviewControl1.StartPage = Convert.ToInt32(numericUpDownCurrentPage.Value) - 1;
        }

        private void buttonGoToFirst_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = 0;
        }

        private void buttonGoToPrevious_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage > 0)
                printPreviewControl1.StartPage -= 1;
        }

        private void buttonGoToNext_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage < document.PageCount - 1)
                printPreviewControl1.StartPage += 1;

        }

        private void buttonGoToLast_Click(object sender, EventArgs e)
        {
            // The last page is PageCount - 1 because StartPage counts from zero.
            printPreviewControl1.StartPage = document.PageCount - 1;
        }

        private void comboBoxZoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonZoom100.Checked = comboBoxZoomList.SelectedItem.ToString() == "100%";
            // Index 0 is the Auto entry added by the three-argument constructor.
            buttonZoomFill.Checked = comboBoxZoomList.SelectedIndex == 0;

            // Zoom In moves toward index 1 (600%), so it is off at 600% and at Auto.
            buttonZoomIn.Enabled = comboBoxZoomList.SelectedIndex > 1;
            // Zoom Out is off at the last entry (10%) and at Auto.
            buttonZoomOut.Enabled = comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1 && comboBoxZoomList.SelectedIndex != 0;

            double zoom;
            // "50%" trims to "50", parses, and becomes a zoom of 0.5; text that does not parse,
            // such as Auto, selects AutoZoom.
            if (double.TryParse(comboBoxZoomList.SelectedItem.ToString().Trim(new char[] { '%' }).Trim(), out zoom))
            {
                zoom /= 100;
                printPreviewControl1.Zoom = zoom;
            }
            else
                printPreviewControl1.AutoZoom = true;
        }

        private void buttonZoomFill_Click(object sender, EventArgs e)
        {
            comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoom100_Click(object sender, EventArgs e)
        {
            // Searches by the literal text "100%", and falls back to Auto if that entry is
            // missing.
            int index = comboBoxZoomList.Items.IndexOf("100%");
            if (index > -1)
                comboBoxZoomList.SelectedIndex = index;
            else
                comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Index 1 is the largest zoom; index 0 is Auto and is never reached by stepping.
            if (comboBoxZoomList.SelectedIndex > 1)
                comboBoxZoomList.SelectedIndex -= 1;
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Stepping down the list lowers the zoom; from Auto it moves to 600%.
            if (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1)
                comboBoxZoomList.SelectedIndex += 1;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            
            try
            {

                if (askAsPrinterBodelBeforPrint)
                {
                    printDialog1.AllowCurrentPage = true;
                    printDialog1.AllowPrintToFile = false;
                    printDialog1.AllowSelection = true;
                    printDialog1.AllowSomePages = true;
                    // The dialog works on the document's own PrinterSettings, so the range chosen
                    // in it is read back below through printPreviewControl1.Document.
                    printDialog1.PrinterSettings = document.PrinterSettings;
                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                // Both choices become a one-page range holding the page in view: StartPage 2
                // prints page 3 only.
                if (printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.CurrentPage || printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.Selection)
                {
                    printPreviewControl1.Document.PrinterSettings.PrintRange = PrintRange.SomePages; //change PrintRange.CurrentPage or PrintRange.Selection to PrintRange.SomePages
                    printPreviewControl1.Document.PrinterSettings.FromPage = printPreviewControl1.StartPage + 1;
                    printPreviewControl1.Document.PrinterSettings.ToPage = printPreviewControl1.StartPage + 1;
                }
                // Mono's preview leaves its own controller on the document, which would print into
                // the preview again, so the printer's controller is set back here.
                printPreviewControl1.Document.PrintController = new StandardPrintController();
                printPreviewControl1.Document.Print();
                // Closes the form with OK only after Print returns without an exception.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the form stays open, so the user can try again or close it.
                Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.Message);
                KryptonMessageBox.Show(lang.ReadString(Name, "PrintError", "PrintError"));
            }

        }

        protected override void DestroyHandle()
        {

            // The document is disposed with the window handle, and null means prepareDocument
            // never ran.
            if (document != null)
                document.Dispose();

            base.DestroyHandle();
            GC.Collect();

        }

        private void printPreviewControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the preview focus when it is clicked.
            printPreviewControl1.Select();
        }

        private void buttonPageSetting_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetupDialog = new PageSetupDialog();

            // The dialog edits the settings objects held in parametry, so accepted changes stay
            // there.
            pageSetupDialog.PrinterSettings = parametry.ustawieniaDrukarki;
            pageSetupDialog.PageSettings = parametry.ustawieniaStrony;
            // Keeps the current Margins object so it can be restored if the dialog is cancelled.
            Margins originalMargins = parametry.ustawieniaStrony.Margins;

            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                pageSetupDialog.PageSettings.Margins = PrinterUnitConvert.Convert(parametry.ustawieniaStrony.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);

            if (pageSetupDialog.ShowDialog(this) == DialogResult.OK)
            {
                // InvalidatePreview renders the pages again with the changed settings, which runs
                // BeginPrint and EndPrint once more.
                printPreviewControl1.InvalidatePreview();
            }
            else
                parametry.ustawieniaStrony.Margins = originalMargins;

            pageSetupDialog.Dispose();

        }

        private void buttonSelectPrinter_Click(object sender, EventArgs e)
        {
            // Only the printer is chosen here, so the page-range options are turned off.
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;

            printDialog1.PrinterSettings = parametry.ustawieniaDrukarki;

            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The settings the dialog returns are stored back into parametry before the
                // preview is rendered again.
                parametry.ustawieniaDrukarki = printDialog1.PrinterSettings;
                printPreviewControl1.InvalidatePreview();
            }
        }

    }
}
