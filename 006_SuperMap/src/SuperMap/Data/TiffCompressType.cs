namespace SuperMap.Data
{
	/// <summary>
	/// The compression of TIFF files.
	/// </summary>
	public enum TiffCompressType
	{
		LZW,
	}
}
