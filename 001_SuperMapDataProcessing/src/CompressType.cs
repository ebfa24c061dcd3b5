namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Compression of cache files.
    /// </summary>
    public enum CompressType
    {
        NONE = 0,
        ZIP = 1,
    }
}
