namespace SuperMap.Data
{
	/// <summary>
	/// The resampling used when a pyramid is built.
	/// </summary>
	public enum PyramidResampleType
	{
	}
}
