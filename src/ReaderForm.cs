/*
 * Shows a ribbon window that opens measurement files of several formats, displays one data view at
 * a time and passes selected measurements to event subscribers. Opening runs from OpenFile_Action
 * through OpenFile, which closes any previous file and picks a data class by file extension.
 * LoadOrShowDataView then builds a view and places it in kontener through LoadControl. The view
 * reports meter selection and row changes back to this form, which rebuilds the function button
 * gallery, loads data for the checked functions and enables print, export and send buttons. State
 * shared across these steps is plikDanych (the open file), showingControl (the current view) and
 * tabView's visibility, which gates sending and is cleared whenever a view is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System.IO;
using System.Diagnostics;
using Reader5.PrzegladanieDanych;
using PopupControl;
using Reader5.DostawcaDanych;
using System.IO.Compression;
using System.Collections.Generic;
using mRibbon;

namespace Reader5
{
    public class ReaderForm : KryptonForm
    {
        /// <summary>
        /// These four names are compared with Application.ProductName elsewhere in the form.
        /// TelbetorPE6Name selects the alternate ribbon styling and button colours. TelbetorFoton3
        /// changes what the send buttons transmit. PatAnalyze or TelbetorReader reveal the
        /// autoprocedure button when the form is shown.
        /// </summary>
        public static readonly string TelbetorPE6Name = "Telbetor_PE6";
        public static readonly string TelbetorFoton3 = "Foton3";
        public static readonly string PatAnalyze = "PatAnalyze";
        public static readonly string TelbetorReader = "TelbetorReader";
        #region private
        
        /// <summary>
        /// Static, so every instance writes the same value; both constructors set it to the
        /// executable's folder with a trailing backslash, so a program in C:\App gives "C:\App\".
        /// </summary>
        public static string AppExecutablePath = null;
        internal KryptonManager _kryptonManager;
        private Lang _lang;
        internal ClassSetting setting;
        /// <summary>
        /// The view currently placed in kontener by LoadControl, or null after LoadControl(null);
        /// most button handlers test its type to decide whether to call the meter view or the
        /// client view.
        /// </summary>
        private Control showingControl;
        private ReaderSettings _readerSettings;
        private bool demoMode = true;
        public delegate string CallbackDelegate(string serial);
        public delegate void SetterDelegate(string serial, string pin);
        /// <summary>
        /// Static and shared by all instances. The embedded constructor stores the caller's
        /// delegate here and the standalone constructor clears it, so the last constructed form
        /// decides what buttonReadFromMeter_Click passes to the read dialog.
        /// </summary>
        internal static CallbackDelegate GetPIN = null;
        internal static SetterDelegate SetPIN = null;
        /// <summary>
        /// The open data file, or null when none is open. OpenFile replaces it with a subclass
        /// chosen by extension, and CloseFile closes and clears it. The view chosen in
        /// LoadOrShowDataView depends on its exact runtime type.
        /// </summary>
        internal DataMeterVAL5Class plikDanych = null;
        private OdczytZMiernika.frmReadFromMeter okno = null;
        private Popup functionListPopup;
        /// <summary>
        /// Set only while a click handler unchecks every gallery button; button_CheckedChanged
        /// returns at once for a meter view while it is true, so the intermediate all-unchecked
        /// state never loads data.
        /// </summary>
        private bool lockCheckedButton = false;
        #endregion
        #region Public
        /// <summary>
        /// Only builds the controls and sets AppExecutablePath; settings, language and palette stay
        /// unset, so methods that read _lang or setting are not ready after this constructor alone.
        /// </summary>
        public ReaderForm()
            : base()
        {
            InitializeComponent();
            AppExecutablePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
        }
        /// <summary>
        /// Order matters here. setting must exist before UpdateLastOpenFile reads the recent file
        /// list, and _kryptonManager must be chosen before LoadLang applies global strings to it.
        /// An optional file is opened last, once language and ribbon are ready.
        /// </summary>
        public ReaderForm(KryptonForm owner, KryptonManager kryptonManager, string language, CallbackDelegate funkcjaGetPIN, ReaderSettings readerSettings, string file="")
            : base()
        {
            InitializeComponent();
            AppExecutablePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
            _readerSettings = readerSettings;
            setting = new ClassSetting();
            UpdateLastOpenFile();

            #region Appearrance
            // Without a shared manager a private one is created with the Office2010Black palette,
            // which ReaderForm_Shown later maps to the dark ribbon colour scheme.
            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
            }
            else
            {
                _kryptonManager = kryptonManager;
            }
            #endregion

            // Embedded mode: with an owner the form hides its taskbar entry and system minimise
            // box and shows its own minimise button instead. It also hides the update and language
            // menus and uses the language passed by the caller rather than the stored setting.
            if (owner != null)
            {
                this.Owner = owner;
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.MinimizeBox = false;
                buttonMinimise.Visible = true;
                menuUpdate.Visible = false;
                menuLanguage.Visible = false;
                GetPIN = funkcjaGetPIN;
                // demoMode starts true and becomes false only when the owner's title text lacks
                // "DEMO".
                if (!this.Owner.Text.Contains("DEMO")) demoMode = false;
                // The export-to-protocol button takes the running executable's associated icon for
                // both its large and small images.
                Icon ico = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                buttonExportToProtocol.ImageLarge = ico.ToBitmap();
                buttonExportToProtocol.ImageSmall = ico.ToBitmap();
                buttonExportToProtocol.Visible = true;
                LoadLang(language);
            }
            else
            {
                // Standalone mode: the window opens maximised and reads the language from the
                // "currentLanguage" setting, defaulting to the system's two-letter code such as
                // "en". The language menu is built before loading so the matching entry is
                // checked.
                buttonMinimise.Visible = false;
                this.WindowState = FormWindowState.Maximized;
                GetPIN = null;
                demoMode = true;
                buttonExportToProtocol.Visible = false;
                this.Text = Application.ProductName + " (" + Application.ProductVersion + ")";
                language = setting.GetValue("currentLanguage",System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                LoadLangList(language);
                LoadLang(language);
            }
            // groupSettings copies the configuration button's visibility, so the whole settings
            // group is hidden whenever that button is.
            buttonConfigurationPAT80X.Visible = false;
            groupSettings.Visible = buttonConfigurationPAT80X.Visible;

            //Jeśli przeczytano parametr z pliku/lub z programu bezpośrenio
            if (file != "" && File.Exists(file))
            {
                // Goes through OpenFile_Action, so a file given at start-up is also added to the
                // recent list and gets its view built.
                OpenFile_Action(file);
            }
        }
        
        /// <summary>
        /// Each embedded resource whose name starts with the language prefix becomes one radio
        /// item. The code is cut from the name, so "Reader5.Lang.lang_de.xml" gives "de", whose
        /// flag image is "Reader5.Lang.de.png". The item's Tag keeps the full resource name for
        /// item_Click.
        /// </summary>
        private void LoadLangList(string selected)
        {
            string[] langFilesList = Zasoby.LoadElementList("Reader5.Lang.lang_");
            for (int i = 0; i < langFilesList.Length; i++)
            {
                Lang lang = new Lang(Zasoby.loadXML(langFilesList[i]));
                KryptonContextMenuRadioButton item = new KryptonContextMenuRadioButton();
                // The language file supplies its own display name; if it lacks one, the resource
                // name itself is shown.
                item.Text = lang.ReadString("Lang", "Text", langFilesList[i]);
                item.Tag = langFilesList[i];
                string code = langFilesList[i].Replace("Reader5.Lang.lang_", "").Replace(".xml", "");
                item.Image = Zasoby.LoadImage("Reader5.Lang." + code + ".png");
                item.Click += new EventHandler(item_Click);
                if (selected.ToLower() == code.ToLower())
                    item.Checked = true;
                item.AutoClose = true;
                menuLanguage.Items.Add(item);
            }
        }
        
        /// <summary>
        /// Strips the same prefix and suffix from the Tag to get the language code, stores it for
        /// the next standalone start, and reloads strings. An open file is closed and reopened by
        /// path, so its view is rebuilt with the new strings.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (sender is KryptonContextMenuRadioButton && ((KryptonContextMenuRadioButton)sender).Tag is string)
            {
                string lang = ((string)((KryptonContextMenuRadioButton)sender).Tag).Replace("Reader5.Lang.lang_", "").Replace(".xml", "");
                setting.AddValue("currentLanguage", lang, true);
                Cursor = Cursors.WaitCursor;
                this.SuspendLayout();
                LoadLang(lang);
                if (plikDanych != null)
                {
                    // The path is read before CloseFile, which sets plikDanych to null.
                    string plik = plikDanych.filePath;
                    CloseFile();
                    GC.Collect(); //muszą być bo baza się zamyka w kolejnej przekazanej zmiennej kontrolki
                    OpenFile_Action(plik);
                    GC.Collect();
                }
                this.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the resource whose name ends with "lang_&lt;code&gt;.xml", compared without case.
        /// When none matches, _lang keeps whatever it held before. Only when it is still null, as
        /// on the first call, does the English file load.
        /// </summary>
        private void LoadLang(string lang)
        {
            //Załaduj język
            string[] langFilesList = Zasoby.LoadElementList("Reader5.Lang.lang_");
            for (int i = 0; i < langFilesList.Length; i++)
            {
                if (langFilesList[i].ToLower().EndsWith("lang_" + lang.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(langFilesList[i]));
                    break;
                }
            }
            if (_lang == null)
            {
                _lang = new Lang((Zasoby.loadXML("Reader5.Lang.lang_en.xml")));
            }
            // Once the language object is chosen, translations are pushed into every control of
            // the form and the ribbon's global strings, and the code is stored in the shared
            // helper.
            _lang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            Reader4Helper.Helper.currentLang = lang;
            // Dropping the popup makes button_MouseHover create a new one on the next hover
            // instead of reusing the earlier instance.
            functionListPopup = null;
        }

        private void ReaderForm_Shown(object sender, EventArgs e)
        {
            // For the PE6 product name the styling in StylizeForPE6 replaces everything below.
            // That build therefore skips the autoprocedure button, the colour scheme choice and
            // the update check.
            if (StylizeForPE6()) return;
            if (Application.ProductName == PatAnalyze || Application.ProductName == TelbetorReader)
            {
                buttonAutoprocedury.Visible = true;
            }
            PerformNeedPaint(true); RecalcNonClient(); RedrawNonClient();
            Refresh(); Update();
            #region Miniaturka wielkość okna i pasa
            // The six listed palettes give the dark ribbon scheme; any other palette mode,
            // including custom ones, falls to the light scheme.
            switch (_kryptonManager.GlobalPaletteMode)
            {
                case PaletteModeManager.ProfessionalSystem:
                case PaletteModeManager.ProfessionalOffice2003:
                case PaletteModeManager.Office2007Silver:
                case PaletteModeManager.Office2007Black:
                case PaletteModeManager.Office2010Silver:
                case PaletteModeManager.Office2010Black:
                    RibbonControl.ColorScheme = ColorScheme.Dark;
                    break;
                default:
                    RibbonControl.ColorScheme = ColorScheme.Light;
                    break;
            }
            #endregion

            // menuUpdate is hidden by the embedded constructor, so only a standalone window checks
            // for a newer version; UpdateWindowShow is passed as the callback.
            if (menuUpdate.Visible == true)
            {
                About.About.CheckExistsNewWersion(About.About.Programs.Reader, Application.ProductVersion, _lang.WczytajJezyk(), UpdateWindowShow);
            }
        }

        /// <summary>
        /// Returns true only for the PE6 product name, after turning off ribbon integration with
        /// the title bar, matching the gallery background to the ribbon palette and hiding the
        /// minimise button. The caller uses the result to skip the remaining styling.
        /// </summary>
        private bool StylizeForPE6()
        {
            if (Application.ProductName == TelbetorPE6Name)
            {
                kryptonRibbon1.AllowFormIntegrate = false;
                panelGallery.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
                this.GroupBorderStyle = PaletteBorderStyle.ControlRibbon;
                buttonMinimise.Visible = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces whatever is in kontener with the given control, or empties it for null.
        /// Children are disposed from the last index down because disposing a control removes it
        /// from its parent's collection, so a forward loop would skip every second one.
        /// </summary>
        private void LoadControl(Control kontrolka)
        {
            #region Wyrzuć kontrolkę
            Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();
            for (int i = kontener.Controls.Count - 1; i > -1; i--)
            {
                // Disposing a data view raises its Disposed event, which kontrolka_Disposed uses
                // to hide tabView. A caller that shows tabView before calling here must make sure
                // the old view is already gone, or the tab is hidden again.
                kontener.Controls[i].Dispose();
            }
            #endregion
            if (kontrolka != null)
            {
                //Załaduj nową kontrolkę jeśli przekazana
                kontrolka.Dock = DockStyle.Fill;
                kontener.Controls.Add(kontrolka);
            }

            // Set even when kontrolka is null, so showingControl always matches the container's
            // content.
            showingControl = kontrolka;

            #region Odśwież kontrolki
            this.ResumeLayout();
            this.ResumePaint();
            Cursor = Cursors.Default;
            #endregion
        }

        /// <summary>
        /// Rebuilds the application menu's recent documents from the stored list each time,
        /// clearing first so entries never double. The full path is both the visible text and the
        /// Tag read by recentDocument_Click.
        /// </summary>
        private void UpdateLastOpenFile()
        {
            List<string> list = setting.GetLastOpenFile();
            kryptonRibbon1.RibbonAppButton.AppButtonRecentDocs.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                KryptonRibbonRecentDoc doc = new KryptonRibbonRecentDoc();
                doc.Text = list[i];
                doc.Tag = list[i];
                doc.Click += new EventHandler(recentDocument_Click);
                kryptonRibbon1.RibbonAppButton.AppButtonRecentDocs.Add(doc);
            }
        }

        /// <summary>
        /// A path that no longer exists is reported with "%1%" replaced by the path, and the entry
        /// stays in the list.
        /// </summary>
        private void recentDocument_Click(object sender, EventArgs e)
        {
            if (sender is KryptonRibbonRecentDoc)
            {
                string path = ((KryptonRibbonRecentDoc)sender).Tag.ToString();
                if (File.Exists(path))
                {
                    OpenFile_Action(path);
                }
                else
                {
                    KryptonMessageBox.Show(_lang.ReadString("ReaderForm", "fileNotExist", "fileNotExist").Replace("%1%",path));
                }
            }
        }

        /// <summary>
        /// Returns true only when a file was chosen, matched a supported extension and its data
        /// object opened. A null or empty path first shows the open dialog. A cancelled dialog
        /// leaves the path empty, File.Exists then returns false, and the method returns false
        /// without closing the current file.
        /// </summary>
        internal bool OpenFile(string file)
        {

            if (String.IsNullOrEmpty(file))
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = _lang.ReadString(this.Name, "fileOpenFilter", "fileOpenFilter");
                dlg.InitialDirectory = setting.LastOpenPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    file = dlg.FileName;
            }

            if (File.Exists(file))
            {
                // Stored before anything else because the old-format esonel branch below looks for
                // data.mdb and lock.mdb in this folder.
                setting.LastOpenPath = Path.GetDirectoryName(file);

                // The previous file is closed before the new type is chosen, even when the new
                // file later turns out to be unsupported; CloseFile as written returns true in
                // both branches.
                if (!CloseFile()) return false;

                switch (Path.GetExtension(file).ToLower())
                {
                    case ".val6":
                        this.plikDanych = new DataMeterVAL6Class(file, _lang);
                        break;
                    case ".xml":
                    case ".pat":
                    case ".bin":
                        // These formats are not opened here but handed to the read dialog. If it
                        // raises NewFile, okno_NewFile closes it and reopens the produced file
                        // through OpenFile_Action. Returning false keeps the caller from recording
                        // or viewing anything for the source file.
                        this.okno = new Reader5.OdczytZMiernika.frmReadFromMeter(_kryptonManager, this, _lang.WczytajJezyk(), file,true);
                        this.okno.NewFile += okno_NewFile;
                        this.okno.ShowDialog();
                        return false;
                    case ".client":
                        // A client file is first opened as a plain client. When it reports MMR
                        // content or the MPI/TMM540 flag, it is replaced by the more specific
                        // class for the same path.
                        plikDanych = new DataMeterClientClass(file, _lang);
                        if (((DataMeterClientClass)plikDanych).isMMR())
                            plikDanych = new DataMeterMMRClass(file, _lang);
                        else if (((DataMeterClientClass)plikDanych).isMPIorTMM540)
                            plikDanych = new DataMeterMPI540Class(file, _lang);
                        break;
                    case ".esonel":
                        // Each open gets its own randomly named temporary folder, so two opened
                        // esonel files never share extracted data.
                        string tmpDirTyoDb = Path.Combine(Path.GetTempPath(), "dasl_" + Path.GetRandomFileName());
                        
                        try {                           
                            // ZipFile throws InvalidDataException for a file that is not a zip
                            // archive, which is how the older single-file format is told apart
                            // from the packed one.
                            ZipFile.ExtractToDirectory(file,tmpDirTyoDb);
                        }
                        catch(InvalidDataException)
                        {   // It's not zip file (old version file)
                            // For the older format the folder is built by hand. Empty placeholders
                            // for the three files are created, data.mdb and lock.mdb are copied
                            // over them from the source file's folder when present, and the source
                            // itself becomes esonel.esonel. Directory.CreateDirectory does nothing
                            // if the folder already exists.
                            string tmpEsonelBase = Path.Combine(tmpDirTyoDb, "esonel.esonel");
                            string tmpdataMdb = Path.Combine(tmpDirTyoDb, "data.mdb");
                            string tmpLockMdb = Path.Combine(tmpDirTyoDb, "lock.mdb");
                            Directory.CreateDirectory(tmpDirTyoDb);
                            File.Create(tmpEsonelBase).Dispose();
                            File.Create(tmpdataMdb).Dispose();
                            File.Create(tmpLockMdb).Dispose();
                            string mdbInDir = Path.Combine(setting.LastOpenPath, "data.mdb");
                            if (File.Exists(mdbInDir))
                            {
                                File.Copy(mdbInDir, tmpdataMdb, true);
                            }
                            string lockMdbInDir = Path.Combine(setting.LastOpenPath, "lock.mdb");
                            if (File.Exists(lockMdbInDir))
                            {
                                File.Copy(lockMdbInDir, tmpLockMdb, true);
                            }
                            File.Copy(file, tmpEsonelBase, true);
                        }
                        // The data class gets the temporary copy to read and the user's path
                        // separately; SetRibbonControl shows originalFilePath in the title
                        // whenever it is not null.
                        string pomiarTmp = file;
                        file = Path.Combine(tmpDirTyoDb, "esonel.esonel");
                            
                        plikDanych=new DataMeterEsonelClass(file,pomiarTmp,_lang);                                             
                        // This hidden plot button is shown again later if button_CheckedChanged
                        // makes it visible for a selected function.
                        buttonPlot.Visible = false;
                        break;
                    case ".mmr":
                        plikDanych = new DataMeterMMRClass(file, _lang);
                        break;
                    default:
                        // The unsupported extension, for example ".txt", replaces "%1%" in the
                        // error message.
                        KryptonMessageBox.Show(this, _lang.ReadString("ReaderForm", "notSupportedFileType", "notSupportedFileType").Replace("%1%",Path.GetExtension(file)), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                }

                // On success the Close button and menu item are enabled and the path appears in
                // the title.
                if (plikDanych != null && plikDanych.Open(false))
                {
                    SetRibbonControl(true);
                    return true;
                }
                else
                {
                    plikDanych.Close();
                    KryptonMessageBox.Show(this, _lang.ReadString("ReaderForm", "fileIsDamage", "fileIsDamage").Replace("%1%", file), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// Raised by the read dialog opened for .xml, .pat and .bin files. The dialog is closed
        /// first, then the new file goes through the normal open path, which calls CloseFile again.
        /// </summary>
        void okno_NewFile(string file)
        {
            okno.Close();
            OpenFile_Action(file);
        }

        /// <summary>
        /// true enables Close and puts the path in the title. false clears the title and disables
        /// every print, export and send-to-protocol control, so no export stays active without a
        /// file. The bool local only absorbs the chained assignment.
        /// </summary>
        private void SetRibbonControl(bool fileOpened)
        {
            buttonClose.Enabled = menuClose.Enabled = fileOpened;
            if (fileOpened)
            {
                this.TextExtra = plikDanych.originalFilePath==null?plikDanych.filePath:plikDanych.originalFilePath;
            }
            else
            {
                this.TextExtra = "";
                bool printAndTxtExport = menuExportToExcel.Enabled = menuExportToTxt.Enabled = buttonPrint.Enabled = buttonExcel.Enabled = buttonTxt.Enabled = buttonExportToProtocol.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the data view before closing the file, so the view is disposed while the data it
        /// was built from is still open; plikDanych is then cleared and the ribbon reset. With no
        /// file open it only resets the ribbon. Both paths return true.
        /// </summary>
        internal bool CloseFile()
        {
            if (plikDanych != null)
            {
                this.Cursor = Cursors.WaitCursor;
                if (showingControl is dataViewFromMeterControl)
                { 
                    LoadControl(null);
                }
                if (showingControl is dataViewFromClientControl)
                {
                    LoadControl(null);
                }
                this.Cursor = Cursors.WaitCursor;
                plikDanych.Close();
                this.Cursor = Cursors.WaitCursor;

                plikDanych = null;
                this.Cursor = Cursors.WaitCursor;
                SetRibbonControl(false);
                this.Cursor = Cursors.Default;

                return true;
            }
            else
            {
                SetRibbonControl(false);
                return true;
            }
        }

        /// <summary>
        /// Stores the VAL6 file name for VAL6 files and VAL5FileName for every other type, then
        /// refreshes the menu and builds the view. Nothing is recorded when OpenFile fails or hands
        /// the file to the read dialog.
        /// </summary>
        public void OpenFile_Action(string file)
        {
            if (OpenFile(file))
            {
                if (plikDanych.GetType() == typeof(DataMeterVAL6Class))
                    setting.AddLasOpenFile(((DataMeterVAL6Class)plikDanych).VAL6FileName);
                else if (plikDanych.GetType() == typeof(DataMeterClientClass))
                    setting.AddLasOpenFile(plikDanych.VAL5FileName);
                else
                    setting.AddLasOpenFile(plikDanych.VAL5FileName);
                UpdateLastOpenFile();
                LoadOrShowDataView();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFile_Action(null);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            CloseFile();
        }

        /// <summary>
        /// The read dialog receives the shared PIN delegates. Its resulting file is opened only
        /// when the dialog returns OK and the named file exists. The dialog is disposed and a
        /// collection forced afterwards.
        /// </summary>
        private void buttonReadFromMeter_Click(object sender, EventArgs e)
        {
            OdczytZMiernika.frmReadFromMeter frm = new OdczytZMiernika.frmReadFromMeter(_kryptonManager, this, _lang.WczytajJezyk(), this._readerSettings);
            frm.GetPinDelegate = GetPIN; frm.SetPinDelegate = SetPIN;
            if (frm.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(frm.newFileName) && File.Exists(frm.newFileName))
            {
                OpenFile_Action(frm.newFileName);
            }
            frm.Dispose(); frm = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Picks the view by exact type, so subclasses do not match earlier branches. Plain client
        /// files get a client view with tabView hidden, and esonel files get a client view with
        /// tabView shown. All other types get a meter view, with tabView shown only for VAL6, MMR,
        /// VAL5 and MPI540 files. Send groups appear only when the form has an owner.
        /// </summary>
        internal void LoadOrShowDataView()
        {
            if (plikDanych != null)
            {
                if (plikDanych.GetType() == typeof(DataMeterClientClass))
                {
                    dataViewFromClientControl kontrolka = new dataViewFromClientControl(this, this._kryptonManager, _lang);
                    kontrolka.onSelectMeter += new dataViewFromClientControl.DelegatSelectMeter(kontrolka_onSelectMeter);
                    kontrolka.onSelectRowChange += new dataViewFromClientControl.DelegatSelectRowChange(kontrolka_onSelectRowChange);
                    // Hiding tabView also empties panelGallery through tabView_PropertyChanged and
                    // makes UpdateCanSendData do nothing for this file.
                    tabView.Visible = false;
                    groupSendData.Visible = Owner != null;
                    groupSendFaza.Visible = Owner != null;
                    kryptonRibbon1.SelectedTab = tabView;
                    // Disposal of this view later hides tabView again; see kontrolka_Disposed.
                    kontrolka.Disposed += new EventHandler(kontrolka_Disposed);
                    LoadControl(kontrolka); kontrolka.Dock = DockStyle.Fill;
                }
                else if (plikDanych.GetType() == typeof(DataMeterEsonelClass))
                {
                    dataViewFromClientControl kontrolka = new dataViewFromClientControl(this, this._kryptonManager, _lang);
                    kontrolka.onSelectMeter += new dataViewFromClientControl.DelegatSelectMeter(kontrolka_onSelectMeter);
                    kontrolka.onSelectRowChange += new dataViewFromClientControl.DelegatSelectRowChange(kontrolka_onSelectRowChange);
                    tabView.Visible = true;
                    groupSendData.Visible = Owner != null;
                    groupSendFaza.Visible = Owner != null;
                    kryptonRibbon1.SelectedTab = tabView;
                    kontrolka.Disposed += new EventHandler(kontrolka_Disposed);
                    // SelectFirst is called after LoadControl, when showingControl already points
                    // at this view, so any onSelectMeter or onSelectRowChange it triggers sees the
                    // new view.
                    LoadControl(kontrolka); kontrolka.Dock = DockStyle.Fill; kontrolka.SelectFirst();
                }
                else
                {
                    dataViewFromMeterControl kontrolka = new dataViewFromMeterControl(this, this._kryptonManager, _lang);
                    kontrolka.onSelectMeter += new dataViewFromMeterControl.DelegatSelectMeter(kontrolka_onSelectMeter);
                    kontrolka.onSelectRowChange += new dataViewFromMeterControl.DelegatSelectRowChange(kontrolka_onSelectRowChange);
                    if (plikDanych.GetType() == typeof(DataMeterVAL6Class) || plikDanych.GetType() == typeof(DataMeterMMRClass) || plikDanych.GetType() == typeof(DataMeterVAL5Class) || plikDanych.GetType() == typeof(DataMeterMPI540Class))
                    {
                        tabView.Visible = true;
                        groupSendData.Visible = Owner != null;
                        groupSendFaza.Visible = Owner != null;
                        kryptonRibbon1.SelectedTab = tabView;
                    }
                    kontrolka.Disposed += new EventHandler(kontrolka_Disposed);
                    LoadControl(kontrolka); kontrolka.Dock = DockStyle.Fill; kontrolka.SelectFirst();
                }
            }
            else
            {
                LoadControl(null);
            }
        }

        /// <summary>
        /// Export acts only when the container holds exactly one control and it is a meter view;
        /// client views are ignored here.
        /// </summary>
        private void buttonTxt_Click(object sender, EventArgs e)
        {
            if (kontener.Controls.Count == 1)
            {
                if (kontener.Controls[0] is dataViewFromMeterControl)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ((dataViewFromMeterControl)kontener.Controls[0]).ExportToTxtFile();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The ribbon Excel button calls checkExeclExport on a meter view and ExportToExcell on a
        /// client view, whereas menuExportToExcel_Click calls ExportToExcell on the meter view.
        /// </summary>
        private void buttonExcel_Click(object sender, EventArgs e)
        {
            if (kontener.Controls.Count == 1)
            {
                if (kontener.Controls[0] is dataViewFromMeterControl)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ((dataViewFromMeterControl)kontener.Controls[0]).checkExeclExport();
                    this.Cursor = Cursors.Default;
                }
                if( kontener.Controls[0] is dataViewFromClientControl)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ((dataViewFromClientControl)kontener.Controls[0]).ExportToExcell();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (kontener.Controls.Count == 1)
            {
                if (kontener.Controls[0] is dataViewFromMeterControl)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ((dataViewFromMeterControl)kontener.Controls[0]).PrintSelectData();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        public event OnDataFromMeterSendEventDelegate buildProtocol;
        public delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika e);
        /// <summary>
        /// The subscribed handler is passed into the view, which builds the data itself; with no
        /// subscriber, or no view of either type, the click does nothing.
        /// </summary>
        private void buttonExportToProtocol_Click(object sender, EventArgs e)
        {
            if (this.buildProtocol != null && showingControl is dataViewFromMeterControl)
            {
                ((dataViewFromMeterControl)showingControl).BuildProtocol(buildProtocol);
            }
            else if (this.buildProtocol != null && showingControl is dataViewFromClientControl)
            {
                ((dataViewFromClientControl)showingControl).BuildProtocol(buildProtocol);
            }
        }
        #endregion

        /// <summary>
        /// Hiding tabView throws away every function button, so a later onSelectMeter must rebuild
        /// the gallery; showing the tab again does not restore them.
        /// </summary>
        private void tabView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Visible")
            {
                if (!tabView.Visible)
                {
                    panelGallery.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// Every data view, of either kind, is wired to this handler in LoadOrShowDataView, so
        /// removing a view always hides the view tab.
        /// </summary>
        private void kontrolka_Disposed(object sender, EventArgs e)
        {
            tabView.Visible = false;
        }

        /// <summary>
        /// Called by the view when a meter is selected. functions lists the function tags, and
        /// showLoggerChart and showLogger2Chart choose the chart groups. The gallery is rebuilt,
        /// the first button checked and its data loaded through button_CheckedChanged.
        /// </summary>
        private void kontrolka_onSelectMeter(string[] functions, bool showLoggerChart,bool showLogger2Chart)
        {
            this.kryptonRibbon1.SuspendLayout();
            
            #region Wykres Logera 1
            // A logger measurement with neither chart flag shows only the plot group. Otherwise
            // the plot group follows the first flag and the logger chart group the second, and the
            // separator appears only when both are set.
            if (functions != null && functions.Length > 0 && functions[0] == "LOGGER" && !showLoggerChart && !showLogger2Chart)
            {
                //POMIAR LOGERA
                groupLoggerChart.Visible = false;
                groupPlot.Visible = true;
                separatorLoggerChart.Visible = false;
                groupChart.Visible = true;
            }
            else
            {
                //POMIAR INNY
                groupLoggerChart.Visible = showLogger2Chart;
                groupPlot.Visible = showLoggerChart;
                separatorLoggerChart.Visible = showLoggerChart && showLogger2Chart;
                groupChart.Visible = showLoggerChart || showLogger2Chart;
            }
            #endregion
            // Sending is offered only in embedded mode and never while a logger chart is shown.
            groupSendData.Visible = Owner != null && !(showLoggerChart || showLogger2Chart);
            groupSendFaza.Visible = Owner != null && !(showLoggerChart || showLogger2Chart);


            #region Funkcje
            // The gallery is hidden while rebuilt and reset to one column, so column styles from
            // the previous meter do not widen the new layout.
            customPanelGallery.Hide();
            panelGallery.Controls.Clear();
            panelGallery.ColumnStyles.Clear();
            panelGallery.ColumnCount = 1;
            if (functions != null)
            {
                for (int i = 0; i < functions.Length; i++)
                {
                    // "EMPTY" tags make no button, yet they still count in functions.Length, which
                    // sets groupFunction's visibility below.
                    if (functions[i] == "EMPTY") continue;
                    FunctionButton button = new FunctionButton();
                    button.Paint += new PaintEventHandler(FunctionButtonPaint);
                    // The translation key is the tag itself, which is also the fallback text; tags
                    // may carry <sub> markup that FunctionButtonPaint draws as subscript.
                    button.Text = _lang.ReadString("functionTranslate", functions[i], functions[i]);
                    button.Tag = functions[i];
                    button.Checked = false;
                    button.MouseDown += new MouseEventHandler(button_MouseClick);
                    button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    button.MouseHover += new EventHandler(button_MouseHover);
                    button.MouseLeave += new EventHandler(button_MouseLeave);

                    // Buttons fill a two-row grid column by column: the n-th button goes to column
                    // n/2, row n%2. Five buttons land at (0,0), (0,1), (1,0), (1,1) and (2,0). The
                    // loop grows ColumnCount to 3, adding one auto-size style per new column.
                    Point p = new Point();
                    p.Y = panelGallery.Controls.Count % 2;
                    p.X = panelGallery.Controls.Count / 2;
                    while (this.panelGallery.ColumnCount <= p.X)
                    {
                        panelGallery.ColumnCount++;
                        panelGallery.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    }
                    this.panelGallery.Controls.Add(button, p.X, p.Y);

                    button.Parent = panelGallery;
                }

                // The first button is checked and button_CheckedChanged is called directly to load
                // its data. With no buttons the handler runs with nulls, and the send state is set
                // from whether the product is TelbetorFoton3.
                if (panelGallery.Controls.Count > 0)
                {
                    ((FunctionButton)panelGallery.Controls[0]).Checked = true;
                    button_CheckedChanged((FunctionButton)panelGallery.Controls[0], new EventArgs());
                }
                else
                {
                    button_CheckedChanged(null, null);
                    defaultCzyMoznaWyslacDane(Application.ProductName == TelbetorFoton3);
                }
                customPanelGallery.Show();
                panelGallery.Refresh();
                groupFunction.Visible = (functions.Length > 0);
                // In show-all mode every function is loaded at once, so individual buttons are
                // disabled and cannot be clicked.
                if (buttonShowAllFunction.Checked)
                {
                    for (int i = 0; i < panelGallery.Controls.Count; i++)
                    {
                        panelGallery.Controls[i].Enabled = false;
                    }
                }
                else
                {
                    for (int i = 0; i < panelGallery.Controls.Count; i++)
                    {
                        panelGallery.Controls[i].Enabled = true;
                    }
                }
            }
            else
            {
                // With no function list the function group hides and every send and phase button
                // is disabled directly, bypassing defaultCzyMoznaWyslacDane.
                groupFunction.Visible = false;
                bool sendData = buttonSendOverride.Enabled = buttonSendCell.Enabled = buttonSendToEnd.Enabled = buttonSendAsInsert.Enabled = buttonF1.Enabled = buttonF2.Enabled = buttonF3.Enabled = button3F.Enabled = false;
            }
            #endregion
            this.kryptonRibbon1.ResumeLayout();
            kryptonRibbon1.Update();
            kryptonRibbon1.Refresh();
        }

        /// <summary>
        /// Draws a function button by hand with palette colours. PE6 builds use the client panel
        /// colours with a tracking fill, and others the alternate panel with its pressed state when
        /// checked. The text is then split on &lt;sub&gt; tags and drawn piece by piece.
        /// </summary>
        private void FunctionButtonPaint(object sender, PaintEventArgs e)
        {
            FunctionButton p = (FunctionButton)sender;
            Rectangle r = p.ClientRectangle;
            // The fill rectangle is shifted left by 1 and made 1 pixel shorter, so DrawRectangle's
            // right and bottom edges stay inside the button.
            r.Offset(-1, 0);
            r.Height -= 1;

            Color hkolor;
            Brush obraz;
            Brush t;
            t = new SolidBrush(System.Drawing.Color.Black);
            if (Application.ProductName == TelbetorPE6Name)
            {
                hkolor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                obraz = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Tracking));
                t = new SolidBrush(_kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonForm, PaletteState.Normal));
                if (p.Checked)
                {
                    hkolor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
                    obraz = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal));
                }
            }
            else
            {
                hkolor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
                obraz = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal));
                //Zaznaczony
                if (p.Checked)
                {
                    hkolor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Pressed);
                    obraz = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Pressed));
                }
            }
            
            e.Graphics.FillRectangle(obraz, r);
            e.Graphics.DrawRectangle(new Pen(hkolor), r);

            #region Tekst
            string myText = p.Text;
            // The loop alternates between searching for "<sub>" and "</sub>", storing key 0 for
            // normal text and 1 for subscript. Tracing "U<sub>N</sub>": "U" is stored as 0, "N" as
            // 1, and the empty remainder ends the loop. A tag at index 0 counts as not found, so
            // the rest is drawn as plain text with its tags.
            List<KeyValuePair<byte, string>> tabelaNapisow = new List<KeyValuePair<byte, string>>();
            string szukam = "<sub>";//indeks 0
            do
            {
                int ktoryPierwszy = myText.IndexOf(szukam);
                if (ktoryPierwszy > 0)
                {
                    if (szukam == "<sub>")
                    {
                        tabelaNapisow.Add(new KeyValuePair<byte, string>(0, myText.Substring(0, ktoryPierwszy)));
                        myText = myText.Substring(ktoryPierwszy + szukam.Length);
                        szukam = "</sub>";
                    }
                    else if (szukam == "</sub>")
                    {
                        tabelaNapisow.Add(new KeyValuePair<byte, string>(1, myText.Substring(0, ktoryPierwszy)));
                        myText = myText.Substring(ktoryPierwszy + szukam.Length);
                        szukam = "<sub>";
                    }
                }
                else
                {
                    tabelaNapisow.Add(new KeyValuePair<byte, string>(0, myText));
                    break;
                }
            }
            while (myText.Length != 0);
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // Text starts 2 pixels inside the left edge and is centred vertically on the height of
            // "A" in the button font.
            float posX = r.Left + 2;
            float posY = r.Top + (r.Height - e.Graphics.MeasureString("A", p.Font).Height) / 2;
            for (int i = 0; i < tabelaNapisow.Count; i++)
            {
                Font czcionka = p.Font;
                int przesunKolor = 0;
                // Subscript pieces use a font 2 size units smaller drawn 4 pixels lower. Each
                // piece advances x by its measured width less 1 pixel, so pieces sit close
                // together.
                if (tabelaNapisow[i].Key == (byte)1) { czcionka = new Font(czcionka.Name, czcionka.Size - 2); przesunKolor = 4; }
                float ile = e.Graphics.MeasureString(tabelaNapisow[i].Value, czcionka).Width;
                e.Graphics.DrawString(tabelaNapisow[i].Value, czcionka, t, posX, posY + przesunKolor);
                posX += ile - 1;
            }
            #endregion
        }

        /// <summary>
        /// A cellCount of -1 enables only Excel export, and a positive count enables print, Excel
        /// and text export. Zero or any other negative disables all of them. Oscillogram and
        /// harmonic charts need exactly one selected row and are updated only while the logger
        /// group is visible.
        /// </summary>
        private void kontrolka_onSelectRowChange(int rowCount, int cellCount)
        {
            if (groupLoggerChart.Visible)
            {
                buttonOscilogram.Enabled = rowCount == 1;
                buttonHarmonicChart.Enabled = rowCount == 1;
            }
            UpdateCanSendData();
            if (cellCount == -1)
            {
                buttonPrint.Enabled = false;
                buttonExcel.Enabled = true;
                buttonTxt.Enabled = false;
                menuExportToExcel.Enabled = true;
                menuExportToTxt.Enabled = false;
            }
            else if (cellCount > 0)
            {
                buttonPrint.Enabled = true;
                buttonExcel.Enabled = true;
                buttonTxt.Enabled = true;
                menuExportToExcel.Enabled = true;
                menuExportToTxt.Enabled = true;
            }
            else
            {
                buttonPrint.Enabled = false;
                buttonExcel.Enabled = false;
                buttonTxt.Enabled = false;
                menuExportToExcel.Enabled = false;
                menuExportToTxt.Enabled = false;
            }
        }

        #region Funkcje
        /// <summary>
        /// Hides the popup shared by all function buttons; nothing happens if no hover has created
        /// it yet.
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            if (functionListPopup != null)
                functionListPopup.Hide();
        }

        /// <summary>
        /// Creates the popup once and shows it under the ribbon's client area; LoadLang clears it
        /// so the next hover builds a new one.
        /// </summary>
        private void button_MouseHover(object sender, EventArgs e)
        {
            if (functionListPopup == null)
                functionListPopup = new Popup(new SuperToolTip(Reader4Helper.Helper.GroupFunctionInstruction));
            functionListPopup.Show(kryptonRibbon1, kryptonRibbon1.ClientRectangle.Left, kryptonRibbon1.ClientRectangle.Bottom);
        }

        /// <summary>
        /// Only left clicks act. All step buttons are cleared and the clicked one checked, so
        /// exactly one step tag is loaded. The returned count then drives sending, print and export
        /// exactly as in button_CheckedChanged.
        /// </summary>
        private void button_MouseClick_SV(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lockCheckedButton = true;
                for (int i = 0; i < panelGallerySV.Controls.Count; i++)
                {
                    ((FunctionButton)panelGallerySV.Controls[i]).Checked = false;
                }
                lockCheckedButton = false;
                ((FunctionButton)sender).Checked = !((FunctionButton)sender).Checked;
                List<string> lista = new List<string>();
                for (int i = 0; i < panelGallerySV.Controls.Count; i++)
                {
                    if (((FunctionButton)panelGallerySV.Controls[i]).Checked)
                    {
                        lista.Add(panelGallerySV.Controls[i].Tag.ToString());
                    }
                }
                int ileDanych = ((dataViewFromMeterControl)showingControl).LoadDataForFunction(lista.ToArray());
                defaultCzyMoznaWyslacDane(ileDanych > 0);
                bool prnetAndExport = buttonExcel.Enabled = buttonTxt.Enabled = (ileDanych > 0);
                buttonPrint.Enabled = prnetAndExport;
                menuExportToExcel.Enabled = menuExportToTxt.Enabled = prnetAndExport;
            }
        }

        /// <summary>
        /// A left click makes the clicked button the only checked one: all are cleared, then its
        /// Checked flips from false to true. A right click flips only the clicked button, so
        /// several functions can be combined or one removed.
        /// </summary>
        private void button_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lockCheckedButton = true;
                for (int i = 0; i < panelGallery.Controls.Count; i++)
                {
                    ((FunctionButton)panelGallery.Controls[i]).Checked = false;
                }
                lockCheckedButton = false;
                ((FunctionButton)sender).Checked = !((FunctionButton)sender).Checked;
                button_CheckedChanged(sender, new EventArgs());
            }
            else if (e.Button == MouseButtons.Right)
            {
                ((FunctionButton)sender).Checked = !((FunctionButton)sender).Checked;
                button_CheckedChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Builds the list of function tags to load. For a meter view, show-all mode takes every
        /// button and otherwise only checked ones, with the chart buttons hidden first and shown
        /// again per function. For a client view only checked tags are passed. Afterwards some
        /// files get Excel and print forced on.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            string svArray = null;
            if (showingControl is dataViewFromMeterControl)
            {
                if (lockCheckedButton) return;
                buttonPlot.Visible = false;
                groupPlot.Visible = false;
                groupChart.Visible = false;
                List<string> lista = new List<string>();
                if (buttonShowAllFunction.Checked)
                {
                    for (int i = 0; i < panelGallery.Controls.Count; i++)
                    {
                        // For files reporting MIC10k1_MIC5050, the SVRISO and SVAUTOISO tags each
                        // stand for five numbered step functions, so show-all mode expands them
                        // into those five tags.
                        if (plikDanych.isMIC10k1_MIC5050())
                        {
                            if (panelGallery.Controls[i].Tag.ToString() == "SVRISO")
                            {
                                lista.Add("SV1RISO");
                                lista.Add("SV2RISO");
                                lista.Add("SV3RISO");
                                lista.Add("SV4RISO");
                                lista.Add("SV5RISO");
                            }
                            else if (panelGallery.Controls[i].Tag.ToString() == "SVAUTOISO")
                            {
                                lista.Add("SV1AUTOISO");
                                lista.Add("SV2AUTOISO");
                                lista.Add("SV3AUTOISO");
                                lista.Add("SV4AUTOISO");
                                lista.Add("SV5AUTOISO");
                            }
                            else
                            {
                                lista.Add(panelGallery.Controls[i].Tag.ToString());
                            }
                        }
                        else
                            lista.Add(panelGallery.Controls[i].Tag.ToString());
                    }
                }
                else
                {
                    for (int i = 0; i < panelGallery.Controls.Count; i++)
                    {
                        if (((FunctionButton)panelGallery.Controls[i]).Checked)
                        {
                            string nazwaTag = panelGallery.Controls[i].Tag.ToString();
                            if (plikDanych.isMIC10k1_MIC5050())
                            {
                                // With individual selection only step 1 is loaded, and svArray
                                // keeps all five step tags so GenerateFunctionSVkroki can build
                                // the step gallery after the load.
                                if (nazwaTag == "SVRISO")
                                {
                                    lista.Add("SV1RISO");
                                    svArray = "SV1RISO,SV2RISO,SV3RISO,SV4RISO,SV5RISO";
                                }
                                else if (nazwaTag == "SVAUTOISO")
                                {
                                    lista.Add("SV1AUTOISO");
                                    svArray = "SV1AUTOISO,SV2AUTOISO,SV3AUTOISO,SV4AUTOISO,SV5AUTOISO";
                                }
                                else
                                {
                                    lista.Add(panelGallery.Controls[i].Tag.ToString());
                                }
                                // A tag without "SV" hides the step gallery. RCONT also hides the
                                // plot button and chart group, while every other tag in this file
                                // family shows them.
                                if (!nazwaTag.Contains("SV"))
                                {
                                    Function_SV.Visible = false;
                                }
                                if (nazwaTag != "RCONT")
                                {
                                    groupPlot.Visible = true;
                                    buttonPlot.Visible = true;
                                    groupChart.Visible = true;
                                }
                                else
                                {
                                    Function_SV.Visible = false;
                                    buttonPlot.Visible = false;
                                    groupChart.Visible = false;
                                }
                            }
                            else if (plikDanych.isMIC15k1())
                            {
                                groupPlot.Visible = true;
                                buttonPlot.Visible = true;
                                groupChart.Visible = true;
                                lista.Add(panelGallery.Controls[i].Tag.ToString());
                            }
                            else
                            {
                                // For files outside both meter families only IRM gets the plot;
                                // MIC15k1 files show it for any checked function.
                                if (nazwaTag == "IRM") //Wykres tylko do konkretnej funkcji
                                {
                                    groupPlot.Visible = true;
                                    buttonPlot.Visible = true;
                                    groupChart.Visible = true;
                                }
                                lista.Add(panelGallery.Controls[i].Tag.ToString());
                            }
                        }
                    }
                    // RISOCHAR and RISORAMPCHAR always show the plot when selected individually,
                    // whichever file family is open.
                    if (lista.Contains("RISOCHAR") || lista.Contains("RISORAMPCHAR"))
                    {
                        if (!buttonShowAllFunction.Checked)
                        {
                            buttonPlot.Visible = true;
                            groupChart.Visible = true;
                            groupPlot.Visible = true;
                        }
                        else
                        {
                            groupChart.Visible = false;
                            groupPlot.Visible = false;
                            buttonPlot.Visible = false;
                        }
                    }
                }
                // The view returns how many data items it loaded for the list. A positive count
                // enables print, Excel and text export and is the local condition for sending.
                int ileDanych = ((dataViewFromMeterControl)showingControl).LoadDataForFunction(lista.ToArray());

                defaultCzyMoznaWyslacDane(ileDanych > 0);
                bool prnetAndExport = buttonExcel.Enabled = buttonTxt.Enabled = (ileDanych > 0);
                buttonPrint.Enabled = prnetAndExport;
                menuExportToExcel.Enabled = menuExportToTxt.Enabled = prnetAndExport;

                if (svArray != null)
                {
                    GenerateFunctionSVkroki(svArray);
                }
            }
            else if (showingControl is dataViewFromClientControl)
            {
                List<string> lista = new List<string>();
                for (int i = 0; i < panelGallery.Controls.Count; i++)
                {
                    if (((FunctionButton)panelGallery.Controls[i]).Checked)
                    {
                        string nazwaTag = panelGallery.Controls[i].Tag.ToString();
                        lista.Add(nazwaTag);
                    }
                }
                ((dataViewFromClientControl)showingControl).LoadDataForFunction(lista);
            }
            // && binds tighter than ||, so an MPI540 file alone enables Excel and print. Otherwise
            // a meter view with a tree structure does so, unless the file is MMR, plain VAL5 or
            // any client type.
            if (plikDanych is DataMeterMPI540Class || kontener.Controls[0] is dataViewFromMeterControl && ((dataViewFromMeterControl)kontener.Controls[0]).isTreeStructure() && !(plikDanych.GetType() == typeof(DataMeterMMRClass)) && !(plikDanych.GetType() == typeof(DataMeterVAL5Class)) && !(plikDanych is DataMeterClientClass))
            {
                buttonExcel.Enabled = true;
                buttonPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the step gallery from a comma-separated list, laid out in the same two-row grid
        /// as panelGallery; five tags fill columns 0 to 2. The first step button is checked and the
        /// step group made visible.
        /// </summary>
        private void GenerateFunctionSVkroki(string function)
        {
            List<string> svkrokiList = new List<string>(function.Split(','));
            panelGallerySV.Controls.Clear();
            if (svkrokiList.Count > 0)
            {
                for (int i = 0; i < svkrokiList.Count; i++)
                {
                    FunctionButton button = new FunctionButton();
                    button.Paint += new PaintEventHandler(FunctionButtonPaint);
                    button.Text = _lang.ReadString("functionTranslate", svkrokiList[i], svkrokiList[i]);
                    button.Tag = svkrokiList[i];
                    button.Checked = false;
                    button.MouseDown += new MouseEventHandler(button_MouseClick_SV);
                    button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    Point p = new Point();
                    p.Y = panelGallerySV.Controls.Count % 2;
                    p.X = panelGallerySV.Controls.Count / 2;
                    while (this.panelGallerySV.ColumnCount <= p.X)
                    {
                        panelGallerySV.ColumnCount++;
                        panelGallerySV.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    }
                    panelGallerySV.Controls.Add(button, p.X, p.Y);
                    button.Parent = panelGallerySV;
                    ((FunctionButton)panelGallerySV.Controls[0]).Checked = true;
                    SV_PANEL_GALLERY.Show();
                    panelGallerySV.Refresh();
                }
            }
            kryptonRibbon1.ResumeLayout();
            kryptonRibbon1.Update();
            kryptonRibbon1.Refresh();
            Function_SV.Visible = true;
        }

        /// <summary>
        /// Reloads data in both directions. Turning show-all on hides the chart groups and disables
        /// every function button; turning it off re-enables them and reloads only the checked
        /// functions.
        /// </summary>
        private void buttonShowAllFunction_Click(object sender, EventArgs e)
        {
            if (buttonShowAllFunction.Checked)
            {
                groupChart.Visible = false;
                groupPlot.Visible = false;
                button_CheckedChanged(null, null);
                for (int i = 0; i < panelGallery.Controls.Count; i++)
                {
                    panelGallery.Controls[i].Enabled = false;
                }
            }
            else
            {
                button_CheckedChanged(null, null);
                for (int i = 0; i < panelGallery.Controls.Count; i++)
                {
                    panelGallery.Controls[i].Enabled = true;
                }
            }
        }
        #endregion

        #region Oscilogram
        private void buttonOscilogram_Click(object sender, EventArgs e)
        {
            if (showingControl is dataViewFromMeterControl)
            {
                ((dataViewFromMeterControl)showingControl).ShowOscylogram();
            }
        }

        private void buttonHarmonicChart_Click(object sender, EventArgs e)
        {
            if (showingControl is dataViewFromMeterControl)
            {
                ((dataViewFromMeterControl)showingControl).ShowHarmonicBar();
            }
        }
        #endregion

        /// <summary>
        /// The plot uses the first checked function in gallery order, or null when none is checked;
        /// with several buttons checked, only the first is plotted.
        /// </summary>
        private void buttonPlot_Click(object sender, EventArgs e)
        {
            string sval = null;
            if (showingControl is dataViewFromMeterControl)
            {
                //Funkcje wykresowe
                for (int i = 0; i < panelGallery.Controls.Count; i++)
                {
                    if (((FunctionButton)panelGallery.Controls[i]).Checked)
                    {
                        sval = panelGallery.Controls[i].Tag.ToString();
                        break;
                    }
                }
                ((dataViewFromMeterControl)showingControl).ShowPlotChart(sval);
            }
        }

        #region Pobranie z bazy danych Pinu
        /// <summary>
        /// Asked for a meter's PIN by serial number; GetPinFromMeterDatabase returns an empty
        /// string when nobody subscribes. With several subscribers the last one's result is
        /// returned, as for any multicast delegate.
        /// </summary>
        public event OnGetPINMeterEventDelegate GetPINMeter;
        public delegate string OnGetPINMeterEventDelegate(string serial);

        internal string GetPinFromMeterDatabase(string serial)
        {
            if (GetPINMeter != null) return GetPINMeter(serial);
            else return "";
        }

        internal string CorrectPinDialog(string meter, string serial, string oldPin)
        {
            string returnPin = oldPin;
            OdczytZMiernika.frmPinCode dialogPin = new Reader5.OdczytZMiernika.frmPinCode(_kryptonManager, _lang, meter, serial);
            dialogPin.ShowDialog(this);
            dialogPin.Dispose();
            return returnPin;
        }
        #endregion


        #region ribonControl - UpdateEventCanSendData
        /// <summary>
        /// A host-side condition: defaultCzyMoznaWyslacDane enables the four send buttons only when
        /// this also returns true.
        /// </summary>
        public delegate bool CzyMoznaWyslacDaneDelegat();
        public event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;

        /// <summary>
        /// Acts only while tabView is visible; the current view's own CanSendData becomes the local
        /// condition.
        /// </summary>
        public void UpdateCanSendData()
        {
            if (tabView.Visible)
            {
                if (showingControl is dataViewFromMeterControl)
                {
                    defaultCzyMoznaWyslacDane(((dataViewFromMeterControl)showingControl).CanSendData());
                }
                else if (showingControl is dataViewFromClientControl)
                {
                    defaultCzyMoznaWyslacDane(((dataViewFromClientControl)showingControl).CanSendData());
                }
            }
        }

        /// <summary>
        /// Asks the current view whether it can supply a phase send of the given row count; returns
        /// false when no view is showing.
        /// </summary>
        private bool CanSendFazaData(int ileFaz)
        {
            if (showingControl is dataViewFromMeterControl)
            {
                return ((dataViewFromMeterControl)showingControl).CanSendFazaData(ileFaz);
            }
            else if(showingControl is dataViewFromClientControl)
            {
                return ((dataViewFromClientControl)showingControl).CanSendFazaData(ileFaz);
            }
            return false;
        }

        /// <summary>
        /// The four send buttons need localAccept, a subscribed host that returns true, a visible
        /// view tab and a visible send group. Because &amp;&amp; short-circuits, the host is not
        /// asked when localAccept is false. The phase buttons skip that host check and instead use
        /// the counts from CzyMoznaWyslacDaneFazowe: F1 to F3 share the per-phase count, 3F the
        /// three-phase count.
        /// </summary>
        private void defaultCzyMoznaWyslacDane(bool localAccept)
        {
            if (localAccept && CzyMoznaWyslacDane != null && CzyMoznaWyslacDane() //delegat czy można jest słabszym delegatem tzn. gdy mierzymy przebicia oporem i dostajemy wynik z miernika wysyłanie dostaje zablokowane
                && tabView.Visible && groupSendData.Visible)
            {
                bool sendData = buttonSendOverride.Enabled = buttonSendCell.Enabled = buttonSendToEnd.Enabled = buttonSendAsInsert.Enabled = true;
            }
            else
            {
                bool sendData = buttonSendOverride.Enabled = buttonSendCell.Enabled = buttonSendToEnd.Enabled = buttonSendAsInsert.Enabled = false;
            }

            if (localAccept && CzyMoznaWyslacDaneFazowe != null && tabView.Visible && groupSendData.Visible)
            {
                int ilePotrzebaDanychFazowy = -1, ilePotrzebaDanych3Fazowych = -1;
                bool DaneAutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ilePotrzebaDanychFazowy, out ilePotrzebaDanych3Fazowych, out DaneAutoISO);

                bool fazaOdDo = buttonF1.Enabled = buttonF2.Enabled = buttonF3.Enabled = CanSendFazaData(ilePotrzebaDanychFazowy);
                button3F.Enabled = CanSendFazaData(ilePotrzebaDanych3Fazowych);
            }
            else
            {
                bool fazaOdDo = buttonF3.Enabled = buttonF1.Enabled = buttonF2.Enabled = button3F.Enabled = false;
            }
            // These overrides run last. For a meter view whose first function is RISO_UNISCHOKO
            // and whose send-to-end is allowed, F1 to F3 are enabled and 3F disabled. For a client
            // view that same pattern is applied whatever the counts said.
            if (showingControl is dataViewFromMeterControl)
            {
                if ((((dataViewFromMeterControl)showingControl).CurentFunctions.Length > 0 && ((dataViewFromMeterControl)showingControl).CurentFunctions[0] == "RISO_UNISCHOKO") && buttonSendToEnd.Enabled)
                {
                    button3F.Enabled = false;
                    buttonF3.Enabled = buttonF2.Enabled = buttonF1.Enabled = true;
                }
            }
            else if(showingControl is dataViewFromClientControl)
            {
                button3F.Enabled = false;
                buttonF3.Enabled = buttonF2.Enabled = buttonF1.Enabled = true;               
            }
        }

        /// <summary>
        /// The host fills in how many rows one phase needs, how many a three-phase circuit needs
        /// and whether AutoISO data is expected; every send handler except the cell copy calls it
        /// before reading from the view.
        /// </summary>
        public delegate void CzyMoznaWyslacDaneFazoweDelegat(out int _ilePotrzebaDanychFazowy, out int _ilePotrzebaDanych3Fazowych, out bool DaneAutoISO);
        public event CzyMoznaWyslacDaneFazoweDelegat CzyMoznaWyslacDaneFazowe;
        #endregion

        #region buttons =-1

        public event OnDataFromMeterSendEventDelegate DodajPomiarClick;
        /// <summary>
        /// Raises DodajPomiarClick. For the TelbetorFoton3 product a meter view sends all its test
        /// points; otherwise it sends the selected row, passing the host's AutoISO flag. A client
        /// view sends its selected row, except for that product, where nothing is sent.
        /// </summary>
        private void buttonSendToEnd_Click(object sender, EventArgs e)
        {
            int ile;
            int trzyFazy;
            bool AutoISO = false;
            if (DodajPomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                if (Application.ProductName == TelbetorFoton3)
                {
                    DodajPomiarClick(((dataViewFromMeterControl)showingControl).getAllTestPoint(AutoISO));
                }
                else
                    DodajPomiarClick(((dataViewFromMeterControl)showingControl).GetSelectedRow(AutoISO));
            }
            else if (DodajPomiarClick != null && showingControl is dataViewFromClientControl)
            {
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                if (!(Application.ProductName == TelbetorFoton3))
                    DodajPomiarClick(((dataViewFromClientControl)showingControl).GetSelectedRow());
            }
        }

        /// <summary>
        /// Lets other code push a ready result through DodajPomiarClick, but only while a client
        /// view is showing.
        /// </summary>
        public void DodajPomiar(EventArgDaneZmiernika e)
        {
            if (DodajPomiarClick != null && showingControl is dataViewFromClientControl)
            {
                DodajPomiarClick(e);
            }
        }

        public event OnDataFromMeterSendEventDelegate WstawPomiarClick;
        /// <summary>
        /// Follows the same rules as buttonSendToEnd_Click, raising WstawPomiarClick instead.
        /// </summary>
        private void buttonSendAsInsert_Click(object sender, EventArgs e)
        {
            if (WstawPomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                if (Application.ProductName == TelbetorFoton3)
                {
                    WstawPomiarClick(((dataViewFromMeterControl)showingControl).getAllTestPoint(AutoISO));
                }
                else
                    WstawPomiarClick(((dataViewFromMeterControl)showingControl).GetSelectedRow(AutoISO));

            }
            else if (WstawPomiarClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                if (!(Application.ProductName == TelbetorFoton3))
                    WstawPomiarClick(((dataViewFromClientControl)showingControl).GetSelectedRow());
            }
        }

        public event OnDataFromMeterSendEventDelegate NadpiszPomiarClick;
        /// <summary>
        /// Follows the same rules as buttonSendToEnd_Click, raising NadpiszPomiarClick instead.
        /// </summary>
        private void buttonSendOverride_Click(object sender, EventArgs e)
        {
            if (NadpiszPomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);

                if (Application.ProductName == TelbetorFoton3)
                {
                    NadpiszPomiarClick(((dataViewFromMeterControl)showingControl).getAllTestPoint(AutoISO));
                }
                else
                    NadpiszPomiarClick(((dataViewFromMeterControl)showingControl).GetSelectedRow(AutoISO));
            }
            else if (NadpiszPomiarClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                if (!(Application.ProductName == TelbetorFoton3))
                    NadpiszPomiarClick(((dataViewFromClientControl)showingControl).GetSelectedRow());
            }
        }

        public event OnDataFromMeterSendEventDelegate Faza1PomiarClick;
        /// <summary>
        /// Sends phase 1 built from the current view with the per-phase row count reported by the
        /// host; the F2 and F3 handlers differ only in phase and event.
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            if (Faza1PomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza1PomiarClick(((dataViewFromMeterControl)showingControl).GetFaza(dataViewFromMeterControl.fazy.Faza1, ile));
            }
            else if (Faza1PomiarClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza1PomiarClick(((dataViewFromClientControl)showingControl).GetFaza(dataViewFromClientControl.fazy.Faza1, ile));
            }
        }

        public event OnDataFromMeterSendEventDelegate Faza2PomiarClick;
        private void buttonF2_Click(object sender, EventArgs e)
        {
            if (Faza2PomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza2PomiarClick(((dataViewFromMeterControl)showingControl).GetFaza(dataViewFromMeterControl.fazy.Faza2, ile));
            }
            else if (Faza2PomiarClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza2PomiarClick(((dataViewFromClientControl)showingControl).GetFaza(dataViewFromClientControl.fazy.Faza2, ile));
            }
        }

        public event OnDataFromMeterSendEventDelegate Faza3PomiarClick;
        private void buttonF3_Click(object sender, EventArgs e)
        {
            if (Faza3PomiarClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza3PomiarClick(((dataViewFromMeterControl)showingControl).GetFaza(dataViewFromMeterControl.fazy.Faza3, ile));
            }
            else if (Faza3PomiarClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Faza3PomiarClick(((dataViewFromClientControl)showingControl).GetFaza(dataViewFromClientControl.fazy.Faza3, ile));
            }
        }

        public event OnDataFromMeterSendEventDelegate Pomiar3FazowyClick;
        /// <summary>
        /// Uses the three-phase count from the host rather than the per-phase one.
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            if (Pomiar3FazowyClick != null && showingControl is dataViewFromMeterControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Pomiar3FazowyClick(((dataViewFromMeterControl)showingControl).GetFaza(dataViewFromMeterControl.fazy.Obwod3Fazy, trzyFazy));
            }
            else if (Pomiar3FazowyClick != null && showingControl is dataViewFromClientControl)
            {
                int ile;
                int trzyFazy;
                bool AutoISO = false;
                CzyMoznaWyslacDaneFazowe(out ile, out trzyFazy, out AutoISO);
                Pomiar3FazowyClick(((dataViewFromClientControl)showingControl).GetFaza(dataViewFromClientControl.fazy.Obwod3Fazy, trzyFazy));
            }
        }

        public event OnDataFromMeterSendEventDelegate CellCopyClick;
        /// <summary>
        /// Sends the selected cells straight from the view, without asking the host for counts.
        /// </summary>
        private void buttonSendCell_Click(object sender, EventArgs e)
        {
            if (CellCopyClick != null && showingControl is dataViewFromMeterControl)
            {
                CellCopyClick(((dataViewFromMeterControl)showingControl).GetSelectedCells());
            }
            else if (CellCopyClick != null && showingControl is dataViewFromClientControl)
            {
                CellCopyClick(((dataViewFromClientControl)showingControl).GetSelectedCells());
            }
        }

        /// <summary>
        /// Empty while the window is full size and holding the bounds before shrinking otherwise;
        /// it is cleared on restore, so its emptiness is the toggle state.
        /// </summary>
        private Rectangle obszarOkna = Rectangle.Empty;
        /// <summary>
        /// The first click shrinks the window to a 350-pixel strip anchored at its right edge, and
        /// collapses its height to the non-client part by subtracting the client height. With Left
        /// 100 and Width 1260, Right is 1360, so Left becomes 1010. The second click restores width
        /// and height, keeping the right edge, and sets a minimum size of 820 by 400.
        /// </summary>
        private void buttonMinimise_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (obszarOkna.IsEmpty)
            {
                obszarOkna.X = this.Left;
                obszarOkna.Y = this.Top;
                obszarOkna.Width = this.Width;
                obszarOkna.Height = this.Height;

                MinimumSize = new Size(0, 0);
                const int width = 350;
                // A window already 350 pixels wide or narrower keeps its size, but its bounds are
                // still saved and the button still switches to the FormMax style.
                if (this.Width > width)
                {
                    this.Left = this.Right - width;
                    this.Width = width;
                    this.Height = this.Height - this.ClientRectangle.Height;
                }
                buttonMinimise.Type = PaletteButtonSpecStyle.FormMax;
            }
            else
            {
                this.Left = this.Right - obszarOkna.Width;
                this.Width = obszarOkna.Width;
                this.Height = obszarOkna.Height;
                this.MinimumSize = new Size(820, 400);
                obszarOkna = Rectangle.Empty;
                buttonMinimise.Type = PaletteButtonSpecStyle.FormMin;
            }
            this.ResumeLayout();
        }

        private void menuOpenFile_Click(object sender, EventArgs e)
        {
            buttonOpen_Click(null, null);
        }

        /// <summary>
        /// The menu item exports only from a meter view and calls ExportToExcell, unlike the ribbon
        /// Excel button.
        /// </summary>
        private void menuExportToExcel_Click(object sender, EventArgs e)
        {
            if (kontener.Controls.Count == 1 && kontener.Controls[0] is dataViewFromMeterControl)
            {
                this.Cursor = Cursors.WaitCursor;
                ((dataViewFromMeterControl)kontener.Controls[0]).ExportToExcell();
                this.Cursor = Cursors.Default;
            }
        }

        private void menuExportToTxt_Click(object sender, EventArgs e)
        {
            if (kontener.Controls.Count == 1 && kontener.Controls[0] is dataViewFromMeterControl)
            {
                this.Cursor = Cursors.WaitCursor;
                ((dataViewFromMeterControl)kontener.Controls[0]).ExportToTxtFile();
                this.Cursor = Cursors.Default;
            }
        }

        private void menurReadFromMeter_Click(object sender, EventArgs e)
        {
            buttonReadFromMeter_Click(null, null);
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            buttonClose_Click(null, null);
        }

        private void buttonMenuCloseApplication_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only while the update menu is visible, which means standalone mode; the form closes
        /// when the update dialog returns true.
        /// </summary>
        private void UpdateWindowShow()
        {
            if (!menuUpdate.Visible) return;
            if (About.About.RunFrmUpdate(_lang.WczytajJezyk(), About.About.Programs.Reader, Application.ProductVersion))
                this.Close();
        }

        private void menuUpdate_Click(object sender, EventArgs e)
        {
            UpdateWindowShow();
        }

        private void buttonConfigurationPAT80X_Click(object sender, EventArgs e)
        {
            Konfiguracja.frmKonfiguracja f = new Konfiguracja.frmKonfiguracja(_kryptonManager, _lang.WczytajJezyk(),null,_readerSettings);
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// Opens, in the shell, the folder one level above the application's common data path.
        /// </summary>
        private void Menu_Open_Log_Click(object sender, EventArgs e)
        {
            string logsPath = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
            Process.Start(new ProcessStartInfo { FileName = logsPath });
        }

        private void About_Menu_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm(_lang);
            frm.Show();
        }

        /// <summary>
        /// Reuses the read dialog as a frame whose controls are replaced by the configurator. A
        /// file reported after OK is opened just as after reading from a meter.
        /// </summary>
        private void buttonAutoprocedury_Click(object sender, EventArgs e)
        {
            Reader5.OdczytZMiernika.frmReadFromMeter frm = new OdczytZMiernika.frmReadFromMeter(_kryptonManager, this, _lang.WczytajJezyk(), this._readerSettings);
            frm.Text = _lang.ReadString("frmAutoprocedury", "frmAutoprocedury", "frmAutoprocedury");
            PATConfigurator.pat8xxConfigurator ac = new PATConfigurator.pat8xxConfigurator(_lang.WczytajJezyk());
            ac.Dock = DockStyle.Fill;
            ac.Padding = new Padding(5);
            frm.Controls.Clear();
            frm.Controls.Add(ac);
            if (frm.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(frm.newFileName) && File.Exists(frm.newFileName))
            {
                OpenFile_Action(frm.newFileName);
            }
            frm.Dispose();frm = null;
            System.GC.Collect();
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon and container and wires the events. tabView starts hidden, and Close,
        /// print, Excel, text and protocol export start disabled, so nothing acts until a file
        /// opens. panelGallery and panelGallerySV start as one-column, two-row tables that the code
        /// above grows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderForm));
            this.kryptonRibbon1 = new KryptonRibbon();
            this.menuOpenFile = new KryptonContextMenuItem();
            this.menurReadFromMeter = new KryptonContextMenuItem();
            this.menuClose = new KryptonContextMenuItem();
            this.menuHeaderExport = new KryptonContextMenuHeading();
            this.menuExportToTxt = new KryptonContextMenuItem();
            this.menuExportToExcel = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            this.menuUpdate = new KryptonContextMenuItem();
            this.menuLanguage = new KryptonContextMenuItem();
            this.Menu_Open_Log = new KryptonContextMenuItem();
            this.MenuAbout = new KryptonContextMenuItem();
            this.buttonMenuCloseApplication = new ButtonSpecAppMenu();
            this.tabMain = new KryptonRibbonTab();
            this.groupDataInput = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            this.buttonOpen = new KryptonRibbonGroupButton();
            this.buttonClose = new KryptonRibbonGroupButton();
            this.buttonReadFromMeter = new KryptonRibbonGroupButton();
            this.groupExort = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new KryptonRibbonGroupTriple();
            this.buttonPrint = new KryptonRibbonGroupButton();
            this.buttonExcel = new KryptonRibbonGroupButton();
            this.buttonTxt = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple10 = new KryptonRibbonGroupTriple();
            this.buttonAutoprocedury = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple8 = new KryptonRibbonGroupTriple();
            this.buttonExportToProtocol = new KryptonRibbonGroupButton();
            this.groupSettings = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new KryptonRibbonGroupTriple();
            this.buttonConfigurationPAT80X = new KryptonRibbonGroupButton();
            this.tabView = new KryptonRibbonTab();
            this.groupFunction = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new KryptonRibbonGroupTriple();
            this.buttonShowAllFunction = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new KryptonRibbonGroupSeparator();
            this.kryptonGroupFunctionPanel = new KryptonRibbonGroupTriple();
            this.customPanelGallery = new KryptonRibbonGroupCustomControl();
            this.panelGallery = new TableLayoutPanel();
            this.Function_SV = new KryptonRibbonGroupTriple();
            this.SV_PANEL_GALLERY = new KryptonRibbonGroupCustomControl();
            this.panelGallerySV = new TableLayoutPanel();
            this.groupChart = new KryptonRibbonGroup();
            this.groupPlot = new KryptonRibbonGroupTriple();
            this.buttonPlot = new KryptonRibbonGroupButton();
            this.separatorLoggerChart = new KryptonRibbonGroupSeparator();
            this.groupLoggerChart = new KryptonRibbonGroupTriple();
            this.buttonOscilogram = new KryptonRibbonGroupButton();
            this.buttonHarmonicChart = new KryptonRibbonGroupButton();
            this.groupSendData = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new KryptonRibbonGroupTriple();
            this.buttonSendToEnd = new KryptonRibbonGroupButton();
            this.buttonSendAsInsert = new KryptonRibbonGroupButton();
            this.buttonSendOverride = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple5 = new KryptonRibbonGroupTriple();
            this.buttonSendCell = new KryptonRibbonGroupButton();
            this.groupSendFaza = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new KryptonRibbonGroupTriple();
            this.buttonF1 = new KryptonRibbonGroupButton();
            this.buttonF2 = new KryptonRibbonGroupButton();
            this.buttonF3 = new KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple7 = new KryptonRibbonGroupTriple();
            this.button3F = new KryptonRibbonGroupButton();
            this.buttonMinimise = new ButtonSpecAny();
            this.kontener = new KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontener)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonBaseColorDark = System.Drawing.Color.Purple;
            this.kryptonRibbon1.RibbonAppButton.AppButtonBaseColorLight = System.Drawing.Color.Fuchsia;
            this.kryptonRibbon1.RibbonAppButton.AppButtonImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon1.RibbonAppButton.AppButtonImage")));
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.AddRange(new KryptonContextMenuItemBase[] {
            this.menuOpenFile,
            this.menurReadFromMeter,
            this.menuClose,
            this.menuHeaderExport,
            this.menuExportToTxt,
            this.menuExportToExcel,
            this.kryptonContextMenuSeparator2,
            this.menuUpdate,
            this.menuLanguage,
            this.Menu_Open_Log,
            this.MenuAbout});
            this.kryptonRibbon1.RibbonAppButton.AppButtonSpecs.AddRange(new ButtonSpecAppMenu[] {
            this.buttonMenuCloseApplication});
            this.kryptonRibbon1.RibbonAppButton.AppButtonText = "buttonStart";
            this.kryptonRibbon1.RibbonTabs.AddRange(new KryptonRibbonTab[] {
            this.tabMain,
            this.tabView});
            this.kryptonRibbon1.SelectedTab = this.tabView;
            this.kryptonRibbon1.Size = new System.Drawing.Size(1260, 156);
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // menuOpenFile
            // 
            this.menuOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("menuOpenFile.Image")));
            this.menuOpenFile.Tag = "menuOpenFile";
            this.menuOpenFile.Text = "menuOpenFile";
            this.menuOpenFile.Click += new System.EventHandler(this.menuOpenFile_Click);
            // 
            // menurReadFromMeter
            // 
            this.menurReadFromMeter.Image = ((System.Drawing.Image)(resources.GetObject("menurReadFromMeter.Image")));
            this.menurReadFromMeter.Tag = "menurReadFromMeter";
            this.menurReadFromMeter.Text = "menurReadFromMeter";
            this.menurReadFromMeter.Click += new System.EventHandler(this.menurReadFromMeter_Click);
            // 
            // menuClose
            // 
            this.menuClose.Enabled = false;
            this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject("menuClose.Image")));
            this.menuClose.Tag = "menuClose";
            this.menuClose.Text = "menuClose";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuHeaderExport
            // 
            this.menuHeaderExport.ExtraText = "";
            this.menuHeaderExport.Tag = "menuHeaderExport";
            this.menuHeaderExport.Text = "menuHeaderExport";
            // 
            // menuExportToTxt
            // 
            this.menuExportToTxt.Enabled = false;
            this.menuExportToTxt.Image = ((System.Drawing.Image)(resources.GetObject("menuExportToTxt.Image")));
            this.menuExportToTxt.Tag = "menuExportToTxt";
            this.menuExportToTxt.Text = "menuExportToTxt";
            this.menuExportToTxt.Click += new System.EventHandler(this.menuExportToTxt_Click);
            // 
            // menuExportToExcel
            // 
            this.menuExportToExcel.Enabled = false;
            this.menuExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("menuExportToExcel.Image")));
            this.menuExportToExcel.Tag = "menuExportToExcel";
            this.menuExportToExcel.Text = "menuExportToExcel";
            this.menuExportToExcel.Click += new System.EventHandler(this.menuExportToExcel_Click);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Image = ((System.Drawing.Image)(resources.GetObject("menuUpdate.Image")));
            this.menuUpdate.Tag = "menuUpdate";
            this.menuUpdate.Text = "menuUpdate";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.Image = ((System.Drawing.Image)(resources.GetObject("menuLanguage.Image")));
            this.menuLanguage.Tag = "menuLanguage";
            this.menuLanguage.Text = "menuLanguage";
            // 
            // Menu_Open_Log
            // 
            this.Menu_Open_Log.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Open_Log.Image")));
            this.Menu_Open_Log.Tag = "Menu_Open_Log";
            this.Menu_Open_Log.Text = "Menu_Open_Log";
            this.Menu_Open_Log.Click += new System.EventHandler(this.Menu_Open_Log_Click);
            // 
            // MenuAbout
            // 
            this.MenuAbout.Image = ((System.Drawing.Image)(resources.GetObject("MenuAbout.Image")));
            this.MenuAbout.Tag = "MenuAbout";
            this.MenuAbout.Text = "MenuAbout";
            this.MenuAbout.Click += new System.EventHandler(this.About_Menu_Click);
            // 
            // buttonMenuCloseApplication
            // 
            this.buttonMenuCloseApplication.Style = PaletteButtonStyle.Form;
            this.buttonMenuCloseApplication.Tag = "buttonMenuCloseApplication";
            this.buttonMenuCloseApplication.Text = "buttonMenuCloseApplication";
            this.buttonMenuCloseApplication.Type = PaletteButtonSpecStyle.FormClose;
            this.buttonMenuCloseApplication.UniqueName = "buttonMenuCloseApplication";
            this.buttonMenuCloseApplication.Click += new System.EventHandler(this.buttonMenuCloseApplication_Click);
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new KryptonRibbonGroup[] {
            this.groupDataInput,
            this.groupExort,
            this.groupSettings});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupDataInput
            // 
            this.groupDataInput.DialogBoxLauncher = false;
            this.groupDataInput.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupDataInput.Tag = "groupDataInput";
            this.groupDataInput.TextLine1 = "groupDataInput";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonOpen,
            this.buttonClose,
            this.buttonReadFromMeter});
            // 
            // buttonOpen
            // 
            this.buttonOpen.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageLarge")));
            this.buttonOpen.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageSmall")));
            this.buttonOpen.Tag = "buttonOpen";
            this.buttonOpen.TextLine1 = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Enabled = false;
            this.buttonClose.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonClose.ImageLarge")));
            this.buttonClose.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonClose.ImageSmall")));
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.TextLine1 = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonReadFromMeter
            // 
            this.buttonReadFromMeter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonReadFromMeter.ImageLarge")));
            this.buttonReadFromMeter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonReadFromMeter.ImageSmall")));
            this.buttonReadFromMeter.KeyTip = "R";
            this.buttonReadFromMeter.Tag = "buttonReadFromMeter";
            this.buttonReadFromMeter.TextLine1 = "buttonReadFromMeter";
            this.buttonReadFromMeter.Click += new System.EventHandler(this.buttonReadFromMeter_Click);
            // 
            // groupExort
            // 
            this.groupExort.DialogBoxLauncher = false;
            this.groupExort.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupTriple10,
            this.kryptonRibbonGroupTriple8});
            this.groupExort.Tag = "groupExort";
            this.groupExort.TextLine1 = "groupExort";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonExcel,
            this.buttonTxt});
            // 
            // buttonPrint
            // 
            this.buttonPrint.Enabled = false;
            this.buttonPrint.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageLarge")));
            this.buttonPrint.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageSmall")));
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExcel
            // 
            this.buttonExcel.Enabled = false;
            this.buttonExcel.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonExcel.ImageLarge")));
            this.buttonExcel.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonExcel.ImageSmall")));
            this.buttonExcel.Tag = "buttonExcel";
            this.buttonExcel.TextLine1 = "buttonExcel";
            this.buttonExcel.Click += new System.EventHandler(this.buttonExcel_Click);
            // 
            // buttonTxt
            // 
            this.buttonTxt.Enabled = false;
            this.buttonTxt.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonTxt.ImageLarge")));
            this.buttonTxt.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonTxt.ImageSmall")));
            this.buttonTxt.Tag = "buttonTxt";
            this.buttonTxt.TextLine1 = "buttonTxt";
            this.buttonTxt.Click += new System.EventHandler(this.buttonTxt_Click);
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonAutoprocedury});
            // 
            // buttonAutoprocedury
            // 
            this.buttonAutoprocedury.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAutoprocedury.ImageLarge")));
            this.buttonAutoprocedury.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAutoprocedury.ImageSmall")));
            this.buttonAutoprocedury.Tag = "buttonAutoprocedury";
            this.buttonAutoprocedury.TextLine1 = "buttonAutoprocedury";
            this.buttonAutoprocedury.Visible = false;
            this.buttonAutoprocedury.Click += new System.EventHandler(this.buttonAutoprocedury_Click);
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonExportToProtocol});
            // 
            // buttonExportToProtocol
            // 
            this.buttonExportToProtocol.Enabled = false;
            this.buttonExportToProtocol.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonExportToProtocol.ImageLarge")));
            this.buttonExportToProtocol.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonExportToProtocol.ImageSmall")));
            this.buttonExportToProtocol.Tag = "buttonExportToProtocol";
            this.buttonExportToProtocol.TextLine1 = "buttonExportToProtocol";
            this.buttonExportToProtocol.Click += new System.EventHandler(this.buttonExportToProtocol_Click);
            // 
            // groupSettings
            // 
            this.groupSettings.DialogBoxLauncher = false;
            this.groupSettings.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9});
            this.groupSettings.Tag = "groupSettings";
            this.groupSettings.TextLine1 = "groupSettings";
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonConfigurationPAT80X});
            // 
            // buttonConfigurationPAT80X
            // 
            this.buttonConfigurationPAT80X.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonConfigurationPAT80X.ImageLarge")));
            this.buttonConfigurationPAT80X.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonConfigurationPAT80X.ImageSmall")));
            this.buttonConfigurationPAT80X.Tag = "buttonConfigurationPAT80X";
            this.buttonConfigurationPAT80X.TextLine1 = "buttonConfigurationPAT80X";
            this.buttonConfigurationPAT80X.Click += new System.EventHandler(this.buttonConfigurationPAT80X_Click);
            // 
            // tabView
            // 
            this.tabView.Groups.AddRange(new KryptonRibbonGroup[] {
            this.groupFunction,
            this.groupChart,
            this.groupSendData,
            this.groupSendFaza});
            this.tabView.Tag = "tabView";
            this.tabView.Text = "tabView";
            this.tabView.Visible = false;
            this.tabView.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.tabView_PropertyChanged);
            // 
            // groupFunction
            // 
            this.groupFunction.AllowCollapsed = false;
            this.groupFunction.DialogBoxLauncher = false;
            this.groupFunction.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonGroupFunctionPanel,
            this.Function_SV});
            this.groupFunction.Tag = "groupFunction";
            this.groupFunction.TextLine1 = "groupFunction";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonShowAllFunction});
            // 
            // buttonShowAllFunction
            // 
            this.buttonShowAllFunction.ButtonType = GroupButtonType.Check;
            this.buttonShowAllFunction.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonShowAllFunction.ImageLarge")));
            this.buttonShowAllFunction.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonShowAllFunction.ImageSmall")));
            this.buttonShowAllFunction.Tag = "buttonShowAllFunction";
            this.buttonShowAllFunction.TextLine1 = "buttonShowAllFunction";
            this.buttonShowAllFunction.Click += new System.EventHandler(this.buttonShowAllFunction_Click);
            // 
            // kryptonGroupFunctionPanel
            // 
            this.kryptonGroupFunctionPanel.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.customPanelGallery});
            // 
            // customPanelGallery
            // 
            this.customPanelGallery.CustomControl = this.panelGallery;
            // 
            // panelGallery
            // 
            this.panelGallery.AutoSize = true;
            this.panelGallery.ColumnCount = 1;
            this.panelGallery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelGallery.Location = new System.Drawing.Point(287, 4);
            this.panelGallery.Name = "panelGallery";
            this.panelGallery.RowCount = 2;
            this.panelGallery.RowStyles.Add(new RowStyle());
            this.panelGallery.RowStyles.Add(new RowStyle());
            this.panelGallery.Size = new System.Drawing.Size(0, 85);
            this.panelGallery.TabIndex = 0;
            // 
            // Function_SV
            // 
            this.Function_SV.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.SV_PANEL_GALLERY});
            this.Function_SV.Visible = false;
            // 
            // SV_PANEL_GALLERY
            // 
            this.SV_PANEL_GALLERY.CustomControl = this.panelGallerySV;
            // 
            // panelGallerySV
            // 
            this.panelGallerySV.AutoSize = true;
            this.panelGallerySV.ColumnCount = 1;
            this.panelGallerySV.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelGallerySV.Location = new System.Drawing.Point(354, 4);
            this.panelGallerySV.Name = "panelGallerySV";
            this.panelGallerySV.RowCount = 2;
            this.panelGallerySV.RowStyles.Add(new RowStyle());
            this.panelGallerySV.RowStyles.Add(new RowStyle());
            this.panelGallerySV.Size = new System.Drawing.Size(0, 85);
            this.panelGallerySV.TabIndex = 0;
            // 
            // groupChart
            // 
            this.groupChart.DialogBoxLauncher = false;
            this.groupChart.Image = ((System.Drawing.Image)(resources.GetObject("groupChart.Image")));
            this.groupChart.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.groupPlot,
            this.separatorLoggerChart,
            this.groupLoggerChart});
            this.groupChart.Tag = "groupChart";
            this.groupChart.TextLine1 = "groupChart";
            // 
            // groupPlot
            // 
            this.groupPlot.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonPlot});
            // 
            // buttonPlot
            // 
            this.buttonPlot.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPlot.ImageLarge")));
            this.buttonPlot.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPlot.ImageSmall")));
            this.buttonPlot.Tag = "buttonPlot";
            this.buttonPlot.TextLine1 = "buttonPlot";
            this.buttonPlot.Click += new System.EventHandler(this.buttonPlot_Click);
            // 
            // groupLoggerChart
            // 
            this.groupLoggerChart.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonOscilogram,
            this.buttonHarmonicChart});
            // 
            // buttonOscilogram
            // 
            this.buttonOscilogram.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonOscilogram.ImageLarge")));
            this.buttonOscilogram.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonOscilogram.ImageSmall")));
            this.buttonOscilogram.Tag = "buttonOscilogram";
            this.buttonOscilogram.TextLine1 = "buttonOscilogram";
            this.buttonOscilogram.Click += new System.EventHandler(this.buttonOscilogram_Click);
            // 
            // buttonHarmonicChart
            // 
            this.buttonHarmonicChart.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonHarmonicChart.ImageLarge")));
            this.buttonHarmonicChart.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonHarmonicChart.ImageSmall")));
            this.buttonHarmonicChart.Tag = "buttonHarmonicChart";
            this.buttonHarmonicChart.TextLine1 = "buttonHarmonicChart";
            this.buttonHarmonicChart.Click += new System.EventHandler(this.buttonHarmonicChart_Click);
            // 
            // groupSendData
            // 
            this.groupSendData.DialogBoxLauncher = false;
            this.groupSendData.Image = ((System.Drawing.Image)(resources.GetObject("groupSendData.Image")));
            this.groupSendData.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple5});
            this.groupSendData.Tag = "groupSendData";
            this.groupSendData.TextLine1 = "groupSendData";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonSendToEnd,
            this.buttonSendAsInsert,
            this.buttonSendOverride});
            this.kryptonRibbonGroupTriple2.MinimumSize = GroupItemSize.Large;
            // 
            // buttonSendToEnd
            // 
            this.buttonSendToEnd.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSendToEnd.ImageLarge")));
            this.buttonSendToEnd.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSendToEnd.ImageSmall")));
            this.buttonSendToEnd.Tag = "buttonSendToEnd";
            this.buttonSendToEnd.TextLine1 = "buttonSendToEnd";
            this.buttonSendToEnd.Click += new System.EventHandler(this.buttonSendToEnd_Click);
            // 
            // buttonSendAsInsert
            // 
            this.buttonSendAsInsert.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSendAsInsert.ImageLarge")));
            this.buttonSendAsInsert.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSendAsInsert.ImageSmall")));
            this.buttonSendAsInsert.Tag = "buttonSendAsInsert";
            this.buttonSendAsInsert.TextLine1 = "buttonSendAsInsert";
            this.buttonSendAsInsert.Click += new System.EventHandler(this.buttonSendAsInsert_Click);
            // 
            // buttonSendOverride
            // 
            this.buttonSendOverride.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSendOverride.ImageLarge")));
            this.buttonSendOverride.Tag = "buttonSendOverride";
            this.buttonSendOverride.TextLine1 = "buttonSendOverride";
            this.buttonSendOverride.Click += new System.EventHandler(this.buttonSendOverride_Click);
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonSendCell});
            // 
            // buttonSendCell
            // 
            this.buttonSendCell.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSendCell.ImageLarge")));
            this.buttonSendCell.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSendCell.ImageSmall")));
            this.buttonSendCell.Tag = "buttonSendCell";
            this.buttonSendCell.TextLine1 = "buttonSendCell";
            this.buttonSendCell.Click += new System.EventHandler(this.buttonSendCell_Click);
            // 
            // groupSendFaza
            // 
            this.groupSendFaza.DialogBoxLauncher = false;
            this.groupSendFaza.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6,
            this.kryptonRibbonGroupTriple7});
            this.groupSendFaza.Tag = "groupSendFaza";
            this.groupSendFaza.TextLine1 = "groupSendFaza";
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonF1,
            this.buttonF2,
            this.buttonF3});
            this.kryptonRibbonGroupTriple6.MaximumSize = GroupItemSize.Medium;
            // 
            // buttonF1
            // 
            this.buttonF1.ImageLarge = null;
            this.buttonF1.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonF1.ImageSmall")));
            this.buttonF1.KeyTip = "1";
            this.buttonF1.Tag = "buttonF1";
            this.buttonF1.TextLine1 = "buttonF1";
            this.buttonF1.Click += new System.EventHandler(this.buttonF1_Click);
            // 
            // buttonF2
            // 
            this.buttonF2.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonF2.ImageSmall")));
            this.buttonF2.KeyTip = "2";
            this.buttonF2.Tag = "buttonF2";
            this.buttonF2.TextLine1 = "buttonF2";
            this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
            // 
            // buttonF3
            // 
            this.buttonF3.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonF3.ImageSmall")));
            this.buttonF3.KeyTip = "3";
            this.buttonF3.Tag = "buttonF3";
            this.buttonF3.TextLine1 = "buttonF3";
            this.buttonF3.Click += new System.EventHandler(this.buttonF3_Click);
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.button3F});
            this.kryptonRibbonGroupTriple7.MinimumSize = GroupItemSize.Large;
            // 
            // button3F
            // 
            this.button3F.ImageLarge = ((System.Drawing.Image)(resources.GetObject("button3F.ImageLarge")));
            this.button3F.ImageSmall = ((System.Drawing.Image)(resources.GetObject("button3F.ImageSmall")));
            this.button3F.KeyTip = "4";
            this.button3F.Tag = "button3F";
            this.button3F.TextLine1 = "button3F";
            this.button3F.Click += new System.EventHandler(this.button3F_Click);
            // 
            // buttonMinimise
            // 
            this.buttonMinimise.Enabled = ButtonEnabled.True;
            this.buttonMinimise.Style = PaletteButtonStyle.Standalone;
            this.buttonMinimise.Type = PaletteButtonSpecStyle.FormMin;
            this.buttonMinimise.UniqueName = "0B427080F359456A4BBEB3776D897A50";
            this.buttonMinimise.Click += new System.EventHandler(this.buttonMinimise_Click);
            // 
            // kontener
            // 
            this.kontener.AutoScroll = true;
            this.kontener.Dock = DockStyle.Fill;
            this.kontener.Location = new System.Drawing.Point(0, 156);
            this.kontener.Margin = new Padding(4, 5, 4, 5);
            this.kontener.Name = "kontener";
            this.kontener.PanelBackStyle = PaletteBackStyle.GridBackgroundList;
            this.kontener.Size = new System.Drawing.Size(1260, 432);
            this.kontener.TabIndex = 1;
            // 
            // ReaderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.buttonMinimise});
            this.ClientSize = new System.Drawing.Size(1260, 588);
            this.Controls.Add(this.kontener);
            this.Controls.Add(this.kryptonRibbon1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1218, 582);
            this.Name = "ReaderForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.StateCommon.Header.Content.LongText.Trim = PaletteTextTrim.EllipsisWord;
            this.Text = "ReaderForm";
            this.TextExtra = "";
            this.Shown += new System.EventHandler(this.ReaderForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontener)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private KryptonRibbon kryptonRibbon1;
        private ButtonSpecAny buttonMinimise;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupDataInput;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonOpen;
        private KryptonRibbonGroupButton buttonClose;
        /// <summary>
        /// The only host for data views; LoadControl keeps at most one child in it, and the export
        /// handlers depend on that by checking for exactly one control.
        /// </summary>
        private KryptonPanel kontener;
        private KryptonRibbonTab tabView;
        private KryptonRibbonGroup groupFunction;
        private KryptonRibbonGroup groupExort;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton buttonPrint;
        private KryptonRibbonGroupButton buttonExcel;
        private KryptonRibbonGroupButton buttonTxt;
        private KryptonRibbonGroup groupChart;
        private KryptonRibbonGroupTriple groupLoggerChart;
        private KryptonRibbonGroupButton buttonOscilogram;
        private KryptonRibbonGroupButton buttonHarmonicChart;
        private KryptonRibbonGroupTriple groupPlot;
        private KryptonRibbonGroupButton buttonPlot;
        private KryptonRibbonGroupSeparator separatorLoggerChart;
        private KryptonRibbonGroupButton buttonReadFromMeter;
        private KryptonRibbonGroup groupSendData;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonSendToEnd;
        private KryptonRibbonGroupButton buttonSendAsInsert;
        private KryptonRibbonGroupButton buttonSendOverride;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonSendCell;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton buttonF1;
        private KryptonRibbonGroupButton buttonF2;
        private KryptonRibbonGroupButton buttonF3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton button3F;
        private KryptonRibbonGroup groupSendFaza;
        private KryptonContextMenuItem menuOpenFile;
        private KryptonContextMenuItem menurReadFromMeter;
        private KryptonContextMenuItem menuClose;
        private KryptonContextMenuHeading menuHeaderExport;
        private KryptonContextMenuItem menuExportToTxt;
        private KryptonContextMenuItem menuExportToExcel;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private ButtonSpecAppMenu buttonMenuCloseApplication;
        private KryptonRibbonGroupTriple kryptonGroupFunctionPanel;
        private KryptonRibbonGroupCustomControl customPanelGallery;
        /// <summary>
        /// Two-row table of function buttons rebuilt on each meter selection; each button's tag is
        /// the function name read by button_CheckedChanged and buttonPlot_Click.
        /// </summary>
        private TableLayoutPanel panelGallery;
        /// <summary>
        /// Holds the step buttons built by GenerateFunctionSVkroki, shown inside Function_SV.
        /// </summary>
        private TableLayoutPanel panelGallerySV;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton buttonShowAllFunction;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonContextMenuItem menuUpdate;
        private KryptonContextMenuItem menuLanguage;
        internal KryptonRibbonGroupButton buttonExportToProtocol;
        private KryptonRibbonGroup groupSettings;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton buttonConfigurationPAT80X;
        private KryptonRibbonGroupTriple Function_SV;
        private KryptonRibbonGroupCustomControl SV_PANEL_GALLERY;
        private KryptonContextMenuItem Menu_Open_Log;
        private KryptonContextMenuItem MenuAbout;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton buttonAutoprocedury;
        #endregion
    }
}
