/*
 * Loads the meter's settings structure, shows its "OBJECT" and "POINT" text entries in two
 * one-column grids for editing, and writes the edited lists back to the meter. The constructor
 * subscribes to the read events and starts the read. OnFinischedConfiguration then unsubscribes
 * and fills the grids from the first entry of the structure. buttonSend_Click rebuilds that entry
 * from the grid cells and runs SendStructure on a separate thread. The send handlers marshal back
 * to the UI thread, stop that thread if it is still running and update the progress display.
 * _structure is shared by both paths, so sending does nothing until a read has filled it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using Ionic.Zip;
using ClosedXML.Excel;
using Reader5.OdczytZMiernika;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using DaslFetcher.Meters;
using DaslFetcher.DataProviders;
using Newtonsoft.Json;

namespace Reader5.Konfiguracja
{
    partial class controlConfigurationMPI530 : baseControlReadFromMeter
    {
        #region class variables
        private Dictionary<string, Object> _result;
        private Lang _lang;
        private KryptonManager _kryptonManager;
        private Fetcher _fetcher;
        private Meter _selectedMeter;
        /// <summary>
        /// Set by the structure-read handler and reused by send, which replaces its first entry
        /// with the edited lists.
        /// </summary>
        private MemoryStructure _structure;
        /// <summary>
        /// Worker thread that runs Send; both send handlers abort it if it is still alive when they
        /// run.
        /// </summary>
        private System.Threading.Thread _thread;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the controls only; _lang, _selectedMeter and the event wiring stay unset on this
        /// path.
        /// </summary>
        public controlConfigurationMPI530()
        {
            InitializeComponent();
        }

        internal controlConfigurationMPI530(KryptonManager managerKryptona, Lang lang, Fetcher fetcher, Meter selectedMeter)
        {
            InitializeComponent();
            // Skips the meter wiring when the control is hosted in the designer, where the
            // palette, language and meter arguments are not usable.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

                tableLayoutPanel1.BackColor = tableLayoutPanel2.BackColor = tableLayoutPanel3.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

                _selectedMeter = selectedMeter;
                _fetcher = fetcher;
                _lang = lang;
                // Applies localized texts to the child controls before the grid column headers are
                // set below.
                _lang.WczytajAutoDlaKontenera(this.Controls, false, "controlConfigurationMPI530");

                progressControl.Visible = false;

                // Each grid has one column, so every later read or write uses column index 0.
                dataGridViewObiects.ColumnCount = 1;
                dataGridViewObiects.Columns[0].Name = _lang.ReadString("columnName", "description", "Description");

                dataGridViewPointName.ColumnCount = 1;
                dataGridViewPointName.Columns[0].Name = _lang.ReadString("columnName", "description", "Description");
                

                // Both handlers are attached before ReadStructure starts, so a completion or error
                // raised during that call is not missed.
                _selectedMeter.OperationError += OnOperationError;
                _selectedMeter.StructureReadingFinished += OnFinischedConfiguration;

                SettingsConfig config = new SettingsConfig(this._selectedMeter.Model);
                this._selectedMeter.ReadStructure(config);
            }
        }

        /// <summary>
        /// Removes both read handlers first, so only one of read-finished or read-error ever acts,
        /// and only once.
        /// </summary>
        private void OnFinischedConfiguration(object sender, StructureReadEventArgs e)
        {
            _selectedMeter.OperationError -= OnOperationError;
            _selectedMeter.StructureReadingFinished -= OnFinischedConfiguration;

            _structure = e.Structure;

            // Only Structure[0] is used. For example, an entry with "OBJECT" holding three results
            // adds three object rows; keys other than "OBJECT" and "POINT" are ignored.
            if (((SettingsStructure)_structure).Structure.Count > 0)
            {
                foreach (KeyValuePair<string, ResultSet> result in ((SettingsStructure)_structure).Structure[0])
                {
                    switch (result.Key)
                    {
                        case "OBJECT":
                            foreach (Result r in result.Value.Results)
                            {
                                dataGridViewObiects.Rows.Add(r.Value);
                            }
                            break;
                        case "POINT":
                            foreach (Result r in result.Value.Results)
                            {
                                dataGridViewPointName.Rows.Add(r.Value);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears both read handlers, as the success path does, then reports a connection error;
        /// the grids stay empty.
        /// </summary>
        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            _selectedMeter.OperationError -= OnOperationError;
            _selectedMeter.StructureReadingFinished -= OnFinischedConfiguration;
            KryptonMessageBox.Show(_lang.ReadStringFromValue("controlSendMeterConfiguration", "sendErrorConnection", "Text", "sendErrorConnection"));
        }

        internal void ShowFileOptions()
        {

        }
        #endregion

        #region user events
        private void OpenSendControl(Dictionary<string, Object> result)
        {
        }
        private void buttonAddObiectName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// BeginEdit(true) opens the current cell for editing with its text selected.
        /// </summary>
        private void buttonEditObiectName_Click(object sender, EventArgs e)
        {
            if (dataGridViewObiects.CurrentCell != null)
            {
                dataGridViewObiects.BeginEdit(true);
            }
        }

        private void buttonDeleteObuectName_Click(object sender, EventArgs e)
        {
            // The last row is the grid's uncommitted new-row placeholder, which RemoveAt cannot
            // remove. With 3 entries RowCount is 4, so index 3 is skipped.
            if (dataGridViewObiects.CurrentCell != null && dataGridViewObiects.RowCount - 1 != dataGridViewObiects.CurrentCell.RowIndex )
            {
                dataGridViewObiects.Rows.RemoveAt(this.dataGridViewObiects.CurrentCell.RowIndex);
            }
        }

        private void buttonAddPointName_Click(object sender, EventArgs e)
        {

        }

        private void editPointName_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewPointName.CurrentCell != null)
            {
                this.dataGridViewPointName.BeginEdit(true);
            }
        }

        private void buttonDeletePointName_Click(object sender, EventArgs e)
        {
            // Same guard as the object grid: the trailing new-row placeholder is never removed.
            if (this.dataGridViewPointName.CurrentCell != null && dataGridViewPointName.RowCount - 1 != this.dataGridViewPointName.CurrentCell.RowIndex)
            {
                this.dataGridViewPointName.Rows.RemoveAt(this.dataGridViewPointName.CurrentCell.RowIndex);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            Dictionary<string, ResultSet> _config = new Dictionary<string, ResultSet>();
            // Requires a finished read; without one the click does nothing.
            if (this._structure != null && ((SettingsStructure)this._structure).Structure.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // The final argument sets the progress state passed to progressControlClass; 1 is
                // used on success and 0 on error below.
                progressControl.SetInfoState(_lang.ReadStringFromValue("controlSendMeterConfiguration", "sendXML", "Text", "sendXML"), _lang.ReadStringFromValue("controlSendMeterConfiguration", "sendXML", "Text2", "sendXML"), true, 2);
                progressControl.Visible = true;

                ResultSet _objectsCar = new ResultSet();
                // Cells with a null Value, including the new-row placeholder, are skipped. At most
                // 99 texts are kept, so with 120 filled rows only the first 99 are sent.
                for (int i = 0; i < dataGridViewObiects.RowCount; i++)
                {
                    if (_objectsCar.Results.Count < 99)
                    {
                        if (this.dataGridViewObiects[0, i].Value != null)
                        {
                            Result result = new Result();
                            result.Identificator = MemoryStructure.ResultIdentificator.Text;
                            result.Value = this.dataGridViewObiects[0, i].Value.ToString();
                            _objectsCar.Results.Add(result);
                        }
                    }
                }
                // Stores the list under the same key the read handler looks for.
                _config.Add("OBJECT", _objectsCar);

                
                ResultSet _pointCar = new ResultSet();
                for (int i = 0; i < dataGridViewPointName.RowCount; i++)
                {
                    if (_pointCar.Results.Count < 99)
                    {
                        if (this.dataGridViewPointName[0, i].Value != null)
                        {
                            Result result = new Result();
                            result.Identificator = MemoryStructure.ResultIdentificator.Text;
                            result.Value = this.dataGridViewPointName[0, i].Value.ToString();
                            _pointCar.Results.Add(result);
                        }
                    }
                }
                // The new dictionary then replaces Structure[0] as a whole, so only these two keys
                // go back to the meter.
                _config.Add("POINT", _pointCar);

                ((SettingsStructure)_structure).Structure[0] = _config;

                // Send handlers are attached before the thread starts, so a fast completion or
                // error is still caught.
                _selectedMeter.OperationError += OnSendOperationError;
                _selectedMeter.SendingStructureFinished += this._SendingStructureFinished;

                // SendStructure runs off the UI thread, so its events may arrive on the worker;
                // the handlers below check InvokeRequired for that reason.
                _thread = new System.Threading.Thread(Send);
                _thread.Start();
            }
        }
        private void Send()
        {
            this._selectedMeter.SendStructure(this._structure);
        }
        private void _SendingStructureFinished(object sender, EventArgs e)
        {
            // Re-posts this call to the UI thread and returns, so the code below runs only on the
            // UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => _SendingStructureFinished(sender, e)));
                return;
            }
            // The finish event can be raised while SendStructure is still running on the worker;
            // in that case the worker is stopped here.
            if (_thread.IsAlive)
            {
                _thread.Abort();
            }
            this.Cursor = Cursors.Default;
            this.progressControl.SetInfoState(_lang.ReadStringFromValue("controlSendMeterConfiguration", "sendEndOK", "Text", "sendEndOK"), false, 1);
            // Blocks the UI thread for one second so the success text stays visible, then closes
            // the host form. Parent must be a frmReadFromMeter, or the cast throws.
            System.Threading.Thread.Sleep(1000);
            ((frmReadFromMeter)this.Parent).Close();
        }
        /// <summary>
        /// Error path of the send: same thread handling as on success, but the control stays open
        /// so the user can retry.
        /// </summary>
        private void OnSendOperationError(object sender, OperationErrorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => OnSendOperationError(sender, e)));
                return;
            }
            if (_thread.IsAlive)
            {
                _thread.Abort();
            }
            this.Cursor = Cursors.Default;
            this.progressControl.SetInfoState(_lang.ReadStringFromValue("controlSendMeterConfiguration", "sendErrorConnection", "Text", "sendErrorConnection"), false, 0);
            // Keeps the error text visible for one second, then hides the progress area again.
            System.Threading.Thread.Sleep(1000);
            this.progressControl.Visible = false;

        }
        #endregion
    }
}
