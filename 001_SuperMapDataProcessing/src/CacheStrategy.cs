namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Layout strategy of an older map cache.
    /// </summary>
    public enum CacheStrategy
    {
        None = 0,
        UGC = 1,
        ISDOTNET = 2,
        iServer20 = 3,
    }
}
