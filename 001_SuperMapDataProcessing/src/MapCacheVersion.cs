namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Version of a map cache. The values are the version numbers: a build from a dataset alone needs 50 or more.
    /// </summary>
    public enum MapCacheVersion
    {
        Version_UNKNOWN = 0,
        Version_10 = 10,
        Version_20 = 20,
        Version_21 = 21,
        Version_30 = 30,
        Version_31 = 31,
        Version_40 = 40,
        Version_50 = 50,
    }
}
