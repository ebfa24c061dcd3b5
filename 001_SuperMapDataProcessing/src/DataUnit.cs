namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Unit of the coordinates in a point-cloud file.
    /// </summary>
    public enum DataUnit
    {
        Meter = 0,
        Centimeter = 1,
        Millimeter = 2,
        Foot = 3,
        Inch = 4,
        Degree = 5,
    }
}
