// Stand-in for the maker's meter library (DaslFetcher): the memory structures that are read
// from and sent to a meter. Written from how src/ uses them; MeterFile.cs stores them.
using System.Collections.Generic;
using DaslFetcher.Meters;
using DaslFetcher.Structures.Base;

namespace DaslFetcher.Structures.Base
{
    /// <summary>Base of everything a meter's memory holds.</summary>
    public abstract class MemoryStructure
    {
        public enum MemoryType
        {
            Unknown, unknow, ConfigOfFiles, Daily, E, ELVALIX_LOGGER_TYPE, EV, Events, File_Flasher, File_Sftp,
            Flash, Flash175, Inheritance_Espec, Inne, LOGGER2, LOGGER_TYPE, LoggerKwadrantowy, LoggerZSamplem, MIC10,
            MemoryType_NJPM_M4100_v5_PAT, MemoryType_NJPM_M4100_v6_PAT, MonthlyProfiles, mt_EM, OSCILLOGRAM,
            PAT81x_FILES, PAT_Linux_2X_plus, PHYSICAL_MEMORY_LOGGER, RCD, Report, S, SIMPLE_PHYSICAL_MEMORY_LOGGER,
            Sysidx, TimeSeries, Voltage,
        }

        public enum ResultIdentificator
        {
            Text, BARCODE, BARCODE_PRINTER, Setting_IEC, Setting_Napięcie, kompozycjaukladuuziemiennego, limitvoltsestz,
            napiecie, nieuziemienie, prccutting, prccutting2, rcdbdesolenoid, rezystancjaizolacji, time, timeOut,
            uziemienie_prc_10mA, uziemienieciagle, uziemieniestale, SEPUT_AUTO_PRINT_OFF, SETUP_ATST_OFF,
            SETUP_AUTO_OFF_TIMEOUT, SETUP_BEEP_OFF, SETUP_EXPIRATIN_DATE, SETUP_FREQ_60HZ, SETUP_IEC_INV_FAIL,
            SETUP_LANGUAGE, SETUP_PRINT_BANK_CELL_OFF, SETUP_PRINT_FULL_LIST_OFF, SETUP_PRINT_OFF, SETUP_PRINTER,
            SETUP_RF_OFF, SETUP_RLN_OFF, SETUP_TEST_PRINTER_ADDITIONAL_INFO_1, SETUP_TEST_PRINTER_ADDITIONAL_INFO_2,
            SETUP_TEST_PRINTER_ADDITIONAL_INFO_3, SETUP_TEST_PRINTER_EXTRA_INFO, SETUP_TEST_PRINTER_USER_NAME,
            SETUP_TYPE_MAINS_IT_ON, SETUP_UN,
        }
    }

    /// <summary>What to read: SettingsConfig, FilesConfig, or this base for the banks and cells.</summary>
    public class StructureConfig { }

    public class Result
    {
        public MemoryStructure.ResultIdentificator Identificator { get; set; }
        public string Value { get; set; }
        public float ValueReal { get; set; }
    }

    public class ResultSet
    {
        public List<Result> Results { get; set; } = new List<Result>();
    }

    public enum TreeNodeType { Branch, Object, Member }

    /// <summary>The client → object → point tree sent to a meter.</summary>
    public class NodeTree
    {
        public List<Node> Results { get; set; } = new List<Node>();
    }

    /// <summary>One file in a meter's memory.</summary>
    public class FileParameters
    {
        public enum FileType
        {
            FileInformation, Setting, ChoicePerScreen1, ChoicePerScreen2, TextPerLanguage1, TextPerLanguage2,
            LoggerConfiguration, LoggerSnapshot, NetworkDataArch, NetworkDataLog, PAT10_DataCollector,
            ProtectionDataLog, Protocol_Processing, Protocol_Processing_NYF, Protocol_Processing_Version2, SIEL_TERM, UPTR,
        }
        public FileType Type { get; set; }
        /// <summary>Path in the meter's memory, or a local path in a structure that is sent or was read.</summary>
        public string Path { get; set; }
        public string Description { get; set; }
    }
}

namespace DaslFetcher.Structures
{
    public class SettingsConfig : StructureConfig
    {
        public SettingsConfig(Meter.MeterModel model) { Model = model; }
        public Meter.MeterModel Model { get; }
    }

    /// <summary>The meter's settings: name → ResultSet. Only [0] is used by the program.</summary>
    public class SettingsStructure : MemoryStructure
    {
        public List<Dictionary<string, ResultSet>> Structure { get; set; } = new List<Dictionary<string, ResultSet>>();
    }

    /// <summary>Results of measurements: banks → cells → ResultSet.</summary>
    public class BanksAndCellsStructure : MemoryStructure
    {
        public List<List<ResultSet>> Structure { get; set; } = new List<List<ResultSet>>();
    }

    /// <summary>The meter's file list; ReadStructure copies SelectedFile into SelectedFileDestinition.</summary>
    public class FilesConfig : StructureConfig
    {
        public List<FileParameters> AvailableFiles { get; set; } = new List<FileParameters>();
        public FileParameters SelectedFile { get; set; }
        public string SelectedFileDestinition { get; set; }
    }

    /// <summary>One file: FileInformation.Path is the local file; Destinition the path in the meter.</summary>
    public class FilesStructure : MemoryStructure
    {
        public FileParameters FileInformation { get; set; } = new FileParameters();
        public bool Overwrite { get; set; }
        public string Destinition { get; set; }
        public bool Delete { get; set; }
    }

    /// <summary>A file sent to a meter's SFTP area; kept in the same file list as FilesStructure.</summary>
    public class SFTPStructure : MemoryStructure
    {
        public FileParameters FileInformation { get; set; } = new FileParameters();
        public bool Overwrite { get; set; }
    }

    /// <summary>The same tree; controlSendClientItem names it from this namespace too.</summary>
    public class NodeTree : Base.NodeTree { }

    public class Node
    {
        public int ID { get; set; }
        public int IDparent { get; set; }
        public string Name { get; set; }
        public TreeNodeType Typ { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public List<string> DescriptionMeasPoitn { get; set; } = new List<string>();
    }
}
