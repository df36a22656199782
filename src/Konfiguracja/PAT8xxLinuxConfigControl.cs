/*
 * Hosts the configuration editor for a Linux-based PAT meter: it reads the meter's configuration
 * files, shows them in an embedded pat8xxConfigurator, and hands the edited set to the parent form
 * for upload. After construction the parent must call Initialize, which hooks the form's Ctrl+P
 * shortcut and starts retrieval. Retrieval runs in two event-driven stages on the meter object:
 * first the file list arrives through ConfigRetrievingFinished, then each kept file is read one at
 * a time through StructureReadingFinished. Each stage unsubscribes its handlers when it ends or
 * fails. Once every file is read, the editor is built on the UI thread and the page switches from
 * progress view to edit view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using DaslFetcher.Meters;
using DaslFetcher.DataProviders;
using Reader5.OdczytZMiernika;

namespace Reader5.Konfiguracja
{
    /// <summary>
    /// _lang, _titleLabel and Title are not declared in this class and come from the base class.
    /// </summary>
    internal class PAT8xxLinuxConfigControl : baseControlReadFromMeter
    {
        private Meter _selectedMeter = null;
        /// <summary>
        /// Meter's file list after filtering; the same object is passed to every ReadStructure
        /// call, with its SelectedFile advanced through AvailableFiles as each read finishes.
        /// </summary>
        private FilesConfig _filesConfig;
        private ReaderSettings _readerSettings;
        private List<FileParameters>.Enumerator _currentFile;
        /// <summary>
        /// Files read from the meter, in reading order; cleared before each read chain and replaced
        /// by the editor's output on upload.
        /// </summary>
        private List<FilesStructure> _retrievedFiles;
        /// <summary>
        /// Paths of the retrieved files, rebuilt each time the editor is constructed.
        /// </summary>
        private List<string> _settingsFile;
        /// <summary>
        /// Position in AvailableFiles of the file now being read; starts at 0, the int default, and
        /// is incremented after each finished read.
        /// </summary>
        private int _indexFile;
        private KryptonManager _managerKrypton;
        private Fetcher _fetcherManager;
        /// <summary>
        /// The embedded editor; null until all files are read, and null again after upload or
        /// cleanup disposes it.
        /// </summary>
        private PATConfigurator.pat8xxConfigurator _patConfigutation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private progressControlClass progressControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton uploadButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton serviceModeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox serviceCodeTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

        public PAT8xxLinuxConfigControl(KryptonManager managerKryptona, Lang lang, Fetcher fetcherManager,
            Meter selectedMeter, ReaderSettings readerSettings)
        {
            InitializeComponent();

            _lang = lang;
            _managerKrypton = managerKryptona;
            _fetcherManager = fetcherManager;
            _selectedMeter = selectedMeter;
            _readerSettings = readerSettings;
            // The model name, with "_Linux" removed and "plus" turned into "+", is inserted into
            // the localized title format string.
            _titleLabel = String.Format(_lang.ReadString("PAT815SeriesConfigurationControl", "labelTitle", "labelTitle"), _selectedMeter.Model.ToString().Replace("_Linux", "").Replace("plus", "+"));

            this.uploadButton.Text = _lang.ReadString("PAT815SeriesConfigurationControl", "uploadButtonText", "uploadButtonText");

            this.BackColor = _managerKrypton.GlobalPalette.GetBackColor1(
                ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            this.mainTableLayoutPanel.BackColor = _managerKrypton.GlobalPalette.GetBackColor1(
                ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            // The progress control is prepared and hidden here, but SetRetrieveConfigMode just
            // below makes it visible again, because retrieval starts as soon as Initialize is
            // called.
            this.progressControl.SetProgressBar();
            this.progressControl.Show();
            this.progressControl.Visible = false;

            _retrievedFiles = new List<FilesStructure>();

            SetRetrieveConfigMode();

            _settingsFile = new List<string>();
        }

        public void Initialize()
        {
            // Needs the control already placed on its form; KeyPreview lets the form see Ctrl+P
            // before the focused child control does.
            if (this.Parent is Form)
            {
                ((Form)this.Parent).KeyPreview = true;
                ((Form)this.Parent).KeyDown += new KeyEventHandler(PAT8xxLinuxConfigControl_KeyDown);
            }

            RetrieveMeterConfig();
        }

        private void PAT8xxLinuxConfigControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P reveals the hidden service-code label, box and OK button;
            // serviceModeButton_Click hides them again.
            if (e.Control && e.KeyCode == Keys.P)
            {
                this.serviceCodeTextBox.Visible = this.serviceModeButton.Visible = this.kryptonLabel1.Visible = true;
                this.serviceCodeTextBox.Focus();
            }
        }

        public  override  void CleanupControl()
        {
            try
            {
                // Exceptions while disposing the editor or collecting are caught and ignored, so
                // CleanupControl does not pass them on.
                if (_patConfigutation != null)
                {
                    _patConfigutation.Dispose();
                    _patConfigutation = null;
                }
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        internal override void isShowing() { }

        /// <summary>
        /// Progress view: the editor and upload button stay hidden while the meter is being read.
        /// </summary>
        private void SetRetrieveConfigMode()
        {
            if (_patConfigutation != null)
            {
                _patConfigutation.Visible = false;
            }

            this.uploadButton.Visible = false;
            this.progressControl.Visible = true;
        }

        /// <summary>
        /// Edit view, entered once the read chain ends; if _patConfigutation is null, only the
        /// upload button appears.
        /// </summary>
        private void SetDefaultMode()
        {
            this.progressControl.Visible = false;

            if (_patConfigutation != null)
            {
                _patConfigutation.Visible = true;
            }

            this.uploadButton.Visible = true;
        }

        private void LoadTabControls()
        {
            try
            {
                // Paths are collected in _retrievedFiles order, so the editor receives the files
                // in the order they were read.
                _settingsFile.Clear();
                foreach (FilesStructure file in _retrievedFiles)
                {
                    _settingsFile.Add(file.FileInformation.Path);
                }
                _patConfigutation = new PATConfigurator.pat8xxConfigurator(_settingsFile.ToArray(), _lang.WczytajJezyk());
                _patConfigutation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                _patConfigutation.Padding = new Padding(5);
                // Row 2 is the 100% row of the layout, so the editor fills the space under the
                // button and progress rows, across all four columns.
                this.mainTableLayoutPanel.Controls.Add(_patConfigutation, 0, 2);
                this.mainTableLayoutPanel.SetColumnSpan(_patConfigutation, 4);
            }
            catch (Exception)
            {
            }

            // Runs even when building the editor threw.
            if (this.Parent is Form)
            {
                ((Form)this.Parent).Focus();
            }
        }

        private void RetrieveMeterConfig()
        {
            // The meter's serial number and PIN are handed to the parent form before the request
            // is sent.
            if (this.Parent is frmReadFromMeter)
            {
                ((frmReadFromMeter)this.Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
            }
            // Both handlers are attached before the request starts, so a result or error raised at
            // once is not missed.
            _selectedMeter.ConfigRetrievingFinished += new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
            _selectedMeter.OperationError += new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);

            this.progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"),
                _lang.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, 2);
            progressControl.SetProgresState(0, 100, 0);

            _selectedMeter.RetrieveStructureConfig(MemoryStructure.MemoryType.PAT_Linux_2X_plus);
        }

        private void OnConfigRetrievingOperationError(object sender, OperationErrorEventArgs e)
        {
            // A wrong PIN clears the stored PIN on the parent form and steps back to the previous
            // page before the message box is shown.
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.PinInvalid)
            {
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal.
                _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);
                if (this.Parent is frmReadFromMeter)
                {
                    ((frmReadFromMeter)this.Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                    ((frmReadFromMeter)this.Parent).PreviousControl();
                }
                KryptonMessageBox.Show(_lang.ReadString("PAT815SeriesConfigurationControl", "pinInvalidError", ""), Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Any other error ends retrieval here and leaves the progress view showing the
                // error text; no editor is built.
                _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);

                this.progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"),
                        _lang.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
            }
        }

        private void OnConfigRetrievingFinished(object sender, ConfigRetrievedEventArgs e)
        {
            _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
            _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);

            _filesConfig = (FilesConfig)e.Config;
            // Iterates over a ToArray copy because the loop removes entries from AvailableFiles,
            // and changing a List while enumerating it directly would throw.
            foreach (FileParameters par in _filesConfig.AvailableFiles.ToArray())
            {
                // Only the five logger, network and protection file types are kept; all other
                // types are dropped from the list the meter will read.
                if (par.Type != FileParameters.FileType.LoggerConfiguration
                    && par.Type != FileParameters.FileType.LoggerSnapshot
                    && par.Type != FileParameters.FileType.NetworkDataArch
                    && par.Type != FileParameters.FileType.NetworkDataLog
                    && par.Type != FileParameters.FileType.ProtectionDataLog)
                {
                    _filesConfig.AvailableFiles.Remove(par);
                }
            }

            // With nothing left to read, the error text is shown and the read chain never starts.
            if (_filesConfig.AvailableFiles.Count == 0)
            {
                this.progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"),
                        _lang.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
                return;
            }

            // Reading starts with the first kept file, whose Description becomes its type name;
            // OnStructureReadingFinished then moves through the rest using _indexFile.
            _filesConfig.SelectedFile = _filesConfig.AvailableFiles[0];
            _filesConfig.SelectedFile.Description = _filesConfig.AvailableFiles[0].Type.ToString();

            // Default output directory
            if (String.IsNullOrEmpty(_readerSettings.DefaultOutputDirectory))
            {
                // Files go to the system temp folder when no default output directory is set.
                _filesConfig.SelectedFileDestinition = System.IO.Path.GetTempPath();
            }
            else
            {
                _filesConfig.SelectedFileDestinition = _readerSettings.DefaultOutputDirectory;
            }

            // Handlers for the second stage; all three are removed together when the last file
            // finishes or when any error occurs.
            _selectedMeter.OperationError += new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
            _selectedMeter.OperationProgress += new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
            _selectedMeter.StructureReadingFinished += new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);

            this.progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"),
                _lang.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, 2);
            progressControl.SetProgresState(0, 100, 0);

            // Cleared so the list holds only files from this read chain.
            _retrievedFiles.Clear();
            _selectedMeter.ReadStructure(_filesConfig);
        }

        private void OnStructureReadingFinished(object sender, StructureReadEventArgs e)
        {
            FilesStructure fileStructure = (FilesStructure)e.Structure;
            _retrievedFiles.Add(fileStructure);

            // With three kept files, file 0 was requested by OnConfigRetrievingFinished; its
            // finish moves _indexFile to 1 and requests file 1, and the next finish requests file
            // 2; after the third finish _indexFile is 3, no longer below Count 3, so the chain
            // ends.
            this._indexFile++;
            if (_filesConfig.AvailableFiles.Count > this._indexFile)
            {
                this._filesConfig.SelectedFile = this._filesConfig.AvailableFiles[this._indexFile];
                _selectedMeter.ReadStructure(this._filesConfig);
            }
            else
            {
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
                _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
                _selectedMeter.StructureReadingFinished -= new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);

                // Raised on the meter's thread; the editor is built on the thread that owns the page.
                this.Invoke(new Action(() =>
                {
                    // LoadTabControls must run before SetDefaultMode so the editor exists when it
                    // is made visible.
                    LoadTabControls();
                    SetDefaultMode();
                }));
            }
        }

        private void OnStructureReadingOperationProgress(object sender, OperationProgressEventArgs e)
        {
            // Invoke runs the update on the UI thread and blocks the caller until it is done;
            // Update and Refresh repaint at once instead of waiting for the message loop.
            this.Invoke(new Action(() =>
            {
                progressControl.SetProgresState(0, 100, e.ProgressValue);
                progressControl.Update();
                progressControl.Refresh();
            }));
        }

        private void OnRetrieveStructuresOperationError(object sender, OperationErrorEventArgs e)
        {
            // An error on any file ends the whole chain; files already read stay in
            // _retrievedFiles, but no editor is built.
            _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
            _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
            _selectedMeter.StructureReadingFinished -= new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);

            this.progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"),
                        _lang.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor's output replaces what was read; if no editor exists, the files as
                // read from the meter are passed on unchanged.
                if (_patConfigutation != null)
                {
                    _retrievedFiles.Clear();
                    _retrievedFiles.AddRange(_patConfigutation.GetConfiguration());
                    // Disposed and cleared after its configuration is taken, so CleanupControl
                    // later finds nothing left to dispose.
                    _patConfigutation.Dispose();
                    _patConfigutation = null;
                }
            }
            catch (Exception)
            {
            }

            // The parent form receives the final file list for the send step.
            if (this.Parent is frmReadFromMeter)
            {
                ((frmReadFromMeter)this.Parent).LoadSendMMRStructureControl(_retrievedFiles);
            }
        }

        private void serviceModeButton_Click(object sender, EventArgs e)
        {
            // Finds the first editor among the layout's controls and sets its serviceMode to true
            // only when the typed code equals the fixed string, otherwise to false.
            for (int i = 0; i < this.mainTableLayoutPanel.Controls.Count; i++)
            {
                if (this.mainTableLayoutPanel.Controls[i] is PATConfigurator.pat8xxConfigurator)
                {
                    ((PATConfigurator.pat8xxConfigurator)this.mainTableLayoutPanel.Controls[i]).serviceMode = this.serviceCodeTextBox.Text == "12344321";
                    break;
                }
            }

            // The service controls are hidden and the box is emptied whatever the outcome, so the
            // code must be typed again after Ctrl+P.
            this.serviceCodeTextBox.Visible = this.serviceModeButton.Visible = this.kryptonLabel1.Visible = false;
            this.serviceCodeTextBox.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the upload button, service label, code box (8 characters at most) and OK
        /// button in columns 0 to 3; row 1 holds the progress control spanning all columns; row 2,
        /// sized to 100%, is left empty for the editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAT8xxLinuxConfigControl));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.progressControl = new progressControlClass();
            this.uploadButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serviceModeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serviceCodeTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.progressControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.uploadButton, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.serviceModeButton, 3, 0);
            this.mainTableLayoutPanel.Controls.Add(this.serviceCodeTextBox, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.kryptonLabel1, 1, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(744, 504);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progressControl.AutoSize = true;
            this.mainTableLayoutPanel.SetColumnSpan(this.progressControl, 4);
            this.progressControl.Location = new System.Drawing.Point(3, 47);
            this.progressControl.MinimumSize = new System.Drawing.Size(526, 50);
            this.progressControl.Name = "progressControl";
            this.progressControl.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.progressControl.Size = new System.Drawing.Size(556, 112);
            this.progressControl.TabIndex = 10;
            this.progressControl.Visible = false;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uploadButton.AutoSize = true;
            this.uploadButton.Location = new System.Drawing.Point(3, 3);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(118, 38);
            this.uploadButton.TabIndex = 11;
            this.uploadButton.Tag = "uploadButton";
            this.uploadButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("uploadButton.Values.Image")));
            this.uploadButton.Values.Text = "uploadButton";
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // serviceModeButton
            // 
            this.serviceModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.serviceModeButton.AutoSize = true;
            this.serviceModeButton.Location = new System.Drawing.Point(404, 3);
            this.serviceModeButton.Name = "serviceModeButton";
            this.serviceModeButton.Size = new System.Drawing.Size(27, 38);
            this.serviceModeButton.TabIndex = 13;
            this.serviceModeButton.Values.Text = "OK";
            this.serviceModeButton.Visible = false;
            this.serviceModeButton.Click += new System.EventHandler(this.serviceModeButton_Click);
            // 
            // serviceCodeTextBox
            // 
            this.serviceCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceCodeTextBox.Location = new System.Drawing.Point(279, 12);
            this.serviceCodeTextBox.MaxLength = 8;
            this.serviceCodeTextBox.Name = "serviceCodeTextBox";
            this.serviceCodeTextBox.Size = new System.Drawing.Size(119, 20);
            this.serviceCodeTextBox.TabIndex = 12;
            this.serviceCodeTextBox.Visible = false;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(154, 5);
            this.kryptonLabel1.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(119, 34);
            this.kryptonLabel1.TabIndex = 14;
            this.kryptonLabel1.Values.Image = global::Reader5.Properties.Resources.Warning_Message_red_32;
            this.kryptonLabel1.Values.Text = "Service code:";
            this.kryptonLabel1.Visible = false;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.mainTableLayoutPanel);
            this.kryptonGroup1.Size = new System.Drawing.Size(748, 508);
            this.kryptonGroup1.TabIndex = 3;
            // 
            // PAT8xxLinuxConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "PAT8xxLinuxConfigControl";
            this.Size = new System.Drawing.Size(748, 508);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
