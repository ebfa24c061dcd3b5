namespace SuperMap.Data.Processing
{
    /// <summary>
    /// How a texture covers the top or the sides of an extruded cache.
    /// </summary>
    public enum TextureRepeatMode
    {
        Horizontal = 0,
        Stretch = 1,
    }
}
