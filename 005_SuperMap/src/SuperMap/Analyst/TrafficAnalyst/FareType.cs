namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// How a line charges: one price, by distance, or by stops passed.
    /// </summary>
    public enum FareType
    {
        Single = 0,
        Distance = 1,
        Stops = 2
    }
}
