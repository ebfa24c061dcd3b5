namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a cache stores its tiles. The values equal the engine's store types: the map cache builders cast one to the other.
    /// </summary>
    public enum StorageType
    {
        Original = 0,
        Compact = 1,
        Single = 2,
        MongoDB = 3,
        GPKG = 4,
    }
}
