namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How an image cache is tiled: in the data's own extent or on the global grid.
    /// </summary>
    public enum ImageTilingMode
    {
        Local = 0,
        SuperMap = 1,
    }
}
