namespace SuperMap.Data
{
	/// <summary>
	/// The block sizes of a raster dataset.
	/// </summary>
	public enum BlockSizeOption
	{
		BS_64,
		BS_128,
		BS_256,
		BS_512,
		BS_1024,
	}
}
