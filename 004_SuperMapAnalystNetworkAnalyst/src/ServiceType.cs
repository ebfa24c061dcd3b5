namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 服务区分析的类型。The code names no member.
    /// </summary>
    public enum ServiceType
    {
    }
}
