/*
 * Shows the configuration files read from a meter in an editor and hands them on for upload. After
 * construction the caller runs Initialize, which asks the meter for its file list; the meter's
 * events then drive the rest, and each handler detaches its own handlers before going on. The list
 * is cut down to five file types, and the files are read one at a time, each finished read
 * starting the next, until all of them sit in _retrievedFiles. Then, on the UI thread, an
 * MMR_Configuration_Control is built from the files' paths and shown with the upload button, which
 * passes the same list to the parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Reader5.OdczytZMiernika;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Structures;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;
using MMR_configuration;

namespace Reader5.Konfiguracja
{
    class MMRConfigurationControl : baseControlReadFromMeter
    {
        #region Fields
        Meter _selectedMeter = null;
        FilesConfig _filesConfig = null;
        ReaderSettings _readerSettings = null;
        private List<FileParameters>.Enumerator _currentFile = new List<FileParameters>.Enumerator();
        /// <summary>
        /// Structures read from the meter, in the order of AvailableFiles after filtering; cleared
        /// before a new round of reads and handed to the upload step.
        /// </summary>
        List<FilesStructure> _retrievedFiles = null;
        /// <summary>
        /// Paths of the retrieved files, rebuilt from _retrievedFiles each time the editor is
        /// created.
        /// </summary>
        List<string> _settingsFile = null;
        /// <summary>
        /// Editor created in LoadTabControls; null until all files are read and again after cleanup
        /// or upload, which is why each use checks for null.
        /// </summary>
        MMR_Configuration_Control _mmrConfigutation = null;
        /// <summary>
        /// Position in AvailableFiles of the file being read; starts at 0 and goes up by one after
        /// each finished read.
        /// </summary>
        private int _indexFile;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private progressControlClass progressControl;
        private KryptonButton uploadButton;
        private KryptonGroup kryptonGroup1;

        #endregion

        #region ControlsEvents
        /// <summary>
        /// Leaves the control in retrieve mode, with progress shown and the button hidden; no meter
        /// call is made until Initialize runs.
        /// </summary>
        public MMRConfigurationControl(KryptonManager managerKryptona, Lang lang, DaslFetcher.DataProviders.Fetcher fetcherManager, Meter selectedMeter, ReaderSettings readerSettings)
        {
            InitializeComponent();
            ab = lang;
            ad = managerKryptona;
            ac = fetcherManager;
            _selectedMeter = selectedMeter;
            _readerSettings = readerSettings;

            // The title takes the meter model's name with any "_Linux" part removed.
            _titleLabel = string.Format(ab.ReadString("PAT815SeriesConfigurationControl", "labelTitle", "labelTitle"), this._selectedMeter.Model.ToString().Replace("_Linux", ""));
            this.uploadButton.Text = ab.ReadString("PAT815SeriesConfigurationControl", "uploadButtonText", "uploadButtonText");

            this.BackColor = ad.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            this.mainTableLayoutPanel.BackColor = ad.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            // SetProgressBar and Show run before the control is hidden, so it is set up while
            // invisible; SetRetrieveConfigMode below makes it visible again.
            this.progressControl.SetProgressBar();
            this.progressControl.Show();
            this.progressControl.Visible = false;
            _retrievedFiles = new List<FilesStructure>();
            SetRetrieveConfigMode();
            _settingsFile = new List<string>();
        }

        /// <summary>
        /// Call once the control sits on its parent, since RetrieveMeterConfig reads Parent to pass
        /// the PIN.
        /// </summary>
        public void Initialize()
        {
            RetrieveMeterConfig();
        }

        /// <summary>
        /// Disposes and drops the editor; an exception from Dispose is swallowed so cleanup still
        /// finishes.
        /// </summary>
        public override void CleanupControl()
        {
            try
            {
                if (_mmrConfigutation != null)
                {
                    this._mmrConfigutation.Dispose();
                    this._mmrConfigutation = null;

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

        #region PrivateMethods

        /// <summary>
        /// Retrieve mode: only the progress control shows, and the editor is hidden if one exists.
        /// </summary>
        private void SetRetrieveConfigMode()
        {
            if (_mmrConfigutation != null)
                this._mmrConfigutation.Visible = false;
            this.uploadButton.Visible = false;
            this.progressControl.Visible = true;
        }

        /// <summary>
        /// Default mode: progress hidden, editor and upload button shown.
        /// </summary>
        private void SetDefaultMode()
        {
            this.progressControl.Visible = false;
            if (_mmrConfigutation != null)
                this._mmrConfigutation.Visible = true;
            this.uploadButton.Visible = true;
        }

        /// <summary>
        /// Builds the editor from the paths of all retrieved files and the current language, and
        /// places it in row 2 of the table across all four columns, the row that takes the
        /// remaining height. An exception while building leaves no editor in the table, and the
        /// parent form gets focus either way.
        /// </summary>
        private void LoadTabControls()
        {
            try
            {
                _settingsFile.Clear();
                foreach (FilesStructure file in _retrievedFiles)
                    _settingsFile.Add(file.FileInformation.Path);

                _mmrConfigutation = new MMR_Configuration_Control(_settingsFile.ToArray(), ab.WczytajJezyk());
                ((Control)_mmrConfigutation).Anchor = (AnchorStyles)((int)AnchorStyles.Top | (int)AnchorStyles.Bottom | (int)AnchorStyles.Left | (int)AnchorStyles.Right);
                ((Control)_mmrConfigutation).Padding = new Padding(5, 5, 5, 5);

                this.mainTableLayoutPanel.Controls.Add(_mmrConfigutation, 0, 2);
                this.mainTableLayoutPanel.SetColumnSpan(_mmrConfigutation, 4);



            }
            catch (Exception)
            {

                
            }

            if (this.Parent is Form)
                ((Form)this.Parent).Focus();
        }
    

        #endregion


        #region RetrieveMeterConfig

        /// <summary>
        /// Hands the meter's serial number and PIN to the parent form when it is the read form,
        /// then listens for the file list or an error and asks the meter for its structure config
        /// of memory type mt_EM.
        /// </summary>
        private void RetrieveMeterConfig()
        {
            if (this.Parent is frmReadFromMeter)
                ((frmReadFromMeter)this.Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
            // Both handlers are removed again by whichever of them runs first; removing with a new
            // delegate works because delegates with the same target and method compare equal.
            _selectedMeter.ConfigRetrievingFinished += new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
            _selectedMeter.OperationError += new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);
            this.progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"), ab.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, 2);
            this.progressControl.SetProgresState(0, 100, 0);

            _selectedMeter.RetrieveStructureConfig(MemoryStructure.MemoryType.mt_EM);
        }

        void OnConfigRetrievingOperationError(object sender, OperationErrorEventArgs e)
        {
            // A wrong PIN clears the stored PIN for this serial number and steps the parent form
            // back before the message is shown; any other error only puts the error text on the
            // progress control.
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.Pin_Invalid)
            {
                _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);
                if (this.Parent is frmReadFromMeter)
                {
                    ((frmReadFromMeter)this.Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                    ((frmReadFromMeter)this.Parent).PreviousControl();
                }
                KryptonMessageBox.Show(this.ab.ReadString("PAT815SeriesConfigurationControl", "pinInvalidError", ""), this.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

            }
            else
            {
                _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);
                this.progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
            }
        }

        

        void OnConfigRetrievingFinished(object sender, ConfigRetrievedEventArgs e)
        {
            _selectedMeter.ConfigRetrievingFinished -= new EventHandler<ConfigRetrievedEventArgs>(OnConfigRetrievingFinished);
            _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnConfigRetrievingOperationError);

            // The config from this request is cast to FilesConfig; its AvailableFiles list is
            // changed in place and then drives the file reads.
            this._filesConfig = (FilesConfig)e.Config;

            // Loops over an array taken before the loop, so removing from AvailableFiles does not
            // disturb it; only ChoicePerScreen1/2, TextPerLanguage1/2 and Setting files stay. For
            // example, of four files where one is Setting and one TextPerLanguage1, those two
            // remain, in their earlier order.
            foreach (FileParameters file in _filesConfig.AvailableFiles.ToArray())
            {
                if (file.Type != FileParameters.FileType.ChoicePerScreen1 && file.Type != FileParameters.FileType.TextPerLanguage1 && file.Type != FileParameters.FileType.TextPerLanguage2 && file.Type != FileParameters.FileType.ChoicePerScreen2 && file.Type != FileParameters.FileType.Setting)
                    _filesConfig.AvailableFiles.Remove(file);
            }

            // With no file left nothing is read, and the control stays on the error text.
            if (_filesConfig.AvailableFiles.Count == 0)
            {
                this.progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
            }
            else
            {
                // Reading starts at index 0, and that file's Description becomes the name of its
                // file type.
                _filesConfig.SelectedFile = _filesConfig.AvailableFiles[0];
                _filesConfig.SelectedFile.Description = _filesConfig.AvailableFiles[0].Type.ToString();
                // Files go to the default output directory, or to the system temp folder when none
                // is set.
                if (string.IsNullOrEmpty(_readerSettings.DefaultOutputDirectory))
                    _filesConfig.SelectedFileDestinition = Path.GetTempPath();
                else 
                    _filesConfig.SelectedFileDestinition = _readerSettings.DefaultOutputDirectory;
                // Three handlers for the read loop; OnStructureReadingFinished or
                // OnRetrieveStructuresOperationError removes all three.
                _selectedMeter.OperationError += new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
                _selectedMeter.OperationProgress += new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
                _selectedMeter.StructureReadingFinished += new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);
                this.progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "retrievingMeterConfigFiles", "retrievingMeterConfigFiles"), ab.ReadString("PAT815SeriesConfigurationControl", "pleaseWait", "pleaseWait"), false, 2);
                this.progressControl.SetProgresState(0, 100, 0);
                // Cleared before the first read so the list lines up with AvailableFiles one to
                // one.
                this._retrievedFiles.Clear();
                _selectedMeter.ReadStructure(_filesConfig);
            }

        }


        /// <summary>
        /// Stores each read structure and moves to the next file by reusing the same FilesConfig
        /// with a new SelectedFile. With three files, _indexFile becomes 1, 2, then 3; at 3 the
        /// count is no longer greater, so the handlers come off and the editor is built.
        /// </summary>
        void OnStructureReadingFinished(object sender, StructureReadEventArgs e)
        {
            FilesStructure fileStructure = (FilesStructure)e.Structure;
            _retrievedFiles.Add(fileStructure);
            _indexFile = _indexFile + 1;
            if (_filesConfig.AvailableFiles.Count > this._indexFile)
            {
                _filesConfig.SelectedFile = _filesConfig.AvailableFiles[_indexFile];
                _selectedMeter.ReadStructure(_filesConfig);
            }
            else
            {
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
                _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
                _selectedMeter.StructureReadingFinished -= new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);
                // Raised on the meter's thread; the editor is built on the thread that owns the page.
                this.Invoke((Action)(() =>
                {
                    LoadTabControls();
                    SetDefaultMode();
                }));
            }

        }

        /// <summary>
        /// Progress is shown on a 0 to 100 scale; Update repaints at once instead of waiting for
        /// the message loop.
        /// </summary>
        void OnStructureReadingOperationProgress(object sender, OperationProgressEventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                this.progressControl.SetProgresState(0, 100, e.ProgressValue);
                this.progressControl.Update();
            }));
            
        }

        /// <summary>
        /// An error during the file reads ends the loop: all three read handlers come off and the
        /// error text is shown, while files already read stay in _retrievedFiles.
        /// </summary>
        void OnRetrieveStructuresOperationError(object sender, OperationErrorEventArgs e)
        {
            _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnRetrieveStructuresOperationError);
            _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnStructureReadingOperationProgress);
            _selectedMeter.StructureReadingFinished -= new EventHandler<StructureReadEventArgs>(OnStructureReadingFinished);
            this.progressControl.SetInfoState(ab.ReadString("PAT815SeriesConfigurationControl", "operationError", "operationError"), ab.ReadString("PAT815SeriesConfigurationControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
        }

       
        #endregion

      
        /// <summary>
        /// Disposes the editor before leaving this page, then passes the retrieved structures to
        /// the parent form's send step; when the parent is not the read form, only the disposal
        /// happens.
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (this._mmrConfigutation != null)
                {
                    this._mmrConfigutation.Dispose();
                    this._mmrConfigutation = null;

                }
            }
            catch (Exception)
            {

            }

            if (this.Parent is frmReadFromMeter)
                ((frmReadFromMeter)this.Parent).LoadSendMMRStructureControl(_retrievedFiles);
        }

        #region Designer

        /// <summary>
        /// Disposes the designer components when called with disposing set, then calls the base
        /// class.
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
        /// Lays out a four-column table inside a group: row 0 holds the upload button, row 1 the
        /// progress control, and row 2, sized to take the rest of the height, is left for the
        /// editor added later.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MMRConfigurationControl));
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.progressControl = new progressControlClass();
            this.uploadButton = new KryptonButton();
            this.kryptonGroup1 = new KryptonGroup();
            this.mainTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.progressControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.uploadButton, 0, 0);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new Size(672, 538);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = AnchorStyles.Left;
            this.progressControl.AutoSize = true;
            this.mainTableLayoutPanel.SetColumnSpan(this.progressControl, 4);
            this.progressControl.Location = new Point(3, 47);
            this.progressControl.MinimumSize = new Size(526, 50);
            this.progressControl.Name = "progressControl";
            this.progressControl.Padding = new Padding(30, 0, 0, 0);
            this.progressControl.Size = new Size(556, 112);
            this.progressControl.TabIndex = 10;
            this.progressControl.Visible = false;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = AnchorStyles.Left;
            this.uploadButton.AutoSize = true;
            this.uploadButton.Location = new Point(3, 3);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new Size(118, 38);
            this.uploadButton.TabIndex = 11;
            this.uploadButton.Tag = "uploadButton";
            this.uploadButton.Values.Image = ((Image)(resources.GetObject("uploadButton.Values.Image")));
            this.uploadButton.Values.Text = "uploadButton";
            this.uploadButton.Click += new EventHandler(this.uploadButton_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup1.Location = new Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.mainTableLayoutPanel);
            this.kryptonGroup1.Size = new Size(676, 542);
            this.kryptonGroup1.TabIndex = 3;
            // 
            // MMRConfigurationControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "MMRConfigurationControl";
            this.Size = new Size(676, 542);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
