namespace SuperMap.Data
{
	/// <summary>
	/// The geodetic datums; the numbers are the engine's codes.
	/// </summary>
	public enum GeoDatumType
	{
	}
}
