/*
 * Configures a meter: the main constructor stores the services it is given, shows a progress
 * indicator and asks the selected meter to read a settings structure for its model. The result
 * arrives through the meter's StructureReadingFinished event rather than a return value, and
 * errors arrive through OperationError. When reading finishes, OnFinischedConfiguration hides the
 * progress indicator, shows the upload button and the settings navigator, and fills the Manual,
 * Printer and general controls from the first dictionary of the read structure. It then builds the
 * tree view for the meter's model. Both handlers use fields set in the constructor, so those
 * fields must be assigned before ReadStructure is called.
 */
using ClosedXML.Excel;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using DaslFetcher.Structures.Base;
using Ionic.Zip;
using Newtonsoft.Json;
using Reader5.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Data.SQLite;
using System.Dynamic;

using ComponentFactory.Krypton.Toolkit;

namespace Reader5.OdczytZMiernika
{
    partial class ControlPat806 : baseControlReadFromMeter
    {
        #region Pola klasy        
        /// <summary>
        /// Localization source: it localizes the controls and builds the title in the constructor,
        /// and it supplies the error text in OnOperationError.
        /// </summary>
        Lang _lang;
        /// <summary>
        /// Its global palette supplies this control's background colour.
        /// </summary>
        KryptonManager _kryptonManager;
        Fetcher _fetcher;
        /// <summary>
        /// Meter whose events this control subscribes to; its Model picks both the settings layout
        /// that is requested and the tree view that is generated.
        /// </summary>
        Meter _selectedMeter;
       
        /// <summary>
        /// Stays null until OnFinischedConfiguration assigns the read structure, so code that runs
        /// before reading finishes sees null here.
        /// </summary>
        SettingsStructure settingsData;
        #endregion

        #region Lista

        List<ResultSet> AutoSettings = new List<ResultSet>();
        string PreviousNode;

        List<int> ClickedNode = new List<int>();
        #endregion

