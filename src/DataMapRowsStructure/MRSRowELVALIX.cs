namespace Reader5.DataMapRowsStructure
{
    /// <summary>
    /// Column names of the Elvalix logger tables; only the member names are used, as column names.
    /// </summary>
    internal class MRSRowELVALIX
    {
        internal enum ESONELcolumnEnum
        {
            MIE_ShowAlways_TIME_SAMPLE,
            MIE_HideAlways_UOSC,
            MIE_HideAlways_IOSC
        }
    }
}
