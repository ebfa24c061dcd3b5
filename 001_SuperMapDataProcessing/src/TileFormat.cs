namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Format of the tiles of a map cache.
    /// </summary>
    public enum TileFormat
    {
        JPG = 0,
        PNG = 1,
        GIF = 2,
        DXTZ = 3,
        JPG_PNG = 4,
        PBF = 5,
        WEBP = 6,
        PNG8 = 7,
    }
}
