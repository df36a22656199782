/*
 * Uploads a list of memory structures to a meter one at a time and shows each step in the embedded
 * progress control. Start creates an enumerator over the list and subscribes to three meter
 * events. Each structure is sent on a new thread. The meter's finished, progress and error events
 * are marshalled back to the control's thread, where SelectNextStructure advances the shared
 * enumerator and SendCurrentStructure starts the next send. When the list runs out or an error
 * stops the run, the handlers unsubscribe and the progress control shows the final state.
 */
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DaslFetcher.Structures;

using DaslFetcher.Structures.Base;

using Reader5.OdczytZMiernika;
namespace Reader5.SendStructure
{
    internal partial class SendMemoryStructuresControl : baseControlSendToMeter
    {
        private Fetcher _fetcher;
        private Meter _selectedMeter;
        private List<MemoryStructure> _listOfStructures;
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        private Lang _lang;

        /// <summary>
        /// A struct enumerator kept in a field, so each MoveNext in SelectNextStructure advances
        /// the same position; if the list is changed after Start, List's enumerator throws
        /// InvalidOperationException on the next MoveNext.
        /// </summary>
        private List<MemoryStructure>.Enumerator _currentStructure;
        /// <summary>
        /// One-based count of the structures reached so far, shown to the user as "n/total"; Start
        /// resets it.
        /// </summary>
        private int _currentStructureDisplayIterator;
        
        /// <summary>
        /// Builds only the layout; the meter, language and structure list stay unset.
        /// </summary>
        public SendMemoryStructuresControl()
        {
            InitializeComponent();
        }

        public event EventHandler SendingCompleted;

        public SendMemoryStructuresControl(ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager, Fetcher fetcher, Meter selectedMeter, Lang lang, List<MemoryStructure> listOfStructures)
        {
            InitializeComponent();
            _fetcher = fetcher;
            _selectedMeter = selectedMeter;
            _listOfStructures = listOfStructures;
            _lang = lang;
            _kryptonManager = kryptonManager;
            // Both background colours come from the Krypton global palette so the control follows
            // the current theme.
            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            tableLayoutPanel1.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlPanel, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            _lang.WczytajAutoDlaKontenera(Controls, false, Name);
            titleText = _lang.ReadString("SendMemoryStructuresControl", "labelTitle");
            // With an empty list the hosting form is closed only if the control already sits in
            // one; otherwise ParentForm is null and nothing happens.
            if (_listOfStructures.Count == 0)
            {
                ParentForm?.Close();
            }
        }

