using System;

namespace Reader5.DostawcaDanych
{
    /// <summary>One (column, value) cell of a function's row; lists of it sort by column name.</summary>
    internal class SortValuesInTable : IComparable<SortValuesInTable>
    {
        internal string Property;
        internal string Value;
        internal string Function;

        internal SortValuesInTable(string property, string value, string function)
        {
            Property = property;
            Value = value;
            Function = function;
        }

        public int CompareTo(SortValuesInTable other)
        {
            return string.CompareOrdinal(Property, other?.Property);
        }
    }
}
