namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Range of the colour values in a point-cloud file.
    /// </summary>
    public enum DataRGBMode
    {
        RGB_0_1 = 0,
        RGB_0_255 = 1,
    }
}
