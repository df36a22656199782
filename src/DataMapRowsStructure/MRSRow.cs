namespace Reader5.DataMapRowsStructure
{
    /// <summary>
    /// Column names of the MIC logger tables; only the member names are used, as column names.
    /// </summary>
    internal class MRSRow
    {
        internal enum headerActionEnum
        {
            METk_1_ID
        }

        internal enum LScolumnEnum
        {
            MIE_ShowAlways_TimeSample,
            MIE_HideAlways_UOSC,
            MIE_HideAlways_IOSC
        }
    }
}
