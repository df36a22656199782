namespace Reader5.XMLHandler
{
    /// <summary>
    /// Display name of a meter model for print headers, made from the MeterModel enum name:
    /// "MIC_10k1" becomes "MIC-10k1".
    /// </summary>
    internal class MeterNameXmlHandler
    {
        internal string GetMeterName(string model)
        {
            if (string.IsNullOrEmpty(model))
                return "";
            return model.Replace('_', '-');
        }
    }
}