        public void Start()
        {
            // A fresh enumerator sits before the first element, so the first MoveNext lands on the
            // first structure; calling Start again restarts from the beginning.
            _currentStructure = _listOfStructures.GetEnumerator();
             _currentStructureDisplayIterator = 0;
            // Events are subscribed only when there is at least one structure, so an empty list
            // only shows the no-structures message.
            if (SelectNextStructure())
            {
                _selectedMeter.OperationProgress += new EventHandler<OperationProgressEventArgs>(OnOperationProgress);
                _selectedMeter.OperationError += new EventHandler<OperationErrorEventArgs>(OnOperationError);
                _selectedMeter.SendingStructureFinished += new EventHandler(OnSendingStructureFinished);

                SendCurrentStructure();
            }
            else
            {
                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "noStructuresToSendText"), _lang.ReadString("SendMemoryStructuresControl", "noStructuresToSendExtraText"), false, 0);
            }
        }

        /// <summary>
        /// Raised by the meter, possibly on the sending thread; the handling is marshalled to
        /// the control's thread.
        /// </summary>
        private void OnSendingStructureFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the raising thread until the handler has run on the control's
                // thread.
                Invoke(new Action(() => OnSendingStructureFinished(sender, e)));
                return;
            }
           
            // Each finished structure advances the enumerator, and the next send starts until
            // MoveNext returns false.
            if (SelectNextStructure())
            {
                SendCurrentStructure();
            }
            else
            {
                // Removing with a newly built delegate works because delegate equality compares
                // target and method, so this detaches the handlers added in Start.
                _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnOperationError);
                _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnOperationProgress);
                _selectedMeter.SendingStructureFinished -= new EventHandler(OnSendingStructureFinished);

                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullText"), _lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullExtraText"), false, 1);

                // A SenderForm host receives the meter's serial number and PIN code before
                // SendingCompleted listeners are notified.
                if (Parent is SenderForm)
                {
                    ((SenderForm)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, _selectedMeter.BasicInformation.PinCode);
                }
                SendingCompleted?.Invoke(this, EventArgs.Empty);

                // This pause blocks the control's thread for one second before the parent form is
                // closed.
                Thread.Sleep(1000);
                if (Parent is Form)
                {
                    ((Form)Parent).Close();
                }
            }
        }

        private void OnOperationProgress(object sender, OperationProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    // Update repaints at once instead of waiting for the message loop to reach the
                    // paint message.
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

        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => OnOperationError(sender, e)));
                return;
            }
            switch (e.ErrorType)
            {
                // An invalid PIN ends the whole run: the handlers are detached, the stored PIN for
                // this serial number is cleared, and a SenderForm host steps back to its previous
                // page before the error box appears.
                case OperationErrorEventArgs.OperationErrorType.PinInvalid:
                    _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnOperationError);
                    _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnOperationProgress);
                    _selectedMeter.SendingStructureFinished -= new EventHandler(OnSendingStructureFinished);
                    if (Parent is SenderForm)
                    {
                        ((SenderForm)Parent).SetPin(_selectedMeter.BasicInformation.SerialNumber, null);
                        ((SenderForm)Parent).Previous();
                    }
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(_lang.ReadString("SendMemoryStructuresControl", "pinInvalidError"), titleText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // The current structure is cast to FilesStructure, so this branch needs the
                // current entry to be of that type; the cast throws for any other type.
                case OperationErrorEventArgs.OperationErrorType.StructureAlreadyExists:
                    string fileDescription= ((FilesStructure)_currentStructure.Current).FileInformation.Description;
                    // Yes marks the same structure for overwrite and resends it without advancing;
                    // No skips it and moves on to the next one.
                    if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format(_lang.ReadString("SendMemoryStructuresControl", "overwriteQuestion"), "\"" + fileDescription + "\""), titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((FilesStructure)_currentStructure.Current).Overwrite = true;
                        SendCurrentStructure();
                    }
                    else
                    {
                        // When the skipped structure was the last one, the success state is shown,
                        // but unlike OnSendingStructureFinished, SendingCompleted is not raised
                        // and the parent is not closed.
                        if (SelectNextStructure())
                        {
                            SendCurrentStructure();
                        }
                        else
                        {
                            _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnOperationError);
                            _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnOperationProgress);
                            _selectedMeter.SendingStructureFinished -= new EventHandler(OnSendingStructureFinished);

                            progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullText"), _lang.ReadString("SendMemoryStructuresControl", "sendingSuccessfullExtraText"), false, 1);
                        }
                    }
                    break;
                default:
                    // Error types equal to the enum's default value are ignored and leave the
                    // handlers attached; any other type ends the run with the error state.
                    if (e.ErrorType != default(OperationErrorEventArgs.OperationErrorType))
                    {
                        _selectedMeter.OperationError -= new EventHandler<OperationErrorEventArgs>(OnOperationError);
                        _selectedMeter.OperationProgress -= new EventHandler<OperationProgressEventArgs>(OnOperationProgress);
                        _selectedMeter.SendingStructureFinished -= new EventHandler(OnSendingStructureFinished);
                        progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "structureSendingErrorText"), _lang.ReadString("SendMemoryStructuresControl", "structureSendingErrorExtraText"), false, 0);
                    }
                    break;
            }
        }

        private void SendThread()
        {
            // Current is null before the first MoveNext, after the last one, or for a null list
            // entry; nothing is sent in those cases.
            if (_currentStructure.Current != null)
            {
                // SendStructure runs on this worker thread, and its outcome comes back only
                // through the meter's events.
                _selectedMeter.SendStructure(_currentStructure.Current);
            }
        }

        private void SendCurrentStructure()
        {
            // The one-second wait runs on the caller's thread, and then a new worker thread is
            // started for each send.
            Thread.Sleep(1000);
            Thread thrd = new Thread(SendThread);
            thrd.Start();
        }

        private bool SelectNextStructure()
        {
            // Example: with three structures, the second successful MoveNext sets the counter to 2
            // and the title to "2/3"; the description is filled in only for FilesStructure
            // entries.
            if (_currentStructure.MoveNext())
            {
                _currentStructureDisplayIterator++;
                string infoTitle = _currentStructureDisplayIterator.ToString() + "/" + _listOfStructures.Count.ToString();
                string infoDescription = string.Empty;
                if (_currentStructure.Current is FilesStructure)
                {
                    infoDescription = ((FilesStructure)_currentStructure.Current).FileInformation.Description;
                }
                progresControl.SetInfoState(_lang.ReadString("SendMemoryStructuresControl", "sendingStructureText") + " - " + infoTitle, infoDescription, false, 2);
                // Each new structure resets the bar to the range 0 to 100 at value 0.
                progresControl.SetProgressBar();
                progresControl.SetProgresState(0, 100, 0);
                return true;
            }
            // False means the list is used up, and every caller treats that as the end of the run.
            return false;
        }
    }
}
