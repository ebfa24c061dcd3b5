namespace SuperMap.Data.Processing
{
    /// <summary>
    /// What the tiles of a vector cache hold.
    /// </summary>
    public enum VectorCacheTileType
    {
        Geometry = 0,
        Attribute = 1,
        GeometryAndAttribute = 2,
    }
}
