/*
 * Reads a settings structure from a meter, lets the user edit it in a pat10Configurator, and sends
 * it back. The constructor puts the screen in retrieve mode, and Initialize attaches the meter's
 * events and starts ReadStructure. OnFinischedConfiguration then stores the returned
 * SettingsStructure in settingsData, builds the editor through LoadTabControls and
 * ConfigurePat10Settings, and switches to default mode. ConfigurePat10Settings turns the flat
 * Result lists of each named sequence into a pat10Settings object. uploadButton_Click walks the
 * same Result lists again, overwrites their values from the editor's settings and calls
 * SendStructure, so settingsData is both what was read and what is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PATConfigurator.PAT10;
using DaslFetcher.Structures.Base;
using DaslFetcher.Meters;
using ResultIdentificator = DaslFetcher.Structures.Base.MemoryStructure.ResultIdentificator;

namespace Reader5.Konfiguracja
{
    partial class PAT10ConfigurationControll : Reader5.OdczytZMiernika.baseControlReadFromMeter
    {
        #region Variables
        /// <summary>
        /// Mowa programu
        /// </summary>
        private AbstractLang.Lang _lang;
        /// <summary>
        /// Menadżer wyglądu kolorów
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        /// <summary>
        /// Biblioteka służąca do połączenia i wysyłanie komend z/do mierników
        /// </summary>
        private DaslFetcher.DataProviders.Fetcher _fetcher;
        /// <summary>
        /// Miernik przez który wykonujemy operacje
        /// </summary>
        private DaslFetcher.Meters.Meter _selectedMeter;

        /// <summary>
        /// Odczytana Struktura miernika
        /// </summary>
        DaslFetcher.Structures.SettingsStructure settingsData;

        /// <summary>
        /// Controlka obsługująca konfigurację miernika
        /// </summary>
        PATConfigurator.PAT10.pat10Configurator _pat;

        /// <summary>
        /// Aktualne ustawienia miernika PAT10
        /// </summary>
        private pat10Settings _pat10Settings;


        #endregion
        /// <summary>
        /// At run time all four arguments are required, because the body dereferences the language
        /// object, the Krypton manager and the meter. Under the Windows Forms designer the
        /// LicenseManager check skips everything after InitializeComponent, so the fields stay null
        /// there and no palette or language lookups run. Constructing the control does not contact
        /// the meter: reading starts only when Initialize is called.
        /// </summary>
        public PAT10ConfigurationControll(
            ComponentFactory.Krypton.Toolkit.KryptonManager managerKryptona,
            AbstractLang.Lang lang,
            DaslFetcher.DataProviders.Fetcher fetcher,
            DaslFetcher.Meters.Meter selectedMeter)
        {
            // This must come first. The rest of the constructor sets colours on
            // mainTableLayoutPanel and text on uploadButton and progressControl, and those objects
            // only exist once the designer code has created them.
            InitializeComponent();

            // UsageMode is Designtime only while the control is hosted by the designer. The branch
            // therefore holds all setup that needs real services, and a designer preview shows
            // just the layout built by InitializeComponent.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                // _selectedMeter carries every event subscription and transfer used later. _lang
                // supplies every visible string, and the Krypton manager is read only in this
                // constructor, for colours.
                _fetcher = fetcher;
                _selectedMeter = selectedMeter;
                _lang = lang;
                _kryptonManager = managerKryptona;

                // The control's own back colour is the global palette's ToolTip back colour in the
                // Normal state. It is read once here, so it matches the palette the shared
                // KryptonManager holds at construction. A palette switch afterwards does not
                // repaint this control through this code.
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(
                    ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip,
                    ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

                // The table panel takes the PanelClient colour instead. The area holding the
                // button, the progress display and the editor can therefore differ from the
                // control's own colour, which shows around the KryptonGroup border.
                mainTableLayoutPanel.BackColor =
                    _kryptonManager.GlobalPalette.GetBackColor1(
                        ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient,
                        ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

                // Hands the child Controls collection and this control's Name to
                // _lang.WczytajAutoDlaKontenera. The explicit assignments after it then set the
                // title, button and progress texts themselves.
                _lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // The title is the translated labelTitle text, one space, and the meter's name
                // from BasicInformation. For example, a title text of A and a meter name of B give
                // "A B".
                _titleLabel = _lang.ReadString("frmKonfiguracja", "labelTitle", "labelTitle") + " " + selectedMeter.BasicInformation.MeterName;
                // The button caption is read from the PAT815SeriesConfigurationControl section,
                // which is also the section the error handler reads its messages from.
                uploadButton.Text = _lang.ReadString("PAT815SeriesConfigurationControl", "uploadButtonText", "uploadButtonText");
                // Sets the two lines shown while the configuration is being retrieved. The boolean
                // and the number are passed straight to progressControlClass.SetInfoState. The
                // send path later reuses this call shape with labelSendConfiguration keys, and the
                // error path passes false and 0.
                progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSConfiguration", "Text","labelSConfiguration"), _lang.ReadStringFromValue("controlSearchMeter", "labelSConfiguration", "Text2", "labelSConfiguration"), true, 2);
                // The designer leaves progressControl hidden and uploadButton visible, and this
                // call swaps that. Nothing can be uploaded before a structure has been read and
                // shown.
                SetRetrieveConfigMode();
            }
        }

        /// <summary>
        /// Metoda wykonuje połączenie i rozpoczyna potrzebne procesy do zwrócenia poprawnych ustawień miernika
        /// </summary>
        public void Initialize()
        {

                // Both handlers are attached before ReadStructure, so a completion or an error
                // raised by the meter reaches this page. Each handler detaches both again when it
                // runs. One Initialize call is therefore answered by at most one of
                // OnFinischedConfiguration or OnOperationError.
                _selectedMeter.OperationError += OnOperationError;
                _selectedMeter.StructureReadingFinished += OnFinischedConfiguration;
                // The request is built for the meter's own Model. The result does not come back as
                // a return value: it arrives later through StructureReadingFinished as a
                // StructureReadEventArgs, or the attempt ends through OperationError.
                DaslFetcher.Structures.SettingsConfig setting = new DaslFetcher.Structures.SettingsConfig(_selectedMeter.Model);
                _selectedMeter.ReadStructure(setting);

        }

        /// <summary>
        /// Override of the base control's cleanup hook. It disposes the editor if one exists and
        /// clears the field, so a second cleanup or a later mode switch skips it. Any exception
        /// from Dispose is swallowed, so this method does not throw to whoever tears the page down.
        /// </summary>
        public override void CleanupControl()
        {
                try
                {
                    if (_pat != null)
                    {
                        _pat.Dispose();
                        _pat = null;
                    }
                }
                catch (Exception)
                {
                }
            
            
        }

        /// <summary>
        /// Metoda zmienia tryb pracy ekranu na tryb pobierania konfiguracji z miernika
        /// </summary>
        private void SetRetrieveConfigMode()
        {
            // _pat is null until the first structure has been read and shown, and again after an
            // upload has disposed it. The check lets this method run both from the constructor and
            // just before sending.
            if (_pat != null)
            {
                _pat.Visible = false;
            }

            // While the button is hidden it cannot be clicked. uploadButton_Click therefore cannot
            // start a second transfer while a read or send is in progress.
            uploadButton.Visible = false;
          
            // progressControl sits in row 1 of the table, directly under the button row and above
            // the editor's row 2. During a transfer it is the only feedback the screen gives.
            progressControl.Visible = true;
        }


        /// <summary>
        /// Metoda zmienia tryb pracy ekranu na podstawowy
        /// </summary>
        private void SetDefaultMode()
        {
            // Reverses SetRetrieveConfigMode. It is called only after LoadTabControls, so _pat is
            // normally present. If building the editor failed before _pat was assigned, the null
            // check leaves just the upload button showing, and a click on it then does nothing
            // because uploadButton_Click also requires _pat.
            progressControl.Visible = false;
          
            if (_pat != null)
            {
                _pat.Visible = true;
            }

            // The upload button reappears only here, so sending is possible only once a structure
            // has been read and handed to the editor.
            uploadButton.Visible = true;
        }

        /// <summary>
        /// Metoda wypełnia kontrolki aktualnymi danymi miernika
        /// </summary>
        private void LoadTabControls()
        {
            
            // A failure skips the rest of the try. If the configurator constructor throws, _pat
            // stays null. If ConfigurePat10Settings throws, _pat already exists but is never added
            // to the table, and SetDefaultMode still sets it visible. Either way no message is
            // shown, and the focus step below still runs.
            try {


              // A new editor is built on each call, using the language value returned by
              // _lang.WczytajJezyk(). The reference in _pat is replaced without disposing any
              // earlier instance.
              _pat = new PATConfigurator.PAT10.pat10Configurator(_lang.WczytajJezyk());
              // This must follow the assignment of _pat, because ConfigurePat10Settings ends by
              // writing _pat.Settings. It also needs settingsData, which OnFinischedConfiguration
              // stores before calling this method.
              ConfigurePat10Settings();

              
              // Anchoring to all four sides makes the editor stretch with row 2. The designer
              // gives that row the 100 percent size type, while rows 0 and 1 auto-size to the
              // button and the progress display. Resizing the control therefore goes entirely to
              // the editor.
              _pat.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
              _pat.Padding = new System.Windows.Forms.Padding(5);
              // Column 0 of row 2 with a span of 4 matches the designer's span of 4 for
              // progressControl. Both then use the full width of the four-column table instead of
              // the first column's auto width.
              mainTableLayoutPanel.Controls.Add(_pat, 0, 2);
              mainTableLayoutPanel.SetColumnSpan(_pat, 4);
              
            }
            catch (Exception )
            {
            }
            // Focus goes to the hosting Form only when this control is a direct child of a Form.
            // If the control is nested in another container, the check fails and focus is left
            // where it is.
            if (this.Parent is Form)
            {
                ((Form)this.Parent).Focus();
            }
        }

        /// <summary>
        /// Builds a new pat10Settings from settingsData and hands it to the editor, so it requires
        /// both settingsData and _pat. Only settingsData.Structure[0] is examined. MeterSettings
        /// fills meterSetting, and MANUAL, CLI, CLII, IEC, PRCD10 and PRCD30 each fill their own
        /// test list. A sequence under any other key is passed over and keeps its entries untouched
        /// for the later upload.
        /// </summary>
        private void ConfigurePat10Settings()
        {
            //KONFIGURACJA
            
            _pat10Settings = new pat10Settings();
            
            //MODEL URZĄDZENIA
            switch (_selectedMeter.Model)
            {
                // Each meter model is mapped onto the editor's enum member of the same name. A
                // model not listed in this switch leaves Model at the default pat10Settings gives
                // it. The model conditions in the test parsing below read _selectedMeter.Model
                // directly, not this copy.
                case DaslFetcher.Meters.Meter.MeterModel.MPI_520:
                    _pat10Settings.Model = pat10Settings.meterModel.MPI_520;
                    break;
                case DaslFetcher.Meters.Meter.MeterModel.MPI_525:
                    _pat10Settings.Model = pat10Settings.meterModel.MPI_525;
                    break;
                case DaslFetcher.Meters.Meter.MeterModel.MIT555:
                    _pat10Settings.Model = pat10Settings.meterModel.MIT555;
                    break;
                case DaslFetcher.Meters.Meter.MeterModel.PATio825:
                    _pat10Settings.Model = pat10Settings.meterModel.PATio825;
                    break;
                case DaslFetcher.Meters.Meter.MeterModel.PATio835:
                    _pat10Settings.Model = pat10Settings.meterModel.PATio835;
                    break;
                case DaslFetcher.Meters.Meter.MeterModel.PATio820:
                    _pat10Settings.Model = pat10Settings.meterModel.PATio820;
                    break;

            }

            //WYPEŁNIENIE DANYCH
            foreach (KeyValuePair<string,ResultSet> sekwencja in settingsData.Structure[0])
            {
                // meteretting is assigned only in the MeterSettings branch. tests and test are
                // declared inside the loop, so every sequence starts with an empty list and no
                // pending test, and nothing carries over from one key to the next.
                pat10Meteretting meteretting;
                List<pat10SettingsTest> tests = new List<pat10SettingsTest>();
                pat10SettingsTest test = null;
                // C# string switches compare exactly and case-sensitively. A sequence key spelled
                // in another letter case falls through every case and is ignored, both here and in
                // uploadButton_Click.
                switch (sekwencja.Key)
                {
                    case "MeterSettings":
                        // The object starts with default field values. Any setting whose
                        // identifier is absent from the sequence keeps that default, and
                        // identifiers without a case are passed over.
                        meteretting = new pat10Meteretting();
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            switch (result.Identificator)
                            {
                                case ResultIdentificator.SETUP_AUTO_OFF_TIMEOUT :
                                    // Numeric settings go through Convert.ToUInt16, which throws
                                    // on text that is not a whole number or lies outside 0 to
                                    // 65535. For example, "70000" throws an OverflowException.
                                    // That exception leaves this method, so _pat.Settings is never
                                    // assigned, and the catch in LoadTabControls absorbs it.
                                    meteretting.uiAutoOffTimeout = Convert.ToUInt16(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_UN :
                                    meteretting.uiUn = Convert.ToUInt16(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_LANGUAGE :
                                    // The language and printer settings, like the printout text
                                    // fields below, are copied as the raw string without any
                                    // conversion.
                                    meteretting.ucLanguage = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_EXPIRATIN_DATE :
                                    meteretting.uiExpirationDateMonthTest = Convert.ToUInt16(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_PRINTER :
                                    meteretting.uiPrinterSN = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_TEST_PRINTER_USER_NAME :
                                    meteretting.TestPrinterUserName = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_1 :
                                    meteretting.TestPrinterAdditionalInfo1 = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_2 :
                                    meteretting.TestPrinterAdditionalInfo2 = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_3 :
                                    meteretting.TestPrinterAdditionalInfo3 = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_TEST_PRINTER_EXTRA_INFO :
                                    meteretting.TestPrinterExtraInfo = result.Value;
                                    break;
                                case ResultIdentificator.SETUP_BEEP_OFF :
                                    // Most switch settings are stored inverted: a stored "True"
                                    // becomes false in the editor. Convert.ToBoolean accepts only
                                    // "True" or "False" in any letter case, so text such as "1"
                                    // throws and ends the whole fill. uploadButton_Click negates
                                    // again when writing, so an unchanged flag goes back with the
                                    // same value, e.g. "true" becomes false and is written as
                                    // "True".
                                    meteretting.SETUP_BEEP_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_RF_OFF :
                                    meteretting.SETUP_RF_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                // The identifier SEPUT_AUTO_PRINT_OFF feeds the field
                                // SETUP_APRNT_OFF, and the two print identifiers feed
                                // SETUP_PRNT_OFF and SETUP_PRNT_FULL_OFF. Identifier and field
                                // names differ, so the read and write cases must be kept paired by
                                // hand.
                                case ResultIdentificator.SEPUT_AUTO_PRINT_OFF :
                                    meteretting.SETUP_APRNT_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_PRINT_OFF :
                                    meteretting.SETUP_PRNT_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_PRINT_FULL_LIST_OFF :
                                    meteretting.SETUP_PRNT_FULL_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_FREQ_60HZ :
                                    meteretting.SETUP_FREQ_60HZ = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_RLN_OFF :
                                    meteretting.SETUP_RLN_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_ATST_OFF :
                                    meteretting.SETUP_ATST_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_IEC_INV_FAIL :
                                    // SETUP_IEC_INV_FAIL is the one flag copied without negation.
                                    // The upload also writes it without negation, so both sides
                                    // must stay consistent if either changes.
                                    meteretting.SETUP_IEC_INV_FAIL  = Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_TYPE_MAINS_IT_ON  :
                                    // Despite its ON suffix, this flag is inverted like the OFF
                                    // flags. The editor holds the opposite of the stored value,
                                    // and the upload inverts it back.
                                    meteretting.SETUP_TYPE_MAINS_IT_ON =!Convert.ToBoolean(result.Value);
                                    break;
                                case ResultIdentificator.SETUP_PRINT_BANK_CELL_OFF :
                                    meteretting.SETUP_PRINT_BANK_CELL_OFF = !Convert.ToBoolean(result.Value);
                                    break;
                                
                                    
                            }
                        }
                        // The finished object is attached to the settings only after every entry
                        // of the sequence has been processed.
                        _pat10Settings.meterSetting = meteretting;
                        break;
                    // Test sequences are flat lists. An entry whose Value is the text "function"
                    // is a marker: its Identificator names the test, and the entries up to the
                    // next marker are that test's parameters. For example, the list
                    // [rezystancjaizolacji marker, timeOut "5", limitvoltsestz 2.0, nieuziemienie
                    // marker, timeOut "3"] yields a RISO test with time 5 and limit 2.0, then an
                    // RvE test with time 3.
                    case "MANUAL":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                // Reaching a new marker closes the previous test. It is added only
                                // now, after all of its parameter entries have been applied, and
                                // only if it was not discarded.
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                            // This switch decides which test the new marker opens. If the current
                            // model does not support that test, or the identifier has no case,
                            // test is set to null. The parameter entries that follow are then
                            // ignored, and nothing is added for that marker.
                            switch (result.Identificator)
                            {
                                case ResultIdentificator.nieuziemienie:
                                    // nieuziemienie opens an RvE test on every model. No model
                                    // condition applies to it in any sequence.
                                    test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                    break;
                                case ResultIdentificator.uziemienieciagle:
                                    // In MANUAL, uziemienieciagle becomes an RLOW test only on
                                    // PATio825 and PATio835. On every other model the marker is
                                    // dropped together with its parameters.
                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                    {
                                          test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                    }
                                    else
                                    {
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                    }
                                        break;
                                case ResultIdentificator.uziemieniestale:
                                    // uziemieniestale becomes a GND test on PATio825, PATio835,
                                    // MIT555 and PATio820. On MPI_520, MPI_525 or any other model
                                    // it is dropped.
                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 
                                        || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                    {
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                    }
                                    else
                                    {
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                    }
                                    break;
                                case ResultIdentificator.rezystancjaizolacji:
                                    // rezystancjaizolacji opens a RISO test on every model. That
                                    // unconditional type is also what the upload falls back to
                                    // when a GND slot has no GND test.
                                    test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                    break;
                                case ResultIdentificator.kompozycjaukladuuziemiennego:

                                    // This condition is written as an exclusion: GF is kept on
                                    // every model except PATio835 and PATio820. That is the
                                    // reverse of the inclusion lists used for RLOW and GND above.
                                    if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                    {
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.GF);
                                    }
                                    else
                                    {
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                    }
                                    break;
                                case ResultIdentificator.rcdbdesolenoid:
                                    // RCDbdc is kept on every model except MPI_520 and MPI_525.
                                    // For example, on MIT555 the marker produces an RCDbdc test.
                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                    {
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RCDbdc);
                                    }
                                    else
                                    {
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                    }
                                    break;
                                case ResultIdentificator.napiecie:
                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                    {
                                        // LVCheck uses the same exclusion as RCDbdc: it is dropped
                                        // only on MPI_520 and MPI_525.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.LVCheck);
                                    }
                                    else
                                    {
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                    }
                                    break;
                                default:
                                    // An identifier with no case here, for example
                                    // uziemienie_prc_10mA inside MANUAL, discards the pending
                                    // test. Its parameter entries are skipped, and on upload its
                                    // entries go back to the meter unchanged.
                                    if (test != null)
                                    {
                                        test = null;
                                    }
                                    break;

                            }
                            // The continue skips the parameter handling below, so a marker entry
                            // itself never sets a time or a limit.
                            continue;
                        }
                            // Parameter entries apply only to the pending test. Entries before the
                            // first marker, or after a dropped one, arrive here with test null and
                            // are ignored.
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // The time is parsed with Convert.ToInt32. Text that is
                                        // not a whole number, e.g. "2.5", throws, and the catch
                                        // skips only this entry, so test.time keeps its earlier
                                        // value and parsing continues.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    // The limit is taken from ValueReal, not from the text in
                                    // Value. Only timeOut and limitvoltsestz entries are read; any
                                    // other parameter entry under a marker has no effect on the
                                    // test.
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        // The last test has no following marker to close it, so it is added here,
                        // after the loop, unless it was discarded.
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // The list replaces the manual list even when it is empty. For example, a
                        // MANUAL sequence with no markers yields an empty list, not null, which
                        // SerachTest can still iterate during upload.
                        _pat10Settings.manual = tests;
                        break;
                    // CLI is parsed the same way as MANUAL, with one addition: uziemienie_prc_10mA
                    // opens an EarthPRCD test on every model. The model conditions are phrased as
                    // exclusions here, but they keep or drop the same models as in MANUAL.
                    case "CLI":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                                switch (result.Identificator)
                                {
                                    case ResultIdentificator.nieuziemienie:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                        break;
                                    case ResultIdentificator.uziemienieciagle:
                                        // The test is dropped unless the model is PATio825 or
                                        // PATio835. This is the MANUAL condition with its branches
                                        // swapped, so the outcome per model is the same.
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }                                            
                                        else
                                        {
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                        }
                                        break;
                                    case ResultIdentificator.uziemieniestale:
                                        // All four models must be ruled out for GND to be dropped.
                                        // On PATio825, PATio835, MIT555 and PATio820 the else
                                        // branch creates the GND test.
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835
                                            && _selectedMeter.Model != Meter.MeterModel.MIT555 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                        }
                                        break;
                                    case ResultIdentificator.rezystancjaizolacji:
                                        // RISO is created unconditionally, as in every other test
                                        // sequence.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                        break;
                                    case ResultIdentificator.kompozycjaukladuuziemiennego:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            // GF is kept unless the model is PATio835 or PATio820,
                                            // the same exclusion as in MANUAL.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GF);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.rcdbdesolenoid:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // RCDbdc follows the MPI_520 and MPI_525 exclusion.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RCDbdc);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.napiecie:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // LVCheck follows the MPI_520 and MPI_525 exclusion.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.LVCheck);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.uziemienie_prc_10mA:
                                        // EarthPRCD has no model condition. On upload only its
                                        // time is written back, to the single entry after the
                                        // marker, so a limit parsed here is not sent.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.EarthPRCD);
                                        break;
                                    default:
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                        break;

                                }
                                // As in MANUAL, the continue ensures the marker entry is not also
                                // treated as a parameter of the test it has just opened.
                                continue;
                            }
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // A bad time entry is skipped by the catch. The test keeps
                                        // its default time unless another timeOut entry under the
                                        // same marker parses.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // The list is stored in CL_I, which uploadButton_Click searches when
                        // writing the CLI sequence back.
                        _pat10Settings.CL_I = tests;
                        break;
                    // CLII accepts the same markers as CLI, under the same model rules. Only the
                    // order of the rcdbdesolenoid and kompozycjaukladuuziemiennego cases differs,
                    // which does not change any result, and the list is stored in CL_II.
                    case "CLII":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                                switch (result.Identificator)
                                {
                                    case ResultIdentificator.nieuziemienie:
                                        // RvE is created on every model, as in CLI.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                        break;
                                    case ResultIdentificator.uziemienieciagle:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // RLOW only on PATio825 and PATio835.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                        }
                                        break;
                                    case ResultIdentificator.uziemieniestale:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835
                                            && _selectedMeter.Model != Meter.MeterModel.MIT555 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // GND only on PATio825, PATio835, MIT555 and PATio820.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                        }
                                        break;
                                    case ResultIdentificator.rezystancjaizolacji:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                        break;
                                    case ResultIdentificator.rcdbdesolenoid:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // RCDbdc is dropped only on MPI_520 and MPI_525.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RCDbdc);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.kompozycjaukladuuziemiennego:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            // GF is dropped only on PATio835 and PATio820.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GF);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.napiecie:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // LVCheck is dropped only on MPI_520 and MPI_525.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.LVCheck);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.uziemienie_prc_10mA:
                                        // EarthPRCD is created on every model, the same as in CLI.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.EarthPRCD);
                                        break;
                                    default:
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                        break;

                                }
                                continue;
                            }
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // Same timeOut handling as MANUAL: a failed conversion
                                        // skips only this entry.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // Stored in CL_II. The upload writes the CLII sequence from this list.
                        _pat10Settings.CL_II = tests;
                        break;
                    // IEC accepts fewer markers. kompozycjaukladuuziemiennego, rcdbdesolenoid and
                    // napiecie have no case, so they reach the default and are dropped on every
                    // model. ResultIdentificator.time opens a DEFT test, which the earlier
                    // sequences do not recognise.
                    case "IEC":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                                switch (result.Identificator)
                                {
                                    case ResultIdentificator.nieuziemienie:
                                        // RvE is unconditional here too.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                        break;
                                    case ResultIdentificator.uziemienieciagle:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // RLOW only on PATio825 and PATio835, as elsewhere.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                        }
                                        break;
                                    case ResultIdentificator.uziemieniestale:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835
                                            && _selectedMeter.Model != Meter.MeterModel.MIT555 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // GND only on the four models PATio825, PATio835,
                                            // MIT555 and PATio820.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                        }
                                        break;
                                    case ResultIdentificator.rezystancjaizolacji:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                        break;
                                    case ResultIdentificator.uziemienie_prc_10mA:
                                        // EarthPRCD is unconditional.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.EarthPRCD);
                                        break;
                                    case ResultIdentificator.time:
                                        // DEFT has no model condition, here or in the PRCD
                                        // sequences. On upload only its time is written back.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.DEFT);
                                        break;
                                    default:
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                        break;

                                }
                                continue;
                            }
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // Same timeOut parsing as the other sequences.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // Stored in IEC.
                        _pat10Settings.IEC = tests;
                        break;
                    // PRCD10 adds prccutting, which opens a PRCDScan test. Unlike CLI, it has no
                    // case for napiecie or kompozycjaukladuuziemiennego, so those markers are
                    // dropped. Several prccutting markers give several PRCDScan entries, in list
                    // order, which the upload tells apart by passing a running count as
                    // SerachTest's limit argument.
                    case "PRCD10":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                                switch (result.Identificator)
                                {
                                    case ResultIdentificator.prccutting:
                                        // Created on every model. Its limit comes only from a
                                        // limitvoltsestz entry under the marker, if one follows.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.PRCDScan);
                                        break;
                                    case ResultIdentificator.uziemienie_prc_10mA:
                                        // EarthPRCD is unconditional in PRCD10, as in CLI.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.EarthPRCD);
                                        break;
                                    case ResultIdentificator.nieuziemienie:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                        break;
                                    case ResultIdentificator.uziemienieciagle:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // RLOW only on PATio825 and PATio835.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                        }
                                        break;
                                    case ResultIdentificator.uziemieniestale:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835
                                            && _selectedMeter.Model != Meter.MeterModel.MIT555 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // GND only on PATio825, PATio835, MIT555 and PATio820.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                        }
                                        break;
                                    case ResultIdentificator.rezystancjaizolacji:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                        break;
                                    case ResultIdentificator.rcdbdesolenoid:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // RCDbdc is dropped only on MPI_520 and MPI_525.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RCDbdc);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.time:
                                        // DEFT on every model.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.DEFT);
                                        break;
                                    default:
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                        break;

                                }
                                continue;
                            }
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // Same timeOut parsing as the other sequences.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // Stored in PRCD_10mA.
                        _pat10Settings.PRCD_10mA = tests;
                        break;
                    // PRCD30 mirrors PRCD10: prccutting2 opens a PRCDScan30 test, and the list
                    // goes to PRCD_30mA. A prccutting marker in this sequence has no case and is
                    // dropped.
                    case "PRCD30":
                        foreach (Result result in sekwencja.Value.Results)
                        {
                            if (result.Value == "function")
                            {
                                if (test != null)
                                {
                                    tests.Add(test);
                                }
                                switch (result.Identificator)
                                {
                                    case ResultIdentificator.prccutting2:
                                        // Created on every model. Several of these are possible
                                        // and are told apart on upload in the same way as
                                        // PRCDScan.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.PRCDScan30);
                                        break;
                                    case ResultIdentificator.uziemienie_prc_10mA:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.EarthPRCD);
                                        break;
                                    case ResultIdentificator.nieuziemienie:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RvE);
                                        break;
                                    case ResultIdentificator.uziemienieciagle:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // RLOW only on PATio825 and PATio835.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RLOW);
                                        }
                                        break;
                                    case ResultIdentificator.uziemieniestale:
                                        if (_selectedMeter.Model != Meter.MeterModel.PATio825 && _selectedMeter.Model != Meter.MeterModel.PATio835
                                            && _selectedMeter.Model != Meter.MeterModel.MIT555 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        else
                                        {
                                            // GND only on PATio825, PATio835, MIT555 and PATio820.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.GND);
                                        }
                                        break;
                                    case ResultIdentificator.rezystancjaizolacji:
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.RISO);
                                        break;
                                    case ResultIdentificator.rcdbdesolenoid:
                                        if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                        {
                                            // RCDbdc is dropped only on MPI_520 and MPI_525.
                                            test = new pat10SettingsTest(pat10SettingsTest.TestType.RCDbdc);
                                        }
                                        else
                                        {
                                            if (test != null)
                                            {
                                                test = null;
                                            }
                                        }
                                        break;
                                    case ResultIdentificator.time:
                                        // DEFT on every model.
                                        test = new pat10SettingsTest(pat10SettingsTest.TestType.DEFT);
                                        break;
                                    default:
                                        if (test != null)
                                        {
                                            test = null;
                                        }
                                        break;

                                }
                                continue;
                            }
                            if (test != null)
                            {
                                if (result.Identificator == ResultIdentificator.timeOut)
                                {
                                    try
                                    {
                                        // Same timeOut parsing as the other sequences.
                                        test.time = Convert.ToInt32(result.Value);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                else
                                    if (result.Identificator == ResultIdentificator.limitvoltsestz)
                                {
                                    test.limit = result.ValueReal;
                                }
                            }
                        }
                        if (test != null)
                        {
                            tests.Add(test);
                        }
                        // Stored in PRCD_30mA.
                        _pat10Settings.PRCD_30mA = tests;
                        break;

                }
                continue;
            }

      

            // Assigning the settings to the editor is the last step, so it happens only if every
            // sequence was processed without an exception. On an exception this method never sets
            // _pat.Settings.
            _pat.Settings = _pat10Settings;

        }
        /// <summary>
        /// Completion handler for the read started in Initialize. Both handlers are detached first,
        /// so a later StructureReadingFinished or OperationError from the same meter no longer
        /// reaches this page.
        /// </summary>
        private void OnFinischedConfiguration(object sender, StructureReadEventArgs e)
        {
            _selectedMeter.OperationError -= OnOperationError;
            _selectedMeter.StructureReadingFinished -= OnFinischedConfiguration;

                // The cast requires the reply to be a SettingsStructure. Any other structure type
                // throws InvalidCastException here, before the editor is built. The structure is
                // kept in settingsData because the upload later modifies and sends this same
                // object.
                settingsData = (DaslFetcher.Structures.SettingsStructure)e.Structure;
                // Raised on the meter's thread; the editor is built on the thread that owns the page.
                this.Invoke(new Action(() =>
                {
                    // LoadTabControls must run before SetDefaultMode, because SetDefaultMode shows
                    // _pat only if it already exists. Reversing the two would show the upload
                    // button with no editor visible.
                    LoadTabControls();
                    SetDefaultMode();
                }));
        }

        /// <summary>
        /// Shared error handler for both reading and sending. It detaches all three handlers,
        /// whichever transfer was running, and shows the two error texts with false and 0. The
        /// screen stays in retrieve mode with the upload button hidden, so this page offers no
        /// further action.
        /// </summary>
        private void OnOperationError(object sender, DaslFetcher.Meters.OperationErrorEventArgs e)
        {
            _selectedMeter.OperationError -= OnOperationError;
            _selectedMeter.StructureReadingFinished -= OnFinischedConfiguration;
            _selectedMeter.SendingStructureFinished -= _selectedMeter_SendingStructureFinished;
                progressControl.SetInfoState(_lang.ReadString("PAT815SeriesConfigurationControl","operationError","operationError"), _lang.ReadString("PAT815SeriesConfigurationControl","operationErrorExtraText","operationErrorExtraText"), false, 0);
        }


        /// <summary>
        /// Writes the edited values back into the Result objects of settingsData and sends the
        /// whole structure, but only if an editor exists and its CheckValudate returns true. The
        /// sequence keys match those of ConfigurePat10Settings. Each test is found by type with
        /// SerachTest, not by position, so when a list holds two tests of one type, every marker of
        /// that type gets the first one's values.
        /// </summary>
        private void uploadButton_Click(object sender, EventArgs e)
        {
            // Any exception from the write-back or the send call ends up in the empty catch. The
            // method then returns without a message, in whatever state the screen had reached.
            try
            {
                if (_pat != null)
                {
                    // Validation runs before any Result is changed. A false result leaves
                    // settingsData exactly as read, and the editor stays open for correction.
                    if (_pat.CheckValudate())
                    {
                        //KONFIGURACJA
                        
                        //WYPEŁNIENIE DANYCH
                        foreach (KeyValuePair<string, ResultSet> sekwencja in settingsData.Structure[0])
                        {

                            List<pat10SettingsTest> tests = new List<pat10SettingsTest>();
                            // test holds the latest SerachTest result while this sequence is being
                            // written. It is reset to null for each sequence.
                            pat10SettingsTest test = null;
                            switch (sekwencja.Key)
                            {
                                // MeterSettings entries are overwritten in place by identifier,
                                // the inverse of the read mapping. Numbers are written with
                                // ToString; for example, a uiUn of 230 becomes "230". Identifiers
                                // without a case keep the text read from the meter.
                                case "MeterSettings":

                                    foreach (Result result in sekwencja.Value.Results)
                                    {
                                        switch (result.Identificator)
                                        {
                                            case ResultIdentificator.SETUP_AUTO_OFF_TIMEOUT:

                                                result.Value = _pat.Settings.meterSetting.uiAutoOffTimeout.ToString();

                                                break;
                                            case ResultIdentificator.SETUP_UN:
                                                result.Value = _pat.Settings.meterSetting.uiUn.ToString();
                                                break;
                                            case ResultIdentificator.SETUP_LANGUAGE:
                                                result.Value = _pat.Settings.meterSetting.ucLanguage.ToString();
                                                break;
                                            case ResultIdentificator.SETUP_EXPIRATIN_DATE:
                                                result.Value = _pat.Settings.meterSetting.uiExpirationDateMonthTest.ToString();
                                                break;
                                            case ResultIdentificator.SETUP_PRINTER:
                                                result.Value = _pat.Settings.meterSetting.uiPrinterSN.ToString();
                                                break;
                                            case ResultIdentificator.SETUP_TEST_PRINTER_USER_NAME:
                                                result.Value = _pat.Settings.meterSetting.TestPrinterUserName.ToString();
                                                break;
                                            case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_1:
                                                result.Value = _pat.Settings.meterSetting.TestPrinterAdditionalInfo1;
                                                break;
                                            case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_2:
                                                result.Value = _pat.Settings.meterSetting.TestPrinterAdditionalInfo2;
                                                break;
                                            case ResultIdentificator.SETUP_TEST_PRINTER_ADDITIONAL_INFO_3:
                                                result.Value = _pat.Settings.meterSetting.TestPrinterAdditionalInfo3;
                                                break;
                                            case ResultIdentificator.SETUP_TEST_PRINTER_EXTRA_INFO:
                                                result.Value = _pat.Settings.meterSetting.TestPrinterExtraInfo;
                                                break;
                                            case ResultIdentificator.SETUP_BEEP_OFF:
                                                // The value is negated again before ToString,
                                                // undoing the inversion applied on read. For
                                                // example, an editor value of false is written as
                                                // "True".
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_BEEP_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_RF_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_RF_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SEPUT_AUTO_PRINT_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_APRNT_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_PRINT_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_PRNT_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_PRINT_FULL_LIST_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_PRNT_FULL_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_FREQ_60HZ:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_FREQ_60HZ).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_RLN_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_RLN_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_ATST_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_ATST_OFF).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_IEC_INV_FAIL:
                                                // Written without negation, matching how this flag
                                                // was read.
                                                result.Value = (_pat.Settings.meterSetting.SETUP_IEC_INV_FAIL).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_TYPE_MAINS_IT_ON:
                                                // Inverted back like the OFF flags, matching the
                                                // read side.
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_TYPE_MAINS_IT_ON).ToString();
                                                break;
                                            case ResultIdentificator.SETUP_PRINT_BANK_CELL_OFF:
                                                result.Value = (!_pat.Settings.meterSetting.SETUP_PRINT_BANK_CELL_OFF).ToString();
                                                break;


                                        }

                                    }
                                  
                                    break;


                                // Entries are walked by index because a test's values live in the
                                // entries after its marker. The entry at index+1 receives the
                                // test's time as text, and the one at index+2 receives its limit
                                // in ValueReal. For example, for a marker at index 4, entries 5
                                // and 6 are overwritten. The structure must therefore hold those
                                // two entries after each such marker.
                                case "MANUAL":
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        // Only marker entries trigger a write. Parameter entries
                                        // are reached through the offsets from their marker and
                                        // are not interpreted on their own.
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.nieuziemienie:                                            
                                                        // SerachTest with -1 returns the first RvE test in
                                                        // the edited manual list, or null if there is none.
                                                        // On null, the two entries after the marker keep the
                                                        // values read from the meter.
                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.RvE, -1);
                                                        if (test != null)
                                                        {
                                                          sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                          sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }

                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    // The model conditions match the read side. Markers
                                                    // that were dropped when reading, such as
                                                    // uziemienieciagle on MIT555, are not written here
                                                    // either.
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {
                                                        // GND is written only on the four models that
                                                        // created it when reading.
                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    // RISO is written on every model, like RvE.
                                                    test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    break;
                                                case ResultIdentificator.kompozycjaukladuuziemiennego:

                                                    // GF is written unless the model is PATio835 or
                                                    // PATio820.
                                                    if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                                    {
                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.GF, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rcdbdesolenoid:

                                                    // RCDbdc is written only outside MPI_520 and
                                                    // MPI_525.
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.RCDbdc, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.napiecie:
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        // LVCheck uses the same MPI_520 and MPI_525
                                                        // exclusion as RCDbdc.
                                                        test = SerachTest(_pat.Settings.manual, pat10SettingsTest.TestType.LVCheck, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }

                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // Unlike MANUAL, CLI lets a slot change test type. If the marker's
                                // own type is missing from CL_I, the code looks for its
                                // counterpart and, if found, rewrites the marker's Identificator
                                // as well as its time and limit. nieuziemienie and
                                // uziemienieciagle swap RvE and RLOW on PATio825 and PATio835.
                                // uziemieniestale and rezystancjaizolacji swap GND and RISO on the
                                // four models that support GND.
                                case "CLI":
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.nieuziemienie:
                                                    // Each marker looks for its own type first. A list
                                                    // holding both RvE and RLOW therefore never triggers
                                                    // a swap.
                                                    test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RvE, -1);
                                                    if (test != null)
                                                    {
                                                          sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                          sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RLOW, -1);
                                                            if (test != null)
                                                            {
                                                                // Relabels the marker so the slot that held
                                                                // nieuziemienie now carries uziemienieciagle. For
                                                                // example, if the user replaced RvE with RLOW in
                                                                // CL_I, RLOW's time and limit are sent in this slot.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemienieciagle;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }

                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RvE, -1);
                                                            if (test != null)
                                                            {
                                                                // The reverse swap: an uziemienieciagle slot becomes
                                                                // nieuziemienie when CL_I holds RvE but no RLOW.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.nieuziemienie;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {
                                                       
                                                        test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RISO, -1);
                                                            if (test != null)
                                                            {
                                                                // A uziemieniestale slot is relabelled
                                                                // rezystancjaizolacji when CL_I has no GND but has a
                                                                // RISO.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.rezystancjaizolacji;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        // The swap from RISO to GND is limited to PATio825,
                                                        // PATio835, MIT555 and PATio820, the models that
                                                        // accept GND when reading. On others, a missing RISO
                                                        // leaves the slot as read.
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.GND, -1);
                                                            if (test != null)
                                                            {
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemieniestale;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.kompozycjaukladuuziemiennego:

                                                    if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                                    {
                                                        // GF has no swap partner, so a missing GF leaves the
                                                        // entries as read.
                                                        test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.GF, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rcdbdesolenoid:

                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        // RCDbdc has no swap partner.
                                                        test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.RCDbdc, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.napiecie:
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        // LVCheck has no swap partner.
                                                        test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.LVCheck, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }

                                                    break;
                                                case ResultIdentificator.uziemienie_prc_10mA:
                                                    test = SerachTest(_pat.Settings.CL_I, pat10SettingsTest.TestType.EarthPRCD, -1);
                                                    if (test != null)
                                                    {
                                                        // EarthPRCD writes only its time. No limit entry is
                                                        // assumed after uziemienie_prc_10mA, so only one
                                                        // entry past the marker is touched.
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // CLII is written exactly like CLI, but from CL_II, with the same
                                // RvE/RLOW and GND/RISO swaps and the same single time entry for
                                // EarthPRCD.
                                case "CLII":
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.nieuziemienie:
                                                    test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RvE, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RLOW, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel as in CLI: nieuziemienie becomes
                                                                // uziemienieciagle when only RLOW is present.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemienieciagle;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }

                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RvE, -1);
                                                            if (test != null)
                                                            {
                                                                // uziemienieciagle becomes nieuziemienie when only
                                                                // RvE is present.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.nieuziemienie;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {

                                                        test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RISO, -1);
                                                            if (test != null)
                                                            {
                                                                // uziemieniestale becomes rezystancjaizolacji when
                                                                // only RISO is present.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.rezystancjaizolacji;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                        {
                                                            test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.GND, -1);
                                                            if (test != null)
                                                            {
                                                                // rezystancjaizolacji becomes uziemieniestale when
                                                                // only GND is present, on the four GND models.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemieniestale;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rcdbdesolenoid:
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.RCDbdc, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.napiecie:
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.LVCheck, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }

                                                    break;
                                                case ResultIdentificator.kompozycjaukladuuziemiennego:
                                                    if (_selectedMeter.Model != Meter.MeterModel.PATio835 && _selectedMeter.Model != Meter.MeterModel.PATio820)
                                                    {
                                                        test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.GF, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemienie_prc_10mA:
                                                    // Only the time entry is written for EarthPRCD.
                                                    test = SerachTest(_pat.Settings.CL_II, pat10SettingsTest.TestType.EarthPRCD, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // IEC is written from the IEC list with the RvE/RLOW and GND/RISO
                                // swaps. uziemienie_prc_10mA and time each write a single time
                                // entry. There is no case for kompozycjaukladuuziemiennego,
                                // rcdbdesolenoid or napiecie, matching the read side where those
                                // markers were dropped, so their entries go back unchanged.
                                case "IEC":
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.nieuziemienie:

                                                    test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RvE, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                        {
                                                            test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RLOW, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemienieciagle as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemienieciagle;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RvE, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to nieuziemienie as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.nieuziemienie;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {

                                                        test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RISO, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to rezystancjaizolacji as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.rezystancjaizolacji;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                        {
                                                            test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.GND, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemieniestale as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemieniestale;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemienie_prc_10mA:
                                                    test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.EarthPRCD, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }
                                                    break;
                                                case ResultIdentificator.time:
                                                    // The time marker is searched without a filter, so
                                                    // each time marker in IEC receives the first DEFT
                                                    // test's time. Only the entry after the marker is
                                                    // written.
                                                    test = SerachTest(_pat.Settings.IEC, pat10SettingsTest.TestType.DEFT, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }
                                                        break;
                                            }
                                        }
                                    }
                                    break;
                                case "PRCD10":
                                        // marker1 counts the prccutting markers in this sequence.
                                        // It starts at -1 and is raised before each lookup, so the
                                        // first prccutting searches with 0, the second with 1, and
                                        // so on.
                                        int marker1 = -1;
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.prccutting:
                                                    marker1++;
                                                    // The count is passed as SerachTest's limit
                                                    // argument, so this returns the first PRCDScan test
                                                    // whose limit equals the count. For example, for the
                                                    // second prccutting marker it returns the test whose
                                                    // limit is 1. If no test has that limit, the entry
                                                    // keeps the meter's value. Only the time is written
                                                    // back.
                                                    test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.PRCDScan, marker1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                                case ResultIdentificator.time:
                                                    // The time marker is looked up without a count, so
                                                    // every such marker gets the first DEFT test's time.
                                                    test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.DEFT, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                                case ResultIdentificator.nieuziemienie:

                                                    test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RvE, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RLOW, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemienieciagle as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemienieciagle;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RvE, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to nieuziemienie as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.nieuziemienie;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {

                                                        test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RISO, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to rezystancjaizolacji as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.rezystancjaizolacji;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.GND, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemieniestale as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemieniestale;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                    case ResultIdentificator.rcdbdesolenoid:
                                                    // RCDbdc is written outside MPI_520 and MPI_525.
                                                    // PRCD10 has no napiecie or
                                                    // kompozycjaukladuuziemiennego case, so those
                                                    // entries go back as read.
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        test = SerachTest(_pat.Settings.PRCD_10mA, pat10SettingsTest.TestType.RCDbdc, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }

                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case "PRCD30":
                                            // marker2 is separate from marker1. The first
                                            // prccutting2 in PRCD30 therefore searches with 0
                                            // again, however many prccutting markers PRCD10 had.
                                            int marker2 = -1;
                                    for (int manual = 0; manual < sekwencja.Value.Results.Count; manual++)
                                    {
                                        if (sekwencja.Value.Results[manual].Value == "function")
                                        {
                                            switch (sekwencja.Value.Results[manual].Identificator)
                                            {
                                                case ResultIdentificator.prccutting2:
                                                    marker2++;
                                                    // Looks for the first PRCDScan30 test in PRCD_30mA
                                                    // whose limit equals the running count, and writes
                                                    // only its time.
                                                    test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.PRCDScan30, marker2);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                                case ResultIdentificator.time:
                                                    // Same unfiltered DEFT lookup as in PRCD10.
                                                    test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.DEFT, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                    }

                                                    break;
                                                case ResultIdentificator.nieuziemienie:
                                                    test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RvE, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RLOW, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemienieciagle as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemienieciagle;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.uziemienieciagle:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835)
                                                    {

                                                        test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RLOW, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RvE, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to nieuziemienie as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.nieuziemienie;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }

                                                    }
                                                    break;
                                                case ResultIdentificator.uziemieniestale:
                                                    if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                    {

                                                        test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.GND, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                        else
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RISO, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to rezystancjaizolacji as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.rezystancjaizolacji;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rezystancjaizolacji:
                                                    test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RISO, -1);
                                                    if (test != null)
                                                    {
                                                        sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                        sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                    }
                                                    else
                                                    {
                                                        if (_selectedMeter.Model == Meter.MeterModel.PATio825 || _selectedMeter.Model == Meter.MeterModel.PATio835 || _selectedMeter.Model == Meter.MeterModel.MIT555 || _selectedMeter.Model == Meter.MeterModel.PATio820)
                                                        {
                                                            test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.GND, -1);
                                                            if (test != null)
                                                            {
                                                                // Same relabel to uziemieniestale as in the CLI
                                                                // branch.
                                                                sekwencja.Value.Results[manual].Identificator = ResultIdentificator.uziemieniestale;
                                                                sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                                sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case ResultIdentificator.rcdbdesolenoid:
                                                    // RCDbdc is written outside MPI_520 and MPI_525, the
                                                    // last case of the PRCD30 write-back.
                                                    if (_selectedMeter.Model != Meter.MeterModel.MPI_520 && _selectedMeter.Model != Meter.MeterModel.MPI_525)
                                                    {
                                                        test = SerachTest(_pat.Settings.PRCD_30mA, pat10SettingsTest.TestType.RCDbdc, -1);
                                                        if (test != null)
                                                        {
                                                            sekwencja.Value.Results[manual + 1].Value = test.time.ToString();
                                                            sekwencja.Value.Results[manual + 2].ValueReal = test.limit;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Sequences under keys not handled above are sent back exactly as they
                            // were read.
                            continue;
                        }
            

                    // The editor is disposed before sending, so only a new read can build another.
                    // Setting _pat to null makes SetRetrieveConfigMode, CleanupControl and any
                    // later click skip it.
                    _pat.Dispose();
                    _pat = null;

                  

                    // Hides the upload button for the duration of the send, so the structure
                    // cannot be sent twice from this screen.
                    SetRetrieveConfigMode();
                    // The handlers are attached before SendStructure, so the meter's completion or
                    // error reaches this page whenever it is raised. OperationError reuses the
                    // read-time handler, which also detaches SendingStructureFinished.
                    _selectedMeter.SendingStructureFinished += _selectedMeter_SendingStructureFinished;
                    _selectedMeter.OperationError += OnOperationError;
                    // Replaces the retrieve text with the sending text, using the same
                    // SetInfoState argument shape as the constructor.
                    progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSendConfiguration", "Text", "labelSConfiguration"), _lang.ReadStringFromValue("controlSearchMeter", "labelSendConfiguration", "Text2", "labelSConfiguration"), true, 2);
                    progressControl.Visible = true;
                    // The modified settingsData is sent as a whole, including every entry this
                    // method did not touch.
                    _selectedMeter.SendStructure(settingsData);
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Completion handler for the send. It shows the success text, blocks the calling thread
        /// for 500 milliseconds, then closes the hosting window. Parent must be a frmReadFromMeter;
        /// any other parent makes the cast throw.
        /// </summary>
        void _selectedMeter_SendingStructureFinished(object sender, EventArgs args)
        {
                // This SetInfoState overload takes one text plus false and 1, unlike the two-line
                // calls used while reading and sending.
                progressControl.SetInfoState(_lang.ReadStringFromValue("controlSearchMeter", "labelSendConfigurationOK", "Text", "labelSendConfigurationOK"), false, 1);
                System.Threading.Thread.Sleep(500);
                ((Reader5.OdczytZMiernika.frmReadFromMeter)this.Parent).Close();
        }
        private void OnFinischedSendConfiguration(object sender, StructureReadEventArgs e)
        {
          
        }

        /// <summary>
        /// Linear search returning the first test of the requested type, or null if tests holds
        /// none. With the default -1, the type alone decides. Any other value also requires t.limit
        /// to equal it exactly as a float, so 2 matches a limit of 2.0 but not 1.99. A null list
        /// makes the foreach throw.
        /// </summary>
        private pat10SettingsTest SerachTest(List<pat10SettingsTest> tests, pat10SettingsTest.TestType testType, float limit = -1)
        {
            foreach (pat10SettingsTest t in tests)
            {
                if (t.typ == testType)
                {
                    // -1 is the "no filter" value. A test whose limit really is -1 therefore
                    // cannot be selected by its limit: asking for -1 returns the first test of the
                    // type.
                    if (limit != -1)
                    {
                            if (t.limit == limit)
                        {
                            return t;
                        }

                    }
                    else
                    {
                        return t;
                    }
                }
            }
            // Every caller treats null as "leave the structure's entries as read".
            return null;
        }
    }

}
