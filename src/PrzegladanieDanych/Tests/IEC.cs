using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.PrzegladanieDanych.Tests
{
    /// <summary>
    /// Result panel of an IEC lead test row (table columns VAL_IEC*); complete picks the title of the
    /// complete lead test (ValueIEC_Complete).
    /// </summary>
    internal class IEC : ValueTestPanel
    {
        public IEC(KryptonManager manager, Lang lang, DataTable table, bool complete, int row)
            : base("VAL_IEC", "IEC", complete ? "label_IEC_Complete" : "label_IEC", complete ? "IEC complete" : "IEC", manager, lang, table, row) { }

        public IEC(Lang lang, DataTable table, bool complete, int row)
            : base("VAL_IEC", "IEC", lang, table, row) { }
    }
}
