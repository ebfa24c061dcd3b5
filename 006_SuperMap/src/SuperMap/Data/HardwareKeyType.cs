namespace SuperMap.Data
{
    /// <summary>
    /// 加密狗的类型
    /// </summary>
    public enum HardwareKeyType
    {
        /// <summary>
        ///无效类型
        /// </summary>
        InvalidType = 0,
        /// <summary>
        ///单机狗
        /// </summary>
        Standalone = 1,
        /// <summary>
        ///单机带时钟狗
        /// </summary>
        StandaloneTime = 2,
        /// <summary>
        ///网络狗
        /// </summary>
        Network = 3,
        /// <summary>
        /// 网络带时钟狗
        /// </summary>
        NetworkTime = 4
    }
}
