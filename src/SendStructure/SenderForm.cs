/*
 * A wizard-style Krypton form walks the user through sending data to a meter: searching for a
 * meter, reading its configuration, choosing a client or tree structure, and transferring files.
 * Each step is a baseControlSendToMeter pushed onto controlList by AddControl. Index 0 is the
 * visible step, and Previous or the back button pops it. _selectedMeter and _config are captured
 * by earlier steps (SelectMeter, LoadConfigProgress, LoadSelectedClient) and consumed by later
 * ones. Before navigating back or closing, running meter operations are aborted and polled until
 * idle.
 */
using ClosedXML.Excel;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using Reader5.OdczytZMiernika;
using Reader5.Properties;
using Reader5.SendStructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing.Text;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace Reader5.SendStructure
{
    public partial class SenderForm : KryptonForm
    {
        private KryptonManager _kryptonManager;
        private Fetcher _fetcher;
        private Lang _lang;
        /// <summary>
        /// Supplies measurement-point descriptions to the structure-send step; only the constructor
        /// taking a Klient assigns it.
        /// </summary>
        internal getElementTestPointDelegat getElementTestPoint = null;
        internal Klient Klient;
        private ReaderSettings _readerSettings;
        /// <summary>
        /// Files queued for sending: each key is used as the file path and each value as its
        /// description when SelectMeter builds memory structures.
        /// </summary>
        private Dictionary<string, string> _fileList;
        private Dictionary<string, List<string>> DescriptionMeasPoint;
        private ReaderForm.CallbackDelegate _funkcjaGetPIN;
        private ReaderForm.SetterDelegate _setPinDelegate;
        /// <summary>
        /// Tree passed by the TreeNodeCollection constructor and handed on to the structure-send
        /// step.
        /// </summary>
        private TreeNodeCollection m_tree = null;

        /// <summary>
        /// Queried first by GetPin with the meter serial; a non-empty answer skips the PIN dialog.
        /// </summary>
        public ReaderForm.CallbackDelegate GetPinDelegate { get => _funkcjaGetPIN; set => _funkcjaGetPIN = value; }
        public ReaderForm.SetterDelegate SetPinDelegate { get => _setPinDelegate; set => _setPinDelegate = value; }

        public delegate void OnBeforeSendStarted(Dictionary<string, string> fileList);
        public delegate List<string> getElementTestPointDelegat(string key);
        private OnBeforeSendStarted _onBeforeSendDelegate;
        /// <summary>
        /// Invoked once with _fileList just before SelectMeter builds its send list, then cleared.
        /// </summary>
        public OnBeforeSendStarted OnBeforeSendstartedDelegate { get => _onBeforeSendDelegate; set => _onBeforeSendDelegate = value; }

        public SenderForm()
        {
            InitializeComponent();

            // Only this parameterless constructor applies the product-specific border style; the
            // other constructors skip it.
            if (System.Windows.Forms.Application.ProductName == ReaderForm.TelbetorPE6Name)
            {
                GroupBorderStyle = PaletteBorderStyle.ButtonForm;
            }
        }

        /// <summary>
        /// Starts the wizard on the plain meter-search step, with _fileList as the payload that
        /// SelectMeter later sends.
        /// </summary>
        public SenderForm(KryptonManager kryptonManager, string language, Dictionary<string, string> fileList, ReaderSettings readerSettings)
        {
            InitializeComponent();
            _fileList = fileList;
            _readerSettings = readerSettings;

            _fetcher = new Fetcher();

            // Znajdź wszystkie języki.
            string[] idStringow = Zasoby.LoadElementList("Reader5.Lang.lang");
            // Matching is case-insensitive and the first hit wins: language "PL" selects the first
            // resource whose name ends in "lang_pl.xml".
            for (int i = 0; i < idStringow.Length; ++i)
                if (idStringow[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(idStringow[i]));
                    break;
                }

            // No resource matched the requested language, so English is used.
            if (_lang == null)
                _lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));

            // Konfiguruj formatkę.
            if (kryptonManager == null)
            {
                // Without a shared manager, a private one with the Office2010Black palette is
                // created so the form still has a palette to read colors from.
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
                _kryptonManager = kryptonManager;

            // Takes the client-area background from the active palette so the form matches the
            // Krypton theme.
            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            // Wczytaj resztę tekstu.
            _lang.WczytajAutoDlaKontenera(Controls, true, Name);
            titleLabel.Text = _lang.ReadString("SenderForm", "labelTitle", "");
            Text = _lang.ReadString("SenderForm", "labelTitle", "");

            // The first step is pushed here, so controlList has one entry and the back button
            // starts disabled.
            LoadSearchControl();
        }

        /// <summary>
        /// Starts on the tree-structure search step; TreeClient and the test-point delegate are
        /// kept for LoadSendTreeClientToMeter.
        /// </summary>
        public SenderForm(KryptonManager kryptonManager, string language, Klient TreeClient, getElementTestPointDelegat funkcjaGetElementTestPoint, ReaderSettings readerSettings)//dodano w wersji reader5
        {
            InitializeComponent();
            _readerSettings = readerSettings;
            _fetcher = new Fetcher();
            this.Klient = TreeClient;
            getElementTestPoint = funkcjaGetElementTestPoint;

            // Znajdź wszystkie języki.
            string[] idStringow = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < idStringow.Length; i++)
            {
                if (idStringow[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(idStringow[i]));
                    break;
                }
            }

            if (_lang == null)
            {
                this._lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));
            }

            // Konfiguruj formatkę.
            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
                _kryptonManager = kryptonManager;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            // The title is assigned again after the container text load, so the assignments at the
            // end are the values the form keeps.
            titleLabel.Text = _lang.ReadString("SenderForm", "labelTitle", "");
            this.Text = _lang.ReadString("SenderForm", "lableTitle", "");

            // Wczytaj resztę tekstu.
            _lang.WczytajAutoDlaKontenera(Controls, true, Name);

            titleLabel.Text = _lang.ReadString("SenderForm", "labelTitle", "");
            Text = _lang.ReadString("SenderForm", "labelTitle", "");

            LoadSearchControlTreeStructure();
        }

        /// <summary>
        /// Same flow as the Klient constructor, but the structure to send comes from an existing
        /// TreeNodeCollection, and getElementTestPoint stays null.
        /// </summary>
        public SenderForm(KryptonManager kryptonManager, string language, TreeNodeCollection tree, ReaderSettings readerSettings)//dodano w wersji reader5
        {
            InitializeComponent();
            _readerSettings = readerSettings;
            _fetcher = new Fetcher();
            this.m_tree = tree;

            // Znajdź wszystkie języki.
            string[] idStringow = Zasoby.LoadElementList("Reader5.Lang.lang");
            for (int i = 0; i < idStringow.Length; i++)
            {
                if (idStringow[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(idStringow[i]));
                    break;
                }
            }

            if (_lang == null)
            {
                this._lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));
            }

            // Konfiguruj formatkę.
            if (kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
                _kryptonManager = kryptonManager;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            titleLabel.Text = _lang.ReadString("SenderForm", "labelTitle", "");
            this.Text = _lang.ReadString("SenderForm", "lableTitle", "");

            // Wczytaj resztę tekstu.
            _lang.WczytajAutoDlaKontenera(Controls, true, Name);

            titleLabel.Text = _lang.ReadString("SenderForm", "labelTitle", "");
            Text = _lang.ReadString("SenderForm", "labelTitle", "");

            // Pushes the search step as the only entry on the step stack.
            LoadSearchControlTreeStructure();
        }

        /// <summary>
        /// Differs from LoadSearchControl only by the trailing true argument passed to the search
        /// control.
        /// </summary>
        internal void LoadSearchControlTreeStructure()
        {
            controlSearchMeterToSend kontrolkaParameters = new controlSearchMeterToSend(_kryptonManager, _lang, _fetcher, _readerSettings, true);
            kontrolkaParameters.Name = "controlSearchMeter";
            AddControl(kontrolkaParameters);
        }

        internal void LoadSearchControl()
        {
            controlSearchMeterToSend kontrolkaParameters = new controlSearchMeterToSend(_kryptonManager, _lang, _fetcher, _readerSettings);
            kontrolkaParameters.Name = "controlSearchMeter";
            AddControl(kontrolkaParameters);
        }

        /// <summary>
        /// Stores the chosen meter for every later step, and for the abort logic in the back and
        /// close handlers, before pushing the config-reading step.
        /// </summary>
        internal void LoadConfigProgress(Meter SelectedMeter)
        { 
            _selectedMeter = SelectedMeter;

            controlSendClientItem kontrolkaParameters = new controlSendClientItem(this._kryptonManager, this._lang, _fetcher, _selectedMeter, _readerSettings);
            kontrolkaParameters.Name = "controlDownloadConfig";
            AddControl(kontrolkaParameters);
            // The control is added before reading starts, so it is already the visible step while
            // the configuration is read.
            kontrolkaParameters.ReadConfig();
        }

        internal void LoadSelectedClient(StructureConfig config)
        {
            // Kept for LoadSendTreeClientToMeter, which passes it to the send step.
            _config = config;

            controlSelecClientItem kontrolkaParameters = new controlSelecClientItem(this._kryptonManager, this._lang, _fetcher, _selectedMeter, _readerSettings, config);
            kontrolkaParameters.Name = "controlSelectedConfig";
            AddControl(kontrolkaParameters);
        }

        private Meter _selectedMeter;
        private StructureConfig _config;
        internal void LoadSendTreeClientToMeter(uint page)//dodano w wersji reader5
        {
            // Combines state gathered by earlier steps: the meter from LoadConfigProgress, the
            // config from LoadSelectedClient, and Klient or m_tree from the constructor.
            controlSendClientItem kontrolkaParameters = new controlSendClientItem(this._kryptonManager, this._lang, _fetcher, _selectedMeter, _readerSettings, page, _config, this.Klient, this.m_tree);
            // Subscribed before SendStructure starts, so description requests raised during
            // sending reach getElementTestPoint.
            kontrolkaParameters.GetMeasPointDescription += kontrolkaSendStructure_GetMeasPointDescription;//dodanie wersja reader5
            kontrolkaParameters.Name = "controlSendStructure";
            AddControl(kontrolkaParameters);
            kontrolkaParameters.SendStructure();
        }

        /// <summary>
        /// Forwards the key to the delegate supplied through the Klient constructor.
        /// </summary>
        private List<String> kontrolkaSendStructure_GetMeasPointDescription(String key)
        {
            return getElementTestPoint(key);
        }

        public List<MemoryStructure> RetrieveFilesFromMeter()
        {
            // Only Esonel models are read; every other model gets an empty list without any step
            // being shown.
            if (Meter.MeterHelper.IsEsonel(_selectedMeter.Model))
            {
                var fileMemoryTypes = new List<MemoryStructure.MemoryType>();
                fileMemoryTypes.Add(MemoryStructure.MemoryType.File_Sftp);

                // Asks for File_Sftp memory only; the result comes back through GetDane after
                // ReadData.
                controlReadData kontrolkaOdczyt = new controlReadData(this._kryptonManager, this._lang, this._fetcher, _selectedMeter, fileMemoryTypes, false, _readerSettings);//wywolanie nowych parametrow

                // The controlReadData overload of AddControl replaces the visible control without
                // pushing it onto controlList.
                AddControl(kontrolkaOdczyt);
                kontrolkaOdczyt.ReadData(kontrolkaOdczyt);
                var dane = kontrolkaOdczyt.GetDane();
                return dane;
            }
            return new List<MemoryStructure>();
        }
        /// <summary>
        /// Entry point for sending _fileList to the chosen meter, with a PIN prompt first when the
        /// model needs one.
        /// </summary>
        internal void SelectMeter(Meter selectedMeter)
        {
            _selectedMeter = selectedMeter;

            // MPI_510, MPI_520, MPI_530, MPI_540, M_371 and Esonel models go straight to sending;
            // every other model is asked for a PIN first.
            if ((_selectedMeter.Model != Meter.MeterModel.MPI_510) && (_selectedMeter.Model != Meter.MeterModel.MPI_530)
                && (_selectedMeter.Model != Meter.MeterModel.MPI_520)
                && (_selectedMeter.Model != Meter.MeterModel.MPI_540) && (_selectedMeter.Model != Meter.MeterModel.M_371)
                && !Meter.MeterHelper.IsEsonel(_selectedMeter.Model))           
            {
                // Zapytanie o kod PIN.
                string pin = GetPin(_selectedMeter.Model.ToString().Replace("_Linux",""), _selectedMeter.BasicInformation.SerialNumber, this);
                // Null means the PIN dialog was cancelled, so nothing is sent.
                if (pin == null)
                    return;

                _selectedMeter.BasicInformation.PinCode = pin;

            }

            List<MemoryStructure> memoryStructures = new List<MemoryStructure>();

            //Added in new version Reader5
            _onBeforeSendDelegate?.Invoke(_fileList);
            _onBeforeSendDelegate = null;
            //End
            if (_fileList != null)
            {
                // File_Flasher takes precedence: a meter supporting both types gets FilesStructure
                // entries, and one supporting neither gets an empty list.
                if (_selectedMeter.SupportedStructures.Contains(MemoryStructure.MemoryType.File_Flasher))
                {
                    foreach (var f in _fileList)
                    {
                        FilesStructure filesStructure = new FilesStructure();
                        filesStructure.FileInformation.Type = FileParameters.FileType.FileInformation;
                        filesStructure.FileInformation.Path = f.Key.ToString();
                        filesStructure.FileInformation.Description = f.Value.ToString();
                        filesStructure.Overwrite = false;
                        memoryStructures.Add(filesStructure);
                    }
                }
                else if (_selectedMeter.SupportedStructures.Contains(MemoryStructure.MemoryType.File_Sftp))
                {
                    foreach (var f in _fileList)
                    {
                        SFTPStructure filesStructure = new SFTPStructure();
                        filesStructure.FileInformation.Type = FileParameters.FileType.FileInformation;
                        filesStructure.FileInformation.Path = f.Key.ToString();
                        filesStructure.FileInformation.Description = f.Value.ToString();
                        filesStructure.Overwrite = false;
                        memoryStructures.Add(filesStructure);
                    }
                }
            }

                // C_520 uses a separate send control that takes FilesStructure items, so each
                // entry is recast to that type.
                if (_selectedMeter.Model == Meter.MeterModel.C_520)
            {
                var files = new List<FilesStructure>();

                foreach (var memoryStructure in memoryStructures)
                {
                    files.Add((FilesStructure)memoryStructure);
                }

                SendMmrMemoryStructure kontrolkaSend = new SendMmrMemoryStructure(this._kryptonManager, this._fetcher, _selectedMeter, _lang, files);
                kontrolkaSend.Name = "SendMemoryStructuresControl";
                AddControl(kontrolkaSend);
                // Forces a repaint so the new step is drawn before Start begins the transfer.
                this.Update();
                kontrolkaSend.Start();
            }
            else
            {
                SendMemoryStructuresControl kontrolkaSend = new SendMemoryStructuresControl(this._kryptonManager, this._fetcher, _selectedMeter, _lang, memoryStructures);
                kontrolkaSend.Name = "SendMemoryStructureControl";
                AddControl(kontrolkaSend);
                this.Update();
                kontrolkaSend.Start();
            }
        }

        /// <summary>
        /// Stack of wizard steps; index 0 is the visible one, and lower entries stay alive so
        /// Previous can show them again.
        /// </summary>
        private List<baseControlSendToMeter> controlList;

        /// <summary>
        /// Replaces the visible step with kontrolka and pushes it on the stack; a null argument
        /// just clears the content area.
        /// </summary>
        internal void AddControl(baseControlSendToMeter kontrolka)
        {
            Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();

            if (controlList == null)
                controlList = new List<baseControlSendToMeter>();

            // Walks backwards so RemoveAt does not shift unvisited indexes. Every child except the
            // header TableLayoutPanel is removed, including the designer's kryptonPanel1, but the
            // controls are not disposed.
            for (int i = Controls.Count - 1; i > -1; i--)
            {
                if (!(this.Controls[i] is TableLayoutPanel))
                    this.Controls.RemoveAt(i);
            }

            if (kontrolka != null)
            {
                // Pushing at index 0 makes the new control the top of the stack that Previous
                // pops.
                controlList.Insert(0, kontrolka);

                kontrolka.Dock = DockStyle.Fill;
                kontrolka.AutoSize = true;
                this.Controls.Add(kontrolka);
                // Z-order index 0 is docked last, so the Fill control takes only the space left
                // under the Top-docked header.
                this.Controls.SetChildIndex(kontrolka, 0);

                titleLabel.Text = kontrolka.titleText;

                // The back button is enabled only when an earlier step exists: after search then
                // config the count is 2, so it is enabled. The designer starts the button hidden,
                // and Enabled does not change that.
                buttonBack.Enabled = controlList.Count > 1;
            }

            this.ResumePaint();
            this.ResumeLayout();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a read control as the content area without recording it in controlList, so back
        /// navigation returns to the step beneath it.
        /// </summary>
        internal void AddControl(Reader5.OdczytZMiernika.controlReadData kontrolka)
        {
            Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();

            for (int i = Controls.Count - 1; i > -1; i--)
            {
                if (!(this.Controls[i] is TableLayoutPanel))
                    this.Controls.RemoveAt(i);
            }

            if (kontrolka != null)
            {
                kontrolka.Dock = DockStyle.Fill;
                kontrolka.AutoSize = true;
                this.Controls.Add(kontrolka);
                this.Controls.SetChildIndex(kontrolka, 0);

                buttonBack.Enabled = controlList.Count > 1;
            }

            this.ResumePaint();
            this.ResumeLayout();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pops and disposes the visible step, then re-shows the one beneath it, which keeps the
        /// Dock setting it got when first added.
        /// </summary>
        internal void Previous()
        {
            // Never pops the last step; the stack always keeps at least the first page.
            if (controlList.Count <= 1)
                return;

            Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();

            for (int i = Controls.Count - 1; i > -1; i--)
            {
                if (!(this.Controls[i] is TableLayoutPanel))
                    this.Controls.RemoveAt(i);
            }

            baseControlSendToMeter kontrolka = controlList[0];

            controlList.RemoveAt(0);
            kontrolka.Dispose();

            Controls.Add(controlList[0]);
            Controls.SetChildIndex(controlList[0], 0);

            titleLabel.Text = controlList[0].titleText;

            buttonBack.Enabled = controlList.Count > 1;

            this.ResumePaint();
            this.ResumeLayout();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empty handler; no control in the designer code wires it.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (controlList.Count <= 1)
            {
                buttonBack.Enabled = false;
                return;
            }

            // Once a meter has been selected on a form built with a Fetcher, going back always
            // aborts the meter operation first.
            if (_fetcher != null && _selectedMeter != null)
            {
                BreakActionAndShowPage();
                return;
            }

            // A busy step is stopped before leaving it.
            if (controlList[0].IsBusy)
            {
                BreakActionAndShowPage();
                return;
            }

            Previous();
        }

        /// <summary>
        /// Stops the current step and any meter operation, then cancels the form. It expects a
        /// meter to be selected whenever _fetcher is set.
        /// </summary>
        internal void BreakActionAndClose()
        {
            Cursor = Cursors.WaitCursor;
            // Disabling the step blocks further user input while the abort runs.
            controlList[0].Enabled = false;

            if (_fetcher != null)
            {
                bool a = _selectedMeter.IsOperationInProgress;
            }

            if (controlList[0].IsBusy)
                controlList[0].BreakAllAction();

            // Polls every 500 ms, pumping messages so the UI stays responsive while waiting for
            // the meter to report no operation in progress.
            while (_fetcher != null && _selectedMeter.IsOperationInProgress)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            while (controlList[0].IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // Setting DialogResult closes the form when it is shown modally and reports Cancel to
            // the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Same shutdown as BreakActionAndClose, except the meter operation is aborted explicitly
        /// and communication is closed, and the wizard then steps back one page instead of closing.
        /// </summary>
        internal void BreakActionAndShowPage()
        {
            Cursor = Cursors.WaitCursor;
            controlList[0].Enabled = false;

            if (_fetcher != null && _selectedMeter != null)
                _selectedMeter.AbortOperation();

            while (_fetcher != null && _selectedMeter.IsOperationInProgress)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // Runs only after the operation has ended, so the connection is not closed beneath a
            // running transfer.
            _selectedMeter.CloseCommunication();

            if (controlList[0].IsBusy)
                controlList[0].BreakAllAction();

            while (controlList[0].IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // The disabled step is the one Previous disposes, so the page shown next is not left
            // disabled.
            Previous();
        }

        /// <summary>
        /// Stops any meter operation and closes its connection, then stops a running meter search,
        /// so no background work outlives the form.
        /// </summary>
        private void SenderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_selectedMeter != null)
            {
                _selectedMeter.AbortOperation();
                _selectedMeter.CloseCommunication();
            }
            if (_fetcher != null)
                _fetcher.AbortSearch();
        }

        /// <summary>
        /// Returns the PIN for a meter: from GetPinDelegate if that gives a non-empty value,
        /// otherwise from a modal dialog. Returns null when the dialog is cancelled.
        /// </summary>
        internal string GetPin(string meter, string serial, System.Windows.Forms.Form sender)
        {
            string pin = "";

            if (_funkcjaGetPIN != null)
                pin = _funkcjaGetPIN.Invoke(serial);

            // A stored PIN skips the dialog entirely.
            if (!String.IsNullOrEmpty(pin))
                return pin;

            Reader5.OdczytZMiernika.frmPinCode frmPin = new frmPinCode(_kryptonManager, _lang, meter, serial);
            var a = frmPin.ShowDialog(sender);

            // A dialog result other than OK or Cancel falls through and returns whatever pin held
            // before the dialog: an empty string, or null if the delegate returned null.
            if (a == System.Windows.Forms.DialogResult.OK)
            {
                pin = frmPin.PIN;
            }
            else if (a == System.Windows.Forms.DialogResult.Cancel)
            {
                frmPin.Dispose();
                return null;
            }

            frmPin.Dispose();
            return pin;
        }

        /// <summary>
        /// Forwards the serial and PIN to SetPinDelegate; without a delegate the call does nothing.
        /// </summary>
        internal void SetPin(string serial, string pin)
        {
            if (_setPinDelegate != null)
                _setPinDelegate(serial, pin);
        }
    }
}
