namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a model cache treats textures. Stitching is 0, the value for which the build takes no minimum from the scene.
    /// </summary>
    public enum CacheTextureProcessing
    {
        Texture_Sitching = 0,
        Texture_Remapping = 1,
        Texture_SitchingAndRemapping = 2,
    }
}
