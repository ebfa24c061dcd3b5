namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 多旅行商问题（MTSP）的分析类型：闭合问题（默认）或开放问题。
    /// </summary>
    public enum AnalystType
    {
        ClosedRoute,
        OpenRoute
    }
}
