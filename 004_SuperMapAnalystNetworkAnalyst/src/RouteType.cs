namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 无缝分析模式路径分析的路线类型。
    /// </summary>
    public enum RouteType
    {
        Recommend
    }
}
