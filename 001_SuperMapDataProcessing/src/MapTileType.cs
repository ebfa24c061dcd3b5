namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a map cache is tiled (the older name of MapTilingMode).
    /// </summary>
    public enum MapTileType
    {
        Local = 0,
        Global = 1,
    }
}
