namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 资源供给中心的类型；整数值与引擎的供给中心类型一一对应。
    /// </summary>
    public enum SupplyCenterType
    {
        /// <summary>
        /// Value 0. FindLocation casts the type to int for the engine, so the values must not be
        /// renumbered.
        /// </summary>
        Null
    }
}
