using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// Result panel of a power consumption test row (table columns VAL_Power*).
    /// </summary>
    internal class Power : ValueTestPanel
    {
        public Power(KryptonManager manager, Lang lang, DataTable table, int row)
            : base("VAL_Power", "POWER", "label_POWER", "POWER", manager, lang, table, row) { }

        public Power(Lang lang, DataTable table, int row)
            : base("VAL_Power", "POWER", lang, table, row) { }
    }
}