        #region Kontrolki
        private IContainer components;
        private KryptonPage General;
        private KryptonPage Manual;
        private KryptonPage Auto;
        private KryptonGroupBox DataTime;
        /// <summary>
        /// OnFinischedConfiguration checks this button and disables buttonDataTime before it
        /// applies any read entries, so the date picker starts disabled.
        /// </summary>
        private KryptonRadioButton RadioButtonAuto;
        private KryptonDateTimePicker buttonDataTime;
        private KryptonRadioButton RadioButtonManual;
        private KryptonGroupBox groupBarcode;
        private KryptonGroupBox groupPrinter;
        private KryptonRadioButton PrinterNieaktywny;
        private KryptonRadioButton PrinterAktywny;
        private KryptonRadioButton BarcodeNieaktywny;
        private KryptonRadioButton BarcodeAktywny;
        private KryptonGroupBox groupIEC;
        private KryptonGroupBox groupNapiecie;
        private KryptonComboBox buttonNapiecie;
        private KryptonComboBox buttonIEC;
        private KryptonNavigator Manual_IEC;
        private KryptonPage Manual_RISO;
        private KryptonComboBox Manual_Riso_Unom;
        private KryptonLabel Manual_Rios_Unom_Jednostka;
        private KryptonLabel Manual_Rios_Unom_Text;
        private KryptonLabel Manual_Rpiso_Time_Jednostka;
        private KryptonLabel Manual_Riso_Limit_Jednostka;
        private KryptonLabel Manual_Rpiso_Time_Text;
        private KryptonLabel Manual_Riso_Limit_Text;
        private KryptonNumericUpDown Manual_Riso_Limit;
        private KryptonNumericUpDown Manual_Riso_Time;
        private KryptonCheckBox Manual_Riso_Time_Limit;
        private KryptonPage Manual_RPE;
        private KryptonLabel Manual_RPE_Time_Jednostka;
        private KryptonLabel Manual_RPE_Limit_Jednostka;
        private KryptonLabel Manual_RPE_Time_text;
        private KryptonLabel Manual_RPE_Limit_Text;
        private KryptonNumericUpDown Manual_RPE_Limit;
        private KryptonNumericUpDown Manual_Time_RPE;
        private KryptonCheckBox Manual_time_limit_RPE;
        private KryptonPage Manual_RISO3x;
        private KryptonComboBox Manual_Riso3x_Unom;
        private KryptonLabel Manual_Riso3x_Unom_Jednostka;
        private KryptonLabel Manual_Riso3x_Unom_Text;
        private KryptonCheckBox Manual_Riso_TimePeS_Limit;
        private KryptonLabel Manual_Riso_TimePeS_Text_Jednostka;
        private KryptonLabel Manual_Riso_LimitPeS_Jednostka;
        private KryptonLabel Manual_Riso_TimePeS_Text;
        private KryptonLabel Manual_Riso_LimitPeS_Text;
        private KryptonNumericUpDown Manual_Riso_LimitPeS;
        private KryptonNumericUpDown Manual_Riso_TimePeS;
        private KryptonCheckBox kryptonCheckBox4;
        private KryptonCheckBox Manual_Riso_TimeLnS_Limit;
        private KryptonLabel Manual_Riso_TimeLnS_Jednostka;
        private KryptonLabel Manual_Riso_LimitLnS_Jednostka;
        private KryptonLabel Manual_Riso_TimeLnS_Text;
        private KryptonLabel Manual_Riso_LimitLnS_Text;
        private KryptonNumericUpDown Manual_Riso_LimitLnS;
        private KryptonNumericUpDown Manual_Riso_TimeLnS;
        private KryptonCheckBox kryptonCheckBox3;
        private KryptonCheckBox Manual_Riso_TimeLnPe_Limit;
        private KryptonLabel Manual_Riso_TimeLnPe_Jednostka;
        private KryptonLabel Manual_Riso_LimitLnPe_Jednostka;
        private KryptonLabel Manual_Riso_TimeLnPe_Text;
        private KryptonLabel Manual_Riso_LimitLnPe_Text;
        private KryptonNumericUpDown Manual_Riso_LimitLnPe;
        private KryptonNumericUpDown Manual_Riso_TimeLnPe;
        private KryptonCheckBox kryptonCheckBox1;
        private KryptonPage Manual_ISUB;
        private KryptonLabel Manual_ISUB_Time_Jednostka;
        private KryptonLabel Manual_ISUB_Limit_Jednostka;
        private KryptonLabel Manual_ISUB_Time_Text;
        private KryptonNumericUpDown Manual_ISUB_Limit;
        private KryptonNumericUpDown Manual_ISUB_Time;
        private KryptonCheckBox Manual_ISUB_Time_Limit;
        private KryptonPage Manual_IPE;
        private KryptonLabel Manual_IPE_Time_Jednostka;
        private KryptonLabel Manual_IPE_Limit_Jednostka;
        private KryptonLabel Manual_IPE_Time_Text;
        private KryptonNumericUpDown Manual_IPE_Limit;
        private KryptonNumericUpDown Manual_IPE_Time;
        private KryptonCheckBox Manual_IPE_Time_Limit;
        private KryptonPage Manual_IDELTA;
        private KryptonLabel Manual_IDELTA_Time_Jednostka;
        private KryptonLabel Manual_IDELTA_Limit_Jednostka;
        private KryptonLabel Manual_IDELTA_Time_Text;
        private KryptonNumericUpDown Manual_IDELTA_Limit;
        private KryptonNumericUpDown Manual_IDELTA_Time;
        private KryptonCheckBox Manual_IDELTA_Time_Limit;
        private KryptonPage Manual_IT;
        private KryptonLabel Manual_IT_Time_Jednostka;
        private KryptonLabel Manual_IT_Limit_Text_Jednostka;
        private KryptonLabel Manual_IT_Time_Text;
        private KryptonNumericUpDown Manual_IT_Limit;
        private KryptonNumericUpDown Manual_IT_Time;
        private KryptonCheckBox Manual_IT_Time_Limit;
        private KryptonPage Manual_IL;
        private KryptonLabel Manual_IL_Time_Jednostka;
        private KryptonLabel Manual_IL_Limit_Jednostka;
        private KryptonLabel Manual_IL_Time_Text;
        private KryptonNumericUpDown Manual_IL_Limit;
        private KryptonNumericUpDown Manual_IL_Time;
        private KryptonPage Manual_IP;
        private KryptonLabel Manual_IP_Time_Jednostka;
        private KryptonLabel Manual_IP_Limit_Jednostka;
        private KryptonLabel Manual_IP_Time_Text;
        private KryptonNumericUpDown Manual_IP_Limit;
        private KryptonNumericUpDown Manual_IP_Time;
        private KryptonCheckBox Manual_IP_Time_Limit;
        private KryptonPage Manual_UR;
        private KryptonLabel Manual_UR_Limit_Jednostka;
        private KryptonNumericUpDown Manual_UR_Limit;
        private KryptonPage Manual_UP;
        private KryptonLabel Manual_UP_Limit_Jednostka;
        private KryptonNumericUpDown Manual_UP_Limit;
        private KryptonPage Manual_POWER;
        private KryptonLabel Manual_POWER_Time_Jednostka;
        private KryptonLabel Manual_POWER_Time_Text;
        private KryptonNumericUpDown Manual_POWER_Time;
        private KryptonCheckBox Manual_POWER_Time_Limit;
        private KryptonPage Manual_TESTIEC;
        private KryptonLabel Manual_IEC_Time2_Jednostka;
        private KryptonLabel Manual_IEC_Limit2_Jednostka;
        private KryptonNumericUpDown Manual_IEC_Limit2;
        private KryptonNumericUpDown Manual_IEC_Time2;
        private KryptonLabel Manual_IEC_Time1_Jednostka;
        private KryptonLabel Manual_IEC_Limit1_Jednostka;
        private KryptonLabel Manual_IEC_Time1_Text;
        private KryptonNumericUpDown Manual_IEC_Limit1;
        private KryptonNumericUpDown Manual_IEC_Time1;
        private KryptonLabel Manual_IEC_Time2_Text;
        private KryptonTreeView AutoTreeView;
        private KryptonNavigator Auto_Navigator;
        private KryptonPage Auto_RLN;
        private KryptonPage Auto_RPE;
        private KryptonCheckBox Auto_RLN_Check;
        private KryptonCheckBox Auto_RPE_Check;
        private KryptonComboBox Auto_RPE_Inom;
        private KryptonLabel Auto_RPE_Inom_Text;
        private KryptonLabel Auto_RPE_Time_Jednostka;
        private KryptonLabel Auto_RPE_Limit_Jednosktka;
        private KryptonLabel Auto_RPE_Time_Text;
        private KryptonLabel Auto_RPE_Limit_Text;
        private KryptonNumericUpDown Auto_RPE_Limit;
        private KryptonNumericUpDown Auto_RPE_Time;
        private KryptonPage Auto_RISO;
        private KryptonLabel Auto_RISO_Unom_Jednostka;
        private KryptonComboBox Auto_RISO_Unom;
        private KryptonLabel Auto_RISO_Unom_Text;
        private KryptonLabel Auto_RISO_Time_Jednostka;
        private KryptonLabel Auto_RISO_Limit_Jednostka;
        private KryptonLabel Auto_RISO_Time_Text;
        private KryptonLabel Auto_RISO_Limit_Text;
        private KryptonNumericUpDown Auto_RISO_Limit;
        private KryptonNumericUpDown Auto_RISO_Time;
        private KryptonCheckBox Auto_RISO_Check;
        private KryptonPage Auto_RISO3x;
        private KryptonLabel Auto_RISO3x_Unom_Jednostka;
        private KryptonComboBox Auto_RISO3x_Unom;
        private KryptonLabel Auto_RISO3x_Unom_Text;
        private KryptonLabel Auto_RISO3x_TimePeS_Jednostka;
        private KryptonLabel Auto_RISO3x_LimitPeS_Jednostka;
        private KryptonLabel Auto_RISO3x_TimePeS_Text;
        private KryptonLabel Auto_RISO3x_LimitPeS_Text;
        private KryptonNumericUpDown Auto_RISO3x_LimitPeS;
        private KryptonNumericUpDown Auto_RISO3x_TimePeS;
        private KryptonLabel Auto_RISO3x_TimeLnS_Jednostka;
        private KryptonLabel Auto_RISO3x_LimitLnS_Jednostka;
        private KryptonLabel Auto_RISO3x_TimeLnS_Text;
        private KryptonLabel Auto_RISO3x_LimitLnS_Text;
        private KryptonNumericUpDown Auto_RISO3x_LimitLnS;
        private KryptonNumericUpDown Auto_RISO3x_TimeLnS;
        private KryptonLabel Auto_RISO3x_TimeLnPe_Jednostka;
        private KryptonLabel Auto_RISO3x_LimitLnPe_Jednostka;
        private KryptonLabel Auto_RISO3x_TimeLnPe_Text;
        private KryptonLabel Auto_RISO3x_LimitLnPe_Text;
        private KryptonNumericUpDown Auto_RISO3x_LimitLnPe;
        private KryptonNumericUpDown Auto_RISO3x_TimeLnPe;
        private KryptonCheckBox Auto_RISO3x_Check;
        private KryptonPage Auto_ISUB;
        private KryptonLabel Auto_ISUB_Time_Jednostka;
        private KryptonLabel Auto_ISUB_Limit_Jednostka;
        private KryptonLabel Auto_ISUB_Time_Text;
        private KryptonLabel Auto_ISUB_Limit_Text;
        private KryptonNumericUpDown Auto_ISUB_Limit;
        private KryptonNumericUpDown Auto_ISUB_Time;
        private KryptonCheckBox Auto_ISUB_Check;
        private KryptonPage Auto_IPE;
        private KryptonPage Auto_IDELTA;
        private KryptonPage Auto_IT;
        private KryptonLabel Auto_IPE_Time_Jednostka;
        private KryptonLabel Auto_IPE_Limit_Jednostka;
        private KryptonLabel Auto_IPE_Time_Text;
        private KryptonLabel Auto_IPE_Limit_Text;
        private KryptonNumericUpDown Auto_IPE_Limit;
        private KryptonNumericUpDown Auto_IPE_Time;
        private KryptonCheckBox Auto_IPE_Check;
        private KryptonLabel Auto_IDELTA_Time_Jednostka;
        private KryptonLabel Auto_IDELTA_Limit_Jednostka;
        private KryptonLabel Auto_IDELTA_Time_Text;
        private KryptonLabel Auto_IDELTA_Limit_Text;
        private KryptonNumericUpDown Auto_IDELTA_Limit;
        private KryptonNumericUpDown Auto_IDELTA_Time;
        private KryptonCheckBox Auto_IDELTA_Check;
        private KryptonLabel Auto_IT_Time_Jednostka;
        private KryptonLabel Auto_IT_Limit_Jednostka;
        private KryptonLabel Auto_IT_Time_Text;
        private KryptonLabel Auto_IT_Limit_Text;
        private KryptonNumericUpDown Auto_IT_Limit;
        private KryptonNumericUpDown Auto_IT_Time;
        private KryptonCheckBox Auto_IT_Check;
        private KryptonPage Auto_IL;
        private KryptonPage Auto_IP;
        private KryptonPage Auto_UR;
        private KryptonPage Auto_UP;
        private KryptonPage Auto_POWER;
        private KryptonLabel Auto_IL_Time_Jednostka;
        private KryptonLabel Auto_IL_Limit_Jednostka;
        private KryptonLabel Auto_IL_Time_Text;
        private KryptonLabel Auto_IL_Limit_Text;
        private KryptonNumericUpDown Auto_IL_Limit;
        private KryptonNumericUpDown Auto_IL_Time;
        private KryptonCheckBox Auto_IL_Check;
        private KryptonLabel Auto_IP_Time_Jednostka;
        private KryptonLabel Auto_IP_Limit_Jednostka;
        private KryptonLabel Auto_IP_Time_Text;
        private KryptonLabel Auto_IP_Limit_Text;
        private KryptonNumericUpDown Auto_IP_Limit;
        private KryptonNumericUpDown Auto_IP_Time;
        private KryptonCheckBox Auto_IP_Check;
        private KryptonLabel Auto_UR_Limit_Jednostka;
        private KryptonLabel Auto_UR_Limit_Text;
        private KryptonNumericUpDown Auto_UR_Limit;
        private KryptonCheckBox Auto_UR_Check;
        private KryptonLabel Auto_UP_Limit_Jednostka;
        private KryptonLabel Auto_UP_Limit_Text;
        private KryptonNumericUpDown Auto_UP_Limit;
        private KryptonCheckBox Auto_UP_Check;
        private KryptonLabel Auto_POWER_Time_Jednostka;
        private KryptonLabel Auto_POWER_Time_Text;
        private KryptonNumericUpDown Auto_POWER_Time;
        private KryptonCheckBox Auto_POWER_Check;
        private KryptonGroupBox Group_Printer_Label;
        /// <summary>
        /// Filled from the first result of the Printer entry; Printer_CompanyName2 and
        /// Printer_Telefon take the second and third results.
        /// </summary>
        private KryptonTextBox Printer_CompanyName1;
        private KryptonTextBox Printer_Telefon;
        private KryptonTextBox Printer_CompanyName2;
        private KryptonLabel Printer_Telefon_Text;
        private KryptonLabel Printer_CompanyName2_Text;
        private KryptonLabel Printer_CompanyName1_Text;
        /// <summary>
        /// Hidden until the settings structure has been read; OnFinischedConfiguration makes it
        /// visible, and it stays hidden if only an error arrives.
        /// </summary>
        private KryptonNavigator Genenral_Navigator;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Shows the reading state while the structure loads, is hidden when reading finishes, and
        /// shows the error text if an operation error is reported.
        /// </summary>
        private progressControlClass progressControl;
        /// <summary>
        /// Gets its text in the constructor but becomes visible only once the structure has
        /// arrived.
        /// </summary>
        private KryptonButton uploadButton;
        private KryptonGroupBox printerLangGroup;
        /// <summary>
        /// printerPL is checked only when the fourth Printer result is exactly "PL"; every other
        /// value checks this button.
        /// </summary>
        private KryptonRadioButton printerEN;
        private KryptonRadioButton printerPL;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Only builds the controls: no meter is stored and no events are subscribed, so the
        /// settings fields stay null and no reading starts.
        /// </summary>
        public ControlPat806()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the control for a given meter and starts an asynchronous-style read whose
        /// outcome is handled by the two event handlers below.
        /// </summary>
        public ControlPat806(KryptonManager managerKryptona, Lang lang, Fetcher fetcher, Meter selectedMeter)
        {
            InitializeComponent();
            // In the designer, the code returns here, before any argument is used, so the
            // arguments are not needed at design time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            _fetcher = fetcher;
            _selectedMeter = selectedMeter;
            _lang = lang;
            _kryptonManager = managerKryptona;
            // Takes the background colour of the palette's FormMain style in its Normal state, so
            // the control matches the main form.
            BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain,PaletteState.Normal);
            _lang.WczytajAutoDlaKontenera(Controls, false, Name);
            // The title is the localized label, a single space, then the meter name; for example
            // "Configuration" and "M1" give "Configuration M1".
            _titleLabel = _lang.ReadString("frmKonfiguracja", "labelTitle", "labelTitle") + " " + selectedMeter.BasicInformation.MeterName;

