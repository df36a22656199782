using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using Reader5.DostawcaDanych;
using Reader5.Konfiguracja;
using Reader5.SendStructure;

namespace Reader5.OdczytZMiernika
{
    /// <summary>
    /// "Read from meter" dialog. It searches meters and offers, for the one chosen, the read of its
    /// memory into a new .val6 and the configuration (or update) page of its model. Opened with a
    /// memory file it imports that file instead. The pages sit directly on the form, because they
    /// reach the dialog through their Parent; the newest page is controlList[0].
    /// </summary>
    internal class frmReadFromMeter : KryptonForm
    {
        internal delegate void NewFileDelegate(string file);
        /// <summary>
        /// Raised with the .val6 file the dialog saved.
        /// </summary>
        internal event NewFileDelegate NewFile;

        /// <summary>
        /// The .val6 file saved by the dialog; ReaderForm opens it after DialogResult.OK.
        /// </summary>
        internal string newFileName;

        private KryptonManager _kryptonManager;
        private Lang _lang;
        private Fetcher _fetcher;
        private ReaderSettings _readerSettings;
        private ReaderForm _owner;
        private ReaderForm.CallbackDelegate _funkcjaGetPIN;
        private ReaderForm.SetterDelegate _setPinDelegate;
        private List<baseControlReadFromMeter> controlList = new List<baseControlReadFromMeter>();
        private Meter _selectedMeter;
        private DataMeterVAL6Class _plikDanych;
        private string _file;

        internal ReaderForm.CallbackDelegate GetPinDelegate { get => _funkcjaGetPIN; set => _funkcjaGetPIN = value; }
        internal ReaderForm.SetterDelegate SetPinDelegate { get => _setPinDelegate; set => _setPinDelegate = value; }

        internal frmReadFromMeter(KryptonManager kryptonManager, ReaderForm owner, string language, ReaderSettings readerSettings)
        {
            Initialize(kryptonManager, owner, language, readerSettings);
            AddControl(new controlSearchMeter(this));
        }

        /// <summary>
        /// Imports a meter memory file (.xml/.pat/.bin) through ProgressControl; with openFile the
        /// import starts as soon as the dialog is shown.
        /// </summary>
        internal frmReadFromMeter(KryptonManager kryptonManager, ReaderForm owner, string language, string file, bool openFile)
        {
            Initialize(kryptonManager, owner, language, new ReaderSettings());
            _file = file;
            ProgressControl kontrolka = new ProgressControl(_kryptonManager, _lang, file);
            // Raised on the import thread after the save; nothing is left to do then.
            kontrolka.PernamendEnd += delegate { };
            AddControl(kontrolka);
            if (openFile)
                Shown += delegate { kontrolka.ParseFile(); };
        }

