namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How texture coordinates of an extruded cache are made.
    /// </summary>
    public enum TextureMappingMode
    {
        Linear = 0,
        Space = 1,
        FromAttributeFieldName = 2,
        FromAttributeFieldNumber = 3,
    }
}
