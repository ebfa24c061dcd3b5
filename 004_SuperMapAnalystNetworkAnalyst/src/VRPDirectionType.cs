namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 旅行商问题的行程类型：点到点的线路（默认）或一点出发最终返回起点的回路。
    /// </summary>
    public enum VRPDirectionType
    {
        /// <summary>
        /// Value 0, the default. FindVRP passes it to the engine as an int.
        /// </summary>
        Direct,
        Round
    }
}
