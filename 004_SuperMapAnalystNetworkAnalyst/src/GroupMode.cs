namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 裂锚点分析的分组方式。
    /// </summary>
    public enum GroupMode
    {
        MinGroups
    }
}
