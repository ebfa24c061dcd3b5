namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Size in pixels of a square tile.
    /// </summary>
    public enum TileSize
    {
        Size64 = 0,
        Size128 = 1,
        Size256 = 2,
        Size512 = 3,
        Size1024 = 4,
    }
}
