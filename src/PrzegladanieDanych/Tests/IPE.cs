using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// Result panel of a protective conductor current test row (table columns VAL_IPE*).
    /// </summary>
    internal class IPE : ValueTestPanel
    {
        public IPE(KryptonManager manager, Lang lang, DataTable table, int row)
            : base("VAL_IPE", "IPE", "label_IPE", "IPE", manager, lang, table, row) { }

        public IPE(Lang lang, DataTable table, int row)
            : base("VAL_IPE", "IPE", lang, table, row) { }
    }
}
