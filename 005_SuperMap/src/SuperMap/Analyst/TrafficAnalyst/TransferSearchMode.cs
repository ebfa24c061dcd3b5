namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// How a transfer search finds its ends: by stop IDs (0) or by start and end positions (1), the value the
    /// parameter writes into the first int of its native block.
    /// </summary>
    public enum TransferSearchMode
    {
        ID = 0,
        Position = 1
    }
}
