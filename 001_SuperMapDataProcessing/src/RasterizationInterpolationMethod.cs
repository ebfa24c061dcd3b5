namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a volume cache samples between voxels.
    /// </summary>
    public enum RasterizationInterpolationMethod
    {
        Proximity = 0,
        Bilinear = 1,
    }
}
