namespace SuperMap.Data
{
	/// <summary>
	/// The spheroids; the numbers are the engine's codes.
	/// </summary>
	public enum GeoSpheroidType
	{
	}
}
