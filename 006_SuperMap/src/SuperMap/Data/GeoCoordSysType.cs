namespace SuperMap.Data
{
	/// <summary>
	/// The geographic coordinate systems; the numbers are the engine's codes.
	/// </summary>
	public enum GeoCoordSysType
	{
		UserDefined,
	}
}
