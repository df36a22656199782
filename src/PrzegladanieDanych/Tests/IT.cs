using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// Result panel of a touch current test row (table columns VAL_It*).
    /// </summary>
    internal class IT : ValueTestPanel
    {
        public IT(KryptonManager manager, Lang lang, DataTable table, int row)
            : base("VAL_It", "IT", "label_IT", "IT", manager, lang, table, row) { }

        public IT(Lang lang, DataTable table, int row)
            : base("VAL_It", "IT", lang, table, row) { }
    }
}
