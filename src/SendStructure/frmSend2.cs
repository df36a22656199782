/*
 * Two wizard pages drive file transfers to a meter through its event-based API. The first walks a
 * list of file structures and sends one at a time. Each SendingStructureFinished event, or a
 * handled FileExists error, moves a shared index forward and issues the next send, until the list
 * ends or an error stops it. The second reads the meter's file configuration to find its update
 * folder, compares the server's version with the meter's, downloads and unpacks an update archive,
 * and hands the resulting file list to a frmReadFromMeter parent. Both pages report state through
 * a progress control and stay subscribed to meter events only while an operation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Reader5.OdczytZMiernika;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using DaslFetcher.Meters;

using System.Drawing.Imaging;
using DaslFetcher.DataProviders;
using ComponentFactory.Krypton.Toolkit;

using Ionic.Zip;



namespace Reader5.SendStructure
{
    /// <summary>
    /// A progress page that sends each entry of a file-structure list to the meter in order. It
    /// moves on only when the meter reports that the previous send finished, or when a FileExists
    /// error has been answered.
    /// </summary>
    internal class SendMmrMemoryStructure : baseControlSendToMeter
    {
        private Fetcher _fetcher;
        private Meter _selectedMeter;
        private List<FilesStructure> _listOfStructures;
        private KryptonManager _kryptonManager;
        private Lang _lang;
        /// <summary>
        /// Position in _listOfStructures of the file being sent. Both the finish handler and the
        /// error handler advance it, and GenerateTextProgress uses it for the "n/total" label.
        /// </summary>
        private int _indexFile;

        private List<MemoryStructure>.Enumerator _currentStructure;
        private int _currentStructureDisplayIterator;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private progressControlClass progresControl;

        public SendMmrMemoryStructure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised once, after the last entry is sent, and before the parent form closes. It is not
        /// raised on an error, nor when the user declines to overwrite the final file.
        /// </summary>
        public event EventHandler SendingCompleted;

        /// <summary>
        /// The language object loads this container's texts by Name and supplies titleText. The
        /// palette supplies both background colours, so the page matches the current Krypton theme.
        /// </summary>
        public SendMmrMemoryStructure(KryptonManager kryptonManager,
                                   Fetcher fetcher, 
                                   Meter selectedMeter, 
                                   Lang lang,
                                   List<FilesStructure> listOfStructures)
        {
            InitializeComponent();

            _fetcher = fetcher;
            _selectedMeter = selectedMeter;
            _listOfStructures = listOfStructures;
            _lang = lang;
            _kryptonManager = kryptonManager;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient,
                                                                PaletteState.Normal);
            tableLayoutPanel1.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,
                                                                    PaletteState.Normal);


            _lang.WczytajAutoDlaKontenera(Controls, false, Name);

            titleText =  _lang.ReadString("SendMemoryStructuresControl", "labelTitle", "");

            if(_listOfStructures.Count == 0)
            {
                ParentForm.Close();
            }
            // Shows "1/N" and the first description at once, before Start is called. When N is 0,
            // GenerateTextProgress does nothing, because the check 0 > 0 fails.
            _indexFile = 0;
            GenerateTextProgress();
            
        }


        /// <summary>
        /// Subscribes to the three meter events before the first send, so no completion or error is
        /// missed. The handlers stay subscribed from file to file and are removed only when the
        /// list ends or an error stops the sequence.
        /// </summary>
        public void Start()
        {
            _currentStructureDisplayIterator = 0;
            if (_listOfStructures.Count != 0)
            {

                _indexFile = 0;
                _selectedMeter.OperationError += OnOperationError;
                _selectedMeter.OperationProgress += OnOperationProgress;
                _selectedMeter.SendingStructureFinished += OnSendingStructureFinished;
                // The first send runs on a worker thread after a one-second pause. Every later
                // send is issued directly from the meter's event handlers.
                SendCurrentStructure();



            }
            else
            {
                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "noStructuresToSendText", ""), _lang.ReadString("SendMemoryStructuresControl", "noStructuresToSendExtraText", ""), false, 0);
            }

        }


        /// <summary>
        /// The meter calls this after each file. With three files, the index goes 0→1 and 1→2, each
        /// time sending the next entry; going 2→3 reaches the else branch, which finishes the
        /// sequence.
        /// </summary>
        private void OnSendingStructureFinished(object sender, EventArgs e)
        {
            _indexFile++;
            if(_listOfStructures.Count > _indexFile)
            {
                GenerateTextProgress();
                // A new FilesStructure is built for each send, copying only the file information
                // and the Delete flag. Overwrite is not set here, unlike the retry that follows a
                // Yes to the overwrite question.
                MemoryStructure tempMemoryStructure = new FilesStructure();
                ((FilesStructure)tempMemoryStructure).FileInformation = _listOfStructures[_indexFile].FileInformation;
                ((FilesStructure)tempMemoryStructure).Delete = _listOfStructures[_indexFile].Delete;
                _selectedMeter.SendStructure(tempMemoryStructure);
            }
            else
            {
                // Unsubscribing first stops later meter events from reaching this page after it
                // has reported success.
                _selectedMeter.OperationError -= OnOperationError;
                _selectedMeter.OperationProgress -= OnOperationProgress;
                _selectedMeter.SendingStructureFinished -= OnSendingStructureFinished;


                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullText", ""), _lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullExtraText", ""), false, 1);

                // Passes the serial number and the PIN that just worked to a SenderForm parent.
                if(Parent is SenderForm)
                {
                    ((SenderForm)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
                }
                if (SendingCompleted != null)
                {
                    SendingCompleted(this, EventArgs.Empty);
                }

                // The one-second pause keeps the success text on screen before the parent form
                // closes.
                System.Threading.Thread.Sleep(1000);
                if (Parent is Form)
                {
                    ((Form)Parent).Close();
                }

            }
        }

        /// <summary>
        /// Progress arrives from the meter's thread, so the bar update is marshalled through Invoke
        /// when needed. Update repaints at once instead of waiting for the message loop.
        /// </summary>
        private void OnOperationProgress(object sender, OperationProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(()=>
                {
                    progresControl.UpdateProgressBar(e.ProgressValue);
                    progresControl.Update();
                }));
            }
            else
            {
                progresControl.UpdateProgressBar(e.ProgressValue);
                progresControl.Update();
            }

        }


        /// <summary>
        /// Decides by error type whether the sequence stops, retries the same file or moves on.
        /// NotSupportedInCurrentState is ignored and leaves all handlers subscribed.
        /// </summary>
        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            switch (e.ErrorType)
            {
                case OperationErrorEventArgs.OperationErrorType.NotSupportedInCurrentState:
                    break;
                // A wrong PIN ends the whole sequence. The handlers are removed, and the
                // SenderForm parent is passed null in place of the PIN.
                case OperationErrorEventArgs.OperationErrorType.InvalidPin:
                    _selectedMeter.OperationError -= OnOperationError;
                    _selectedMeter.OperationProgress -= OnOperationProgress;
                    _selectedMeter.SendingStructureFinished -= OnSendingStructureFinished;
                    if (Parent is SenderForm)
                    {
                        ((SenderForm)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                    }

                    KryptonMessageBox.Show(_lang.ReadString("SendMemoryStructuresControl", "pinInvalidError", ""),
                       titleText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case OperationErrorEventArgs.OperationErrorType.FileExists:

                    // The quoted description names the file in the overwrite question. Yes resends
                    // the same index with Overwrite set. No skips to the next index, or ends with
                    // the success text if this was the last file.
                    string tempDescription = _listOfStructures[_indexFile].FileInformation.Description;
                    // Raised on the meter's thread; the question is asked on the page's thread.
                    if((DialogResult)Invoke(new Func<DialogResult>(() => KryptonMessageBox.Show(string.Format( _lang.ReadString("SendMemoryStructuresControl", "overwriteQuestion", ""), "\""+tempDescription+"\""),
                       titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question))) == DialogResult.Yes)
                    {
                        GenerateTextProgress();
                        MemoryStructure tempMemoryStructure = new FilesStructure();
                        ((FilesStructure)tempMemoryStructure).FileInformation = _listOfStructures[_indexFile].FileInformation;
                        ((FilesStructure)tempMemoryStructure).Overwrite = true;
                        ((FilesStructure)tempMemoryStructure).Delete = _listOfStructures[_indexFile].Delete;
                        _selectedMeter.SendStructure(tempMemoryStructure);
                    }
                    else
                    {
                        // Skipping works like a normal finish. With two files and a No on the
                        // second, the index becomes 2 and the sequence ends.
                        _indexFile++;
                        if (_listOfStructures.Count > _indexFile)
                        {
                            GenerateTextProgress();
                            MemoryStructure tempMemoryStructure = new FilesStructure();
                            ((FilesStructure)tempMemoryStructure).FileInformation = _listOfStructures[_indexFile].FileInformation;
                            ((FilesStructure)tempMemoryStructure).Delete = _listOfStructures[_indexFile].Delete;
                            _selectedMeter.SendStructure(tempMemoryStructure);
                        }
                        else
                        {
                            _selectedMeter.OperationError -= OnOperationError;
                            _selectedMeter.OperationProgress -= OnOperationProgress;
                            _selectedMeter.SendingStructureFinished -= OnSendingStructureFinished;


                            // This path shows the success text but does not raise
                            // SendingCompleted, pass the PIN, or close the form.
                            progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullText", ""), _lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullExtraText", ""), false, 1);

                        }
                    }
                    break;
                // Running out of meter memory stops the sequence with its own error text, and the
                // remaining files are not sent.
                case OperationErrorEventArgs.OperationErrorType.NotEnoughMemory:
                    _selectedMeter.OperationError -= OnOperationError;
                    _selectedMeter.OperationProgress -= OnOperationProgress;
                    _selectedMeter.SendingStructureFinished -= OnSendingStructureFinished;
                    progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "notEnoughSpaceErrorText", ""), _lang.ReadString("SendMemoryStructuresControl", "notEnoughSpaceErrorExtraText", ""), false, 0);

                    break;
                // Every other error type also stops the sequence, with a generic sending-error
                // text.
                default:
                    _selectedMeter.OperationError -= OnOperationError;
                    _selectedMeter.OperationProgress -= OnOperationProgress;
                    _selectedMeter.SendingStructureFinished -= OnSendingStructureFinished;
                    progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "structureSendingErrorText", ""), _lang.ReadString("SendMemoryStructuresControl", "structureSendingErrorExtraText", ""), false, 0);

                    break;

            }

        }

        /// <summary>
        /// Runs on the worker thread created by SendCurrentStructure. It sends the entry at
        /// _indexFile, if one exists, building it the same way the handlers build later sends.
        /// </summary>
        private void SendThread()
        {
            if (_listOfStructures.Count > _indexFile)
            {
                MemoryStructure tempMemoryStructure = new FilesStructure();
                ((FilesStructure)tempMemoryStructure).FileInformation = _listOfStructures[_indexFile].FileInformation;
                ((FilesStructure)tempMemoryStructure).Delete = _listOfStructures[_indexFile].Delete;
                _selectedMeter.SendStructure(tempMemoryStructure);
            }

        }

        /// <summary>
        /// Waits one second on the calling thread, then starts the first send on a new thread, so
        /// the meter call itself does not run on the caller.
        /// </summary>
        private void SendCurrentStructure()
       
        {
            System.Threading.Thread.Sleep(1000);
            System.Threading.Thread tempThreadSend = new System.Threading.Thread(SendThread);
            tempThreadSend.Start();

        }


        /// <summary>
        /// Builds a header from the localised text plus a counter: index 1 of 5 items gives " -
        /// 2/5". The file description goes below it, and the bar is reset to the range 0–100 at 0.
        /// Once the index is past the end, nothing changes.
        /// </summary>
        private void GenerateTextProgress()
        {
            if (_listOfStructures.Count > _indexFile)
            {
                _currentStructureDisplayIterator++;
                string tempCurrProgress = (_indexFile + 1).ToString() + "/" + _listOfStructures.Count.ToString();
                string tempCurrValue = String.Empty;
                tempCurrValue = _listOfStructures[_indexFile].FileInformation.Description;
                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingStructureText", "") + " - " + tempCurrProgress, tempCurrValue, false, 2);
                progresControl.SetProgressBar();
                progresControl.SetProgresState(0, 100, 0);

            }
        }

        /// <summary>
        /// Disposes only the designer components. The meter subscriptions are removed by the
        /// handlers above.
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
        /// Designer layout: one table cell fills the control, and the progress control is centred
        /// in it by Anchor None.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progresControl = new Reader5.OdczytZMiernika.progressControlClass();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progresControl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 435F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(587, 435);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // progresControl
            // 
            this.progresControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progresControl.AutoSize = true;
            this.progresControl.Location = new System.Drawing.Point(30, 161);
            this.progresControl.MinimumSize = new System.Drawing.Size(526, 0);
            this.progresControl.Name = "progresControl";
            this.progresControl.Size = new System.Drawing.Size(526, 112);
            this.progresControl.TabIndex = 0;
            // 
            // SendMmrMemoryStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SendMmrMemoryStructure";
            this.Size = new System.Drawing.Size(587, 435);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
    /// <summary>
    /// A page that fetches an update package and turns it into a list of file structures for the
    /// meter's update folder. Each stage is started by the completion handler of the stage before
    /// it: config read, version check, download, extraction, list handed to the parent.
    /// </summary>
    internal class UpdateMeterControl : baseControlSendToMeter
    {

        private Meter _selectedMeter;
        private Fetcher _fetcher;
        private KryptonManager _kryptonManager;
        /// <summary>
        /// Base name for both the downloaded archive and the folder it is extracted into.
        /// </summary>
        private readonly string _zipName = "UpdatePackage";
        // Firmware address; READER5_UPDATE_URL points it elsewhere (e.g. a local server).
        private static readonly string _updateUrl = Environment.GetEnvironmentVariable("READER5_UPDATE_URL") ?? "http://updates.example/download.php?grupa=PAT_8xx_Software";
        private FilesConfig _filesConfig;
        /// <summary>
        /// Meter-side folder, taken from the first UPTR entry in the meter's file config. It
        /// prefixes each destination in SendUpdateFiles.
        /// </summary>
        private string _updateDestinition;
        private ReaderSettings _readerSettings;
        /// <summary>
        /// Local path of the downloaded archive. It is set in DownloadUpdateFromWeb and deleted
        /// after extraction or cancellation.
        /// </summary>
        private string _downloadDestinition;
        private SendMemoryStructuresControl _sendStructuresControl;
        /// <summary>
        /// Full local paths of the extracted files, cleared before each extraction.
        /// </summary>
        private List<string> _filesToSend;
        /// <summary>
        /// Kept in a field so that disposing the control can cancel an unfinished download.
        /// </summary>
        private System.Net.WebClient _webClient;

        private IContainer components;
        private KryptonGroup kryptonGroup1;
        private TableLayoutPanel tableLayoutPanel1;
        private progressControlClass progressControl;

        public UpdateMeterControl()
        {
            InitializeComponent();
        }
        public UpdateMeterControl(KryptonManager kryptonManager,
                                    Fetcher fetcher,
                                    Meter selectedMeter,
                                    Lang lang,
                                    ReaderSettings readerSettings)
        {
            InitializeComponent();
            _fetcher = fetcher;
            _selectedMeter = selectedMeter;
            _lang = lang;
            _readerSettings = readerSettings;

            _kryptonManager = kryptonManager;

            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient,
                                                                PaletteState.Normal);
            tableLayoutPanel1.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,
                                                                    PaletteState.Normal);


            _lang.WczytajAutoDlaKontenera(Controls, false, Name);
            Disposed += OnControlDisposed;

            titleText = _lang.ReadString("UpdateMeterControl", "labelTitle", "");
            _filesToSend = new List<string>();
        }

        /// <summary>
        /// Cancelling makes WebClient raise its completion with Cancelled set. OnDownloadCompleted
        /// then deletes the partial archive, unless the archive is empty.
        /// </summary>
        private void OnControlDisposed(object sender, EventArgs e)
        {
            if(_webClient != null)
            {
                _webClient.CancelAsync();
            }
        }
        /// <summary>
        /// Only starts the config read; the rest of the chain follows from the handlers.
        /// </summary>
        public void Start()
        {
            RetrieveMeterConfig();
        }


        /// <summary>
        /// Gives a frmReadFromMeter parent the current serial number and PIN, then subscribes both
        /// config handlers before asking the meter for its file configuration. The answer arrives
        /// through OnConfigRetrievingFinished or OnConfigRetrievingOperationError.
        /// </summary>
        private void RetrieveMeterConfig()
        {

            if(Parent is frmReadFromMeter)
            {
                ((frmReadFromMeter)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
            }
            _selectedMeter.ConfigRetrievingFinished += OnConfigRetrievingFinished;
            _selectedMeter.OperationError += OnConfigRetrievingOperationError;

            progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "initialization", "initialization"), _lang.ReadString("UpdateMeterControl", "pleaseWait", "pleaseWait"), true, 2);
            progressControl.SetProgressBar();
            progressControl.SetProgresState(0, 100, 0);
            _selectedMeter.RetrieveStructureConfig(MemoryStructure.MemoryType.ConfigOfFiles);
        }

        /// <summary>
        /// Both branches unsubscribe, so one request gets one answer. A wrong PIN clears the stored
        /// PIN and steps the parent back a page before showing the message; any other error shows a
        /// generic failure on this page.
        /// </summary>
        private void OnConfigRetrievingOperationError(object sender, OperationErrorEventArgs e)
        {
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.InvalidPin)
            {
                _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
                _selectedMeter.OperationError -= OnConfigRetrievingOperationError;
                if (Parent is frmReadFromMeter)
                {
                    ((frmReadFromMeter)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                    ((frmReadFromMeter)Parent).PreviousControl();
                }
                 KryptonMessageBox.Show(_lang.ReadString("UpdateMeterControl", "pinInvalidError", ""),
                        Title, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
                _selectedMeter.OperationError -= OnConfigRetrievingOperationError;
                progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "operationError", "operationError"), _lang.ReadString("UpdateMeterControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);

            }
        }


        private void OnConfigRetrievingFinished(object sender, ConfigRetrievedEventArgs e)
        {
            _selectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
            _selectedMeter.OperationError -= OnConfigRetrievingOperationError;

            // The config is cast to FilesConfig, matching the ConfigOfFiles request. The first
            // UPTR entry wins. If there is none, the destination stays empty and the process stops
            // with an error.
            _filesConfig = (FilesConfig)e.Config;
            foreach(FileParameters tempFileParam in _filesConfig.AvailableFiles)
            {
                if(tempFileParam.Type == FileParameters.FileType.UPTR)
                {
                    _updateDestinition = tempFileParam.Path;
                    break;
                }
            }

            if (string.IsNullOrEmpty(_updateDestinition))
            {
                progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "operationError", "operationError"), _lang.ReadString("UpdateMeterControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
                return;
            }
            DownloadUpdateFromWeb();

        }

        /// <summary>
        /// Chooses the archive path, asks the server for its version string, compares it with the
        /// meter's version, then starts the asynchronous download. Any exception in these steps
        /// shows the connection-error message.
        /// </summary>
        private void DownloadUpdateFromWeb()
        {
            // Without a default output directory, the archive goes to the per-user local
            // application data folder as UpdatePackage.zip.
            if(string.IsNullOrEmpty(_readerSettings.DefaultOutputDirectory))
            {
                _downloadDestinition = Application.LocalUserAppDataPath + "\\" + _zipName + ".zip";
            }
            else
            {
                _downloadDestinition = _readerSettings.DefaultOutputDirectory + "\\" + _zipName + ".zip";

            }

            progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "downloading", "downloading"), _lang.ReadString("UpdateMeterControl", "pleaseWait", "pleaseWait"), false, 2);
            progressControl.SetProgressBar();
            progressControl.SetProgresState(0, 100, 0);

            try
            {
                // The version query uses the same address plus "&version=true" and a five-second
                // timeout. The reply body is read as UTF-8 text.
                System.Net.HttpWebRequest tempRequestVersion = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_updateUrl + "&version=true");
                tempRequestVersion.Proxy = System.Net.WebRequest.DefaultWebProxy;
                tempRequestVersion.Timeout = 5000;

                System.Net.WebResponse tempResponseVersion = tempRequestVersion.GetResponse();
                String tempServerVersion = new System.IO.StreamReader(tempResponseVersion.GetResponseStream(), System.Text.Encoding.UTF8).ReadToEnd();
                tempResponseVersion.Close();

                String tempMeterVersion = _selectedMeter.BasicInformation.SoftwareVersion;

                // Both strings must parse as System.Version, and a malformed one throws into the
                // catch. The comparison is numeric: server "1.4" is lower than meter "1.10", so
                // that case asks the user.
                Version serverVersion = new Version(tempServerVersion);
                Version meterVersion = new Version(tempMeterVersion);


                // Only an older server version triggers the question; an equal or newer one
                // downloads without asking. Answering No returns the parent to its previous page.
                if (serverVersion.CompareTo(meterVersion) < 0)
                {
                    if (KryptonMessageBox.Show(_lang.ReadString("UpdateMeterControl", "compareVersions", "compareVersions"),
                           titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        if (Parent is frmReadFromMeter)
                        {
                            ((frmReadFromMeter)Parent).PreviousControl();
                        }
                        return;
                    }
                }



                _webClient = new System.Net.WebClient();
                _webClient.DownloadFileCompleted += OnDownloadCompleted;
                _webClient.DownloadProgressChanged += OnDownloadProgressChanged;
                
                // The download runs asynchronously. Progress and completion arrive through the two
                // handlers attached just above.
                _webClient.DownloadFileAsync(new System.Uri(_updateUrl), _downloadDestinition);
            }
            catch (System.Exception ex)
            {
                KryptonMessageBox.Show(_lang.ReadString("UpdateMeterControl", "internetConnectionError", ""),
                     titleText, MessageBoxButtons.OK, MessageBoxIcon.Error);


            }

        }

        private void OnDownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            progressControl.UpdateProgressBar(e.ProgressPercentage);
            progressControl.Update();
        }

        /// <summary>
        /// A zero-length file counts as a failed download, and this check runs before the Cancelled
        /// check. A cancelled download deletes the archive; otherwise extraction starts.
        /// </summary>
        private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _webClient.DownloadFileCompleted -= OnDownloadCompleted;
            _webClient.DownloadProgressChanged -= OnDownloadProgressChanged;

            if (File.Exists(_downloadDestinition) && new FileInfo(_downloadDestinition).Length == 0)
            {
                progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "downloadError", "downloadError"), _lang.ReadString("UpdateMeterControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
                return;
            }

            if (e.Cancelled)
            {
                File.Delete(_downloadDestinition);
            }
            else
            {
                UnzipFiles();
            }
        }

        /// <summary>
        /// Recreates an empty UpdatePackage folder beside the archive, extracts every entry into it
        /// and records each path. It then deletes the archive and moves on to sending. For example,
        /// with the archive in C:\Out, the entries land in C:\Out\UpdatePackage.
        /// </summary>
        private void UnzipFiles()
        {
            _filesToSend.Clear();

            string tempDirPath = Path.GetDirectoryName(_downloadDestinition) + "\\" + _zipName;
            // Deleting the old folder first keeps files from an earlier package out of this
            // folder.
            if (Directory.Exists(tempDirPath))
            {
                Directory.Delete(tempDirPath, true);
            }
            Directory.CreateDirectory(tempDirPath);
            FileInfo tempFileInfo = new FileInfo(_downloadDestinition);
            if (tempFileInfo.Length == 0)
            {
                progressControl.SetInfoState(_lang.ReadString("UpdateMeterControl", "operationError", "operationError"), _lang.ReadString("UpdateMeterControl", "operationErrorExtraText", "operationErrorExtraText"), false, 0);
                return;
            }
            using (ZipFile zip = ZipFile.Read(_downloadDestinition))
            {
                foreach (ZipEntry tempZipEntry in zip)
                {
                    tempZipEntry.Extract(tempDirPath);
                    // Each path joins the folder with the entry name as stored in the archive.
                    _filesToSend.Add(tempDirPath + "\\" + tempZipEntry.FileName);
                }
            }

            File.Delete(_downloadDestinition);

            SendUpdateFiles();
        }

        /// <summary>
        /// Wraps each extracted file as a UPTR FilesStructure with Overwrite set, its local path as
        /// the source and the meter folder plus the file name as the destination; fw.bin, for
        /// example, goes to the UPTR path followed by \fw.bin. The list is handed to
        /// LoadSendUpdateControl on a frmReadFromMeter parent; with any other parent, nothing
        /// further happens.
        /// </summary>
        private void SendUpdateFiles()
        {
            List<MemoryStructure> tempListOfFileStructures = new List<MemoryStructure>();

            foreach (string tempString in _filesToSend)
            {
               
                FilesStructure tempFileStructure = new FilesStructure();
                FileInfo tempFileInfo = new FileInfo(tempString);
                tempFileStructure.Destinition = _updateDestinition + "\\" + tempFileInfo.Name;
                tempFileStructure.Overwrite = true;
                tempFileStructure.FileInformation.Type = FileParameters.FileType.UPTR;
                tempFileStructure.FileInformation.Path = tempString;

                tempListOfFileStructures.Add(tempFileStructure);
            }

            if (Parent is frmReadFromMeter)
            {
                ((frmReadFromMeter)Parent).LoadSendUpdateControl(tempListOfFileStructures);
            }



        }

        /// <summary>
        /// Disposes only the designer components; the download is cancelled by OnControlDisposed.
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
        /// Designer layout: a Krypton group fills the control and holds a table with the progress
        /// control centred in it.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressControl = new Reader5.OdczytZMiernika.progressControlClass();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(694, 537);
            this.kryptonGroup1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progressControl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 533);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressControl.AutoSize = true;
            this.progressControl.Location = new System.Drawing.Point(82, 210);
            this.progressControl.MinimumSize = new System.Drawing.Size(526, 0);
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(526, 112);
            this.progressControl.TabIndex = 0;
            // 
            // UpdateMeterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "UpdateMeterControl";
            this.Size = new System.Drawing.Size(694, 537);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
