using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using Reader5.DostawcaDanych;

namespace Reader5.OdczytZMiernika
{
    /// <summary>
    /// Reads the given memory types from a meter and shows the progress. ReadData returns when the
    /// read has ended, so GetDane can be called right after it. With saveToFile the page also
    /// writes what it read into a new .val6 through its frmReadFromMeter.
    /// </summary>
    internal class controlReadData : baseControlReadFromMeter
    {
        private KryptonManager _kryptonManager;
        private Meter _selectedMeter;
        private List<MemoryStructure.MemoryType> _memoryTypes;
        private bool _saveToFile;
        private List<MemoryStructure> _dane = new List<MemoryStructure>();

        // Set by the meter's handlers (worker threads) and watched by ReadData.
        private volatile bool _czekaj;
        private volatile bool _blad;
        private FilesConfig _filesConfig;
        private List<FileParameters>.Enumerator _currentFile;

        private TableLayoutPanel tableLayoutPanel1;
        private progressControlClass progresControl;

        internal controlReadData(KryptonManager managerKryptona, Lang lang, Fetcher fetcher, Meter selectedMeter, List<MemoryStructure.MemoryType> memoryTypes, bool saveToFile, ReaderSettings readerSettings)
        {
            InitializeComponent();
            _kryptonManager = managerKryptona;
            _lang = lang;
            _selectedMeter = selectedMeter;
            _memoryTypes = memoryTypes;
            _saveToFile = saveToFile;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridDataCellList, PaletteState.Normal);
            _lang.WczytajAutoDlaKontenera(Controls, false, Name);
            _titleLabel = _lang.ReadString("controlReadData", "labelTitle", "labelTitle").Replace("%1%", _selectedMeter.BasicInformation.MeterName);
        }

        /// <summary>
        /// Reads every memory type in turn and waits, pumping messages, until the meter has
        /// answered. File areas (File_Sftp, File_Flasher) are read file by file from the meter's
        /// file list; any other type is read as one structure.
        /// </summary>
        internal void ReadData(controlReadData kontrolka)
        {
            isBusy = true;
            _dane.Clear();
            _blad = false;
            _selectedMeter.OperationError += OnOperationError;
            _selectedMeter.OperationProgress += OnOperationProgress;
            _selectedMeter.StructureReadingFinished += OnStructureReadingFinished;
            _selectedMeter.ConfigRetrievingFinished += OnConfigRetrievingFinished;

            kontrolka.progresControl.SetInfoState(_lang.ReadString("controlReadData", "testData", "testData"), _lang.ReadString("controlReadData", "readind", "readind"), false, 2);
            kontrolka.progresControl.SetProgressBar();
            kontrolka.progresControl.SetProgresState(0, 100, 0);

            foreach (MemoryStructure.MemoryType typ in _memoryTypes)
            {
                _czekaj = true;
                _filesConfig = null;
                if (typ == MemoryStructure.MemoryType.File_Sftp || typ == MemoryStructure.MemoryType.File_Flasher)
                    _selectedMeter.RetrieveStructureConfig(typ);
                else
                    _selectedMeter.ReadStructure(new StructureConfig());

                while (_czekaj)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                if (_blad)
                    break;
            }

            _selectedMeter.OperationError -= OnOperationError;
            _selectedMeter.OperationProgress -= OnOperationProgress;
            _selectedMeter.StructureReadingFinished -= OnStructureReadingFinished;
            _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
            isBusy = false;

            if (_blad || IsDisposed)
                return;

            kontrolka.progresControl.SetInfoState(_lang.ReadString("controlReadData", "readOK", "readOK"), false, 1);
            if (_saveToFile && FindForm() is frmReadFromMeter)
            {
                frmReadFromMeter okno = (frmReadFromMeter)FindForm();
                DataMeterVAL6Class db = okno.CreateTMP_PlikDanych(_selectedMeter);
                foreach (MemoryStructure structure in _dane)
                    db.AddRow(structure, db.StartAddMeterTest1(_selectedMeter, structure), _selectedMeter);
                okno.SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
                okno.SaveAsFileFrom();
            }
        }

        internal List<MemoryStructure> GetDane()
        {
            return _dane;
        }

        /// <summary>
        /// Ends a read that is still waiting when the host drops the page or closes.
        /// </summary>
        public override void CleanupControl()
        {
            _blad = true;
            _czekaj = false;
        }

        private void OnConfigRetrievingFinished(object sender, ConfigRetrievedEventArgs e)
        {
            _filesConfig = e.Config as FilesConfig;
            if (_filesConfig == null)
            {
                _czekaj = false;
                return;
            }
            _currentFile = _filesConfig.AvailableFiles.GetEnumerator();
            ReadNextFile();
        }

        private void ReadNextFile()
        {
            if (_currentFile.MoveNext())
            {
                _filesConfig.SelectedFile = _currentFile.Current;
                _selectedMeter.ReadStructure(_filesConfig);
            }
            else
                _czekaj = false;
        }

        private void OnStructureReadingFinished(object sender, StructureReadEventArgs e)
        {
            _dane.Add(e.Structure);
            if (_filesConfig != null)
                ReadNextFile();
            else
                _czekaj = false;
        }

        private void OnOperationProgress(object sender, OperationProgressEventArgs e)
        {
            if (!IsDisposed)
                BeginInvoke(new MethodInvoker(() => progresControl.UpdateProgressBar(e.ProgressValue)));
        }

        /// <summary>
        /// A wrong PIN is forgotten so the next attempt asks for it again.
        /// </summary>
        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.PinInvalid)
            {
                if (FindForm() is frmReadFromMeter)
                    ((frmReadFromMeter)FindForm()).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "pinInvalidError", "pinInvalidError"), false, 0);
            }
            else
                progresControl.SetInfoState(_lang.ReadString("controlReadData", "readError", "readError"), false, 0);
            _blad = true;
            _czekaj = false;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.progresControl = new progressControlClass();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progresControl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // progresControl
            // 
            this.progresControl.Anchor = AnchorStyles.None;
            this.progresControl.AutoSize = true;
            this.progresControl.MinimumSize = new System.Drawing.Size(526, 0);
            this.progresControl.Name = "progresControl";
            // 
            // controlReadData
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlReadData";
            this.Size = new System.Drawing.Size(689, 451);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
