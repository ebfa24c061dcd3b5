namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Which values each line of a point-cloud file holds, in their order.
    /// </summary>
    public enum PointCloudInfoType
    {
        XYZ = 0,
        XYZ_Reflectance = 1,
        XYZ_Reflectance_RGB = 2,
        XYZ_Reflectance_Normal = 3,
        XYZ_Reflectance_RGB_Normal = 4,
        XYZ_Reflectance_Normal_RGB = 5,
        XYZ_RGB = 6,
        XYZ_RGB_Reflectance = 7,
        XYZ_RGB_Normal = 8,
        XYZ_RGB_Reflectance_Normal = 9,
        XYZ_RGB_Normal_Reflectance = 10,
        XYZ_Normal = 11,
        XYZ_Normal_RGB = 12,
        XYZ_Normal_Reflectance = 13,
        XYZ_Normal_Reflectance_RGB = 14,
        XYZ_Normal_RGB_Reflectance = 15,
    }
}
