/*
 * Reads the meter's file list and file contents, then shows them in an editor that the user can
 * edit and send back. The chain is event-driven and shares state across handlers.
 * RetrieveMeterConfig asks the meter for its file table. OnConfigRetrievingFinished keeps only the
 * editable file types and starts reading the first one. Each StructureReadingFinished or busy-file
 * error then advances the shared _currentFile cursor until the list is used up. At that point
 * LoadTabControls builds the pat8xxConfigurator from _retrievedFiles. Every phase unsubscribes its
 * meter handlers before the next phase starts, so stale handlers never fire.
 */
using PATConfigurator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DaslFetcher.Meters;
using ComponentFactory.Krypton.Toolkit;
using Reader5.OdczytZMiernika;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;

namespace Reader5.Konfiguracja
{
    internal partial class PAT815SeriesConfigurationControl : baseControlReadFromMeter
    {
#pragma warning disable IDE0044 // Add readonly modifier
        /// <summary>
        /// The meter whose events drive every phase; the handlers below subscribe to and
        /// unsubscribe from it as each phase begins and ends.
        /// </summary>
        private DaslFetcher.Meters.Meter _selectedMeter;
#pragma warning restore IDE0044 // Add readonly modifier
        /// <summary>
        /// One request object is reused for every ReadStructure call; only SelectedFile changes
        /// between reads.
        /// </summary>
        private FilesConfig _filesConfig;
        private ReaderSettings _readerSettings;
        /// <summary>
        /// A mutable struct enumerator kept in a field, so MoveNext on the field advances the
        /// cursor shared by all handlers. A local copy would not advance it. AvailableFiles must
        /// not change while it is in use, or MoveNext throws.
        /// </summary>
        private List<FileParameters>.Enumerator _currentFile;
        /// <summary>
        /// Collects the structures read from the meter, in read order; they become the editor's
        /// input array.
        /// </summary>
        private List<FilesStructure> _retrievedFiles;
        /// <summary>
        /// The editor stays null until LoadTabControls succeeds, and CleanupControl disposes it.
        /// </summary>
        private PATConfigurator.pat8xxConfigurator pat;
        public PAT815SeriesConfigurationControl(KryptonManager managerKryptona, Lang lang, DaslFetcher.DataProviders.Fetcher fetcherManager, DaslFetcher.Meters.Meter selectedMeter, ReaderSettings readerSettings)
        {
            InitializeComponent();
            ab = lang;
            ad = managerKryptona;
            ac = fetcherManager;
            _selectedMeter = selectedMeter;
            _readerSettings = readerSettings;
            _retrievedFiles = new List<FilesStructure>();
             // Model names have "_Linux" stripped before formatting, so a model whose name ends in
             // _Linux is shown without that suffix.
             _titleLabel = string.Format(ab.ReadString("PAT815SeriesConfigurationControl", "labelTitle", "labelTitle"), _selectedMeter.Model.ToString().Replace("_Linux", ""));

            uploadButton.Text = ab.ReadString("PAT815SeriesConfigurationControl", "uploadButtonText", "uploadButtonText");

            BackColor = ad.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommand, PaletteState.Normal);
            mainTableLayoutPanel.BackColor = ad.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            // The progress control is prepared and then hidden here; SetRetrieveConfigMode at the
            // end of the constructor makes it visible again.
            progressControl.SetProgressBar();
            progressControl.Show();
            progressControl.Visible = false;

            // KeyPreview lets the form see key presses before the focused child does, so the
            // Ctrl+P shortcut works wherever focus is.
            if (Parent is Form)
            {
                (Parent as Form).KeyPreview = true;
                (Parent as Form).KeyDown += PAT815SeriesConfigurationControl_KeyDown;
            }
            // Starts in retrieve mode: the editor and upload button are hidden and the progress
            // control is shown until the read finishes.
            SetRetrieveConfigMode();
        }

