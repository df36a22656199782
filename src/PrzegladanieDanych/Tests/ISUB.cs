using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// Result panel of a substitute leakage current test row (table columns VAL_ISUB*).
    /// </summary>
    internal class ISUB : ValueTestPanel
    {
        public ISUB(KryptonManager manager, Lang lang, DataTable table, int row)
            : base("VAL_ISUB", "ISUB", "label_ISUB", "ISUB", manager, lang, table, row) { }

        public ISUB(Lang lang, DataTable table, int row)
            : base("VAL_ISUB", "ISUB", lang, table, row) { }
    }
}
