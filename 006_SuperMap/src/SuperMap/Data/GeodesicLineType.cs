namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of geodesic line.
	/// </summary>
	public enum GeodesicLineType
	{
		GreatCircle,
	}
}
