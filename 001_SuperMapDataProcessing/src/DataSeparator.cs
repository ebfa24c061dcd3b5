namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Separator between the values of a point-cloud text file.
    /// </summary>
    public enum DataSeparator
    {
        COMMA = 0,
        SPACE = 1,
        COLON = 2,
    }
}
