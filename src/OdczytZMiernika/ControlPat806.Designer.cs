namespace Reader5.OdczytZMiernika
{
    partial class ControlPat806
    {
        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uploadButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.progressControl = new Reader5.OdczytZMiernika.progressControlClass();
            this.Genenral_Navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.General = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.DataTime = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.RadioButtonAuto = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.buttonDataTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.RadioButtonManual = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.groupBarcode = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.BarcodeAktywny = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.BarcodeNieaktywny = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.groupPrinter = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.PrinterAktywny = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.PrinterNieaktywny = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.groupIEC = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.buttonIEC = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.groupNapiecie = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.buttonNapiecie = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Group_Printer_Label = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.Printer_CompanyName1_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Printer_CompanyName1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.Printer_CompanyName2_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Printer_CompanyName2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.Printer_Telefon_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Printer_Telefon = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.printerLangGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.printerPL = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.printerEN = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.Manual = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IEC = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.Manual_RPE = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_RPE_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_RPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_RPE_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_RPE_Time_text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Time_RPE = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_RPE_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_time_limit_RPE = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_RISO = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_Rios_Unom_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_Unom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Manual_Rios_Unom_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Rpiso_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Rpiso_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_RISO3x = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_Riso3x_Unom_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso3x_Unom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Manual_Riso3x_Unom_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_LimitLnPe_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_LimitLnPe = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_LimitLnPe_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_Riso_TimeLnPe_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimeLnPe = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_TimeLnPe_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimeLnPe_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_Riso_LimitLnS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_LimitLnS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_LimitLnS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_Riso_TimeLnS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimeLnS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_TimeLnS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimeLnS_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_Riso_LimitPeS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_LimitPeS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_LimitPeS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_Riso_TimePeS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimePeS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_Riso_TimePeS_Text_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_Riso_TimePeS_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_ISUB = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_ISUB_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_ISUB_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_ISUB_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_ISUB_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_ISUB_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_ISUB_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_IPE = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IPE_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IPE_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IPE_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IPE_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IPE_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_IDELTA = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IDELTA_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IDELTA_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IDELTA_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IDELTA_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IDELTA_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IDELTA_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_IT = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IT_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IT_Limit_Text_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IT_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IT_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IT_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IT_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_IL = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IL_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IL_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IL_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IL_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IL_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IP = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IP_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IP_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IP_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IP_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IP_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IP_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_UR = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_UR_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_UR_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_UP = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_UP_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_UP_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_POWER = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_POWER_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_POWER_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_POWER_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_POWER_Time_Limit = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Manual_TESTIEC = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Manual_IEC_Limit1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IEC_Limit1_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IEC_Time1_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IEC_Time1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IEC_Time1_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IEC_Limit2 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IEC_Limit2_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IEC_Time2_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Manual_IEC_Time2 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Manual_IEC_Time2_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_Navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.Auto_RLN = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_RLN_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_RPE = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_RPE_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_RPE_Inom_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RPE_Inom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Auto_RPE_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RPE_Limit_Jednosktka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RPE_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RPE_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RPE_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_RISO_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_RISO_Unom_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO_Unom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Auto_RISO_Unom_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_RISO3x_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_RISO3x_Unom_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_Unom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.Auto_RISO3x_Unom_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitLnPe_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitLnPe = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_LimitLnPe_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimeLnPe_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimeLnPe = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_TimeLnPe_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitLnS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitLnS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_LimitLnS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimeLnS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimeLnS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_TimeLnS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitPeS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_LimitPeS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_LimitPeS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimePeS_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_RISO3x_TimePeS = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_RISO3x_TimePeS_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_ISUB = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_ISUB_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_ISUB_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_ISUB_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_ISUB_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_ISUB_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_ISUB_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_ISUB_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IPE = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_IPE_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_IPE_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IPE_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IPE_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IPE_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IPE_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IPE_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IDELTA = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_IDELTA_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_IDELTA_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IDELTA_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IDELTA_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IDELTA_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IDELTA_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IDELTA_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IT = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_IT_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_IT_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IT_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IT_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IT_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IT_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IT_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IL = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_IL_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_IL_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IL_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IL_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IL_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IL_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IL_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IP = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_IP_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_IP_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IP_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IP_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IP_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_IP_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_IP_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_UR = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_UR_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_UR_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_UR_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_UR_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_UP = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_UP_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_UP_Limit_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_UP_Limit = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_UP_Limit_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_POWER = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.Auto_POWER_Check = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.Auto_POWER_Time_Text = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Auto_POWER_Time = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.Auto_POWER_Time_Jednostka = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.AutoTreeView = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Genenral_Navigator)).BeginInit();
            this.Genenral_Navigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.General)).BeginInit();
            this.General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTime.Panel)).BeginInit();
            this.DataTime.Panel.SuspendLayout();
            this.DataTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBarcode.Panel)).BeginInit();
            this.groupBarcode.Panel.SuspendLayout();
            this.groupBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrinter.Panel)).BeginInit();
            this.groupPrinter.Panel.SuspendLayout();
            this.groupPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupIEC.Panel)).BeginInit();
            this.groupIEC.Panel.SuspendLayout();
            this.groupIEC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNapiecie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNapiecie.Panel)).BeginInit();
            this.groupNapiecie.Panel.SuspendLayout();
            this.groupNapiecie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group_Printer_Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Group_Printer_Label.Panel)).BeginInit();
            this.Group_Printer_Label.Panel.SuspendLayout();
            this.Group_Printer_Label.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerLangGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerLangGroup.Panel)).BeginInit();
            this.printerLangGroup.Panel.SuspendLayout();
            this.printerLangGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual)).BeginInit();
            this.Manual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC)).BeginInit();
            this.Manual_IEC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RPE)).BeginInit();
            this.Manual_RPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RPE_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Time_RPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RISO)).BeginInit();
            this.Manual_RISO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RISO3x)).BeginInit();
            this.Manual_RISO3x.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitLnPe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimeLnPe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitLnS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimeLnS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitPeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimePeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB)).BeginInit();
            this.Manual_ISUB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE)).BeginInit();
            this.Manual_IPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA)).BeginInit();
            this.Manual_IDELTA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT)).BeginInit();
            this.Manual_IT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL)).BeginInit();
            this.Manual_IL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP)).BeginInit();
            this.Manual_IP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UR)).BeginInit();
            this.Manual_UR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UR_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UP)).BeginInit();
            this.Manual_UP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UP_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_POWER)).BeginInit();
            this.Manual_POWER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_POWER_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_TESTIEC)).BeginInit();
            this.Manual_TESTIEC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Limit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Limit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto)).BeginInit();
            this.Auto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_Navigator)).BeginInit();
            this.Auto_Navigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RLN)).BeginInit();
            this.Auto_RLN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE)).BeginInit();
            this.Auto_RPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO)).BeginInit();
            this.Auto_RISO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x)).BeginInit();
            this.Auto_RISO3x.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitLnPe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimeLnPe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitLnS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimeLnS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitPeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimePeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB)).BeginInit();
            this.Auto_ISUB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE)).BeginInit();
            this.Auto_IPE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA)).BeginInit();
            this.Auto_IDELTA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT)).BeginInit();
            this.Auto_IT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL)).BeginInit();
            this.Auto_IL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP)).BeginInit();
            this.Auto_IP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UR)).BeginInit();
            this.Auto_UR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UR_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UP)).BeginInit();
            this.Auto_UP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UP_Limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_POWER)).BeginInit();
            this.Auto_POWER.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_POWER_Time)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.uploadButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Genenral_Navigator, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(766, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uploadButton.AutoSize = true;
            this.uploadButton.Location = new System.Drawing.Point(3, 3);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(118, 38);
            this.uploadButton.TabIndex = 0;
            this.uploadButton.Tag = "uploadButton";
            this.uploadButton.Values.Text = "Send to meter";
            this.uploadButton.Visible = false;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // progressControl
            // 
            this.progressControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progressControl.AutoSize = true;
            this.progressControl.Location = new System.Drawing.Point(3, 47);
            this.progressControl.MinimumSize = new System.Drawing.Size(526, 50);
            this.progressControl.Name = "progressControl";
            this.progressControl.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.progressControl.Size = new System.Drawing.Size(556, 112);
            this.progressControl.TabIndex = 1;
            this.progressControl.Visible = false;
            // 
            // Genenral_Navigator
            // 
            this.Genenral_Navigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.Genenral_Navigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.Genenral_Navigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.Genenral_Navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Genenral_Navigator.Location = new System.Drawing.Point(0, 0);
            this.Genenral_Navigator.Name = "Genenral_Navigator";
            this.Genenral_Navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.General,
            this.Manual,
            this.Auto});
            // 
            // Genenral_Navigator.Panel
            // 
            this.Genenral_Navigator.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.Genenral_Navigator.SelectedIndex = 0;
            this.Genenral_Navigator.Size = new System.Drawing.Size(760, 500);
            this.Genenral_Navigator.TabIndex = 2;
            this.Genenral_Navigator.Text = "Genenral_Navigator";
            this.Genenral_Navigator.Visible = false;
            // 
            // General
            // 
            this.General.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.General.Controls.Add(this.DataTime);
            this.General.Controls.Add(this.groupBarcode);
            this.General.Controls.Add(this.groupPrinter);
            this.General.Controls.Add(this.groupIEC);
            this.General.Controls.Add(this.groupNapiecie);
            this.General.Controls.Add(this.Group_Printer_Label);
            this.General.Controls.Add(this.printerLangGroup);
            this.General.Flags = 65534;
            this.General.LastVisibleSet = true;
            this.General.MinimumSize = new System.Drawing.Size(50, 50);
            this.General.Name = "General";
            this.General.Size = new System.Drawing.Size(756, 446);
            this.General.Text = "General";
            this.General.ToolTipTitle = "Page ToolTip";
            this.General.UniqueName = "448CE0A76BF09B8E72A698B9487F0B2C";
            // 
            // DataTime
            // 
            this.DataTime.Location = new System.Drawing.Point(10, 10);
            this.DataTime.Name = "DataTime";
            // 
            // DataTime.Panel
            // 
            this.DataTime.Panel.Controls.Add(this.RadioButtonAuto);
            this.DataTime.Panel.Controls.Add(this.buttonDataTime);
            this.DataTime.Panel.Controls.Add(this.RadioButtonManual);
            this.DataTime.Size = new System.Drawing.Size(340, 110);
            this.DataTime.TabIndex = 0;
            this.DataTime.Values.Heading = "Date and time";
            // 
            // RadioButtonAuto
            // 
            this.RadioButtonAuto.Checked = true;
            this.RadioButtonAuto.Location = new System.Drawing.Point(10, 10);
            this.RadioButtonAuto.Name = "RadioButtonAuto";
            this.RadioButtonAuto.Size = new System.Drawing.Size(192, 20);
            this.RadioButtonAuto.TabIndex = 0;
            this.RadioButtonAuto.Values.Text = "Automatic (current date)";
            this.RadioButtonAuto.CheckedChanged += new System.EventHandler(this.RadioButtonAuto_CheckedChanged);
            // 
            // buttonDataTime
            // 
            this.buttonDataTime.Enabled = false;
            this.buttonDataTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.buttonDataTime.Location = new System.Drawing.Point(100, 43);
            this.buttonDataTime.Name = "buttonDataTime";
            this.buttonDataTime.Size = new System.Drawing.Size(150, 20);
            this.buttonDataTime.TabIndex = 2;
            // 
            // RadioButtonManual
            // 
            this.RadioButtonManual.Location = new System.Drawing.Point(10, 44);
            this.RadioButtonManual.Name = "RadioButtonManual";
            this.RadioButtonManual.Size = new System.Drawing.Size(66, 20);
            this.RadioButtonManual.TabIndex = 1;
            this.RadioButtonManual.Values.Text = "Manual";
            this.RadioButtonManual.CheckedChanged += new System.EventHandler(this.RadioButtonManual_CheckedChanged);
            // 
            // groupBarcode
            // 
            this.groupBarcode.Location = new System.Drawing.Point(10, 130);
            this.groupBarcode.Name = "groupBarcode";
            // 
            // groupBarcode.Panel
            // 
            this.groupBarcode.Panel.Controls.Add(this.BarcodeAktywny);
            this.groupBarcode.Panel.Controls.Add(this.BarcodeNieaktywny);
            this.groupBarcode.Size = new System.Drawing.Size(165, 90);
            this.groupBarcode.TabIndex = 1;
            this.groupBarcode.Values.Heading = "Barcode reader";
            // 
            // BarcodeAktywny
            // 
            this.BarcodeAktywny.Location = new System.Drawing.Point(10, 10);
            this.BarcodeAktywny.Name = "BarcodeAktywny";
            this.BarcodeAktywny.Size = new System.Drawing.Size(66, 20);
            this.BarcodeAktywny.TabIndex = 0;
            this.BarcodeAktywny.Values.Text = "Active";
            // 
            // BarcodeNieaktywny
            // 
            this.BarcodeNieaktywny.Checked = true;
            this.BarcodeNieaktywny.Location = new System.Drawing.Point(10, 36);
            this.BarcodeNieaktywny.Name = "BarcodeNieaktywny";
            this.BarcodeNieaktywny.Size = new System.Drawing.Size(80, 20);
            this.BarcodeNieaktywny.TabIndex = 1;
            this.BarcodeNieaktywny.Values.Text = "Inactive";
            // 
            // groupPrinter
            // 
            this.groupPrinter.Location = new System.Drawing.Point(185, 130);
            this.groupPrinter.Name = "groupPrinter";
            // 
            // groupPrinter.Panel
            // 
            this.groupPrinter.Panel.Controls.Add(this.PrinterAktywny);
            this.groupPrinter.Panel.Controls.Add(this.PrinterNieaktywny);
            this.groupPrinter.Size = new System.Drawing.Size(165, 90);
            this.groupPrinter.TabIndex = 2;
            this.groupPrinter.Values.Heading = "Barcode printer";
            // 
            // PrinterAktywny
            // 
            this.PrinterAktywny.Location = new System.Drawing.Point(10, 10);
            this.PrinterAktywny.Name = "PrinterAktywny";
            this.PrinterAktywny.Size = new System.Drawing.Size(66, 20);
            this.PrinterAktywny.TabIndex = 0;
            this.PrinterAktywny.Values.Text = "Active";
            // 
            // PrinterNieaktywny
            // 
            this.PrinterNieaktywny.Checked = true;
            this.PrinterNieaktywny.Location = new System.Drawing.Point(10, 36);
            this.PrinterNieaktywny.Name = "PrinterNieaktywny";
            this.PrinterNieaktywny.Size = new System.Drawing.Size(80, 20);
            this.PrinterNieaktywny.TabIndex = 1;
            this.PrinterNieaktywny.Values.Text = "Inactive";
            // 
            // groupIEC
            // 
            this.groupIEC.Location = new System.Drawing.Point(10, 230);
            this.groupIEC.Name = "groupIEC";
            // 
            // groupIEC.Panel
            // 
            this.groupIEC.Panel.Controls.Add(this.buttonIEC);
            this.groupIEC.Size = new System.Drawing.Size(165, 80);
            this.groupIEC.TabIndex = 3;
            this.groupIEC.Values.Heading = "Standard";
            // 
            // buttonIEC
            // 
            this.buttonIEC.FormattingEnabled = true;
            this.buttonIEC.Location = new System.Drawing.Point(10, 15);
            this.buttonIEC.Name = "buttonIEC";
            this.buttonIEC.Size = new System.Drawing.Size(140, 21);
            this.buttonIEC.TabIndex = 0;
            // 
            // groupNapiecie
            // 
            this.groupNapiecie.Location = new System.Drawing.Point(185, 230);
            this.groupNapiecie.Name = "groupNapiecie";
            // 
            // groupNapiecie.Panel
            // 
            this.groupNapiecie.Panel.Controls.Add(this.buttonNapiecie);
            this.groupNapiecie.Size = new System.Drawing.Size(165, 80);
            this.groupNapiecie.TabIndex = 4;
            this.groupNapiecie.Values.Heading = "Test voltage";
            // 
            // buttonNapiecie
            // 
            this.buttonNapiecie.FormattingEnabled = true;
            this.buttonNapiecie.Location = new System.Drawing.Point(10, 15);
            this.buttonNapiecie.Name = "buttonNapiecie";
            this.buttonNapiecie.Size = new System.Drawing.Size(140, 21);
            this.buttonNapiecie.TabIndex = 0;
            // 
            // Group_Printer_Label
            // 
            this.Group_Printer_Label.Location = new System.Drawing.Point(360, 10);
            this.Group_Printer_Label.Name = "Group_Printer_Label";
            // 
            // Group_Printer_Label.Panel
            // 
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_CompanyName1_Text);
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_CompanyName1);
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_CompanyName2_Text);
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_CompanyName2);
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_Telefon_Text);
            this.Group_Printer_Label.Panel.Controls.Add(this.Printer_Telefon);
            this.Group_Printer_Label.Size = new System.Drawing.Size(360, 140);
            this.Group_Printer_Label.TabIndex = 5;
            this.Group_Printer_Label.Values.Heading = "Printout header";
            // 
            // Printer_CompanyName1_Text
            // 
            this.Printer_CompanyName1_Text.Location = new System.Drawing.Point(10, 13);
            this.Printer_CompanyName1_Text.Name = "Printer_CompanyName1_Text";
            this.Printer_CompanyName1_Text.Size = new System.Drawing.Size(160, 20);
            this.Printer_CompanyName1_Text.TabIndex = 0;
            this.Printer_CompanyName1_Text.Values.Text = "Company name (line 1):";
            // 
            // Printer_CompanyName1
            // 
            this.Printer_CompanyName1.Location = new System.Drawing.Point(160, 12);
            this.Printer_CompanyName1.MaxLength = 32;
            this.Printer_CompanyName1.Name = "Printer_CompanyName1";
            this.Printer_CompanyName1.Size = new System.Drawing.Size(180, 20);
            this.Printer_CompanyName1.TabIndex = 1;
            // 
            // Printer_CompanyName2_Text
            // 
            this.Printer_CompanyName2_Text.Location = new System.Drawing.Point(10, 45);
            this.Printer_CompanyName2_Text.Name = "Printer_CompanyName2_Text";
            this.Printer_CompanyName2_Text.Size = new System.Drawing.Size(160, 20);
            this.Printer_CompanyName2_Text.TabIndex = 2;
            this.Printer_CompanyName2_Text.Values.Text = "Company name (line 2):";
            // 
            // Printer_CompanyName2
            // 
            this.Printer_CompanyName2.Location = new System.Drawing.Point(160, 44);
            this.Printer_CompanyName2.MaxLength = 32;
            this.Printer_CompanyName2.Name = "Printer_CompanyName2";
            this.Printer_CompanyName2.Size = new System.Drawing.Size(180, 20);
            this.Printer_CompanyName2.TabIndex = 3;
            // 
            // Printer_Telefon_Text
            // 
            this.Printer_Telefon_Text.Location = new System.Drawing.Point(10, 77);
            this.Printer_Telefon_Text.Name = "Printer_Telefon_Text";
            this.Printer_Telefon_Text.Size = new System.Drawing.Size(48, 20);
            this.Printer_Telefon_Text.TabIndex = 4;
            this.Printer_Telefon_Text.Values.Text = "Phone:";
            // 
            // Printer_Telefon
            // 
            this.Printer_Telefon.Location = new System.Drawing.Point(160, 76);
            this.Printer_Telefon.MaxLength = 32;
            this.Printer_Telefon.Name = "Printer_Telefon";
            this.Printer_Telefon.Size = new System.Drawing.Size(180, 20);
            this.Printer_Telefon.TabIndex = 5;
            // 
            // printerLangGroup
            // 
            this.printerLangGroup.Location = new System.Drawing.Point(360, 160);
            this.printerLangGroup.Name = "printerLangGroup";
            // 
            // printerLangGroup.Panel
            // 
            this.printerLangGroup.Panel.Controls.Add(this.printerPL);
            this.printerLangGroup.Panel.Controls.Add(this.printerEN);
            this.printerLangGroup.Size = new System.Drawing.Size(360, 90);
            this.printerLangGroup.TabIndex = 6;
            this.printerLangGroup.Values.Heading = "Printout language";
            // 
            // printerPL
            // 
            this.printerPL.Location = new System.Drawing.Point(10, 10);
            this.printerPL.Name = "printerPL";
            this.printerPL.Size = new System.Drawing.Size(66, 20);
            this.printerPL.TabIndex = 0;
            this.printerPL.Values.Text = "Polish";
            // 
            // printerEN
            // 
            this.printerEN.Checked = true;
            this.printerEN.Location = new System.Drawing.Point(10, 36);
            this.printerEN.Name = "printerEN";
            this.printerEN.Size = new System.Drawing.Size(73, 20);
            this.printerEN.TabIndex = 1;
            this.printerEN.Values.Text = "English";
            // 
            // Manual
            // 
            this.Manual.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual.Controls.Add(this.Manual_IEC);
            this.Manual.Flags = 65534;
            this.Manual.LastVisibleSet = true;
            this.Manual.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual.Name = "Manual";
            this.Manual.Size = new System.Drawing.Size(756, 446);
            this.Manual.Text = "Manual";
            this.Manual.ToolTipTitle = "Page ToolTip";
            this.Manual.UniqueName = "09227179A72DCA72E59A264703AB3B88";
            // 
            // Manual_IEC
            // 
            this.Manual_IEC.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.Manual_IEC.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.Manual_IEC.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.Manual_IEC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Manual_IEC.Location = new System.Drawing.Point(0, 0);
            this.Manual_IEC.Name = "Manual_IEC";
            this.Manual_IEC.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.Manual_RPE,
            this.Manual_RISO,
            this.Manual_RISO3x,
            this.Manual_ISUB,
            this.Manual_IPE,
            this.Manual_IDELTA,
            this.Manual_IT,
            this.Manual_IL,
            this.Manual_IP,
            this.Manual_UR,
            this.Manual_UP,
            this.Manual_POWER,
            this.Manual_TESTIEC});
            // 
            // Manual_IEC.Panel
            // 
            this.Manual_IEC.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.Manual_IEC.SelectedIndex = 0;
            this.Manual_IEC.Size = new System.Drawing.Size(758, 473);
            this.Manual_IEC.TabIndex = 0;
            this.Manual_IEC.Text = "Manual_IEC";
            // 
            // Manual_RPE
            // 
            this.Manual_RPE.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_RPE.Controls.Add(this.Manual_RPE_Limit_Text);
            this.Manual_RPE.Controls.Add(this.Manual_RPE_Limit);
            this.Manual_RPE.Controls.Add(this.Manual_RPE_Limit_Jednostka);
            this.Manual_RPE.Controls.Add(this.Manual_RPE_Time_text);
            this.Manual_RPE.Controls.Add(this.Manual_Time_RPE);
            this.Manual_RPE.Controls.Add(this.Manual_RPE_Time_Jednostka);
            this.Manual_RPE.Controls.Add(this.Manual_time_limit_RPE);
            this.Manual_RPE.Flags = 65534;
            this.Manual_RPE.LastVisibleSet = false;
            this.Manual_RPE.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_RPE.Name = "Manual_RPE";
            this.Manual_RPE.Size = new System.Drawing.Size(756, 446);
            this.Manual_RPE.Text = "R PE";
            this.Manual_RPE.ToolTipTitle = "Page ToolTip";
            this.Manual_RPE.UniqueName = "87A39D784D86C9EB08F5268D661FA25D";
            this.Manual_RPE.Visible = false;
            // 
            // Manual_RPE_Limit_Text
            // 
            this.Manual_RPE_Limit_Text.Location = new System.Drawing.Point(15, 16);
            this.Manual_RPE_Limit_Text.Name = "Manual_RPE_Limit_Text";
            this.Manual_RPE_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Manual_RPE_Limit_Text.TabIndex = 0;
            this.Manual_RPE_Limit_Text.Values.Text = "Limit:";
            // 
            // Manual_RPE_Limit
            // 
            this.Manual_RPE_Limit.DecimalPlaces = 2;
            this.Manual_RPE_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_RPE_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_RPE_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_RPE_Limit.Name = "Manual_RPE_Limit";
            this.Manual_RPE_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_RPE_Limit.TabIndex = 1;
            // 
            // Manual_RPE_Limit_Jednostka
            // 
            this.Manual_RPE_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_RPE_Limit_Jednostka.Name = "Manual_RPE_Limit_Jednostka";
            this.Manual_RPE_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_RPE_Limit_Jednostka.TabIndex = 2;
            this.Manual_RPE_Limit_Jednostka.Values.Text = "Ω";
            // 
            // Manual_RPE_Time_text
            // 
            this.Manual_RPE_Time_text.Location = new System.Drawing.Point(15, 48);
            this.Manual_RPE_Time_text.Name = "Manual_RPE_Time_text";
            this.Manual_RPE_Time_text.Size = new System.Drawing.Size(41, 20);
            this.Manual_RPE_Time_text.TabIndex = 3;
            this.Manual_RPE_Time_text.Values.Text = "Time:";
            // 
            // Manual_Time_RPE
            // 
            this.Manual_Time_RPE.Location = new System.Drawing.Point(200, 47);
            this.Manual_Time_RPE.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_Time_RPE.Name = "Manual_Time_RPE";
            this.Manual_Time_RPE.Size = new System.Drawing.Size(100, 22);
            this.Manual_Time_RPE.TabIndex = 4;
            // 
            // Manual_RPE_Time_Jednostka
            // 
            this.Manual_RPE_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_RPE_Time_Jednostka.Name = "Manual_RPE_Time_Jednostka";
            this.Manual_RPE_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_RPE_Time_Jednostka.TabIndex = 5;
            this.Manual_RPE_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_time_limit_RPE
            // 
            this.Manual_time_limit_RPE.Location = new System.Drawing.Point(360, 48);
            this.Manual_time_limit_RPE.Name = "Manual_time_limit_RPE";
            this.Manual_time_limit_RPE.Size = new System.Drawing.Size(115, 20);
            this.Manual_time_limit_RPE.TabIndex = 6;
            this.Manual_time_limit_RPE.Values.Text = "No time limit";
            this.Manual_time_limit_RPE.CheckedChanged += new System.EventHandler(this.Manual_time_limit_RPE_CheckedChanged);
            // 
            // Manual_RISO
            // 
            this.Manual_RISO.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_RISO.Controls.Add(this.Manual_Rios_Unom_Text);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Unom);
            this.Manual_RISO.Controls.Add(this.Manual_Rios_Unom_Jednostka);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Limit_Text);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Limit);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Limit_Jednostka);
            this.Manual_RISO.Controls.Add(this.Manual_Rpiso_Time_Text);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Time);
            this.Manual_RISO.Controls.Add(this.Manual_Rpiso_Time_Jednostka);
            this.Manual_RISO.Controls.Add(this.Manual_Riso_Time_Limit);
            this.Manual_RISO.Flags = 65534;
            this.Manual_RISO.LastVisibleSet = false;
            this.Manual_RISO.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_RISO.Name = "Manual_RISO";
            this.Manual_RISO.Size = new System.Drawing.Size(756, 446);
            this.Manual_RISO.Text = "R ISO";
            this.Manual_RISO.ToolTipTitle = "Page ToolTip";
            this.Manual_RISO.UniqueName = "05CDE687101558AA6C10566E6AB520E6";
            this.Manual_RISO.Visible = false;
            // 
            // Manual_Rios_Unom_Text
            // 
            this.Manual_Rios_Unom_Text.Location = new System.Drawing.Point(15, 16);
            this.Manual_Rios_Unom_Text.Name = "Manual_Rios_Unom_Text";
            this.Manual_Rios_Unom_Text.Size = new System.Drawing.Size(97, 20);
            this.Manual_Rios_Unom_Text.TabIndex = 0;
            this.Manual_Rios_Unom_Text.Values.Text = "Test voltage:";
            // 
            // Manual_Riso_Unom
            // 
            this.Manual_Riso_Unom.FormattingEnabled = true;
            this.Manual_Riso_Unom.Items.AddRange(new object[] {
            "250",
            "500"});
            this.Manual_Riso_Unom.Location = new System.Drawing.Point(200, 15);
            this.Manual_Riso_Unom.Name = "Manual_Riso_Unom";
            this.Manual_Riso_Unom.Size = new System.Drawing.Size(100, 21);
            this.Manual_Riso_Unom.TabIndex = 1;
            // 
            // Manual_Rios_Unom_Jednostka
            // 
            this.Manual_Rios_Unom_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_Rios_Unom_Jednostka.Name = "Manual_Rios_Unom_Jednostka";
            this.Manual_Rios_Unom_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Rios_Unom_Jednostka.TabIndex = 2;
            this.Manual_Rios_Unom_Jednostka.Values.Text = "V";
            // 
            // Manual_Riso_Limit_Text
            // 
            this.Manual_Riso_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_Riso_Limit_Text.Name = "Manual_Riso_Limit_Text";
            this.Manual_Riso_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Manual_Riso_Limit_Text.TabIndex = 3;
            this.Manual_Riso_Limit_Text.Values.Text = "Limit:";
            // 
            // Manual_Riso_Limit
            // 
            this.Manual_Riso_Limit.DecimalPlaces = 2;
            this.Manual_Riso_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Manual_Riso_Limit.Location = new System.Drawing.Point(200, 47);
            this.Manual_Riso_Limit.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Manual_Riso_Limit.Name = "Manual_Riso_Limit";
            this.Manual_Riso_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_Limit.TabIndex = 4;
            // 
            // Manual_Riso_Limit_Jednostka
            // 
            this.Manual_Riso_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_Riso_Limit_Jednostka.Name = "Manual_Riso_Limit_Jednostka";
            this.Manual_Riso_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_Limit_Jednostka.TabIndex = 5;
            this.Manual_Riso_Limit_Jednostka.Values.Text = "MΩ";
            // 
            // Manual_Rpiso_Time_Text
            // 
            this.Manual_Rpiso_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Manual_Rpiso_Time_Text.Name = "Manual_Rpiso_Time_Text";
            this.Manual_Rpiso_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_Rpiso_Time_Text.TabIndex = 6;
            this.Manual_Rpiso_Time_Text.Values.Text = "Time:";
            // 
            // Manual_Riso_Time
            // 
            this.Manual_Riso_Time.Location = new System.Drawing.Point(200, 79);
            this.Manual_Riso_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_Riso_Time.Name = "Manual_Riso_Time";
            this.Manual_Riso_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_Time.TabIndex = 7;
            // 
            // Manual_Rpiso_Time_Jednostka
            // 
            this.Manual_Rpiso_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Manual_Rpiso_Time_Jednostka.Name = "Manual_Rpiso_Time_Jednostka";
            this.Manual_Rpiso_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Rpiso_Time_Jednostka.TabIndex = 8;
            this.Manual_Rpiso_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_Riso_Time_Limit
            // 
            this.Manual_Riso_Time_Limit.Location = new System.Drawing.Point(360, 80);
            this.Manual_Riso_Time_Limit.Name = "Manual_Riso_Time_Limit";
            this.Manual_Riso_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_Riso_Time_Limit.TabIndex = 9;
            this.Manual_Riso_Time_Limit.Values.Text = "No time limit";
            this.Manual_Riso_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_Riso_Time_Limit_CheckedChanged);
            // 
            // Manual_RISO3x
            // 
            this.Manual_RISO3x.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso3x_Unom_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso3x_Unom);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso3x_Unom_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnPe_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnPe);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnPe_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.kryptonCheckBox1);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnPe_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnPe);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnPe_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnPe_Limit);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnS_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnS);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitLnS_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.kryptonCheckBox3);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnS_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnS);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnS_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimeLnS_Limit);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitPeS_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitPeS);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_LimitPeS_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.kryptonCheckBox4);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimePeS_Text);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimePeS);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimePeS_Text_Jednostka);
            this.Manual_RISO3x.Controls.Add(this.Manual_Riso_TimePeS_Limit);
            this.Manual_RISO3x.Flags = 65534;
            this.Manual_RISO3x.LastVisibleSet = false;
            this.Manual_RISO3x.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_RISO3x.Name = "Manual_RISO3x";
            this.Manual_RISO3x.Size = new System.Drawing.Size(756, 446);
            this.Manual_RISO3x.Text = "R ISO 3x";
            this.Manual_RISO3x.ToolTipTitle = "Page ToolTip";
            this.Manual_RISO3x.UniqueName = "91F800A79E0EC605469250BFE4E2960C";
            this.Manual_RISO3x.Visible = false;
            // 
            // Manual_Riso3x_Unom_Text
            // 
            this.Manual_Riso3x_Unom_Text.Location = new System.Drawing.Point(15, 16);
            this.Manual_Riso3x_Unom_Text.Name = "Manual_Riso3x_Unom_Text";
            this.Manual_Riso3x_Unom_Text.Size = new System.Drawing.Size(97, 20);
            this.Manual_Riso3x_Unom_Text.TabIndex = 0;
            this.Manual_Riso3x_Unom_Text.Values.Text = "Test voltage:";
            // 
            // Manual_Riso3x_Unom
            // 
            this.Manual_Riso3x_Unom.FormattingEnabled = true;
            this.Manual_Riso3x_Unom.Items.AddRange(new object[] {
            "250",
            "500"});
            this.Manual_Riso3x_Unom.Location = new System.Drawing.Point(200, 15);
            this.Manual_Riso3x_Unom.Name = "Manual_Riso3x_Unom";
            this.Manual_Riso3x_Unom.Size = new System.Drawing.Size(100, 21);
            this.Manual_Riso3x_Unom.TabIndex = 1;
            // 
            // Manual_Riso3x_Unom_Jednostka
            // 
            this.Manual_Riso3x_Unom_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_Riso3x_Unom_Jednostka.Name = "Manual_Riso3x_Unom_Jednostka";
            this.Manual_Riso3x_Unom_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso3x_Unom_Jednostka.TabIndex = 2;
            this.Manual_Riso3x_Unom_Jednostka.Values.Text = "V";
            // 
            // Manual_Riso_LimitLnPe_Text
            // 
            this.Manual_Riso_LimitLnPe_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_Riso_LimitLnPe_Text.Name = "Manual_Riso_LimitLnPe_Text";
            this.Manual_Riso_LimitLnPe_Text.Size = new System.Drawing.Size(97, 20);
            this.Manual_Riso_LimitLnPe_Text.TabIndex = 3;
            this.Manual_Riso_LimitLnPe_Text.Values.Text = "Limit L/N-PE:";
            // 
            // Manual_Riso_LimitLnPe
            // 
            this.Manual_Riso_LimitLnPe.DecimalPlaces = 2;
            this.Manual_Riso_LimitLnPe.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Manual_Riso_LimitLnPe.Location = new System.Drawing.Point(200, 47);
            this.Manual_Riso_LimitLnPe.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Manual_Riso_LimitLnPe.Name = "Manual_Riso_LimitLnPe";
            this.Manual_Riso_LimitLnPe.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_LimitLnPe.TabIndex = 4;
            // 
            // Manual_Riso_LimitLnPe_Jednostka
            // 
            this.Manual_Riso_LimitLnPe_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_Riso_LimitLnPe_Jednostka.Name = "Manual_Riso_LimitLnPe_Jednostka";
            this.Manual_Riso_LimitLnPe_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_LimitLnPe_Jednostka.TabIndex = 5;
            this.Manual_Riso_LimitLnPe_Jednostka.Values.Text = "MΩ";
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Location = new System.Drawing.Point(360, 48);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(136, 20);
            this.kryptonCheckBox1.TabIndex = 6;
            this.kryptonCheckBox1.Values.Text = "kryptonCheckBox1";
            this.kryptonCheckBox1.Visible = false;
            // 
            // Manual_Riso_TimeLnPe_Text
            // 
            this.Manual_Riso_TimeLnPe_Text.Location = new System.Drawing.Point(15, 80);
            this.Manual_Riso_TimeLnPe_Text.Name = "Manual_Riso_TimeLnPe_Text";
            this.Manual_Riso_TimeLnPe_Text.Size = new System.Drawing.Size(90, 20);
            this.Manual_Riso_TimeLnPe_Text.TabIndex = 7;
            this.Manual_Riso_TimeLnPe_Text.Values.Text = "Time L/N-PE:";
            // 
            // Manual_Riso_TimeLnPe
            // 
            this.Manual_Riso_TimeLnPe.Location = new System.Drawing.Point(200, 79);
            this.Manual_Riso_TimeLnPe.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_Riso_TimeLnPe.Name = "Manual_Riso_TimeLnPe";
            this.Manual_Riso_TimeLnPe.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_TimeLnPe.TabIndex = 8;
            // 
            // Manual_Riso_TimeLnPe_Jednostka
            // 
            this.Manual_Riso_TimeLnPe_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Manual_Riso_TimeLnPe_Jednostka.Name = "Manual_Riso_TimeLnPe_Jednostka";
            this.Manual_Riso_TimeLnPe_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_TimeLnPe_Jednostka.TabIndex = 9;
            this.Manual_Riso_TimeLnPe_Jednostka.Values.Text = "s";
            // 
            // Manual_Riso_TimeLnPe_Limit
            // 
            this.Manual_Riso_TimeLnPe_Limit.Location = new System.Drawing.Point(360, 80);
            this.Manual_Riso_TimeLnPe_Limit.Name = "Manual_Riso_TimeLnPe_Limit";
            this.Manual_Riso_TimeLnPe_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_Riso_TimeLnPe_Limit.TabIndex = 10;
            this.Manual_Riso_TimeLnPe_Limit.Values.Text = "No time limit";
            this.Manual_Riso_TimeLnPe_Limit.CheckedChanged += new System.EventHandler(this.Manual_Riso_TimeLnPe_Limit_CheckedChanged);
            // 
            // Manual_Riso_LimitLnS_Text
            // 
            this.Manual_Riso_LimitLnS_Text.Location = new System.Drawing.Point(15, 112);
            this.Manual_Riso_LimitLnS_Text.Name = "Manual_Riso_LimitLnS_Text";
            this.Manual_Riso_LimitLnS_Text.Size = new System.Drawing.Size(90, 20);
            this.Manual_Riso_LimitLnS_Text.TabIndex = 11;
            this.Manual_Riso_LimitLnS_Text.Values.Text = "Limit L/N-S:";
            // 
            // Manual_Riso_LimitLnS
            // 
            this.Manual_Riso_LimitLnS.DecimalPlaces = 2;
            this.Manual_Riso_LimitLnS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Manual_Riso_LimitLnS.Location = new System.Drawing.Point(200, 111);
            this.Manual_Riso_LimitLnS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Manual_Riso_LimitLnS.Name = "Manual_Riso_LimitLnS";
            this.Manual_Riso_LimitLnS.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_LimitLnS.TabIndex = 12;
            // 
            // Manual_Riso_LimitLnS_Jednostka
            // 
            this.Manual_Riso_LimitLnS_Jednostka.Location = new System.Drawing.Point(308, 112);
            this.Manual_Riso_LimitLnS_Jednostka.Name = "Manual_Riso_LimitLnS_Jednostka";
            this.Manual_Riso_LimitLnS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_LimitLnS_Jednostka.TabIndex = 13;
            this.Manual_Riso_LimitLnS_Jednostka.Values.Text = "MΩ";
            // 
            // kryptonCheckBox3
            // 
            this.kryptonCheckBox3.Location = new System.Drawing.Point(360, 112);
            this.kryptonCheckBox3.Name = "kryptonCheckBox3";
            this.kryptonCheckBox3.Size = new System.Drawing.Size(136, 20);
            this.kryptonCheckBox3.TabIndex = 14;
            this.kryptonCheckBox3.Values.Text = "kryptonCheckBox3";
            this.kryptonCheckBox3.Visible = false;
            // 
            // Manual_Riso_TimeLnS_Text
            // 
            this.Manual_Riso_TimeLnS_Text.Location = new System.Drawing.Point(15, 144);
            this.Manual_Riso_TimeLnS_Text.Name = "Manual_Riso_TimeLnS_Text";
            this.Manual_Riso_TimeLnS_Text.Size = new System.Drawing.Size(83, 20);
            this.Manual_Riso_TimeLnS_Text.TabIndex = 15;
            this.Manual_Riso_TimeLnS_Text.Values.Text = "Time L/N-S:";
            // 
            // Manual_Riso_TimeLnS
            // 
            this.Manual_Riso_TimeLnS.Location = new System.Drawing.Point(200, 143);
            this.Manual_Riso_TimeLnS.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_Riso_TimeLnS.Name = "Manual_Riso_TimeLnS";
            this.Manual_Riso_TimeLnS.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_TimeLnS.TabIndex = 16;
            // 
            // Manual_Riso_TimeLnS_Jednostka
            // 
            this.Manual_Riso_TimeLnS_Jednostka.Location = new System.Drawing.Point(308, 144);
            this.Manual_Riso_TimeLnS_Jednostka.Name = "Manual_Riso_TimeLnS_Jednostka";
            this.Manual_Riso_TimeLnS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_TimeLnS_Jednostka.TabIndex = 17;
            this.Manual_Riso_TimeLnS_Jednostka.Values.Text = "s";
            // 
            // Manual_Riso_TimeLnS_Limit
            // 
            this.Manual_Riso_TimeLnS_Limit.Location = new System.Drawing.Point(360, 144);
            this.Manual_Riso_TimeLnS_Limit.Name = "Manual_Riso_TimeLnS_Limit";
            this.Manual_Riso_TimeLnS_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_Riso_TimeLnS_Limit.TabIndex = 18;
            this.Manual_Riso_TimeLnS_Limit.Values.Text = "No time limit";
            this.Manual_Riso_TimeLnS_Limit.CheckedChanged += new System.EventHandler(this.Manual_Riso_TimeLnS_Limit_CheckedChanged);
            // 
            // Manual_Riso_LimitPeS_Text
            // 
            this.Manual_Riso_LimitPeS_Text.Location = new System.Drawing.Point(15, 176);
            this.Manual_Riso_LimitPeS_Text.Name = "Manual_Riso_LimitPeS_Text";
            this.Manual_Riso_LimitPeS_Text.Size = new System.Drawing.Size(83, 20);
            this.Manual_Riso_LimitPeS_Text.TabIndex = 19;
            this.Manual_Riso_LimitPeS_Text.Values.Text = "Limit PE-S:";
            // 
            // Manual_Riso_LimitPeS
            // 
            this.Manual_Riso_LimitPeS.DecimalPlaces = 2;
            this.Manual_Riso_LimitPeS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Manual_Riso_LimitPeS.Location = new System.Drawing.Point(200, 175);
            this.Manual_Riso_LimitPeS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Manual_Riso_LimitPeS.Name = "Manual_Riso_LimitPeS";
            this.Manual_Riso_LimitPeS.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_LimitPeS.TabIndex = 20;
            // 
            // Manual_Riso_LimitPeS_Jednostka
            // 
            this.Manual_Riso_LimitPeS_Jednostka.Location = new System.Drawing.Point(308, 176);
            this.Manual_Riso_LimitPeS_Jednostka.Name = "Manual_Riso_LimitPeS_Jednostka";
            this.Manual_Riso_LimitPeS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_LimitPeS_Jednostka.TabIndex = 21;
            this.Manual_Riso_LimitPeS_Jednostka.Values.Text = "MΩ";
            // 
            // kryptonCheckBox4
            // 
            this.kryptonCheckBox4.Location = new System.Drawing.Point(360, 176);
            this.kryptonCheckBox4.Name = "kryptonCheckBox4";
            this.kryptonCheckBox4.Size = new System.Drawing.Size(136, 20);
            this.kryptonCheckBox4.TabIndex = 22;
            this.kryptonCheckBox4.Values.Text = "kryptonCheckBox4";
            this.kryptonCheckBox4.Visible = false;
            // 
            // Manual_Riso_TimePeS_Text
            // 
            this.Manual_Riso_TimePeS_Text.Location = new System.Drawing.Point(15, 208);
            this.Manual_Riso_TimePeS_Text.Name = "Manual_Riso_TimePeS_Text";
            this.Manual_Riso_TimePeS_Text.Size = new System.Drawing.Size(76, 20);
            this.Manual_Riso_TimePeS_Text.TabIndex = 23;
            this.Manual_Riso_TimePeS_Text.Values.Text = "Time PE-S:";
            // 
            // Manual_Riso_TimePeS
            // 
            this.Manual_Riso_TimePeS.Location = new System.Drawing.Point(200, 207);
            this.Manual_Riso_TimePeS.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_Riso_TimePeS.Name = "Manual_Riso_TimePeS";
            this.Manual_Riso_TimePeS.Size = new System.Drawing.Size(100, 22);
            this.Manual_Riso_TimePeS.TabIndex = 24;
            // 
            // Manual_Riso_TimePeS_Text_Jednostka
            // 
            this.Manual_Riso_TimePeS_Text_Jednostka.Location = new System.Drawing.Point(308, 208);
            this.Manual_Riso_TimePeS_Text_Jednostka.Name = "Manual_Riso_TimePeS_Text_Jednostka";
            this.Manual_Riso_TimePeS_Text_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_Riso_TimePeS_Text_Jednostka.TabIndex = 25;
            this.Manual_Riso_TimePeS_Text_Jednostka.Values.Text = "s";
            // 
            // Manual_Riso_TimePeS_Limit
            // 
            this.Manual_Riso_TimePeS_Limit.Location = new System.Drawing.Point(360, 208);
            this.Manual_Riso_TimePeS_Limit.Name = "Manual_Riso_TimePeS_Limit";
            this.Manual_Riso_TimePeS_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_Riso_TimePeS_Limit.TabIndex = 26;
            this.Manual_Riso_TimePeS_Limit.Values.Text = "No time limit";
            this.Manual_Riso_TimePeS_Limit.CheckedChanged += new System.EventHandler(this.Manual_Riso_TimePeS_Limit_CheckedChanged);
            // 
            // Manual_ISUB
            // 
            this.Manual_ISUB.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Limit);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Limit_Jednostka);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Time_Text);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Time);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Time_Jednostka);
            this.Manual_ISUB.Controls.Add(this.Manual_ISUB_Time_Limit);
            this.Manual_ISUB.Flags = 65534;
            this.Manual_ISUB.LastVisibleSet = false;
            this.Manual_ISUB.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_ISUB.Name = "Manual_ISUB";
            this.Manual_ISUB.Size = new System.Drawing.Size(756, 446);
            this.Manual_ISUB.Text = "I SUB";
            this.Manual_ISUB.ToolTipTitle = "Page ToolTip";
            this.Manual_ISUB.UniqueName = "961BB8A2DC53E8FC5CE787029FC98D96";
            this.Manual_ISUB.Visible = false;
            // 
            // Manual_ISUB_Limit
            // 
            this.Manual_ISUB_Limit.DecimalPlaces = 2;
            this.Manual_ISUB_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_ISUB_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_ISUB_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_ISUB_Limit.Name = "Manual_ISUB_Limit";
            this.Manual_ISUB_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_ISUB_Limit.TabIndex = 0;
            // 
            // Manual_ISUB_Limit_Jednostka
            // 
            this.Manual_ISUB_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_ISUB_Limit_Jednostka.Name = "Manual_ISUB_Limit_Jednostka";
            this.Manual_ISUB_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_ISUB_Limit_Jednostka.TabIndex = 1;
            this.Manual_ISUB_Limit_Jednostka.Values.Text = "mA";
            // 
            // Manual_ISUB_Time_Text
            // 
            this.Manual_ISUB_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_ISUB_Time_Text.Name = "Manual_ISUB_Time_Text";
            this.Manual_ISUB_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_ISUB_Time_Text.TabIndex = 2;
            this.Manual_ISUB_Time_Text.Values.Text = "Time:";
            // 
            // Manual_ISUB_Time
            // 
            this.Manual_ISUB_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_ISUB_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_ISUB_Time.Name = "Manual_ISUB_Time";
            this.Manual_ISUB_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_ISUB_Time.TabIndex = 3;
            // 
            // Manual_ISUB_Time_Jednostka
            // 
            this.Manual_ISUB_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_ISUB_Time_Jednostka.Name = "Manual_ISUB_Time_Jednostka";
            this.Manual_ISUB_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_ISUB_Time_Jednostka.TabIndex = 4;
            this.Manual_ISUB_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_ISUB_Time_Limit
            // 
            this.Manual_ISUB_Time_Limit.Location = new System.Drawing.Point(360, 48);
            this.Manual_ISUB_Time_Limit.Name = "Manual_ISUB_Time_Limit";
            this.Manual_ISUB_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_ISUB_Time_Limit.TabIndex = 5;
            this.Manual_ISUB_Time_Limit.Values.Text = "No time limit";
            this.Manual_ISUB_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_ISUB_Time_Limit_CheckedChanged);
            // 
            // Manual_IPE
            // 
            this.Manual_IPE.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Limit);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Limit_Jednostka);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Time_Text);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Time);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Time_Jednostka);
            this.Manual_IPE.Controls.Add(this.Manual_IPE_Time_Limit);
            this.Manual_IPE.Flags = 65534;
            this.Manual_IPE.LastVisibleSet = false;
            this.Manual_IPE.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_IPE.Name = "Manual_IPE";
            this.Manual_IPE.Size = new System.Drawing.Size(756, 446);
            this.Manual_IPE.Text = "I PE";
            this.Manual_IPE.ToolTipTitle = "Page ToolTip";
            this.Manual_IPE.UniqueName = "309CF04AE947C9273492CE381C753F90";
            this.Manual_IPE.Visible = false;
            // 
            // Manual_IPE_Limit
            // 
            this.Manual_IPE_Limit.DecimalPlaces = 2;
            this.Manual_IPE_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IPE_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_IPE_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IPE_Limit.Name = "Manual_IPE_Limit";
            this.Manual_IPE_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_IPE_Limit.TabIndex = 0;
            // 
            // Manual_IPE_Limit_Jednostka
            // 
            this.Manual_IPE_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IPE_Limit_Jednostka.Name = "Manual_IPE_Limit_Jednostka";
            this.Manual_IPE_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IPE_Limit_Jednostka.TabIndex = 1;
            this.Manual_IPE_Limit_Jednostka.Values.Text = "mA";
            // 
            // Manual_IPE_Time_Text
            // 
            this.Manual_IPE_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IPE_Time_Text.Name = "Manual_IPE_Time_Text";
            this.Manual_IPE_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IPE_Time_Text.TabIndex = 2;
            this.Manual_IPE_Time_Text.Values.Text = "Time:";
            // 
            // Manual_IPE_Time
            // 
            this.Manual_IPE_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_IPE_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IPE_Time.Name = "Manual_IPE_Time";
            this.Manual_IPE_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_IPE_Time.TabIndex = 3;
            // 
            // Manual_IPE_Time_Jednostka
            // 
            this.Manual_IPE_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IPE_Time_Jednostka.Name = "Manual_IPE_Time_Jednostka";
            this.Manual_IPE_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IPE_Time_Jednostka.TabIndex = 4;
            this.Manual_IPE_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_IPE_Time_Limit
            // 
            this.Manual_IPE_Time_Limit.Location = new System.Drawing.Point(360, 48);
            this.Manual_IPE_Time_Limit.Name = "Manual_IPE_Time_Limit";
            this.Manual_IPE_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_IPE_Time_Limit.TabIndex = 5;
            this.Manual_IPE_Time_Limit.Values.Text = "No time limit";
            this.Manual_IPE_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_IPE_Time_Limit_CheckedChanged);
            // 
            // Manual_IDELTA
            // 
            this.Manual_IDELTA.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Limit);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Limit_Jednostka);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Time_Text);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Time);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Time_Jednostka);
            this.Manual_IDELTA.Controls.Add(this.Manual_IDELTA_Time_Limit);
            this.Manual_IDELTA.Flags = 65534;
            this.Manual_IDELTA.LastVisibleSet = false;
            this.Manual_IDELTA.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_IDELTA.Name = "Manual_IDELTA";
            this.Manual_IDELTA.Size = new System.Drawing.Size(756, 446);
            this.Manual_IDELTA.Text = "I Δ";
            this.Manual_IDELTA.ToolTipTitle = "Page ToolTip";
            this.Manual_IDELTA.UniqueName = "366B2CC7047E273C617D144963640194";
            this.Manual_IDELTA.Visible = false;
            // 
            // Manual_IDELTA_Limit
            // 
            this.Manual_IDELTA_Limit.DecimalPlaces = 2;
            this.Manual_IDELTA_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IDELTA_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_IDELTA_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IDELTA_Limit.Name = "Manual_IDELTA_Limit";
            this.Manual_IDELTA_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_IDELTA_Limit.TabIndex = 0;
            // 
            // Manual_IDELTA_Limit_Jednostka
            // 
            this.Manual_IDELTA_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IDELTA_Limit_Jednostka.Name = "Manual_IDELTA_Limit_Jednostka";
            this.Manual_IDELTA_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IDELTA_Limit_Jednostka.TabIndex = 1;
            this.Manual_IDELTA_Limit_Jednostka.Values.Text = "mA";
            // 
            // Manual_IDELTA_Time_Text
            // 
            this.Manual_IDELTA_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IDELTA_Time_Text.Name = "Manual_IDELTA_Time_Text";
            this.Manual_IDELTA_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IDELTA_Time_Text.TabIndex = 2;
            this.Manual_IDELTA_Time_Text.Values.Text = "Time:";
            // 
            // Manual_IDELTA_Time
            // 
            this.Manual_IDELTA_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_IDELTA_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IDELTA_Time.Name = "Manual_IDELTA_Time";
            this.Manual_IDELTA_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_IDELTA_Time.TabIndex = 3;
            // 
            // Manual_IDELTA_Time_Jednostka
            // 
            this.Manual_IDELTA_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IDELTA_Time_Jednostka.Name = "Manual_IDELTA_Time_Jednostka";
            this.Manual_IDELTA_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IDELTA_Time_Jednostka.TabIndex = 4;
            this.Manual_IDELTA_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_IDELTA_Time_Limit
            // 
            this.Manual_IDELTA_Time_Limit.Location = new System.Drawing.Point(360, 48);
            this.Manual_IDELTA_Time_Limit.Name = "Manual_IDELTA_Time_Limit";
            this.Manual_IDELTA_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_IDELTA_Time_Limit.TabIndex = 5;
            this.Manual_IDELTA_Time_Limit.Values.Text = "No time limit";
            this.Manual_IDELTA_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_IDELT_Time_Limit_CheckedChanged);
            // 
            // Manual_IT
            // 
            this.Manual_IT.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_IT.Controls.Add(this.Manual_IT_Limit);
            this.Manual_IT.Controls.Add(this.Manual_IT_Limit_Text_Jednostka);
            this.Manual_IT.Controls.Add(this.Manual_IT_Time_Text);
            this.Manual_IT.Controls.Add(this.Manual_IT_Time);
            this.Manual_IT.Controls.Add(this.Manual_IT_Time_Jednostka);
            this.Manual_IT.Controls.Add(this.Manual_IT_Time_Limit);
            this.Manual_IT.Flags = 65534;
            this.Manual_IT.LastVisibleSet = false;
            this.Manual_IT.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_IT.Name = "Manual_IT";
            this.Manual_IT.Size = new System.Drawing.Size(756, 446);
            this.Manual_IT.Text = "I T";
            this.Manual_IT.ToolTipTitle = "Page ToolTip";
            this.Manual_IT.UniqueName = "671E88BF4C73A33492551BD44501777E";
            this.Manual_IT.Visible = false;
            // 
            // Manual_IT_Limit
            // 
            this.Manual_IT_Limit.DecimalPlaces = 2;
            this.Manual_IT_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IT_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_IT_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IT_Limit.Name = "Manual_IT_Limit";
            this.Manual_IT_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_IT_Limit.TabIndex = 0;
            // 
            // Manual_IT_Limit_Text_Jednostka
            // 
            this.Manual_IT_Limit_Text_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IT_Limit_Text_Jednostka.Name = "Manual_IT_Limit_Text_Jednostka";
            this.Manual_IT_Limit_Text_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IT_Limit_Text_Jednostka.TabIndex = 1;
            this.Manual_IT_Limit_Text_Jednostka.Values.Text = "mA";
            // 
            // Manual_IT_Time_Text
            // 
            this.Manual_IT_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IT_Time_Text.Name = "Manual_IT_Time_Text";
            this.Manual_IT_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IT_Time_Text.TabIndex = 2;
            this.Manual_IT_Time_Text.Values.Text = "Time:";
            // 
            // Manual_IT_Time
            // 
            this.Manual_IT_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_IT_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IT_Time.Name = "Manual_IT_Time";
            this.Manual_IT_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_IT_Time.TabIndex = 3;
            // 
            // Manual_IT_Time_Jednostka
            // 
            this.Manual_IT_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IT_Time_Jednostka.Name = "Manual_IT_Time_Jednostka";
            this.Manual_IT_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IT_Time_Jednostka.TabIndex = 4;
            this.Manual_IT_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_IT_Time_Limit
            // 
            this.Manual_IT_Time_Limit.Location = new System.Drawing.Point(360, 48);
            this.Manual_IT_Time_Limit.Name = "Manual_IT_Time_Limit";
            this.Manual_IT_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_IT_Time_Limit.TabIndex = 5;
            this.Manual_IT_Time_Limit.Values.Text = "No time limit";
            this.Manual_IT_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_IT_Time_Limit_CheckedChanged);
            // 
            // Manual_IL
            // 
            this.Manual_IL.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_IL.Controls.Add(this.Manual_IL_Limit);
            this.Manual_IL.Controls.Add(this.Manual_IL_Limit_Jednostka);
            this.Manual_IL.Controls.Add(this.Manual_IL_Time_Text);
            this.Manual_IL.Controls.Add(this.Manual_IL_Time);
            this.Manual_IL.Controls.Add(this.Manual_IL_Time_Jednostka);
            this.Manual_IL.Flags = 65534;
            this.Manual_IL.LastVisibleSet = false;
            this.Manual_IL.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_IL.Name = "Manual_IL";
            this.Manual_IL.Size = new System.Drawing.Size(756, 446);
            this.Manual_IL.Text = "I L";
            this.Manual_IL.ToolTipTitle = "Page ToolTip";
            this.Manual_IL.UniqueName = "3855EE659A1830750926882D08D619DE";
            this.Manual_IL.Visible = false;
            // 
            // Manual_IL_Limit
            // 
            this.Manual_IL_Limit.DecimalPlaces = 2;
            this.Manual_IL_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IL_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_IL_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IL_Limit.Name = "Manual_IL_Limit";
            this.Manual_IL_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_IL_Limit.TabIndex = 0;
            // 
            // Manual_IL_Limit_Jednostka
            // 
            this.Manual_IL_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IL_Limit_Jednostka.Name = "Manual_IL_Limit_Jednostka";
            this.Manual_IL_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IL_Limit_Jednostka.TabIndex = 1;
            this.Manual_IL_Limit_Jednostka.Values.Text = "mA";
            // 
            // Manual_IL_Time_Text
            // 
            this.Manual_IL_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IL_Time_Text.Name = "Manual_IL_Time_Text";
            this.Manual_IL_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IL_Time_Text.TabIndex = 2;
            this.Manual_IL_Time_Text.Values.Text = "Time:";
            // 
            // Manual_IL_Time
            // 
            this.Manual_IL_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_IL_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IL_Time.Name = "Manual_IL_Time";
            this.Manual_IL_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_IL_Time.TabIndex = 3;
            // 
            // Manual_IL_Time_Jednostka
            // 
            this.Manual_IL_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IL_Time_Jednostka.Name = "Manual_IL_Time_Jednostka";
            this.Manual_IL_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IL_Time_Jednostka.TabIndex = 4;
            this.Manual_IL_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_IP
            // 
            this.Manual_IP.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_IP.Controls.Add(this.Manual_IP_Limit);
            this.Manual_IP.Controls.Add(this.Manual_IP_Limit_Jednostka);
            this.Manual_IP.Controls.Add(this.Manual_IP_Time_Text);
            this.Manual_IP.Controls.Add(this.Manual_IP_Time);
            this.Manual_IP.Controls.Add(this.Manual_IP_Time_Jednostka);
            this.Manual_IP.Controls.Add(this.Manual_IP_Time_Limit);
            this.Manual_IP.Flags = 65534;
            this.Manual_IP.LastVisibleSet = false;
            this.Manual_IP.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_IP.Name = "Manual_IP";
            this.Manual_IP.Size = new System.Drawing.Size(756, 446);
            this.Manual_IP.Text = "I P";
            this.Manual_IP.ToolTipTitle = "Page ToolTip";
            this.Manual_IP.UniqueName = "C837DB99FFF4F4642BFDCC4BF76843C5";
            this.Manual_IP.Visible = false;
            // 
            // Manual_IP_Limit
            // 
            this.Manual_IP_Limit.DecimalPlaces = 2;
            this.Manual_IP_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IP_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_IP_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IP_Limit.Name = "Manual_IP_Limit";
            this.Manual_IP_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_IP_Limit.TabIndex = 0;
            // 
            // Manual_IP_Limit_Jednostka
            // 
            this.Manual_IP_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IP_Limit_Jednostka.Name = "Manual_IP_Limit_Jednostka";
            this.Manual_IP_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IP_Limit_Jednostka.TabIndex = 1;
            this.Manual_IP_Limit_Jednostka.Values.Text = "mA";
            // 
            // Manual_IP_Time_Text
            // 
            this.Manual_IP_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IP_Time_Text.Name = "Manual_IP_Time_Text";
            this.Manual_IP_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IP_Time_Text.TabIndex = 2;
            this.Manual_IP_Time_Text.Values.Text = "Time:";
            // 
            // Manual_IP_Time
            // 
            this.Manual_IP_Time.Location = new System.Drawing.Point(200, 47);
            this.Manual_IP_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IP_Time.Name = "Manual_IP_Time";
            this.Manual_IP_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_IP_Time.TabIndex = 3;
            // 
            // Manual_IP_Time_Jednostka
            // 
            this.Manual_IP_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IP_Time_Jednostka.Name = "Manual_IP_Time_Jednostka";
            this.Manual_IP_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IP_Time_Jednostka.TabIndex = 4;
            this.Manual_IP_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_IP_Time_Limit
            // 
            this.Manual_IP_Time_Limit.Location = new System.Drawing.Point(360, 48);
            this.Manual_IP_Time_Limit.Name = "Manual_IP_Time_Limit";
            this.Manual_IP_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_IP_Time_Limit.TabIndex = 5;
            this.Manual_IP_Time_Limit.Values.Text = "No time limit";
            this.Manual_IP_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_IP_Time_Limit_CheckedChanged);
            // 
            // Manual_UR
            // 
            this.Manual_UR.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_UR.Controls.Add(this.Manual_UR_Limit);
            this.Manual_UR.Controls.Add(this.Manual_UR_Limit_Jednostka);
            this.Manual_UR.Flags = 65534;
            this.Manual_UR.LastVisibleSet = false;
            this.Manual_UR.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_UR.Name = "Manual_UR";
            this.Manual_UR.Size = new System.Drawing.Size(756, 446);
            this.Manual_UR.Text = "U r";
            this.Manual_UR.ToolTipTitle = "Page ToolTip";
            this.Manual_UR.UniqueName = "E5EB63BDB8C654C1970D447EE9DC1116";
            this.Manual_UR.Visible = false;
            // 
            // Manual_UR_Limit
            // 
            this.Manual_UR_Limit.DecimalPlaces = 1;
            this.Manual_UR_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_UR_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.Manual_UR_Limit.Name = "Manual_UR_Limit";
            this.Manual_UR_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_UR_Limit.TabIndex = 0;
            // 
            // Manual_UR_Limit_Jednostka
            // 
            this.Manual_UR_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_UR_Limit_Jednostka.Name = "Manual_UR_Limit_Jednostka";
            this.Manual_UR_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_UR_Limit_Jednostka.TabIndex = 1;
            this.Manual_UR_Limit_Jednostka.Values.Text = "V";
            // 
            // Manual_UP
            // 
            this.Manual_UP.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_UP.Controls.Add(this.Manual_UP_Limit);
            this.Manual_UP.Controls.Add(this.Manual_UP_Limit_Jednostka);
            this.Manual_UP.Flags = 65534;
            this.Manual_UP.LastVisibleSet = false;
            this.Manual_UP.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_UP.Name = "Manual_UP";
            this.Manual_UP.Size = new System.Drawing.Size(756, 446);
            this.Manual_UP.Text = "U p";
            this.Manual_UP.ToolTipTitle = "Page ToolTip";
            this.Manual_UP.UniqueName = "226F57BFB2B52DDCC09A7B708A7F3062";
            this.Manual_UP.Visible = false;
            // 
            // Manual_UP_Limit
            // 
            this.Manual_UP_Limit.DecimalPlaces = 1;
            this.Manual_UP_Limit.Location = new System.Drawing.Point(200, 15);
            this.Manual_UP_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.Manual_UP_Limit.Name = "Manual_UP_Limit";
            this.Manual_UP_Limit.Size = new System.Drawing.Size(100, 22);
            this.Manual_UP_Limit.TabIndex = 0;
            // 
            // Manual_UP_Limit_Jednostka
            // 
            this.Manual_UP_Limit_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_UP_Limit_Jednostka.Name = "Manual_UP_Limit_Jednostka";
            this.Manual_UP_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_UP_Limit_Jednostka.TabIndex = 1;
            this.Manual_UP_Limit_Jednostka.Values.Text = "V";
            // 
            // Manual_POWER
            // 
            this.Manual_POWER.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_POWER.Controls.Add(this.Manual_POWER_Time_Text);
            this.Manual_POWER.Controls.Add(this.Manual_POWER_Time);
            this.Manual_POWER.Controls.Add(this.Manual_POWER_Time_Jednostka);
            this.Manual_POWER.Controls.Add(this.Manual_POWER_Time_Limit);
            this.Manual_POWER.Flags = 65534;
            this.Manual_POWER.LastVisibleSet = false;
            this.Manual_POWER.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_POWER.Name = "Manual_POWER";
            this.Manual_POWER.Size = new System.Drawing.Size(756, 446);
            this.Manual_POWER.Text = "Power";
            this.Manual_POWER.ToolTipTitle = "Page ToolTip";
            this.Manual_POWER.UniqueName = "756039312F2218B481146371E0C77D90";
            this.Manual_POWER.Visible = false;
            // 
            // Manual_POWER_Time_Text
            // 
            this.Manual_POWER_Time_Text.Location = new System.Drawing.Point(15, 16);
            this.Manual_POWER_Time_Text.Name = "Manual_POWER_Time_Text";
            this.Manual_POWER_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_POWER_Time_Text.TabIndex = 0;
            this.Manual_POWER_Time_Text.Values.Text = "Time:";
            // 
            // Manual_POWER_Time
            // 
            this.Manual_POWER_Time.Location = new System.Drawing.Point(200, 15);
            this.Manual_POWER_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_POWER_Time.Name = "Manual_POWER_Time";
            this.Manual_POWER_Time.Size = new System.Drawing.Size(100, 22);
            this.Manual_POWER_Time.TabIndex = 1;
            // 
            // Manual_POWER_Time_Jednostka
            // 
            this.Manual_POWER_Time_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_POWER_Time_Jednostka.Name = "Manual_POWER_Time_Jednostka";
            this.Manual_POWER_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_POWER_Time_Jednostka.TabIndex = 2;
            this.Manual_POWER_Time_Jednostka.Values.Text = "s";
            // 
            // Manual_POWER_Time_Limit
            // 
            this.Manual_POWER_Time_Limit.Location = new System.Drawing.Point(360, 16);
            this.Manual_POWER_Time_Limit.Name = "Manual_POWER_Time_Limit";
            this.Manual_POWER_Time_Limit.Size = new System.Drawing.Size(115, 20);
            this.Manual_POWER_Time_Limit.TabIndex = 3;
            this.Manual_POWER_Time_Limit.Values.Text = "No time limit";
            this.Manual_POWER_Time_Limit.CheckedChanged += new System.EventHandler(this.Manual_POWER_Time_Limit_CheckedChanged);
            // 
            // Manual_TESTIEC
            // 
            this.Manual_TESTIEC.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Limit1);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Limit1_Jednostka);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time1_Text);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time1);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time1_Jednostka);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Limit2);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Limit2_Jednostka);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time2_Text);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time2);
            this.Manual_TESTIEC.Controls.Add(this.Manual_IEC_Time2_Jednostka);
            this.Manual_TESTIEC.Flags = 65534;
            this.Manual_TESTIEC.LastVisibleSet = false;
            this.Manual_TESTIEC.MinimumSize = new System.Drawing.Size(50, 50);
            this.Manual_TESTIEC.Name = "Manual_TESTIEC";
            this.Manual_TESTIEC.Size = new System.Drawing.Size(756, 446);
            this.Manual_TESTIEC.Text = "IEC test";
            this.Manual_TESTIEC.ToolTipTitle = "Page ToolTip";
            this.Manual_TESTIEC.UniqueName = "CB0E859271A1CC70D2079A92C5F15F8D";
            this.Manual_TESTIEC.Visible = false;
            // 
            // Manual_IEC_Limit1
            // 
            this.Manual_IEC_Limit1.DecimalPlaces = 2;
            this.Manual_IEC_Limit1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Manual_IEC_Limit1.Location = new System.Drawing.Point(200, 15);
            this.Manual_IEC_Limit1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Manual_IEC_Limit1.Name = "Manual_IEC_Limit1";
            this.Manual_IEC_Limit1.Size = new System.Drawing.Size(100, 22);
            this.Manual_IEC_Limit1.TabIndex = 0;
            // 
            // Manual_IEC_Limit1_Jednostka
            // 
            this.Manual_IEC_Limit1_Jednostka.Location = new System.Drawing.Point(308, 16);
            this.Manual_IEC_Limit1_Jednostka.Name = "Manual_IEC_Limit1_Jednostka";
            this.Manual_IEC_Limit1_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IEC_Limit1_Jednostka.TabIndex = 1;
            this.Manual_IEC_Limit1_Jednostka.Values.Text = "Ω";
            // 
            // Manual_IEC_Time1_Text
            // 
            this.Manual_IEC_Time1_Text.Location = new System.Drawing.Point(15, 48);
            this.Manual_IEC_Time1_Text.Name = "Manual_IEC_Time1_Text";
            this.Manual_IEC_Time1_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IEC_Time1_Text.TabIndex = 2;
            this.Manual_IEC_Time1_Text.Values.Text = "Time:";
            // 
            // Manual_IEC_Time1
            // 
            this.Manual_IEC_Time1.Location = new System.Drawing.Point(200, 47);
            this.Manual_IEC_Time1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IEC_Time1.Name = "Manual_IEC_Time1";
            this.Manual_IEC_Time1.Size = new System.Drawing.Size(100, 22);
            this.Manual_IEC_Time1.TabIndex = 3;
            // 
            // Manual_IEC_Time1_Jednostka
            // 
            this.Manual_IEC_Time1_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Manual_IEC_Time1_Jednostka.Name = "Manual_IEC_Time1_Jednostka";
            this.Manual_IEC_Time1_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IEC_Time1_Jednostka.TabIndex = 4;
            this.Manual_IEC_Time1_Jednostka.Values.Text = "s";
            // 
            // Manual_IEC_Limit2
            // 
            this.Manual_IEC_Limit2.DecimalPlaces = 2;
            this.Manual_IEC_Limit2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Manual_IEC_Limit2.Location = new System.Drawing.Point(200, 79);
            this.Manual_IEC_Limit2.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Manual_IEC_Limit2.Name = "Manual_IEC_Limit2";
            this.Manual_IEC_Limit2.Size = new System.Drawing.Size(100, 22);
            this.Manual_IEC_Limit2.TabIndex = 5;
            // 
            // Manual_IEC_Limit2_Jednostka
            // 
            this.Manual_IEC_Limit2_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Manual_IEC_Limit2_Jednostka.Name = "Manual_IEC_Limit2_Jednostka";
            this.Manual_IEC_Limit2_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IEC_Limit2_Jednostka.TabIndex = 6;
            this.Manual_IEC_Limit2_Jednostka.Values.Text = "MΩ";
            // 
            // Manual_IEC_Time2_Text
            // 
            this.Manual_IEC_Time2_Text.Location = new System.Drawing.Point(15, 112);
            this.Manual_IEC_Time2_Text.Name = "Manual_IEC_Time2_Text";
            this.Manual_IEC_Time2_Text.Size = new System.Drawing.Size(41, 20);
            this.Manual_IEC_Time2_Text.TabIndex = 7;
            this.Manual_IEC_Time2_Text.Values.Text = "Time:";
            // 
            // Manual_IEC_Time2
            // 
            this.Manual_IEC_Time2.Location = new System.Drawing.Point(200, 111);
            this.Manual_IEC_Time2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Manual_IEC_Time2.Name = "Manual_IEC_Time2";
            this.Manual_IEC_Time2.Size = new System.Drawing.Size(100, 22);
            this.Manual_IEC_Time2.TabIndex = 8;
            // 
            // Manual_IEC_Time2_Jednostka
            // 
            this.Manual_IEC_Time2_Jednostka.Location = new System.Drawing.Point(308, 112);
            this.Manual_IEC_Time2_Jednostka.Name = "Manual_IEC_Time2_Jednostka";
            this.Manual_IEC_Time2_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Manual_IEC_Time2_Jednostka.TabIndex = 9;
            this.Manual_IEC_Time2_Jednostka.Values.Text = "s";
            // 
            // Auto
            // 
            this.Auto.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto.Controls.Add(this.Auto_Navigator);
            this.Auto.Controls.Add(this.AutoTreeView);
            this.Auto.Flags = 65534;
            this.Auto.LastVisibleSet = true;
            this.Auto.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto.Name = "Auto";
            this.Auto.Size = new System.Drawing.Size(756, 446);
            this.Auto.Text = "Auto";
            this.Auto.ToolTipTitle = "Page ToolTip";
            this.Auto.UniqueName = "78663C46427B18FCB76C0EE440114575";
            // 
            // Auto_Navigator
            // 
            this.Auto_Navigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.Auto_Navigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.Auto_Navigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.Auto_Navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Auto_Navigator.Location = new System.Drawing.Point(160, 0);
            this.Auto_Navigator.Name = "Auto_Navigator";
            this.Auto_Navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.Auto_RLN,
            this.Auto_RPE,
            this.Auto_RISO,
            this.Auto_RISO3x,
            this.Auto_ISUB,
            this.Auto_IPE,
            this.Auto_IDELTA,
            this.Auto_IT,
            this.Auto_IL,
            this.Auto_IP,
            this.Auto_UR,
            this.Auto_UP,
            this.Auto_POWER});
            // 
            // Auto_Navigator.Panel
            // 
            this.Auto_Navigator.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.Auto_Navigator.SelectedIndex = 0;
            this.Auto_Navigator.Size = new System.Drawing.Size(598, 473);
            this.Auto_Navigator.TabIndex = 0;
            this.Auto_Navigator.Text = "Auto_Navigator";
            // 
            // Auto_RLN
            // 
            this.Auto_RLN.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_RLN.Controls.Add(this.Auto_RLN_Check);
            this.Auto_RLN.Flags = 65534;
            this.Auto_RLN.LastVisibleSet = false;
            this.Auto_RLN.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_RLN.Name = "Auto_RLN";
            this.Auto_RLN.Size = new System.Drawing.Size(596, 446);
            this.Auto_RLN.Text = "R LN";
            this.Auto_RLN.ToolTipTitle = "Page ToolTip";
            this.Auto_RLN.UniqueName = "AC8C706D89781FE9283C42C22835B203";
            this.Auto_RLN.Visible = false;
            // 
            // Auto_RLN_Check
            // 
            this.Auto_RLN_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_RLN_Check.Name = "Auto_RLN_Check";
            this.Auto_RLN_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_RLN_Check.TabIndex = 0;
            this.Auto_RLN_Check.Values.Text = "Test active";
            // 
            // Auto_RPE
            // 
            this.Auto_RPE.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Check);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Inom_Text);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Inom);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Limit_Text);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Limit);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Limit_Jednosktka);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Time_Text);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Time);
            this.Auto_RPE.Controls.Add(this.Auto_RPE_Time_Jednostka);
            this.Auto_RPE.Flags = 65534;
            this.Auto_RPE.LastVisibleSet = false;
            this.Auto_RPE.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_RPE.Name = "Auto_RPE";
            this.Auto_RPE.Size = new System.Drawing.Size(596, 446);
            this.Auto_RPE.Text = "R PE";
            this.Auto_RPE.ToolTipTitle = "Page ToolTip";
            this.Auto_RPE.UniqueName = "7967491601E5712DF30850DC4B3CAE33";
            this.Auto_RPE.Visible = false;
            // 
            // Auto_RPE_Check
            // 
            this.Auto_RPE_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_RPE_Check.Name = "Auto_RPE_Check";
            this.Auto_RPE_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_RPE_Check.TabIndex = 0;
            this.Auto_RPE_Check.Values.Text = "Test active";
            this.Auto_RPE_Check.CheckedChanged += new System.EventHandler(this.Auto_RPE_Check_CheckedChanged);
            // 
            // Auto_RPE_Inom_Text
            // 
            this.Auto_RPE_Inom_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_RPE_Inom_Text.Name = "Auto_RPE_Inom_Text";
            this.Auto_RPE_Inom_Text.Size = new System.Drawing.Size(97, 20);
            this.Auto_RPE_Inom_Text.TabIndex = 1;
            this.Auto_RPE_Inom_Text.Values.Text = "Test current:";
            // 
            // Auto_RPE_Inom
            // 
            this.Auto_RPE_Inom.Enabled = false;
            this.Auto_RPE_Inom.FormattingEnabled = true;
            this.Auto_RPE_Inom.Items.AddRange(new object[] {
            "0,2A",
            "10A 2p",
            "10A 3p",
            "10A 4p",
            "25A 2p",
            "25A 3p",
            "25A 4p"});
            this.Auto_RPE_Inom.Location = new System.Drawing.Point(200, 47);
            this.Auto_RPE_Inom.Name = "Auto_RPE_Inom";
            this.Auto_RPE_Inom.Size = new System.Drawing.Size(100, 21);
            this.Auto_RPE_Inom.TabIndex = 2;
            // 
            // Auto_RPE_Limit_Text
            // 
            this.Auto_RPE_Limit_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_RPE_Limit_Text.Name = "Auto_RPE_Limit_Text";
            this.Auto_RPE_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_RPE_Limit_Text.TabIndex = 3;
            this.Auto_RPE_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_RPE_Limit
            // 
            this.Auto_RPE_Limit.DecimalPlaces = 2;
            this.Auto_RPE_Limit.Enabled = false;
            this.Auto_RPE_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_RPE_Limit.Location = new System.Drawing.Point(200, 79);
            this.Auto_RPE_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_RPE_Limit.Name = "Auto_RPE_Limit";
            this.Auto_RPE_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_RPE_Limit.TabIndex = 4;
            // 
            // Auto_RPE_Limit_Jednosktka
            // 
            this.Auto_RPE_Limit_Jednosktka.Location = new System.Drawing.Point(308, 80);
            this.Auto_RPE_Limit_Jednosktka.Name = "Auto_RPE_Limit_Jednosktka";
            this.Auto_RPE_Limit_Jednosktka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RPE_Limit_Jednosktka.TabIndex = 5;
            this.Auto_RPE_Limit_Jednosktka.Values.Text = "Ω";
            // 
            // Auto_RPE_Time_Text
            // 
            this.Auto_RPE_Time_Text.Location = new System.Drawing.Point(15, 112);
            this.Auto_RPE_Time_Text.Name = "Auto_RPE_Time_Text";
            this.Auto_RPE_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_RPE_Time_Text.TabIndex = 6;
            this.Auto_RPE_Time_Text.Values.Text = "Time:";
            // 
            // Auto_RPE_Time
            // 
            this.Auto_RPE_Time.Enabled = false;
            this.Auto_RPE_Time.Location = new System.Drawing.Point(200, 111);
            this.Auto_RPE_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_RPE_Time.Name = "Auto_RPE_Time";
            this.Auto_RPE_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_RPE_Time.TabIndex = 7;
            // 
            // Auto_RPE_Time_Jednostka
            // 
            this.Auto_RPE_Time_Jednostka.Location = new System.Drawing.Point(308, 112);
            this.Auto_RPE_Time_Jednostka.Name = "Auto_RPE_Time_Jednostka";
            this.Auto_RPE_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RPE_Time_Jednostka.TabIndex = 8;
            this.Auto_RPE_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_RISO
            // 
            this.Auto_RISO.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Check);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Unom_Text);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Unom);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Unom_Jednostka);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Limit_Text);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Limit);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Limit_Jednostka);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Time_Text);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Time);
            this.Auto_RISO.Controls.Add(this.Auto_RISO_Time_Jednostka);
            this.Auto_RISO.Flags = 65534;
            this.Auto_RISO.LastVisibleSet = false;
            this.Auto_RISO.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_RISO.Name = "Auto_RISO";
            this.Auto_RISO.Size = new System.Drawing.Size(596, 446);
            this.Auto_RISO.Text = "R ISO";
            this.Auto_RISO.ToolTipTitle = "Page ToolTip";
            this.Auto_RISO.UniqueName = "78351599A2482C5C7C5E23812EA95A1D";
            this.Auto_RISO.Visible = false;
            // 
            // Auto_RISO_Check
            // 
            this.Auto_RISO_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_RISO_Check.Name = "Auto_RISO_Check";
            this.Auto_RISO_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_RISO_Check.TabIndex = 0;
            this.Auto_RISO_Check.Values.Text = "Test active";
            this.Auto_RISO_Check.CheckedChanged += new System.EventHandler(this.Auto_RISO_Check_CheckedChanged);
            // 
            // Auto_RISO_Unom_Text
            // 
            this.Auto_RISO_Unom_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_RISO_Unom_Text.Name = "Auto_RISO_Unom_Text";
            this.Auto_RISO_Unom_Text.Size = new System.Drawing.Size(97, 20);
            this.Auto_RISO_Unom_Text.TabIndex = 1;
            this.Auto_RISO_Unom_Text.Values.Text = "Test voltage:";
            // 
            // Auto_RISO_Unom
            // 
            this.Auto_RISO_Unom.Enabled = false;
            this.Auto_RISO_Unom.FormattingEnabled = true;
            this.Auto_RISO_Unom.Items.AddRange(new object[] {
            "250",
            "500"});
            this.Auto_RISO_Unom.Location = new System.Drawing.Point(200, 47);
            this.Auto_RISO_Unom.Name = "Auto_RISO_Unom";
            this.Auto_RISO_Unom.Size = new System.Drawing.Size(100, 21);
            this.Auto_RISO_Unom.TabIndex = 2;
            // 
            // Auto_RISO_Unom_Jednostka
            // 
            this.Auto_RISO_Unom_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_RISO_Unom_Jednostka.Name = "Auto_RISO_Unom_Jednostka";
            this.Auto_RISO_Unom_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO_Unom_Jednostka.TabIndex = 3;
            this.Auto_RISO_Unom_Jednostka.Values.Text = "V";
            // 
            // Auto_RISO_Limit_Text
            // 
            this.Auto_RISO_Limit_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_RISO_Limit_Text.Name = "Auto_RISO_Limit_Text";
            this.Auto_RISO_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_RISO_Limit_Text.TabIndex = 4;
            this.Auto_RISO_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_RISO_Limit
            // 
            this.Auto_RISO_Limit.DecimalPlaces = 2;
            this.Auto_RISO_Limit.Enabled = false;
            this.Auto_RISO_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Auto_RISO_Limit.Location = new System.Drawing.Point(200, 79);
            this.Auto_RISO_Limit.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Auto_RISO_Limit.Name = "Auto_RISO_Limit";
            this.Auto_RISO_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO_Limit.TabIndex = 5;
            // 
            // Auto_RISO_Limit_Jednostka
            // 
            this.Auto_RISO_Limit_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_RISO_Limit_Jednostka.Name = "Auto_RISO_Limit_Jednostka";
            this.Auto_RISO_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO_Limit_Jednostka.TabIndex = 6;
            this.Auto_RISO_Limit_Jednostka.Values.Text = "MΩ";
            // 
            // Auto_RISO_Time_Text
            // 
            this.Auto_RISO_Time_Text.Location = new System.Drawing.Point(15, 112);
            this.Auto_RISO_Time_Text.Name = "Auto_RISO_Time_Text";
            this.Auto_RISO_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_RISO_Time_Text.TabIndex = 7;
            this.Auto_RISO_Time_Text.Values.Text = "Time:";
            // 
            // Auto_RISO_Time
            // 
            this.Auto_RISO_Time.Enabled = false;
            this.Auto_RISO_Time.Location = new System.Drawing.Point(200, 111);
            this.Auto_RISO_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_RISO_Time.Name = "Auto_RISO_Time";
            this.Auto_RISO_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO_Time.TabIndex = 8;
            // 
            // Auto_RISO_Time_Jednostka
            // 
            this.Auto_RISO_Time_Jednostka.Location = new System.Drawing.Point(308, 112);
            this.Auto_RISO_Time_Jednostka.Name = "Auto_RISO_Time_Jednostka";
            this.Auto_RISO_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO_Time_Jednostka.TabIndex = 9;
            this.Auto_RISO_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_RISO3x
            // 
            this.Auto_RISO3x.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_Check);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_Unom_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_Unom);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_Unom_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnPe_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnPe);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnPe_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnPe_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnPe);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnPe_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnS_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnS);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitLnS_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnS_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnS);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimeLnS_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitPeS_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitPeS);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_LimitPeS_Jednostka);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimePeS_Text);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimePeS);
            this.Auto_RISO3x.Controls.Add(this.Auto_RISO3x_TimePeS_Jednostka);
            this.Auto_RISO3x.Flags = 65534;
            this.Auto_RISO3x.LastVisibleSet = false;
            this.Auto_RISO3x.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_RISO3x.Name = "Auto_RISO3x";
            this.Auto_RISO3x.Size = new System.Drawing.Size(596, 446);
            this.Auto_RISO3x.Text = "R ISO 3x";
            this.Auto_RISO3x.ToolTipTitle = "Page ToolTip";
            this.Auto_RISO3x.UniqueName = "3D8AED43E5945348D6968C3577906516";
            this.Auto_RISO3x.Visible = false;
            // 
            // Auto_RISO3x_Check
            // 
            this.Auto_RISO3x_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_RISO3x_Check.Name = "Auto_RISO3x_Check";
            this.Auto_RISO3x_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_RISO3x_Check.TabIndex = 0;
            this.Auto_RISO3x_Check.Values.Text = "Test active";
            this.Auto_RISO3x_Check.CheckedChanged += new System.EventHandler(this.Auto_RISO3x_Check_CheckedChanged);
            // 
            // Auto_RISO3x_Unom_Text
            // 
            this.Auto_RISO3x_Unom_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_RISO3x_Unom_Text.Name = "Auto_RISO3x_Unom_Text";
            this.Auto_RISO3x_Unom_Text.Size = new System.Drawing.Size(97, 20);
            this.Auto_RISO3x_Unom_Text.TabIndex = 1;
            this.Auto_RISO3x_Unom_Text.Values.Text = "Test voltage:";
            // 
            // Auto_RISO3x_Unom
            // 
            this.Auto_RISO3x_Unom.Enabled = false;
            this.Auto_RISO3x_Unom.FormattingEnabled = true;
            this.Auto_RISO3x_Unom.Items.AddRange(new object[] {
            "250",
            "500"});
            this.Auto_RISO3x_Unom.Location = new System.Drawing.Point(200, 47);
            this.Auto_RISO3x_Unom.Name = "Auto_RISO3x_Unom";
            this.Auto_RISO3x_Unom.Size = new System.Drawing.Size(100, 21);
            this.Auto_RISO3x_Unom.TabIndex = 2;
            // 
            // Auto_RISO3x_Unom_Jednostka
            // 
            this.Auto_RISO3x_Unom_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_RISO3x_Unom_Jednostka.Name = "Auto_RISO3x_Unom_Jednostka";
            this.Auto_RISO3x_Unom_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_Unom_Jednostka.TabIndex = 3;
            this.Auto_RISO3x_Unom_Jednostka.Values.Text = "V";
            // 
            // Auto_RISO3x_LimitLnPe_Text
            // 
            this.Auto_RISO3x_LimitLnPe_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_RISO3x_LimitLnPe_Text.Name = "Auto_RISO3x_LimitLnPe_Text";
            this.Auto_RISO3x_LimitLnPe_Text.Size = new System.Drawing.Size(97, 20);
            this.Auto_RISO3x_LimitLnPe_Text.TabIndex = 4;
            this.Auto_RISO3x_LimitLnPe_Text.Values.Text = "Limit L/N-PE:";
            // 
            // Auto_RISO3x_LimitLnPe
            // 
            this.Auto_RISO3x_LimitLnPe.DecimalPlaces = 2;
            this.Auto_RISO3x_LimitLnPe.Enabled = false;
            this.Auto_RISO3x_LimitLnPe.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Auto_RISO3x_LimitLnPe.Location = new System.Drawing.Point(200, 79);
            this.Auto_RISO3x_LimitLnPe.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Auto_RISO3x_LimitLnPe.Name = "Auto_RISO3x_LimitLnPe";
            this.Auto_RISO3x_LimitLnPe.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_LimitLnPe.TabIndex = 5;
            // 
            // Auto_RISO3x_LimitLnPe_Jednostka
            // 
            this.Auto_RISO3x_LimitLnPe_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_RISO3x_LimitLnPe_Jednostka.Name = "Auto_RISO3x_LimitLnPe_Jednostka";
            this.Auto_RISO3x_LimitLnPe_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_LimitLnPe_Jednostka.TabIndex = 6;
            this.Auto_RISO3x_LimitLnPe_Jednostka.Values.Text = "MΩ";
            // 
            // Auto_RISO3x_TimeLnPe_Text
            // 
            this.Auto_RISO3x_TimeLnPe_Text.Location = new System.Drawing.Point(15, 112);
            this.Auto_RISO3x_TimeLnPe_Text.Name = "Auto_RISO3x_TimeLnPe_Text";
            this.Auto_RISO3x_TimeLnPe_Text.Size = new System.Drawing.Size(90, 20);
            this.Auto_RISO3x_TimeLnPe_Text.TabIndex = 7;
            this.Auto_RISO3x_TimeLnPe_Text.Values.Text = "Time L/N-PE:";
            // 
            // Auto_RISO3x_TimeLnPe
            // 
            this.Auto_RISO3x_TimeLnPe.Enabled = false;
            this.Auto_RISO3x_TimeLnPe.Location = new System.Drawing.Point(200, 111);
            this.Auto_RISO3x_TimeLnPe.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_RISO3x_TimeLnPe.Name = "Auto_RISO3x_TimeLnPe";
            this.Auto_RISO3x_TimeLnPe.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_TimeLnPe.TabIndex = 8;
            // 
            // Auto_RISO3x_TimeLnPe_Jednostka
            // 
            this.Auto_RISO3x_TimeLnPe_Jednostka.Location = new System.Drawing.Point(308, 112);
            this.Auto_RISO3x_TimeLnPe_Jednostka.Name = "Auto_RISO3x_TimeLnPe_Jednostka";
            this.Auto_RISO3x_TimeLnPe_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_TimeLnPe_Jednostka.TabIndex = 9;
            this.Auto_RISO3x_TimeLnPe_Jednostka.Values.Text = "s";
            // 
            // Auto_RISO3x_LimitLnS_Text
            // 
            this.Auto_RISO3x_LimitLnS_Text.Location = new System.Drawing.Point(15, 144);
            this.Auto_RISO3x_LimitLnS_Text.Name = "Auto_RISO3x_LimitLnS_Text";
            this.Auto_RISO3x_LimitLnS_Text.Size = new System.Drawing.Size(90, 20);
            this.Auto_RISO3x_LimitLnS_Text.TabIndex = 10;
            this.Auto_RISO3x_LimitLnS_Text.Values.Text = "Limit L/N-S:";
            // 
            // Auto_RISO3x_LimitLnS
            // 
            this.Auto_RISO3x_LimitLnS.DecimalPlaces = 2;
            this.Auto_RISO3x_LimitLnS.Enabled = false;
            this.Auto_RISO3x_LimitLnS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Auto_RISO3x_LimitLnS.Location = new System.Drawing.Point(200, 143);
            this.Auto_RISO3x_LimitLnS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Auto_RISO3x_LimitLnS.Name = "Auto_RISO3x_LimitLnS";
            this.Auto_RISO3x_LimitLnS.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_LimitLnS.TabIndex = 11;
            // 
            // Auto_RISO3x_LimitLnS_Jednostka
            // 
            this.Auto_RISO3x_LimitLnS_Jednostka.Location = new System.Drawing.Point(308, 144);
            this.Auto_RISO3x_LimitLnS_Jednostka.Name = "Auto_RISO3x_LimitLnS_Jednostka";
            this.Auto_RISO3x_LimitLnS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_LimitLnS_Jednostka.TabIndex = 12;
            this.Auto_RISO3x_LimitLnS_Jednostka.Values.Text = "MΩ";
            // 
            // Auto_RISO3x_TimeLnS_Text
            // 
            this.Auto_RISO3x_TimeLnS_Text.Location = new System.Drawing.Point(15, 176);
            this.Auto_RISO3x_TimeLnS_Text.Name = "Auto_RISO3x_TimeLnS_Text";
            this.Auto_RISO3x_TimeLnS_Text.Size = new System.Drawing.Size(83, 20);
            this.Auto_RISO3x_TimeLnS_Text.TabIndex = 13;
            this.Auto_RISO3x_TimeLnS_Text.Values.Text = "Time L/N-S:";
            // 
            // Auto_RISO3x_TimeLnS
            // 
            this.Auto_RISO3x_TimeLnS.Enabled = false;
            this.Auto_RISO3x_TimeLnS.Location = new System.Drawing.Point(200, 175);
            this.Auto_RISO3x_TimeLnS.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_RISO3x_TimeLnS.Name = "Auto_RISO3x_TimeLnS";
            this.Auto_RISO3x_TimeLnS.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_TimeLnS.TabIndex = 14;
            // 
            // Auto_RISO3x_TimeLnS_Jednostka
            // 
            this.Auto_RISO3x_TimeLnS_Jednostka.Location = new System.Drawing.Point(308, 176);
            this.Auto_RISO3x_TimeLnS_Jednostka.Name = "Auto_RISO3x_TimeLnS_Jednostka";
            this.Auto_RISO3x_TimeLnS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_TimeLnS_Jednostka.TabIndex = 15;
            this.Auto_RISO3x_TimeLnS_Jednostka.Values.Text = "s";
            // 
            // Auto_RISO3x_LimitPeS_Text
            // 
            this.Auto_RISO3x_LimitPeS_Text.Location = new System.Drawing.Point(15, 208);
            this.Auto_RISO3x_LimitPeS_Text.Name = "Auto_RISO3x_LimitPeS_Text";
            this.Auto_RISO3x_LimitPeS_Text.Size = new System.Drawing.Size(83, 20);
            this.Auto_RISO3x_LimitPeS_Text.TabIndex = 16;
            this.Auto_RISO3x_LimitPeS_Text.Values.Text = "Limit PE-S:";
            // 
            // Auto_RISO3x_LimitPeS
            // 
            this.Auto_RISO3x_LimitPeS.DecimalPlaces = 2;
            this.Auto_RISO3x_LimitPeS.Enabled = false;
            this.Auto_RISO3x_LimitPeS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Auto_RISO3x_LimitPeS.Location = new System.Drawing.Point(200, 207);
            this.Auto_RISO3x_LimitPeS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.Auto_RISO3x_LimitPeS.Name = "Auto_RISO3x_LimitPeS";
            this.Auto_RISO3x_LimitPeS.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_LimitPeS.TabIndex = 17;
            // 
            // Auto_RISO3x_LimitPeS_Jednostka
            // 
            this.Auto_RISO3x_LimitPeS_Jednostka.Location = new System.Drawing.Point(308, 208);
            this.Auto_RISO3x_LimitPeS_Jednostka.Name = "Auto_RISO3x_LimitPeS_Jednostka";
            this.Auto_RISO3x_LimitPeS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_LimitPeS_Jednostka.TabIndex = 18;
            this.Auto_RISO3x_LimitPeS_Jednostka.Values.Text = "MΩ";
            // 
            // Auto_RISO3x_TimePeS_Text
            // 
            this.Auto_RISO3x_TimePeS_Text.Location = new System.Drawing.Point(15, 240);
            this.Auto_RISO3x_TimePeS_Text.Name = "Auto_RISO3x_TimePeS_Text";
            this.Auto_RISO3x_TimePeS_Text.Size = new System.Drawing.Size(76, 20);
            this.Auto_RISO3x_TimePeS_Text.TabIndex = 19;
            this.Auto_RISO3x_TimePeS_Text.Values.Text = "Time PE-S:";
            // 
            // Auto_RISO3x_TimePeS
            // 
            this.Auto_RISO3x_TimePeS.Enabled = false;
            this.Auto_RISO3x_TimePeS.Location = new System.Drawing.Point(200, 239);
            this.Auto_RISO3x_TimePeS.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_RISO3x_TimePeS.Name = "Auto_RISO3x_TimePeS";
            this.Auto_RISO3x_TimePeS.Size = new System.Drawing.Size(100, 22);
            this.Auto_RISO3x_TimePeS.TabIndex = 20;
            // 
            // Auto_RISO3x_TimePeS_Jednostka
            // 
            this.Auto_RISO3x_TimePeS_Jednostka.Location = new System.Drawing.Point(308, 240);
            this.Auto_RISO3x_TimePeS_Jednostka.Name = "Auto_RISO3x_TimePeS_Jednostka";
            this.Auto_RISO3x_TimePeS_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_RISO3x_TimePeS_Jednostka.TabIndex = 21;
            this.Auto_RISO3x_TimePeS_Jednostka.Values.Text = "s";
            // 
            // Auto_ISUB
            // 
            this.Auto_ISUB.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Check);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Limit_Text);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Limit);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Limit_Jednostka);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Time_Text);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Time);
            this.Auto_ISUB.Controls.Add(this.Auto_ISUB_Time_Jednostka);
            this.Auto_ISUB.Flags = 65534;
            this.Auto_ISUB.LastVisibleSet = false;
            this.Auto_ISUB.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_ISUB.Name = "Auto_ISUB";
            this.Auto_ISUB.Size = new System.Drawing.Size(596, 446);
            this.Auto_ISUB.Text = "I SUB";
            this.Auto_ISUB.ToolTipTitle = "Page ToolTip";
            this.Auto_ISUB.UniqueName = "913279BBA22C452ED80AF83DAD12DECD";
            this.Auto_ISUB.Visible = false;
            // 
            // Auto_ISUB_Check
            // 
            this.Auto_ISUB_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_ISUB_Check.Name = "Auto_ISUB_Check";
            this.Auto_ISUB_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_ISUB_Check.TabIndex = 0;
            this.Auto_ISUB_Check.Values.Text = "Test active";
            this.Auto_ISUB_Check.CheckedChanged += new System.EventHandler(this.Auto_ISUB_Check_CheckedChanged);
            // 
            // Auto_ISUB_Limit_Text
            // 
            this.Auto_ISUB_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_ISUB_Limit_Text.Name = "Auto_ISUB_Limit_Text";
            this.Auto_ISUB_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_ISUB_Limit_Text.TabIndex = 1;
            this.Auto_ISUB_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_ISUB_Limit
            // 
            this.Auto_ISUB_Limit.DecimalPlaces = 2;
            this.Auto_ISUB_Limit.Enabled = false;
            this.Auto_ISUB_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_ISUB_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_ISUB_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_ISUB_Limit.Name = "Auto_ISUB_Limit";
            this.Auto_ISUB_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_ISUB_Limit.TabIndex = 2;
            // 
            // Auto_ISUB_Limit_Jednostka
            // 
            this.Auto_ISUB_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_ISUB_Limit_Jednostka.Name = "Auto_ISUB_Limit_Jednostka";
            this.Auto_ISUB_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_ISUB_Limit_Jednostka.TabIndex = 3;
            this.Auto_ISUB_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_ISUB_Time_Text
            // 
            this.Auto_ISUB_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_ISUB_Time_Text.Name = "Auto_ISUB_Time_Text";
            this.Auto_ISUB_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_ISUB_Time_Text.TabIndex = 4;
            this.Auto_ISUB_Time_Text.Values.Text = "Time:";
            // 
            // Auto_ISUB_Time
            // 
            this.Auto_ISUB_Time.Enabled = false;
            this.Auto_ISUB_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_ISUB_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_ISUB_Time.Name = "Auto_ISUB_Time";
            this.Auto_ISUB_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_ISUB_Time.TabIndex = 5;
            // 
            // Auto_ISUB_Time_Jednostka
            // 
            this.Auto_ISUB_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_ISUB_Time_Jednostka.Name = "Auto_ISUB_Time_Jednostka";
            this.Auto_ISUB_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_ISUB_Time_Jednostka.TabIndex = 6;
            this.Auto_ISUB_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_IPE
            // 
            this.Auto_IPE.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Check);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Limit_Text);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Limit);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Limit_Jednostka);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Time_Text);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Time);
            this.Auto_IPE.Controls.Add(this.Auto_IPE_Time_Jednostka);
            this.Auto_IPE.Flags = 65534;
            this.Auto_IPE.LastVisibleSet = false;
            this.Auto_IPE.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_IPE.Name = "Auto_IPE";
            this.Auto_IPE.Size = new System.Drawing.Size(596, 446);
            this.Auto_IPE.Text = "I PE";
            this.Auto_IPE.ToolTipTitle = "Page ToolTip";
            this.Auto_IPE.UniqueName = "F245A171DA919518C97CB2FE3382AA26";
            this.Auto_IPE.Visible = false;
            // 
            // Auto_IPE_Check
            // 
            this.Auto_IPE_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_IPE_Check.Name = "Auto_IPE_Check";
            this.Auto_IPE_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_IPE_Check.TabIndex = 0;
            this.Auto_IPE_Check.Values.Text = "Test active";
            this.Auto_IPE_Check.CheckedChanged += new System.EventHandler(this.Auto_IPE_Check_CheckedChanged);
            // 
            // Auto_IPE_Limit_Text
            // 
            this.Auto_IPE_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_IPE_Limit_Text.Name = "Auto_IPE_Limit_Text";
            this.Auto_IPE_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_IPE_Limit_Text.TabIndex = 1;
            this.Auto_IPE_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_IPE_Limit
            // 
            this.Auto_IPE_Limit.DecimalPlaces = 2;
            this.Auto_IPE_Limit.Enabled = false;
            this.Auto_IPE_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_IPE_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_IPE_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_IPE_Limit.Name = "Auto_IPE_Limit";
            this.Auto_IPE_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_IPE_Limit.TabIndex = 2;
            // 
            // Auto_IPE_Limit_Jednostka
            // 
            this.Auto_IPE_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_IPE_Limit_Jednostka.Name = "Auto_IPE_Limit_Jednostka";
            this.Auto_IPE_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IPE_Limit_Jednostka.TabIndex = 3;
            this.Auto_IPE_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_IPE_Time_Text
            // 
            this.Auto_IPE_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_IPE_Time_Text.Name = "Auto_IPE_Time_Text";
            this.Auto_IPE_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_IPE_Time_Text.TabIndex = 4;
            this.Auto_IPE_Time_Text.Values.Text = "Time:";
            // 
            // Auto_IPE_Time
            // 
            this.Auto_IPE_Time.Enabled = false;
            this.Auto_IPE_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_IPE_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_IPE_Time.Name = "Auto_IPE_Time";
            this.Auto_IPE_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_IPE_Time.TabIndex = 5;
            // 
            // Auto_IPE_Time_Jednostka
            // 
            this.Auto_IPE_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_IPE_Time_Jednostka.Name = "Auto_IPE_Time_Jednostka";
            this.Auto_IPE_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IPE_Time_Jednostka.TabIndex = 6;
            this.Auto_IPE_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_IDELTA
            // 
            this.Auto_IDELTA.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Check);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Limit_Text);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Limit);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Limit_Jednostka);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Time_Text);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Time);
            this.Auto_IDELTA.Controls.Add(this.Auto_IDELTA_Time_Jednostka);
            this.Auto_IDELTA.Flags = 65534;
            this.Auto_IDELTA.LastVisibleSet = false;
            this.Auto_IDELTA.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_IDELTA.Name = "Auto_IDELTA";
            this.Auto_IDELTA.Size = new System.Drawing.Size(596, 446);
            this.Auto_IDELTA.Text = "I Δ";
            this.Auto_IDELTA.ToolTipTitle = "Page ToolTip";
            this.Auto_IDELTA.UniqueName = "E1306A056CCE892E89F086C5CB105633";
            this.Auto_IDELTA.Visible = false;
            // 
            // Auto_IDELTA_Check
            // 
            this.Auto_IDELTA_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_IDELTA_Check.Name = "Auto_IDELTA_Check";
            this.Auto_IDELTA_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_IDELTA_Check.TabIndex = 0;
            this.Auto_IDELTA_Check.Values.Text = "Test active";
            this.Auto_IDELTA_Check.CheckedChanged += new System.EventHandler(this.Auto_IDELTA_Check_CheckedChanged);
            // 
            // Auto_IDELTA_Limit_Text
            // 
            this.Auto_IDELTA_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_IDELTA_Limit_Text.Name = "Auto_IDELTA_Limit_Text";
            this.Auto_IDELTA_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_IDELTA_Limit_Text.TabIndex = 1;
            this.Auto_IDELTA_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_IDELTA_Limit
            // 
            this.Auto_IDELTA_Limit.DecimalPlaces = 2;
            this.Auto_IDELTA_Limit.Enabled = false;
            this.Auto_IDELTA_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_IDELTA_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_IDELTA_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_IDELTA_Limit.Name = "Auto_IDELTA_Limit";
            this.Auto_IDELTA_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_IDELTA_Limit.TabIndex = 2;
            // 
            // Auto_IDELTA_Limit_Jednostka
            // 
            this.Auto_IDELTA_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_IDELTA_Limit_Jednostka.Name = "Auto_IDELTA_Limit_Jednostka";
            this.Auto_IDELTA_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IDELTA_Limit_Jednostka.TabIndex = 3;
            this.Auto_IDELTA_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_IDELTA_Time_Text
            // 
            this.Auto_IDELTA_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_IDELTA_Time_Text.Name = "Auto_IDELTA_Time_Text";
            this.Auto_IDELTA_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_IDELTA_Time_Text.TabIndex = 4;
            this.Auto_IDELTA_Time_Text.Values.Text = "Time:";
            // 
            // Auto_IDELTA_Time
            // 
            this.Auto_IDELTA_Time.Enabled = false;
            this.Auto_IDELTA_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_IDELTA_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_IDELTA_Time.Name = "Auto_IDELTA_Time";
            this.Auto_IDELTA_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_IDELTA_Time.TabIndex = 5;
            // 
            // Auto_IDELTA_Time_Jednostka
            // 
            this.Auto_IDELTA_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_IDELTA_Time_Jednostka.Name = "Auto_IDELTA_Time_Jednostka";
            this.Auto_IDELTA_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IDELTA_Time_Jednostka.TabIndex = 6;
            this.Auto_IDELTA_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_IT
            // 
            this.Auto_IT.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_IT.Controls.Add(this.Auto_IT_Check);
            this.Auto_IT.Controls.Add(this.Auto_IT_Limit_Text);
            this.Auto_IT.Controls.Add(this.Auto_IT_Limit);
            this.Auto_IT.Controls.Add(this.Auto_IT_Limit_Jednostka);
            this.Auto_IT.Controls.Add(this.Auto_IT_Time_Text);
            this.Auto_IT.Controls.Add(this.Auto_IT_Time);
            this.Auto_IT.Controls.Add(this.Auto_IT_Time_Jednostka);
            this.Auto_IT.Flags = 65534;
            this.Auto_IT.LastVisibleSet = false;
            this.Auto_IT.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_IT.Name = "Auto_IT";
            this.Auto_IT.Size = new System.Drawing.Size(596, 446);
            this.Auto_IT.Text = "I T";
            this.Auto_IT.ToolTipTitle = "Page ToolTip";
            this.Auto_IT.UniqueName = "CB482A521140E45CB1B16916ACA1EB5A";
            this.Auto_IT.Visible = false;
            // 
            // Auto_IT_Check
            // 
            this.Auto_IT_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_IT_Check.Name = "Auto_IT_Check";
            this.Auto_IT_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_IT_Check.TabIndex = 0;
            this.Auto_IT_Check.Values.Text = "Test active";
            this.Auto_IT_Check.CheckedChanged += new System.EventHandler(this.Auto_IT_Check_CheckedChanged);
            // 
            // Auto_IT_Limit_Text
            // 
            this.Auto_IT_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_IT_Limit_Text.Name = "Auto_IT_Limit_Text";
            this.Auto_IT_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_IT_Limit_Text.TabIndex = 1;
            this.Auto_IT_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_IT_Limit
            // 
            this.Auto_IT_Limit.DecimalPlaces = 2;
            this.Auto_IT_Limit.Enabled = false;
            this.Auto_IT_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_IT_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_IT_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_IT_Limit.Name = "Auto_IT_Limit";
            this.Auto_IT_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_IT_Limit.TabIndex = 2;
            // 
            // Auto_IT_Limit_Jednostka
            // 
            this.Auto_IT_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_IT_Limit_Jednostka.Name = "Auto_IT_Limit_Jednostka";
            this.Auto_IT_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IT_Limit_Jednostka.TabIndex = 3;
            this.Auto_IT_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_IT_Time_Text
            // 
            this.Auto_IT_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_IT_Time_Text.Name = "Auto_IT_Time_Text";
            this.Auto_IT_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_IT_Time_Text.TabIndex = 4;
            this.Auto_IT_Time_Text.Values.Text = "Time:";
            // 
            // Auto_IT_Time
            // 
            this.Auto_IT_Time.Enabled = false;
            this.Auto_IT_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_IT_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_IT_Time.Name = "Auto_IT_Time";
            this.Auto_IT_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_IT_Time.TabIndex = 5;
            // 
            // Auto_IT_Time_Jednostka
            // 
            this.Auto_IT_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_IT_Time_Jednostka.Name = "Auto_IT_Time_Jednostka";
            this.Auto_IT_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IT_Time_Jednostka.TabIndex = 6;
            this.Auto_IT_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_IL
            // 
            this.Auto_IL.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_IL.Controls.Add(this.Auto_IL_Check);
            this.Auto_IL.Controls.Add(this.Auto_IL_Limit_Text);
            this.Auto_IL.Controls.Add(this.Auto_IL_Limit);
            this.Auto_IL.Controls.Add(this.Auto_IL_Limit_Jednostka);
            this.Auto_IL.Controls.Add(this.Auto_IL_Time_Text);
            this.Auto_IL.Controls.Add(this.Auto_IL_Time);
            this.Auto_IL.Controls.Add(this.Auto_IL_Time_Jednostka);
            this.Auto_IL.Flags = 65534;
            this.Auto_IL.LastVisibleSet = false;
            this.Auto_IL.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_IL.Name = "Auto_IL";
            this.Auto_IL.Size = new System.Drawing.Size(596, 446);
            this.Auto_IL.Text = "I L";
            this.Auto_IL.ToolTipTitle = "Page ToolTip";
            this.Auto_IL.UniqueName = "CAB7AFA2FE688FF6DC1E06F4318409DE";
            this.Auto_IL.Visible = false;
            // 
            // Auto_IL_Check
            // 
            this.Auto_IL_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_IL_Check.Name = "Auto_IL_Check";
            this.Auto_IL_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_IL_Check.TabIndex = 0;
            this.Auto_IL_Check.Values.Text = "Test active";
            this.Auto_IL_Check.CheckedChanged += new System.EventHandler(this.Auto_IL_Check_CheckedChanged);
            // 
            // Auto_IL_Limit_Text
            // 
            this.Auto_IL_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_IL_Limit_Text.Name = "Auto_IL_Limit_Text";
            this.Auto_IL_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_IL_Limit_Text.TabIndex = 1;
            this.Auto_IL_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_IL_Limit
            // 
            this.Auto_IL_Limit.DecimalPlaces = 2;
            this.Auto_IL_Limit.Enabled = false;
            this.Auto_IL_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_IL_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_IL_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_IL_Limit.Name = "Auto_IL_Limit";
            this.Auto_IL_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_IL_Limit.TabIndex = 2;
            // 
            // Auto_IL_Limit_Jednostka
            // 
            this.Auto_IL_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_IL_Limit_Jednostka.Name = "Auto_IL_Limit_Jednostka";
            this.Auto_IL_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IL_Limit_Jednostka.TabIndex = 3;
            this.Auto_IL_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_IL_Time_Text
            // 
            this.Auto_IL_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_IL_Time_Text.Name = "Auto_IL_Time_Text";
            this.Auto_IL_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_IL_Time_Text.TabIndex = 4;
            this.Auto_IL_Time_Text.Values.Text = "Time:";
            // 
            // Auto_IL_Time
            // 
            this.Auto_IL_Time.Enabled = false;
            this.Auto_IL_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_IL_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_IL_Time.Name = "Auto_IL_Time";
            this.Auto_IL_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_IL_Time.TabIndex = 5;
            // 
            // Auto_IL_Time_Jednostka
            // 
            this.Auto_IL_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_IL_Time_Jednostka.Name = "Auto_IL_Time_Jednostka";
            this.Auto_IL_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IL_Time_Jednostka.TabIndex = 6;
            this.Auto_IL_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_IP
            // 
            this.Auto_IP.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_IP.Controls.Add(this.Auto_IP_Check);
            this.Auto_IP.Controls.Add(this.Auto_IP_Limit_Text);
            this.Auto_IP.Controls.Add(this.Auto_IP_Limit);
            this.Auto_IP.Controls.Add(this.Auto_IP_Limit_Jednostka);
            this.Auto_IP.Controls.Add(this.Auto_IP_Time_Text);
            this.Auto_IP.Controls.Add(this.Auto_IP_Time);
            this.Auto_IP.Controls.Add(this.Auto_IP_Time_Jednostka);
            this.Auto_IP.Flags = 65534;
            this.Auto_IP.LastVisibleSet = false;
            this.Auto_IP.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_IP.Name = "Auto_IP";
            this.Auto_IP.Size = new System.Drawing.Size(596, 446);
            this.Auto_IP.Text = "I P";
            this.Auto_IP.ToolTipTitle = "Page ToolTip";
            this.Auto_IP.UniqueName = "794849DA145132F402887F3FAB4F4172";
            this.Auto_IP.Visible = false;
            // 
            // Auto_IP_Check
            // 
            this.Auto_IP_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_IP_Check.Name = "Auto_IP_Check";
            this.Auto_IP_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_IP_Check.TabIndex = 0;
            this.Auto_IP_Check.Values.Text = "Test active";
            this.Auto_IP_Check.CheckedChanged += new System.EventHandler(this.Auto_IP_Check_CheckedChanged);
            // 
            // Auto_IP_Limit_Text
            // 
            this.Auto_IP_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_IP_Limit_Text.Name = "Auto_IP_Limit_Text";
            this.Auto_IP_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_IP_Limit_Text.TabIndex = 1;
            this.Auto_IP_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_IP_Limit
            // 
            this.Auto_IP_Limit.DecimalPlaces = 2;
            this.Auto_IP_Limit.Enabled = false;
            this.Auto_IP_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Auto_IP_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_IP_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.Auto_IP_Limit.Name = "Auto_IP_Limit";
            this.Auto_IP_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_IP_Limit.TabIndex = 2;
            // 
            // Auto_IP_Limit_Jednostka
            // 
            this.Auto_IP_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_IP_Limit_Jednostka.Name = "Auto_IP_Limit_Jednostka";
            this.Auto_IP_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IP_Limit_Jednostka.TabIndex = 3;
            this.Auto_IP_Limit_Jednostka.Values.Text = "mA";
            // 
            // Auto_IP_Time_Text
            // 
            this.Auto_IP_Time_Text.Location = new System.Drawing.Point(15, 80);
            this.Auto_IP_Time_Text.Name = "Auto_IP_Time_Text";
            this.Auto_IP_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_IP_Time_Text.TabIndex = 4;
            this.Auto_IP_Time_Text.Values.Text = "Time:";
            // 
            // Auto_IP_Time
            // 
            this.Auto_IP_Time.Enabled = false;
            this.Auto_IP_Time.Location = new System.Drawing.Point(200, 79);
            this.Auto_IP_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_IP_Time.Name = "Auto_IP_Time";
            this.Auto_IP_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_IP_Time.TabIndex = 5;
            // 
            // Auto_IP_Time_Jednostka
            // 
            this.Auto_IP_Time_Jednostka.Location = new System.Drawing.Point(308, 80);
            this.Auto_IP_Time_Jednostka.Name = "Auto_IP_Time_Jednostka";
            this.Auto_IP_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_IP_Time_Jednostka.TabIndex = 6;
            this.Auto_IP_Time_Jednostka.Values.Text = "s";
            // 
            // Auto_UR
            // 
            this.Auto_UR.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_UR.Controls.Add(this.Auto_UR_Check);
            this.Auto_UR.Controls.Add(this.Auto_UR_Limit_Text);
            this.Auto_UR.Controls.Add(this.Auto_UR_Limit);
            this.Auto_UR.Controls.Add(this.Auto_UR_Limit_Jednostka);
            this.Auto_UR.Flags = 65534;
            this.Auto_UR.LastVisibleSet = false;
            this.Auto_UR.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_UR.Name = "Auto_UR";
            this.Auto_UR.Size = new System.Drawing.Size(596, 446);
            this.Auto_UR.Text = "U r";
            this.Auto_UR.ToolTipTitle = "Page ToolTip";
            this.Auto_UR.UniqueName = "D31A2ACFA40C9BA8D444F74E169662D3";
            this.Auto_UR.Visible = false;
            // 
            // Auto_UR_Check
            // 
            this.Auto_UR_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_UR_Check.Name = "Auto_UR_Check";
            this.Auto_UR_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_UR_Check.TabIndex = 0;
            this.Auto_UR_Check.Values.Text = "Test active";
            this.Auto_UR_Check.CheckedChanged += new System.EventHandler(this.Auto_UR_Check_CheckedChanged);
            // 
            // Auto_UR_Limit_Text
            // 
            this.Auto_UR_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_UR_Limit_Text.Name = "Auto_UR_Limit_Text";
            this.Auto_UR_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_UR_Limit_Text.TabIndex = 1;
            this.Auto_UR_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_UR_Limit
            // 
            this.Auto_UR_Limit.DecimalPlaces = 1;
            this.Auto_UR_Limit.Enabled = false;
            this.Auto_UR_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_UR_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.Auto_UR_Limit.Name = "Auto_UR_Limit";
            this.Auto_UR_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_UR_Limit.TabIndex = 2;
            // 
            // Auto_UR_Limit_Jednostka
            // 
            this.Auto_UR_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_UR_Limit_Jednostka.Name = "Auto_UR_Limit_Jednostka";
            this.Auto_UR_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_UR_Limit_Jednostka.TabIndex = 3;
            this.Auto_UR_Limit_Jednostka.Values.Text = "V";
            // 
            // Auto_UP
            // 
            this.Auto_UP.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_UP.Controls.Add(this.Auto_UP_Check);
            this.Auto_UP.Controls.Add(this.Auto_UP_Limit_Text);
            this.Auto_UP.Controls.Add(this.Auto_UP_Limit);
            this.Auto_UP.Controls.Add(this.Auto_UP_Limit_Jednostka);
            this.Auto_UP.Flags = 65534;
            this.Auto_UP.LastVisibleSet = false;
            this.Auto_UP.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_UP.Name = "Auto_UP";
            this.Auto_UP.Size = new System.Drawing.Size(596, 446);
            this.Auto_UP.Text = "U p";
            this.Auto_UP.ToolTipTitle = "Page ToolTip";
            this.Auto_UP.UniqueName = "BC62363877EC73E773612B4303AB3449";
            this.Auto_UP.Visible = false;
            // 
            // Auto_UP_Check
            // 
            this.Auto_UP_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_UP_Check.Name = "Auto_UP_Check";
            this.Auto_UP_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_UP_Check.TabIndex = 0;
            this.Auto_UP_Check.Values.Text = "Test active";
            this.Auto_UP_Check.CheckedChanged += new System.EventHandler(this.Auto_UP_Check_CheckedChanged);
            // 
            // Auto_UP_Limit_Text
            // 
            this.Auto_UP_Limit_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_UP_Limit_Text.Name = "Auto_UP_Limit_Text";
            this.Auto_UP_Limit_Text.Size = new System.Drawing.Size(48, 20);
            this.Auto_UP_Limit_Text.TabIndex = 1;
            this.Auto_UP_Limit_Text.Values.Text = "Limit:";
            // 
            // Auto_UP_Limit
            // 
            this.Auto_UP_Limit.DecimalPlaces = 1;
            this.Auto_UP_Limit.Enabled = false;
            this.Auto_UP_Limit.Location = new System.Drawing.Point(200, 47);
            this.Auto_UP_Limit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.Auto_UP_Limit.Name = "Auto_UP_Limit";
            this.Auto_UP_Limit.Size = new System.Drawing.Size(100, 22);
            this.Auto_UP_Limit.TabIndex = 2;
            // 
            // Auto_UP_Limit_Jednostka
            // 
            this.Auto_UP_Limit_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_UP_Limit_Jednostka.Name = "Auto_UP_Limit_Jednostka";
            this.Auto_UP_Limit_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_UP_Limit_Jednostka.TabIndex = 3;
            this.Auto_UP_Limit_Jednostka.Values.Text = "V";
            // 
            // Auto_POWER
            // 
            this.Auto_POWER.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.Auto_POWER.Controls.Add(this.Auto_POWER_Check);
            this.Auto_POWER.Controls.Add(this.Auto_POWER_Time_Text);
            this.Auto_POWER.Controls.Add(this.Auto_POWER_Time);
            this.Auto_POWER.Controls.Add(this.Auto_POWER_Time_Jednostka);
            this.Auto_POWER.Flags = 65534;
            this.Auto_POWER.LastVisibleSet = false;
            this.Auto_POWER.MinimumSize = new System.Drawing.Size(50, 50);
            this.Auto_POWER.Name = "Auto_POWER";
            this.Auto_POWER.Size = new System.Drawing.Size(596, 446);
            this.Auto_POWER.Text = "Power";
            this.Auto_POWER.ToolTipTitle = "Page ToolTip";
            this.Auto_POWER.UniqueName = "0662541416E8245B56649FB490CE6BE6";
            this.Auto_POWER.Visible = false;
            // 
            // Auto_POWER_Check
            // 
            this.Auto_POWER_Check.Location = new System.Drawing.Point(15, 15);
            this.Auto_POWER_Check.Name = "Auto_POWER_Check";
            this.Auto_POWER_Check.Size = new System.Drawing.Size(101, 20);
            this.Auto_POWER_Check.TabIndex = 0;
            this.Auto_POWER_Check.Values.Text = "Test active";
            this.Auto_POWER_Check.CheckedChanged += new System.EventHandler(this.Auto_POWER_Check_CheckedChanged);
            // 
            // Auto_POWER_Time_Text
            // 
            this.Auto_POWER_Time_Text.Location = new System.Drawing.Point(15, 48);
            this.Auto_POWER_Time_Text.Name = "Auto_POWER_Time_Text";
            this.Auto_POWER_Time_Text.Size = new System.Drawing.Size(41, 20);
            this.Auto_POWER_Time_Text.TabIndex = 1;
            this.Auto_POWER_Time_Text.Values.Text = "Time:";
            // 
            // Auto_POWER_Time
            // 
            this.Auto_POWER_Time.Enabled = false;
            this.Auto_POWER_Time.Location = new System.Drawing.Point(200, 47);
            this.Auto_POWER_Time.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.Auto_POWER_Time.Name = "Auto_POWER_Time";
            this.Auto_POWER_Time.Size = new System.Drawing.Size(100, 22);
            this.Auto_POWER_Time.TabIndex = 2;
            // 
            // Auto_POWER_Time_Jednostka
            // 
            this.Auto_POWER_Time_Jednostka.Location = new System.Drawing.Point(308, 48);
            this.Auto_POWER_Time_Jednostka.Name = "Auto_POWER_Time_Jednostka";
            this.Auto_POWER_Time_Jednostka.Size = new System.Drawing.Size(20, 20);
            this.Auto_POWER_Time_Jednostka.TabIndex = 3;
            this.Auto_POWER_Time_Jednostka.Values.Text = "s";
            // 
            // AutoTreeView
            // 
            this.AutoTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.AutoTreeView.HideSelection = false;
            this.AutoTreeView.Location = new System.Drawing.Point(0, 0);
            this.AutoTreeView.Name = "AutoTreeView";
            this.AutoTreeView.Size = new System.Drawing.Size(160, 446);
            this.AutoTreeView.TabIndex = 1;
            this.AutoTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.AutoTreeView_NodeMouseClick);
            // 
            // ControlPat806
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlPat806";
            this.Size = new System.Drawing.Size(766, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Genenral_Navigator)).EndInit();
            this.Genenral_Navigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.General)).EndInit();
            this.General.ResumeLayout(false);
            this.General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataTime.Panel)).EndInit();
            this.DataTime.Panel.ResumeLayout(false);
            this.DataTime.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataTime)).EndInit();
            this.DataTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBarcode.Panel)).EndInit();
            this.groupBarcode.Panel.ResumeLayout(false);
            this.groupBarcode.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBarcode)).EndInit();
            this.groupBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrinter.Panel)).EndInit();
            this.groupPrinter.Panel.ResumeLayout(false);
            this.groupPrinter.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrinter)).EndInit();
            this.groupPrinter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupIEC.Panel)).EndInit();
            this.groupIEC.Panel.ResumeLayout(false);
            this.groupIEC.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIEC)).EndInit();
            this.groupIEC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupNapiecie.Panel)).EndInit();
            this.groupNapiecie.Panel.ResumeLayout(false);
            this.groupNapiecie.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupNapiecie)).EndInit();
            this.groupNapiecie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Group_Printer_Label.Panel)).EndInit();
            this.Group_Printer_Label.Panel.ResumeLayout(false);
            this.Group_Printer_Label.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Group_Printer_Label)).EndInit();
            this.Group_Printer_Label.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printerLangGroup.Panel)).EndInit();
            this.printerLangGroup.Panel.ResumeLayout(false);
            this.printerLangGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerLangGroup)).EndInit();
            this.printerLangGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Manual)).EndInit();
            this.Manual.ResumeLayout(false);
            this.Manual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC)).EndInit();
            this.Manual_IEC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RPE)).EndInit();
            this.Manual_RPE.ResumeLayout(false);
            this.Manual_RPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RPE_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Time_RPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RISO)).EndInit();
            this.Manual_RISO.ResumeLayout(false);
            this.Manual_RISO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_RISO3x)).EndInit();
            this.Manual_RISO3x.ResumeLayout(false);
            this.Manual_RISO3x.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitLnPe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimeLnPe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitLnS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimeLnS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_LimitPeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_Riso_TimePeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB)).EndInit();
            this.Manual_ISUB.ResumeLayout(false);
            this.Manual_ISUB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_ISUB_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE)).EndInit();
            this.Manual_IPE.ResumeLayout(false);
            this.Manual_IPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IPE_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA)).EndInit();
            this.Manual_IDELTA.ResumeLayout(false);
            this.Manual_IDELTA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IDELTA_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT)).EndInit();
            this.Manual_IT.ResumeLayout(false);
            this.Manual_IT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IT_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL)).EndInit();
            this.Manual_IL.ResumeLayout(false);
            this.Manual_IL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IL_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP)).EndInit();
            this.Manual_IP.ResumeLayout(false);
            this.Manual_IP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IP_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UR)).EndInit();
            this.Manual_UR.ResumeLayout(false);
            this.Manual_UR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UR_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UP)).EndInit();
            this.Manual_UP.ResumeLayout(false);
            this.Manual_UP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_UP_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_POWER)).EndInit();
            this.Manual_POWER.ResumeLayout(false);
            this.Manual_POWER.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_POWER_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_TESTIEC)).EndInit();
            this.Manual_TESTIEC.ResumeLayout(false);
            this.Manual_TESTIEC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Limit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Limit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manual_IEC_Time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto)).EndInit();
            this.Auto.ResumeLayout(false);
            this.Auto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_Navigator)).EndInit();
            this.Auto_Navigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RLN)).EndInit();
            this.Auto_RLN.ResumeLayout(false);
            this.Auto_RLN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE)).EndInit();
            this.Auto_RPE.ResumeLayout(false);
            this.Auto_RPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RPE_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO)).EndInit();
            this.Auto_RISO.ResumeLayout(false);
            this.Auto_RISO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x)).EndInit();
            this.Auto_RISO3x.ResumeLayout(false);
            this.Auto_RISO3x.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitLnPe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimeLnPe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitLnS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimeLnS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_LimitPeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_RISO3x_TimePeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB)).EndInit();
            this.Auto_ISUB.ResumeLayout(false);
            this.Auto_ISUB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_ISUB_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE)).EndInit();
            this.Auto_IPE.ResumeLayout(false);
            this.Auto_IPE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IPE_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA)).EndInit();
            this.Auto_IDELTA.ResumeLayout(false);
            this.Auto_IDELTA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IDELTA_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT)).EndInit();
            this.Auto_IT.ResumeLayout(false);
            this.Auto_IT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IT_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL)).EndInit();
            this.Auto_IL.ResumeLayout(false);
            this.Auto_IL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IL_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP)).EndInit();
            this.Auto_IP.ResumeLayout(false);
            this.Auto_IP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_IP_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UR)).EndInit();
            this.Auto_UR.ResumeLayout(false);
            this.Auto_UR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UR_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UP)).EndInit();
            this.Auto_UP.ResumeLayout(false);
            this.Auto_UP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_UP_Limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_POWER)).EndInit();
            this.Auto_POWER.ResumeLayout(false);
            this.Auto_POWER.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Auto_POWER_Time)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