        private void Initialize(KryptonManager kryptonManager, ReaderForm owner, string language, ReaderSettings readerSettings)
        {
            InitializeComponent();
            _owner = owner;
            _readerSettings = readerSettings ?? new ReaderSettings();
            _fetcher = new Fetcher();

            // Znajdź wszystkie języki.
            string[] idStringow = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < idStringow.Length; ++i)
                if (idStringow[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(idStringow[i]));
                    break;
                }
            if (_lang == null)
                _lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));

            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
                _kryptonManager = kryptonManager;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            Text = _lang.ReadString("frmReadFromMeter", "labelTitle", "frmReadFromMeter");
        }

        #region Strony

        internal void AddControl(baseControlReadFromMeter kontrolka)
        {
            SuspendLayout();
            if (controlList.Count > 0)
            {
                controlList[0].isHidding();
                Controls.Remove(controlList[0]);
            }
            controlList.Insert(0, kontrolka);
            ShowPage(kontrolka);
            ResumeLayout();
        }

        /// <summary>
        /// Drops the current page and shows the one before it again. Pages call it from the
        /// meter's threads, so it runs on the UI thread.
        /// </summary>
        internal void PreviousControl()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(PreviousControl));
                return;
            }
            if (controlList.Count <= 1)
                return;

            SuspendLayout();
            baseControlReadFromMeter kontrolka = controlList[0];
            controlList.RemoveAt(0);
            kontrolka.isHidding();
            Controls.Remove(kontrolka);
            kontrolka.CleanupControl();
            kontrolka.Dispose();
            ShowPage(controlList[0]);
            ResumeLayout();
        }

        private void ShowPage(baseControlReadFromMeter kontrolka)
        {
            kontrolka.Dock = DockStyle.Fill;
            Controls.Add(kontrolka);
            // Index 0 docks last, so the page fills the space under the header.
            Controls.SetChildIndex(kontrolka, 0);
            titleLabel.Text = kontrolka is baseControlSendToMeter ? ((baseControlSendToMeter)kontrolka).titleText : kontrolka.Title;
            buttonBack.Visible = controlList.Count > 1;
            kontrolka.isShowing();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (controlList[0].isBusy)
                return;
            if (_selectedMeter != null && _selectedMeter.IsOperationInProgress)
                _selectedMeter.AbortOperation();
            PreviousControl();
        }

        private void frmReadFromMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (baseControlReadFromMeter kontrolka in controlList)
                kontrolka.CleanupControl();
            if (_selectedMeter != null)
            {
                _selectedMeter.AbortOperation();
                _selectedMeter.CloseCommunication();
            }
            _fetcher.AbortSearch();
        }

        /// <summary>
        /// Opens a page for the chosen meter: asks for the PIN first (not on the models SenderForm
        /// sends to without one), then shows the page and starts its work.
        /// </summary>
        private void OpenPage(Meter meter, Func<baseControlReadFromMeter> strona)
        {
            _fetcher.AbortSearch();
            _selectedMeter = meter;
            if (meter.Model != Meter.MeterModel.MPI_510 && meter.Model != Meter.MeterModel.MPI_520
                && meter.Model != Meter.MeterModel.MPI_530 && meter.Model != Meter.MeterModel.MPI_540
                && meter.Model != Meter.MeterModel.M_371 && !Meter.MeterHelper.IsEsonel(meter.Model))
            {
                string pin = GetPin(meter.Model.ToString().Replace("_Linux", ""), meter.BasicInformation.SerialNumber);
                if (pin == null)
                    return;
                meter.BasicInformation.PinCode = pin;
            }

            baseControlReadFromMeter kontrolka = strona();
            AddControl(kontrolka);
            Update();
            switch (kontrolka)
            {
                case controlReadData k: k.ReadData(k); break;
                case MMRConfigurationControl k: k.Initialize(); break;
                case PAT815SeriesConfigurationControl k: k.Initialize(); break;
                case PAT8xxLinuxConfigControl k: k.Initialize(); break;
                case PAT10ConfigurationControll k: k.Initialize(); break;
                case UpdateMeterControl k: k.Start(); break;
            }
        }

        /// <summary>
        /// Memory types the read page reads: everything the meter supports except its
        /// configuration and file areas.
        /// </summary>
        private List<MemoryStructure.MemoryType> DataTypes(Meter meter)
        {
            MemoryStructure.MemoryType[] konfiguracja = { MemoryStructure.MemoryType.ConfigOfFiles, MemoryStructure.MemoryType.File_Flasher,
                MemoryStructure.MemoryType.File_Sftp, MemoryStructure.MemoryType.PAT81x_FILES, MemoryStructure.MemoryType.PAT_Linux_2X_plus,
                MemoryStructure.MemoryType.mt_EM, MemoryStructure.MemoryType.Sysidx };
            return meter.SupportedStructures.Where(t => !konfiguracja.Contains(t)).ToList();
        }

        /// <summary>
        /// The configuration page of the meter's model, or null when the code has none for it.
        /// </summary>
        private Func<baseControlReadFromMeter> ConfigurationPage(Meter meter)
        {
            switch (meter.Model)
            {
                case Meter.MeterModel.PAT805:
                case Meter.MeterModel.PAT805_KEYBOARD:
                case Meter.MeterModel.PAT805_PRO:
                case Meter.MeterModel.PAT806:
                case Meter.MeterModel.PAT806_KEYBOARD:
                    return () => new ControlPat806(_kryptonManager, _lang, _fetcher, meter);
                case Meter.MeterModel.PATio820:
                case Meter.MeterModel.PATio825:
                case Meter.MeterModel.PATio835:
                case Meter.MeterModel.MIT555:
                case Meter.MeterModel.MPI_520:
                case Meter.MeterModel.MPI_525:
                    return () => new PAT10ConfigurationControll(_kryptonManager, _lang, _fetcher, meter);
                case Meter.MeterModel.MPI_530:
                case Meter.MeterModel.MPI530:
                case Meter.MeterModel.MPI530_DualCore:
                    return () => new controlConfigurationMPI530(_kryptonManager, _lang, _fetcher, meter);
            }
            if (meter.SupportedStructures.Contains(MemoryStructure.MemoryType.PAT81x_FILES))
                return () => new PAT815SeriesConfigurationControl(_kryptonManager, _lang, _fetcher, meter, _readerSettings);
            if (meter.SupportedStructures.Contains(MemoryStructure.MemoryType.PAT_Linux_2X_plus))
                return () => new PAT8xxLinuxConfigControl(_kryptonManager, _lang, _fetcher, meter, _readerSettings);
            if (meter.SupportedStructures.Contains(MemoryStructure.MemoryType.mt_EM))
                return () => new MMRConfigurationControl(_kryptonManager, _lang, _fetcher, meter, _readerSettings);
            return null;
        }

        internal void LoadSendStructureControl(List<MemoryStructure> structures)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => LoadSendStructureControl(structures)));
                return;
            }
            SendMemoryStructuresControl kontrolka = new SendMemoryStructuresControl(_kryptonManager, _fetcher, _selectedMeter, _lang, structures);
            AddControl(kontrolka);
            Update();
            kontrolka.Start();
        }

        internal void LoadSendMMRStructureControl(List<FilesStructure> files)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => LoadSendMMRStructureControl(files)));
                return;
            }
            SendMmrMemoryStructure kontrolka = new SendMmrMemoryStructure(_kryptonManager, _fetcher, _selectedMeter, _lang, files);
            AddControl(kontrolka);
            Update();
            kontrolka.Start();
        }

        /// <summary>
        /// Sends the downloaded firmware files (UpdateMeterControl) to the meter.
        /// </summary>
        internal void LoadSendUpdateControl(List<MemoryStructure> structures)
        {
            LoadSendStructureControl(structures);
        }

        #endregion

        #region PIN

        internal string GetPin(string meter, string serial)
        {
            string pin = "";
            if (_funkcjaGetPIN != null)
                pin = _funkcjaGetPIN.Invoke(serial);
            if (string.IsNullOrEmpty(pin) && _owner != null)
                pin = _owner.GetPinFromMeterDatabase(serial);
            if (!string.IsNullOrEmpty(pin))
                return pin;

            using (frmPinCode frmPin = new frmPinCode(_kryptonManager, _lang, meter, serial))
            {
                if (frmPin.ShowDialog(this) != DialogResult.OK)
                    return null;
                return frmPin.PIN;
            }
        }

        /// <summary>
        /// Stores the PIN that worked for the serial number; null forgets it.
        /// </summary>
        internal void SetPin(string serial, string pin)
        {
            if (_setPinDelegate != null)
                _setPinDelegate(serial, pin);
        }

        #endregion

        #region Plik danych

        /// <summary>
        /// Creates the temporary .val6 that the read or imported data is written into. Called from
        /// ProgressControl's import thread, so it touches no control.
        /// </summary>
        internal DataMeterVAL6Class CreateTMP_PlikDanych(Meter meter)
        {
            // Open(true) replaces the file left by an earlier read.
            _plikDanych = new DataMeterVAL6Class(Path.Combine(Path.GetTempPath(), "tmpMeterData.val6"), _lang);
            _plikDanych.Open(true);
            return _plikDanych;
        }

        /// <summary>
        /// Asks where to save the temporary .val6, copies it there, raises NewFile and closes the
        /// dialog with OK. Cancelling the save dialog leaves the dialog open.
        /// </summary>
        internal void SaveAsFileFrom()
        {
            _plikDanych.Close();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "VAL6 (*.val6)|*.val6";
                dialog.InitialDirectory = _readerSettings.DefaultOutputDirectory;
                dialog.FileName = _file != null ? Path.GetFileNameWithoutExtension(_file) : _selectedMeter.BasicInformation.MeterName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                File.Copy(_plikDanych.filePath, dialog.FileName, true);
                newFileName = dialog.FileName;
            }
            DialogResult = DialogResult.OK;
            NewFile?.Invoke(newFileName);
        }

        #endregion

        #region Designer

        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonBack;
        private KryptonLabel titleLabel;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonBack = new KryptonButton();
            this.titleLabel = new KryptonLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonBack, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.titleLabel, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // buttonBack
            // 
            this.buttonBack.AutoSize = true;
            this.buttonBack.ButtonStyle = ButtonStyle.LowProfile;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Text = "<";
            this.buttonBack.Visible = false;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = AnchorStyles.Left;
            this.titleLabel.LabelStyle = LabelStyle.TitlePanel;
            this.titleLabel.Name = "titleLabel";
            // 
            // frmReadFromMeter
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 484);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 500);
            this.Name = "frmReadFromMeter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.frmReadFromMeter_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// First page: searches meters as ReaderSettings says and lists each one found with the
        /// pages the dialog has for it.
        /// </summary>
        private class controlSearchMeter : baseControlReadFromMeter
        {
            private readonly frmReadFromMeter _okno;
            private readonly TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
            private readonly KryptonButton buttonStartSearch = new KryptonButton();
            private readonly progressControlClass groupSearching = new progressControlClass();
            private readonly FlowLayoutPanel foundListPanel = new FlowLayoutPanel();
            private readonly List<Meter> _listed = new List<Meter>();

            internal controlSearchMeter(frmReadFromMeter okno)
            {
                _okno = okno;
                _lang = okno._lang;
                Name = "controlSearchMeter";
                BackColor = okno._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

                buttonStartSearch.Name = "buttonStartSearch";
                buttonStartSearch.AutoSize = true;
                buttonStartSearch.Click += buttonStartSearch_Click;
                groupSearching.AutoSize = true;
                groupSearching.MinimumSize = new System.Drawing.Size(526, 0);
                groupSearching.Visible = false;
                foundListPanel.Dock = DockStyle.Fill;
                foundListPanel.AutoScroll = true;
                foundListPanel.FlowDirection = FlowDirection.TopDown;
                foundListPanel.WrapContents = false;

                tableLayoutPanel1.Dock = DockStyle.Fill;
                tableLayoutPanel1.ColumnCount = 1;
                tableLayoutPanel1.RowCount = 3;
                tableLayoutPanel1.RowStyles.Add(new RowStyle());
                tableLayoutPanel1.RowStyles.Add(new RowStyle());
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                tableLayoutPanel1.Controls.Add(buttonStartSearch, 0, 0);
                tableLayoutPanel1.Controls.Add(groupSearching, 0, 1);
                tableLayoutPanel1.Controls.Add(foundListPanel, 0, 2);
                Controls.Add(tableLayoutPanel1);

                _lang.WczytajAutoDlaKontenera(Controls, false, Name);
                buttonStartSearch.Text = _lang.ReadString("controlSearchMeter", "buttonStartSearch", "buttonStartSearch");
                _titleLabel = _lang.ReadString("controlSearchMeter", "labelTitle", "labelTitle");
            }

            private void buttonStartSearch_Click(object sender, EventArgs e)
            {
                Fetcher fetcher = _okno._fetcher;
                ReaderSettings settings = _okno._readerSettings;
                buttonStartSearch.Enabled = false;
                groupSearching.SetInfoState(
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text", "labelSearching"),
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text2", "labelSearching"), true, 2);
                groupSearching.Visible = true;
                foundListPanel.Controls.Clear();
                _listed.Clear();

                fetcher.MeterSearchFinished += fetch_MeterSearchFinished;
                fetcher.SearchUpdated += fetch_SearchUpdated;
                switch (settings.SearchType)
                {
                    case ReaderSettings.DetectionType.All:
                        fetcher.SearchMeters(string.Empty);
                        break;
                    case ReaderSettings.DetectionType.Group:
                        fetcher.SearchMeters(settings.SearchGroup.Select(g => (int)g).ToList(), string.Empty);
                        break;
                    case ReaderSettings.DetectionType.List:
                        // The two enums differ in values; names match once '_' is dropped.
                        fetcher.SearchMeters(Enum.GetValues(typeof(Meter.MeterModel)).Cast<Meter.MeterModel>()
                            .Where(m => settings.SearchList.Any(s => string.Equals(m.ToString().Replace("_", ""), s.ToString(), StringComparison.OrdinalIgnoreCase))).ToList(), string.Empty);
                        break;
                }
            }

            // The fetcher raises both events on its own thread.
            private void fetch_SearchUpdated(object sender, EventArgs e)
            {
                BeginInvoke(new MethodInvoker(UpdateList));
            }

            private void fetch_MeterSearchFinished(object sender, EventArgs e)
            {
                _okno._fetcher.MeterSearchFinished -= fetch_MeterSearchFinished;
                _okno._fetcher.SearchUpdated -= fetch_SearchUpdated;
                BeginInvoke(new MethodInvoker(SearchFinished));
            }

            private void SearchFinished()
            {
                buttonStartSearch.Enabled = true;
                var meters = _okno._fetcher.AvailableMeters;
                if (meters == null)
                {
                    groupSearching.SetInfoState(
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
                    return;
                }
                UpdateList();
                if (meters.Count == 0)
                    groupSearching.SetInfoState(
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text", "labelSearchingNoFound"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text2", "labelSearchingNoFound"), false, 0);
                else
                    groupSearching.SetInfoState(
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text", "labelSearchingFound"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text2", "labelSearchingFound").Replace("%1%", meters.Count.ToString()), false, 1);
            }

            /// <summary>
            /// Adds a row for each meter not listed yet: its name, then a button per page.
            /// </summary>
            private void UpdateList()
            {
                if (_okno._fetcher.AvailableMeters == null)
                    return;
                foreach (Meter meter in _okno._fetcher.AvailableMeters.ToArray())
                {
                    if (_listed.Contains(meter))
                        continue;
                    _listed.Add(meter);

                    FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                    KryptonLabel label = new KryptonLabel { AutoSize = true, LabelStyle = LabelStyle.BoldControl };
                    label.Text = meter.BasicInformation.MeterName + " (" + meter.BasicInformation.SerialNumber + ")";
                    row.Controls.Add(label);
                    if (meter.BasicInformation.OldSoftwareVersion)
                        label.Text += " - " + _lang.ReadString("controlSearchMeter", "meterSoftIsOld", "meterSoftIsOld");
                    else
                    {
                        List<MemoryStructure.MemoryType> types = _okno.DataTypes(meter);
                        if (types.Count > 0)
                            AddButton(row, "buttonReadData", meter, () => new controlReadData(_okno._kryptonManager, _lang, _okno._fetcher, meter, types, true, _okno._readerSettings));
                        Func<baseControlReadFromMeter> konfiguracja = _okno.ConfigurationPage(meter);
                        if (konfiguracja != null)
                            AddButton(row, "buttonConfiguration", meter, konfiguracja);
                        if (meter.SupportedStructures.Contains(MemoryStructure.MemoryType.ConfigOfFiles))
                            AddButton(row, "buttonUpdate", meter, () => new UpdateMeterControl(_okno._kryptonManager, _okno._fetcher, meter, _lang, _okno._readerSettings));
                    }
                    foundListPanel.Controls.Add(row);
                }
            }

            private void AddButton(FlowLayoutPanel row, string key, Meter meter, Func<baseControlReadFromMeter> strona)
            {
                KryptonButton button = new KryptonButton { AutoSize = true };
                button.Text = _lang.ReadString("frmReadFromMeter", key, key);
                button.Click += delegate { _okno.OpenPage(meter, strona); };
                row.Controls.Add(button);
            }
        }
    }
}
