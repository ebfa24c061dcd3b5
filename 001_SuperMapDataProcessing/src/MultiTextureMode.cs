namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Whether a model cache keeps several textures per object.
    /// </summary>
    public enum MultiTextureMode
    {
        Off = 0,
    }
}
