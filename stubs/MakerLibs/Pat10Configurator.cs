// Stand-in for the maker's PAT10 configuration library (PATConfigurator.PAT10): the settings model and an
// editor control that shows the settings in an ordinary PropertyGrid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PATConfigurator.PAT10
{
    public class pat10Settings
    {
        public enum meterModel { MIT555, MPI_520, MPI_525, PATio820, PATio825, PATio835 }

        public meterModel Model { get; set; }
        public List<pat10SettingsTest> manual { get; set; } = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> CL_I { get; set; } = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> CL_II { get; set; } = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> IEC { get; set; } = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> PRCD_10mA { get; set; } = new List<pat10SettingsTest>();
        public List<pat10SettingsTest> PRCD_30mA { get; set; } = new List<pat10SettingsTest>();
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public pat10Meteretting meterSetting { get; set; } = new pat10Meteretting();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class pat10SettingsTest
    {
        public enum TestType { DEFT, EarthPRCD, GF, GND, LVCheck, PRCDScan, PRCDScan30, RCDbdc, RISO, RLOW, RvE }

        public pat10SettingsTest(TestType type) { typ = type; }

        [ReadOnly(true)] public TestType typ { get; private set; }
        public int time { get; set; }
        public float limit { get; set; }

        public override string ToString() => typ + " (time " + time + ", limit " + limit + ")";
    }

    public class pat10Meteretting
    {
        public bool SETUP_APRNT_OFF { get; set; }
        public bool SETUP_ATST_OFF { get; set; }
        public bool SETUP_BEEP_OFF { get; set; }
        public bool SETUP_FREQ_60HZ { get; set; }
        public bool SETUP_IEC_INV_FAIL { get; set; }
        public bool SETUP_PRINT_BANK_CELL_OFF { get; set; }
        public bool SETUP_PRNT_FULL_OFF { get; set; }
        public bool SETUP_PRNT_OFF { get; set; }
        public bool SETUP_RF_OFF { get; set; }
        public bool SETUP_RLN_OFF { get; set; }
        public bool SETUP_TYPE_MAINS_IT_ON { get; set; }
        public ushort uiAutoOffTimeout { get; set; }
        public ushort uiExpirationDateMonthTest { get; set; }
        public ushort uiUn { get; set; }
        public string ucLanguage { get; set; } = "";
        public string uiPrinterSN { get; set; } = "";
        public string TestPrinterUserName { get; set; } = "";
        public string TestPrinterAdditionalInfo1 { get; set; } = "";
        public string TestPrinterAdditionalInfo2 { get; set; } = "";
        public string TestPrinterAdditionalInfo3 { get; set; } = "";
        public string TestPrinterExtraInfo { get; set; } = "";

        public override string ToString() => "";
    }

    public class pat10Configurator : UserControl
    {
        readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, PropertySort = PropertySort.NoSort };
        pat10Settings _settings;

        public pat10Configurator(string lang)
        {
            Controls.Add(_grid);
        }

        public pat10Settings Settings
        {
            get => _settings;
            set { _settings = value; _grid.SelectedObject = value; }
        }

        /// <summary>True when every test time is not negative and every limit is a finite number not below zero; otherwise says what is wrong.</summary>
        public bool CheckValudate()
        {
            _grid.Refresh();
            if (_settings == null) return false;
            var errors = new List<string>();
            var groups = new Dictionary<string, List<pat10SettingsTest>>
            {
                { "manual", _settings.manual }, { "CL_I", _settings.CL_I }, { "CL_II", _settings.CL_II },
                { "IEC", _settings.IEC }, { "PRCD_10mA", _settings.PRCD_10mA }, { "PRCD_30mA", _settings.PRCD_30mA }
            };
            foreach (var group in groups)
                foreach (var test in group.Value ?? new List<pat10SettingsTest>())
                {
                    if (test.time < 0) errors.Add(group.Key + ": " + test.typ + ": time below 0");
                    if (float.IsNaN(test.limit) || float.IsInfinity(test.limit) || test.limit < 0) errors.Add(group.Key + ": " + test.typ + ": limit out of range");
                }
            if (errors.Count > 0)
                MessageBox.Show(this, string.Join(Environment.NewLine, errors), "Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return errors.Count == 0;
        }
    }
}
