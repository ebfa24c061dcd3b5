namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Image format of the tiles of an image or 3D map cache.
    /// </summary>
    public enum CacheImageType
    {
        PNG = 0,
        JPG = 1,
        JPG_PNG = 2,
        GIF = 3,
        DXTZ = 4,
        KTXZ = 5,
        PVRZ = 6,
        WEBP = 7,
    }
}
