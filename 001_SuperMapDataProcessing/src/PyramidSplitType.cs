namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How the tile pyramid of a 3D cache splits.
    /// </summary>
    public enum PyramidSplitType
    {
        QuadTree = 0,
        Octree = 1,
    }
}
