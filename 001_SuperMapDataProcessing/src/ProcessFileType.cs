namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Whether a build makes a new cache or adds to one.
    /// </summary>
    public enum ProcessFileType
    {
        Normal = 0,
        Add = 1,
    }
}
