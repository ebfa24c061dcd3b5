namespace SuperMap.Data
{
    /// <summary>
    /// SuperMap 产品版本
    /// </summary>
    public enum ProductVersion
    {
        /// <summary>
        /// 6.0以上版本
        /// </summary>
        V600 = 1,
        /// <summary>
        /// 6.0以下版本
        /// </summary>
        V200 = 0
    }
}
