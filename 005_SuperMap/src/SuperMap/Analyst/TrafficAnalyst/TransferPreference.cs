namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// The preference of a transfer search.
    /// </summary>
    public enum TransferPreference
    {
        None = 0
    }
}
