namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a TIN cache names its tiles: by index or by location.
    /// </summary>
    public enum TilingSchemeOption
    {
        INDEXED = 0,
        LOCATION = 1,
    }
}
