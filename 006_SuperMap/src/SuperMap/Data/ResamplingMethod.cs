namespace SuperMap.Data
{
	/// <summary>
	/// The methods of raster resampling.
	/// </summary>
	public enum ResamplingMethod
	{
		Average,
		Near,
	}
}
