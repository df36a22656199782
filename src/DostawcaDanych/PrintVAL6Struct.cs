namespace Reader5.DostawcaDanych
{
    /// <summary>One printed record: heading (INFO), "name = value;" results and the function name.</summary>
    internal class PrintVAL6Struct
    {
        internal string INFO;
        internal string Wyniki;
        internal string FunctionName;
    }
}
