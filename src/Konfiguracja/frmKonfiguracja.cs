/*
 * Shows a stack of baseControlReadFromMeter pages in a fill panel under a header row that holds a
 * back button and a title label. AddControl pushes a page onto controlList, shows it and takes the
 * previous page out of the panel, while Prewious pops the top page and puts back the one beneath
 * it. The back button calls Prewious and is enabled only while more than one page is stacked.
 * Before a page is replaced it is told isHidding, and the page left in the panel is told
 * isShowing. Both full constructors pick a language resource by name, falling back to lang_pl.xml,
 * then translate the form's controls and take or create the KryptonManager whose palette sets the
 * back colour.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5.OdczytZMiernika;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Reader5.Konfiguracja
{
    public partial class frmKonfiguracja : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Either the manager passed in or one created with the Office2010White palette when null
        /// is passed.
        /// </summary>
        private KryptonManager _kryptonManager = null;
        private Lang _lang;
        /// <summary>
        /// Set only by the constructor that takes a callback.
        /// </summary>
        private ReaderForm.CallbackDelegate _funkcjaGetPIN;
        /// <summary>
        /// Each full constructor creates a new Fetcher for this field.
        /// </summary>
        private readonly DaslFetcher.DataProviders.Fetcher _fetcher;
        private readonly ReaderSettings _readerSettings;
        /// <summary>
        /// Navigation stack whose last element is the page on screen; it is null until the first
        /// AddControl.
        /// </summary>
        private List<baseControlReadFromMeter> controlList = null;
        /// <summary>
        /// Used by the designer: no language, palette or settings are set, so _lang and
        /// _kryptonManager stay null.
        /// </summary>
        public frmKonfiguracja()
        {
            InitializeComponent();
        }
        public frmKonfiguracja(DaslFetcher.DataProviders.Fetcher fetch, DaslFetcher.Meters.Meter _selectedMete, DaslFetcher.Structures.Base.MemoryStructure data, ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager, string language, ReaderSettings readerSettings)
        {
            InitializeComponent();
            this._readerSettings = readerSettings;
            this._fetcher = new DaslFetcher.DataProviders.Fetcher();

            // The suffix match ignores case, so "EN" matches a name ending in "lang_en.xml"; the
            // first match wins.
            string[] list = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(list[i]));
                    break;
                }
            }
            // No resource matched the requested language, so the fixed resource is loaded instead.
            if (_lang == null)
            {
                _lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_pl.xml"));
            }
            _lang.WczytajAutoDlaKontenera(this.Controls,true, "frmKonfiguracja");

            // With no shared manager a private one is made, and its global strings are translated
            // from the "Ribbon" section.
            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010White;
                _lang.LoadGlobalString(_kryptonManager,"Ribbon");
            }
            else
            {
                _kryptonManager = kryptonManager;
            }
            this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Normal);
        }

        public frmKonfiguracja(KryptonManager kryptonManager, string language, ReaderForm.CallbackDelegate funkcjaGetPIN, ReaderSettings readerSettings)
        {
            InitializeComponent();
            this._readerSettings = readerSettings;
            this._fetcher = new DaslFetcher.DataProviders.Fetcher();
            _funkcjaGetPIN = funkcjaGetPIN;

            string[] list = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(list[i]));
                    break;
                }
            }
            if (_lang == null)
            {
                _lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_pl.xml"));
            }
            _lang.WczytajAutoDlaKontenera(this.Controls, true, "frmKonfiguracja");

            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010White;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
            {
                _kryptonManager = kryptonManager;
            }
            this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Normal);
        }

        internal void AddControl(baseControlReadFromMeter control)
        {
            this.SuspendLayout();
            this.SuspendPaint();
            // The page now at index 0 is told it is hiding before the new page is added after it.
            if (this.kryptonPanel1.Controls.Count > 0 && this.kryptonPanel1.Controls[0] is baseControlReadFromMeter)
            {
                (this.kryptonPanel1.Controls[0] as baseControlReadFromMeter).isHidding();
            }

            if (controlList == null)
            {
                controlList = new List<baseControlReadFromMeter>();
            }
            controlList.Add(control);
            control.Dock = DockStyle.Fill;
            this.kryptonPanel1.Controls.Add(control);
            this.titleLabel.Text = control.Title;
            // With pages A then B, the panel holds A and B; controlList[Count - 2] is A, so A is
            // removed and B is left.
            if (this.kryptonPanel1.Controls.Count > 1)
            {
                this.kryptonPanel1.Controls.Remove(controlList[controlList.Count - 2]);
            }
            this.buttonBack.Enabled = (controlList.Count > 1);
            // After the removal index 0 holds the new page, so that page is the one told
            // isShowing.
            if (this.kryptonPanel1.Controls.Count > 0 && this.kryptonPanel1.Controls[0] is baseControlReadFromMeter)
            {
                (this.kryptonPanel1.Controls[0] as baseControlReadFromMeter).isShowing();
            }
            this.ResumePaint();
            this.ResumeLayout();
        }

        internal void Prewious()
        {
            this.SuspendLayout();
            this.SuspendPaint();
            // Nothing is popped when only one page is stacked, so the first page can never be
            // removed here.
            if (controlList != null && controlList.Count > 1)
            {
                if (this.kryptonPanel1.Controls.Count > 0 && this.kryptonPanel1.Controls[0] is baseControlReadFromMeter)
                {
                    (this.kryptonPanel1.Controls[0] as baseControlReadFromMeter).isHidding();
                }

                // The previous page is added before the top is removed so the panel is never
                // empty; with [A, B] the list becomes [A].
                this.kryptonPanel1.Controls.Add(controlList[controlList.Count - 2]);
                this.titleLabel.Text = controlList[controlList.Count - 2].Title;

                this.kryptonPanel1.Controls.Remove(controlList[controlList.Count - 1]);
                controlList.RemoveAt(controlList.Count - 1);
            }
            this.buttonBack.Enabled = (controlList != null && controlList.Count > 1);
            if (this.kryptonPanel1.Controls.Count > 0 && this.kryptonPanel1.Controls[0] is baseControlReadFromMeter)
            {
                (this.kryptonPanel1.Controls[0] as baseControlReadFromMeter).isShowing();
            }
            this.ResumePaint();
            this.ResumeLayout();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            Prewious();
        }

        private void frmKonfiguracja_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        internal void BreakActionAndClose()
        {
        }
    }
}
