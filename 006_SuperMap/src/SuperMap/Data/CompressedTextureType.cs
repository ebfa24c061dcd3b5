namespace SuperMap.Data
{
	/// <summary>
	/// The compression of textures.
	/// </summary>
	public enum CompressedTextureType
	{
		NOCOMPRESSION,
		DDS,
		PVRTC,
		ETC1,
		WEBP,
		CRN_DXT5,
		DXT,
	}
}