            uploadButton.Text = _lang.ReadString("PAT815SeriesConfigurationControl", "uploadButtonText", "uploadButtonText");

            // The progress indicator shows two localized texts from the same entry (its Text and
            // Text2 values) while the read is running.
            progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSConfiguration", "Text", "labelSConfiguration"), _lang.ReadStringFromValue("controlSearchMeter", "labelSConfiguration", "Text2", "labelSConfiguration"), true, 2);
            progressControl.Visible = true;

            // Both handlers are attached before ReadStructure is called; attaching them afterwards
            // could miss a result or error raised during or soon after that call.
            _selectedMeter.OperationError += OnOperationError;
            _selectedMeter.StructureReadingFinished += OnFinischedConfiguration;

            // The settings request is built from the meter's Model and passed as the base
            // StructureConfig; the read data comes back in the event arguments of
            // StructureReadingFinished.
            SettingsConfig settings = new SettingsConfig(_selectedMeter.Model);
            _selectedMeter.ReadStructure((StructureConfig)settings);
        }
        #endregion

        #region Metody klasy

        #region Zdarzenia
        /// <summary>
        /// Runs when the meter reports that the requested structure has been read. It switches the
        /// view from progress to editing, sets defaults, fills the controls from the read entries,
        /// and then generates the tree view.
        /// </summary>
        private void OnFinischedConfiguration(object sender, StructureReadEventArgs e)
        {
            progressControl.Visible = false;
            uploadButton.Visible = true;
            Genenral_Navigator.Visible = true;
            // e.Structure must really be a SettingsStructure; any other runtime type makes this
            // cast throw InvalidCastException.
            settingsData = (SettingsStructure)e.Structure;
            // These defaults are set before the loop, so any entry handled in the loop runs after
            // them.
            RadioButtonAuto.Checked = true;
            buttonDataTime.Enabled = false;
            // Only the first element of Structure is read, and its key/value pairs are handled in
            // their stored order; that order matters because of the break below.
            foreach (KeyValuePair<string, ResultSet> push in settingsData.Structure[0])
            {
                // The loop stops at the first key containing "Auto", so later entries are never
                // applied, even Printer, Config or Time. For example, with keys Manual_RPE,
                // Auto_RPE and Printer, the printer fields stay empty. The check is case-sensitive
                // and comes before the Manual test, so a key containing both words also ends the
                // loop.
                if (push.Key.Contains("Auto"))
                    break;
                // Any key that contains "Manual" anywhere goes to ManualSettings together with its
                // key. Printer, Config and Time must match exactly, and every other key is
                // skipped.
                if (push.Key.Contains("Manual"))
                    ManualSettings(push.Value, push.Key);
                else if (push.Key == "Printer")
                {
                    // Printer results are read by position: company name line one, line two,
                    // phone, then language. Fewer than four results makes one of these indexers
                    // throw.
                    Printer_CompanyName1.Text = push.Value.Results[0].Value;
                    Printer_CompanyName2.Text = push.Value.Results[1].Value;
                    Printer_Telefon.Text = push.Value.Results[2].Value;
                    // The comparison is exact and case-sensitive, so "pl", an empty value or any
                    // other text selects printerEN.
                    if (push.Value.Results[3].Value == "PL")
                        printerPL.Checked = true;
                    else
                        printerEN.Checked = true;
                }
                else if (push.Key == "Config")
                    GeneralSettings(push.Value, push.Key);
                else if (push.Key == "Time")
                    GeneralSettings(push.Value, push.Key);
            }
            // Runs after the loop ends, whether it ran through every entry or stopped at an Auto
            // key.
            generateTreeView(_selectedMeter.Model);
        }

        /// <summary>
        /// Reports a failed operation by reusing the progress indicator with a fixed localized
        /// message; the details in e are not shown. The upload button and the navigator stay
        /// hidden, so the user cannot edit anything after an error.
        /// </summary>
        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            progressControl.SetInfoState(_lang.ReadStringFromValue("SendMemoryStructuresControl", "structureSendingErrorText", "Text", "structureSendingErrorText"), false, 0);
        }
        #endregion
        #endregion
    }
}
