namespace SuperMap.Data
{
	/// <summary>
	/// The compression a dataset stores its geometry or raster blocks with.
	/// </summary>
	public enum EncodeType
	{
		None,
		Byte,
		Int16,
		Int24,
		Int32,
		DCT,
		SGL,
		LZW,
		PNG,
		Compound,
	}
}
