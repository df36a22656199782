/*
 * Holds the settings for a meter search: a default output directory, a detection mode, and lists
 * of meter models and meter groups, with the enums those settings use nested inside. Each property
 * reads and writes its own private field with no checks, so any value, including null, is stored
 * as given. Nothing in the class links SearchType to which list is filled; both lists stay null
 * until assigned.
 */
using System.Collections.Generic;

namespace Reader5
{
    public class ReaderSettings
    {
        #region class new codes ==========
        /// <summary>
        /// After construction the directory and both lists are null, and SearchType is
        /// DetectionType.All because All is 0, the enum default.
        /// </summary>
        public ReaderSettings() { }

        /// <summary>
        /// Stored exactly as assigned, with no path checks or normalisation.
        /// </summary>
        private string _defaultOutputDirectory;

        /// <summary>
        /// Default output directory.
        /// </summary>
        public string DefaultOutputDirectory
        {
            get => _defaultOutputDirectory;
            set => _defaultOutputDirectory = value;
        }

        private DetectionType _searchType;
        /// <summary>
        /// Device type for search. All, Group, List
        /// </summary>
        public DetectionType SearchType
        {
            get => _searchType;
            set => _searchType = value;
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so later edits to that list are seen
        /// through this property.
        /// </summary>
        private List<MeterModel> _searchList;
        /// <summary>
        /// List of target meters to search.
        /// </summary>
        public List<MeterModel> SearchList
        {
            get => _searchList;
            set => _searchList = value;
        }

        /// <summary>
        /// Keeps the assigned list reference in the same way as SearchList.
        /// </summary>
        private List<MeterGroup> _searchGroup;
        /// <summary>
        /// Group of target meters to search.
        /// </summary>
        public List<MeterGroup> SearchGroup
        {
            get => _searchGroup;
            set => _searchGroup = value;
        }

        /// <summary>
        /// Enumeration of meter models.
        /// </summary>
        public enum MeterModel
        {
            /// <summary>
            /// UNKNOWN is 0, so it is the value of an unassigned MeterModel.
            /// </summary>
            UNKNOWN = 0x0000,
            MIC1000 = 0x0001,
            MIC2500 = 0x0002,
            MIC5000 = 0x0003,
            MIE500 = 0x0004,
            MMR600 = 0x0005,
            MMR610 = 0x0006,
            MPI510 = 0x0007,
            MRP120 = 0x0008,
            MRP200 = 0x0009,
            MRU101 = 0x000A,
            MZC30X = 0x000B,
            MZC303E = 0x000C,
            MZC310S = 0x000D,
            MPI511 = 0x000E,
            MPI505 = 0x000F,
            MRU103 = 0x0010,
            MRU200 = 0x0011,
            MPI520 = 0x0012,
            MPI525 = 0x0013,
            MPI530 = 0x0014,
            PQM701 = 0x0015,
            /// <summary>
            /// Values are not a gapless run: 0x0016 and 0x0026 have no name, so casting such a
            /// number gives an unnamed value for which Enum.IsDefined returns false.
            /// </summary>
            MIC2510 = 0x0017,
            MMR620 = 0x0018,
            MPI508 = 0x0019,
            MRU120 = 0x001A,
            MRU105 = 0x001B,
            MRU106 = 0x001C,
            MMR630 = 0x001D,
            MPI502 = 0x001E,
            MRU21 = 0x001F,
            MZC304 = 0x0020,
            PQM702 = 0x0021,
            PAT800 = 0x0022,
            PAT805 = 0x0023,
            MMR621 = 0x0024,
            MMR631 = 0x0025,
            MIC5010 = 0x0027,
            MIC5050 = 0x0028,
            MIC10k1 = 0x0029,
            MZC305 = 0x002A,
            MZC306 = 0x002B,
            MIC30 = 0x002C,
            MRP201 = 0x002D,
            LXP10 = 0x002E,
            LXP2 = 0x002F,
            LXP1 = 0x0030,
            MIC5005 = 0x0031,
            PQM700 = 0x0032,
            PAT806 = 0x0033,
            PAT815 = 0x0034,
            PAT820 = 0x0035,
            METROiPAT = 0x0036,
            MRU200GPS = 0x0037,
            PAT805IT = 0x0038,
            PAT810 = 0x0039,
            MPI530IT = 0x003A,
            MIC10s1 = 0x003B,
            MIC05s1 = 0x003C,
            MIC2501 = 0x003D,
            MMR650 = 0x003E,
            MRU30 = 0x003F,
            TM2501 = 0x0040,
            PAT815_Linux = 0x0041,
            PAT806IT = 0x0042,
            MIC5001 = 0x0043,
            TE30 = 0x0044,
            PAT810_Linux = 0x0045,
            PAT820_Linux = 0x0046,
            METROiPAT_Linux = 0x0047,
            PAT10 = 0x0048,
            PAT2 = 0x0049,
            PAT2E = 0x004A,
            PAT1 = 0x004B,
            MMR6500 = 0x004C,
            EasiPAT2 = 0x004D,
            EasiPAT10 = 0x004E,
            PAT810plus_Linux = 0x004F,
            PAT815plus_Linux = 0x0050,
            PAT820plus_Linux = 0x0051,
            METROiPATplus_Linux = 0x0052,
            MZC320S = 0x0053,
            MZC330S = 0x0054,
            MPI540 = 0x0055,
            MMR6700 = 0x0056,
            MRU120HD = 0x0057,
            PAT80 = 0x0058,
            TMC650 = 0x0059,
            MPI535 = 0x005A,
            /// <summary>
            /// Numeric order differs from declaration order here: MPI536 is 0x006B while the next
            /// member is 0x005B, so sorting by value does not follow this listing.
            /// </summary>
            MPI536 = 0x006B,
            MIC15k1 = 0x005B,
            MMR640 = 0x005C,
            PAT85 = 0x005D,
            PAT86 = 0x005E,
            TMC6500 = 0x005F,
            TMC6700 = 0x0060,
            iPAT2 = 0x0061,
            iPAT3 = 0x0062,
            MPI540PV = 0x0063,
            TM5001 = 0x0064,
            MPI506 = 0x0065,
            MPI507 = 0x0066,
            IRM1 = 0x006A,
            /// <summary>
            /// Values jump from the 0x006x range to 0x014D (333) and up.
            /// </summary>
            MIC2511 = 0x014D,
            PAT96 = 0x0150,
            PVM1530 = 0x0151,
            EVSE100 = 0x0152,
            PAT95 = 0x0156,
            PATMOBILE = 0x0157,
            PVM1021 = 0x0158,
            MMR6500E = 0x0159,
            MMR6700E = 0x015A,
            MPI515 = 0x015B,
            MPI516 = 0x015C,
            /// <summary>
            /// OR1 is 0xFFFE (65534), the largest value here, and fits the default int underlying
            /// type.
            /// </summary>
            OR1 = 0xFFFE,
        }
        
        /// <summary>
        /// Enumeration of meter group types
        /// </summary>
        public enum MeterGroup
        {
            /// <summary>
            /// Numbering starts at 1, so default(MeterGroup), which is 0, matches no named member.
            /// </summary>
            PAT = 1,
            PE = 2,
            TreeMemory = 3,
            LUX = 4,
            MIC = 5,
            MIE = 6,
            MMR = 7,
            MPI = 8,
            MRP = 9,
            MRU = 10,
            MZC = 11,
            PatSend = 12,
            RemoteControllMeter = 13,
        }

        /// <summary>
        /// List of enumerated search types
        /// </summary>
        public enum DetectionType
        {
            /// <summary>
            /// All is 0, so a new ReaderSettings starts with this search type.
            /// </summary>
            All = 0,
            Group = 1,
            List = 2,
        }
        #endregion
    }
}
