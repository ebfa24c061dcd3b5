namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// The tactic of a transfer search.
    /// </summary>
    public enum TransferTactic
    {
        LessTransfer = 0
    }
}
