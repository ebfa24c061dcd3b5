namespace SuperMap.Data.Processing
{
    /// <summary>
    /// What a grid terrain cache takes from the grid.
    /// </summary>
    public enum GridDataType
    {
        DEM = 0,
        Attribute = 1,
        Slope = 2,
        Aspect = 3,
    }
}
