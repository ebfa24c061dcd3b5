namespace SuperMap.Data.Processing
{
    /// <summary>
    /// Compression of the textures of a 3D cache.
    /// </summary>
    public enum TextureCompressType
    {
        TEXTURECOMPRESS_NONE = 0,
        TEXTURECOMPRESS_DXT = 1,
        TEXTURECOMPRESS_PVR = 2,
        TEXTURECOMPRESS_ETC = 3,
        TEXTURECOMPRESS_CRN_DXT5 = 4,
        TEXTURECOMPRESS_WEBP = 5,
        TEXTURECOMPRESS_PNG = 6,
        TEXTURECOMPRESS_JPG = 7,
    }
}
