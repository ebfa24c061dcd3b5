namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a 3D cache optimises vertices.
    /// </summary>
    public enum VertexOptimizationType
    {
        None = 0,
        VertexCompress = 1,
    }
}
