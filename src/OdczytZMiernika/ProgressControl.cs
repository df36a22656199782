/*
 * Reads a meter data file on a background thread and reports progress in an embedded
 * progressControlClass box. ParseFile puts the box into its gold in-progress state and starts a
 * thread that builds a ReadFromFile reader, hooks its structure and error events, and reads the
 * file at Path. When a structure arrives, the handler trims its results for some meter models and
 * stores them through a temporary data object from the hosting frmReadFromMeter form. It then
 * turns the box green and has the form save on the UI thread before raising PernamendEnd. A read
 * error instead turns the box pink and shows a localized message.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using DaslFetcher.Meters;
using Reader5.DostawcaDanych;
using System.Threading;

namespace Reader5.OdczytZMiernika
{
    internal class ProgressControl : baseControlReadFromMeter
    {
        /// <summary>
        /// Signature of the PernamendEnd event, which is raised at the very end of a successful
        /// import, after the form's save has run.
        /// </summary>
        public delegate void End();
        public event End PernamendEnd;

        private Lang _lang;
        private KryptonManager _kryptonManager;

        /// <summary>
        /// File to parse; only the three-argument constructor sets it.
        /// </summary>
        private string Path;
        Thread trd;
        /// <summary>
        /// Kept in a field so the structure handler can read the Meter of the reader that raised
        /// it.
        /// </summary>
        ReadFromFile readfile;

        public ProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs the Krypton manager for colors, the language object for texts and the path of the
        /// file to read.
        /// </summary>
        public ProgressControl(KryptonManager managerKryptona, Lang lang,  string _path)
        {
            InitializeComponent();

            // In the designer none of the runtime setup runs, so _lang, _kryptonManager and Path
            // stay null there.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                Path = _path;

                //podmiana kolorów
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

                _lang = lang;
                // Loads the localized texts for the child controls and then the title, both read
                // from _lang under this control's Name.
                _lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                _titleLabel = _lang.ReadString(this.Name, "labelTitle", "labelTitle");
            }
        }

        /// <summary>
        /// Must be called after the three-argument constructor, because it reads texts from _lang
        /// and hands Path to the worker.
        /// </summary>
        public void ParseFile()
        {
            groupSearching.SetInfoState(_lang.ReadString("ProgressControl", "labelParse", "labelParse"), _lang.ReadString("ProgressControl", "labelwait", "labelwait"), true, 2);
            groupSearching.Visible = true;
            // The read runs off the UI thread so the marquee keeps moving; as a background thread
            // it does not keep the process alive on exit.
            trd = new Thread(StartParse);
            trd.IsBackground = true;
            trd.Start();
        }

        /// <summary>
        /// Runs on the thread that raises StructureFromFile and relies on this control being hosted
        /// in a frmReadFromMeter form.
        /// </summary>
        void readfile_StructureFromFile(StructureReadEventArgs structure){

            DataMeterVAL6Class db = ((frmReadFromMeter)FindForm()).CreateTMP_PlikDanych(readfile.Meter);

            // For these three models the PAT_PLUS table is generated and filled. This happens
            // before the trimming below, while the result lists still hold every entry.
            if (readfile.Meter.Model == Meter.MeterModel.Taltevan_Radiary_Imagin
                || readfile.Meter.Model == Meter.MeterModel.PTB_TPSM1 
                || readfile.Meter.Model == Meter.MeterModel.PTB_TPSM
                )
            {
                db.GenerateTablepatPlus("PAT_PLUS", readfile.Meter);
                db.AddToSimplePatTAble(readfile.Meter, (DaslFetcher.Structures.BanksAndCellsStructure)structure.Structure);
            }

            // For this model the first 14 entries of each non-empty result list are removed.
            if (readfile.Meter.Model == Meter.MeterModel.Taltevan_Radiary_Imagin)
            {
                DaslFetcher.Structures.BanksAndCellsStructure realStrcuture = (DaslFetcher.Structures.BanksAndCellsStructure)structure.Structure;
                
                foreach (var bank in realStrcuture.Structure)
                {
                    if (bank.Count != 0)
                    {
                        for (int ci = 0; ci < bank.Count; ci++)
                        {
                            // Cells with no results are skipped, so only filled lists are trimmed.
                            if (bank[ci].Results.Count != 0)
                                bank[ci].Results.RemoveRange(0, 14);
                        }
                    }
                }
            }
            
            // For the PTB models the first 9 entries are dropped instead. PTB_TPS4 is trimmed here
            // even though it gets no PAT_PLUS table above.
            if (readfile.Meter.Model == Meter.MeterModel.PTB_TPSM1 || readfile.Meter.Model == Meter.MeterModel.PTB_TPSM || readfile.Meter.Model == Meter.MeterModel.PTB_TPS4)
            {
                
                // This cast yields the same object as structure.Structure, so the in-place
                // RemoveRange calls change what StartAddMeterTest1 and AddRow receive below.
                DaslFetcher.Structures.BanksAndCellsStructure realStrcuture = (DaslFetcher.Structures.BanksAndCellsStructure)structure.Structure;

                foreach (var bank in realStrcuture.Structure)
                {
                    if (bank.Count != 0)
                    {
                        for (int ci = 0; ci < bank.Count; ci++)
                        {
                            if (bank[ci].Results.Count != 0)
                                bank[ci].Results.RemoveRange(0, 9);
                        }
                    }
                }
            }

            DataMeterVAL5Class.AdresDocelowy docel = db.StartAddMeterTest1(readfile.Meter, structure.Structure);
            db.AddRow(structure.Structure, docel, readfile.Meter);

            // State 1 is the green box with the marquee hidden; this overload replaces only the
            // detail text and keeps the heading set by ParseFile.
            groupSearching.SetInfoState(_lang.ReadString("ProgressControl", "importOK", "importOK"), false,  1);
            // Invoke blocks until the UI thread has cleared isBusy and saved, so subscribers to
            // PernamendEnd run after the save.
            PernamentEnd1();
            PernamendEnd();
        }
        private delegate void invokeDelegatPernamentEnd();

        /// <summary>
        /// Marshals the end-of-import work onto the thread that owns this control.
        /// </summary>
        private void PernamentEnd1()
        {
            invokeDelegatPernamentEnd delegat = new invokeDelegatPernamentEnd(PernamentEnd_Invoked);
            this.Invoke(delegat);
        }

        /// <summary>
        /// Runs on the UI thread and marks the control idle before asking the host form to save.
        /// </summary>
        private void PernamentEnd_Invoked()
        {
            isBusy = false;
            ((frmReadFromMeter)FindForm()).SaveAsFileFrom();
        }

        /// <summary>
        /// Worker-thread entry point. Both events are subscribed before Read starts, so any
        /// structure or error it raises reaches the handlers.
        /// </summary>
        void StartParse()
        {
            
            readfile = new ReadFromFile();
            readfile.StructureFromFile += new ReadFromFile.StructureFrom(readfile_StructureFromFile);
            readfile.ErrorEnum += new ReadFromFile.Error(readfile_ErrorEnum);
            readfile.Read(Path);
        }

        /// <summary>
        /// Shows each known error as a pink state-0 box with the marquee stopped. Error values not
        /// listed here leave the display unchanged.
        /// </summary>
        void readfile_ErrorEnum(OperationErrorEventArgs.OperationErrorType error)
        {
            switch (error)
            {
                case OperationErrorEventArgs.OperationErrorType.FileNotFound:
                    groupSearching.SetInfoState(_lang.ReadString("ProgressControl", "FileNotFound", "FileNotFound"), false, 0);
                    break;
                case OperationErrorEventArgs.OperationErrorType.Read:
                    groupSearching.SetInfoState(_lang.ReadString("ProgressControl", "TransferError", "TransferError"), false, 0);
                    break;
                case OperationErrorEventArgs.OperationErrorType.WrongFile:
                    groupSearching.SetInfoState(_lang.ReadString("ProgressControl", "Unknown_Format", "Unknown_Format"), false, 0);
                    break;
            } 
        }

        #region generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupSearching = new Reader5.OdczytZMiernika.progressControlClass();
            this.SuspendLayout();
            // 
            // groupSearching
            // 
            this.groupSearching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupSearching.AutoSize = true;
            this.groupSearching.Location = new System.Drawing.Point(3, 13);
            this.groupSearching.MinimumSize = new System.Drawing.Size(526, 0);
            this.groupSearching.Name = "groupSearching";
            this.groupSearching.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.groupSearching.Size = new System.Drawing.Size(556, 112);
            this.groupSearching.TabIndex = 10;
            this.groupSearching.Visible = false;
            // 
            // ProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupSearching);
            this.Name = "ProgressControl";
            this.Size = new System.Drawing.Size(579, 143);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private progressControlClass groupSearching;

        #endregion
    }
}
