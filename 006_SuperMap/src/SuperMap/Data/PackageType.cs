namespace SuperMap.Data
{
    /// <summary>
    /// 压 缩 类 型
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// The only member, and it is 0, so it is also the default value.
        /// </summary>
        pkg7ZIP = 0
    }
}
