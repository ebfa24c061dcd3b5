namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of resampling of a line or region.
	/// </summary>
	public enum ResampleType
	{
		RTBend,
		RTGeneral,
	}
}
