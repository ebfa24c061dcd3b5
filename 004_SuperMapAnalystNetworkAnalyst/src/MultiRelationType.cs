namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 多网络之间连接关系的类型。
    /// </summary>
    public enum MultiRelationType
    {
        Stairs
    }
}
