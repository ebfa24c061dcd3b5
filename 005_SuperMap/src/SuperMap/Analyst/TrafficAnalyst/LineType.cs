namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// The kind of a line, as the line-type code stored with each line: 0, 1, 2.
    /// </summary>
    public enum LineType
    {
        Bus = 0,
        Subway = 1,
        Trolley = 2
    }
}
