namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How vertices are weighted when a model cache simplifies meshes.
    /// </summary>
    public enum VertexWeightMode
    {
        None = 0,
        DatasetField = 1,
        EdgeLengthMin = 2,
        OriginalCategory = 3,
    }
}
