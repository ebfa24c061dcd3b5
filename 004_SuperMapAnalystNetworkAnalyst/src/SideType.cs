namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 行驶导引子项位于道路的哪一侧。The code names no member; a value is the engine's number.
    /// </summary>
    public enum SideType
    {
    }
}