        /// <summary>
        /// Meant to run once the control sits in its parent; it hooks the shortcut and starts the
        /// read chain.
        /// </summary>
        public void Initialize()
        {
            if (Parent is Form)
            {
                (Parent as Form).KeyPreview = true;
                (Parent as Form).KeyDown += PAT815SeriesConfigurationControl_KeyDown;
            }
            RetrieveMeterConfig();
        }
        private void PAT815SeriesConfigurationControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P reveals the hidden service-code row (label, text box and OK button) and puts
            // the cursor in the box.
            if (e.Control && e.KeyCode == Keys.P)
            {
                kryptonLabel1.Visible = serviceCodeTextBox.Visible = serviceModeButton.Visible = true;
                serviceCodeTextBox.Focus();
            }
        }
        private void serviceCodeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter works like the OK button; null arguments are fine because
                // OnServiceButtonClick does not use them.
                OnServiceButtonClick(null, null);
            }
        }
        #region public
        /// <summary>
        /// Disposes the editor and unhooks the form's key handler; any exception during cleanup is
        /// swallowed.
        /// </summary>
        public override void CleanupControl()
        {
            try
            {
                if (pat != null)
                {
                    pat.Dispose();
                    pat = null;
                }
                if (Parent is Form)
                {
                    (Parent as Form).KeyPreview = false;
                    (Parent as Form).KeyDown -= PAT815SeriesConfigurationControl_KeyDown;
                }
            }
            catch (Exception)
            {
            }
        }
        internal override void isShowing()
        {
        }
        #endregion
        #region private
        private void SetRetrieveConfigMode()
        {
            if (pat != null)
            {
                pat.Visible = false;
            }
            uploadButton.Visible = false;
            progressControl.Visible = true;
        }
        private void SetDefaultMode()
        {
            progressControl.Visible = false;
            if (pat != null)
            {
                pat.Visible = true;
            }
            uploadButton.Visible = true;
        }
        /// <summary>
        /// Places the editor in row 2 across all four columns; that row is the 100-percent row, so
        /// the editor fills the remaining height. If construction throws, pat stays null and the
        /// upload button later finds no editor and does nothing.
        /// </summary>
        private void LoadTabControls()
        {
            try
            {
                pat = new PATConfigurator.pat8xxConfigurator(_retrievedFiles.ToArray(), ab.WczytajJezyk());
                pat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pat.Padding = new Padding(5);
                mainTableLayoutPanel.Controls.Add(pat, 0, 2);
                mainTableLayoutPanel.SetColumnSpan(pat, 4);
            }
            catch (Exception)
            {
            }
            if (Parent is Form)
            {
                (Parent as Form).Focus();
            }
        }
        #endregion
        #region Retrieve Meter Structure configuration
        /// <summary>
        /// When hosted by frmReadFromMeter, the meter's stored PIN is passed to the form first. The
        /// handlers are then attached and the progress is reset to 0. Only after that is the
        /// PAT81x_FILES table requested.
        /// </summary>
        private void RetrieveMeterConfig()
        {
            if (Parent is frmReadFromMeter)
            {
                (Parent as frmReadFromMeter).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
            }
            _selectedMeter.ConfigRetrievingFinished += OnConfigRetrievingFinished;
            _selectedMeter.OperationError += OnConfigRetrievingOperationError;
            progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"), ab.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, progressControlClass.eState.InProgress);
            progressControl.SetProgresState(0, 100, 0);
            _selectedMeter.RetrieveStructureConfig(MemoryStructure.MemoryType.PAT81x_FILES);
        }
        private void OnConfigRetrievingOperationError(object sender, DaslFetcher.Meters.OperationErrorEventArgs e)
        {
            // A PIN error clears the stored PIN, returns the host to its previous page and shows a
            // message. Any other error leaves the progress control in its error state.
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.PINError)
            {
                _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
                _selectedMeter.OperationError -= OnConfigRetrievingOperationError;
                if (Parent is frmReadFromMeter)
                {
                    (Parent as frmReadFromMeter).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                    (Parent as frmReadFromMeter).PreviousControl();
                }
                KryptonMessageBox.Show(ab.ReadString("PAT815SeriesConfigurationControl", "pinInvalidError", ""), Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
                _selectedMeter.OperationError -= OnConfigRetrievingOperationError;
                progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, progressControlClass.eState.ErrorStop);
            }
        }
        /// <summary>
        /// Unsubscribing first ensures a later error in the file-reading phase goes only to
        /// OnRetrieveStructuresOperationError.
        /// </summary>
        private void OnConfigRetrievingFinished(object sender, DaslFetcher.Meters.ConfigRetrievedEventArgs e)
        {
            _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
            _selectedMeter.OperationError -= OnConfigRetrievingOperationError;
            _filesConfig = (FilesConfig)e.Config;
            // The loop iterates an array copy because removing items from a List inside a foreach
            // over that same list throws.
            FileParameters[] configs = _filesConfig.AvailableFiles.ToArray();

            foreach (FileParameters item in configs)
            {
                // Only the five protocol, data-collector and SIEL_TERM file types are kept; every
                // other entry is removed.
                if (item.Type != FileParameters.FileType.Protocol_Processing
                    && item.Type != FileParameters.FileType.Protocol_Processing_NYF
                    && item.Type != FileParameters.FileType.Protocol_Processing_Version2
                    && item.Type != FileParameters.FileType.PAT10_DataCollector
                    && item.Type != FileParameters.FileType.SIEL_TERM)
                {
                    _filesConfig.AvailableFiles.Remove(item);
                }
            }
            // The enumerator is taken after filtering; from here on AvailableFiles is left
            // unchanged so the cursor stays valid.
            _currentFile = _filesConfig.AvailableFiles.GetEnumerator();
            // An empty filtered list ends the operation at once with the error state.
            if (!_currentFile.MoveNext())
            { //No files on meter
                progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, progressControlClass.eState.ErrorStop);
                return;
            }
            _filesConfig.SelectedFile = _currentFile.Current;
            _filesConfig.SelectedFile.Description = _currentFile.Current.Type.ToString();
            // A null or empty default output directory falls back to the system temp path.
            if (string.IsNullOrEmpty(_readerSettings.DefaultOutputDirectory))
            {
                _filesConfig.SelectedFileDestinition = System.IO.Path.GetTempPath();
            }
            else
            {
                _filesConfig.SelectedFileDestinition = _readerSettings.DefaultOutputDirectory;
            }

            // The second-phase handlers are attached before the first ReadStructure call, so the
            // first events are not missed.
            _selectedMeter.OperationError += OnRetrieveStructuresOperationError;
            _selectedMeter.OperationProgress += OnStructureReadingOperationProgress;
            _selectedMeter.StructureReadingFinished += OnStructureReadingFinished;
            progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"), ab.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, progressControlClass.eState.InProgress);
            progressControl.SetProgresState(0, 100, 0);
            // Results from an earlier run are cleared so the editor sees only files from this run.
            _retrievedFiles.Clear();
            _selectedMeter.ReadStructure(_filesConfig);
        }
        private void OnStructureReadingFinished(object sender, DaslFetcher.Meters.StructureReadEventArgs e)
        {
            FilesStructure structure = (FilesStructure)e.Structure;
            // The destination is the file's own path from the table, with overwrite on, so writing
            // the structure back targets the same file.
            structure.Destinition = _currentFile.Current.Path;
            structure.Overwrite = true;
            _retrievedFiles.Add(structure);

            // Each finished read starts the next one. With three files there are three
            // ReadStructure calls; the third MoveNext returns false and the editor is built.
            if (_currentFile.MoveNext())
            { //Select next file and retrieve
                _filesConfig.SelectedFile = _currentFile.Current;
                _selectedMeter.ReadStructure(_filesConfig);
            }
            else
            { //finish operation
                _selectedMeter.OperationError -= OnRetrieveStructuresOperationError;
                _selectedMeter.OperationProgress -= OnStructureReadingOperationProgress;
                _selectedMeter.StructureReadingFinished -= OnStructureReadingFinished;
                // Raised on the meter's thread; the editor is built on the thread that owns the page.
                this.Invoke(new Action(() =>
                {
                    LoadTabControls();
                    SetDefaultMode();
                }));
            }
        }
        private void OnStructureReadingOperationProgress(object sender, OperationProgressEventArgs e)
        {
            // Progress events are marshalled to the UI thread, and Update forces an immediate
            // repaint of the bar.
            this.Invoke(new Action(() =>
            {
                progressControl.SetProgresState(0, 100, e.ProgressValue);
                progressControl.Update();
            }));
        }
        private void OnRetrieveStructuresOperationError(object sender, OperationErrorEventArgs e)
        {
            // A busy file is skipped without adding anything to _retrievedFiles, so the editor may
            // get fewer structures than files listed.
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.FileBusied)
            {//File busied go to next file
                if (_currentFile.MoveNext())
                {
                    _filesConfig.SelectedFile = _currentFile.Current;
                    _selectedMeter.ReadStructure(_filesConfig);
                }
                else
                {//finish operation
                    _selectedMeter.OperationError -= OnRetrieveStructuresOperationError;
                    _selectedMeter.OperationProgress -= OnStructureReadingOperationProgress;
                    _selectedMeter.StructureReadingFinished -= OnStructureReadingFinished;
                    LoadTabControls();
                    SetDefaultMode();
                }
            }
            else
            {
                // Any other error detaches all three handlers and stops with the error state,
                // without building the editor.
                _selectedMeter.OperationError -= OnRetrieveStructuresOperationError;
                _selectedMeter.OperationProgress -= OnStructureReadingOperationProgress;
                _selectedMeter.StructureReadingFinished -= OnStructureReadingFinished;
                progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, progressControlClass.eState.ErrorStop);
            }
        }
        #endregion

        /// <summary>
        /// Works only when hosted by frmReadFromMeter. It finds the first editor in the table,
        /// copies its configuration into a new list and passes that list to the host's send page.
        /// </summary>
        private void OnUploadButtonClick(object sender, EventArgs e)
        {
            if (Parent is frmReadFromMeter)
            {
                pat8xxConfigurator control = null;
                for (int i = 0; i < mainTableLayoutPanel.Controls.Count; i++)
                {
                    if (mainTableLayoutPanel.Controls[i] is pat8xxConfigurator)
                    {
                        control = ((pat8xxConfigurator)mainTableLayoutPanel.Controls[i]);
                        break;
                    }
                }
                if (control == null) return;

                List<MemoryStructure> structuresForWriting = new List<MemoryStructure>();
                structuresForWriting.AddRange(control.GetConfiguration());
                (Parent as frmReadFromMeter).LoadSendStructureControl(structuresForWriting);
            }    
        }

        /// <summary>
        /// serviceMode is set on every submit: true when the entered text equals the fixed code,
        /// and false otherwise, even if it was true before. The service row is then hidden and
        /// cleared either way.
        /// </summary>
        private void OnServiceButtonClick(object sender, EventArgs e)
        {
            for (int i = 0; i < mainTableLayoutPanel.Controls.Count; i++)
            {
                if (mainTableLayoutPanel.Controls[i] is pat8xxConfigurator)
                {
                    (mainTableLayoutPanel.Controls[i] as pat8xxConfigurator).serviceMode = (serviceCodeTextBox.Text == "12344321");
                    break;
                }
            }
            kryptonLabel1.Visible = serviceCodeTextBox.Visible = serviceModeButton.Visible = false;
             serviceCodeTextBox.Text = "";

    }

    }
}
