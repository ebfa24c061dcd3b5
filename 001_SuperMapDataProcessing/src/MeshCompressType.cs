namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Compression of mesh vertices. The values equal the engine's vertex tags: the builders cast one to the other.
    /// </summary>
    public enum MeshCompressType
    {
    }
}
