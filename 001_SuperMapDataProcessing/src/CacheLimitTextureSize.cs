namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Largest texture a model cache keeps.
    /// </summary>
    public enum CacheLimitTextureSize
    {
        NoLimit = 0,
        LimitSize_1024 = 1,
        LimitSize_2048 = 2,
        LimitSize_4096 = 3,
    }
}
