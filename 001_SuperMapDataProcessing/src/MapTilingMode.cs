namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a map cache is tiled: in the map's own extent or on the global grid.
    /// </summary>
    public enum MapTilingMode
    {
        Local = 0,
        Global = 1,
    }
}
