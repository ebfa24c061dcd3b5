namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 行驶导引子项的方向。The code names no member; a value is the engine's number.
    /// </summary>
    public enum DirectionType
    {
    }
}
