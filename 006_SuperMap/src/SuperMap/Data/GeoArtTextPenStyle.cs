namespace SuperMap.Data
{
	/// <summary>
	/// The pen styles of art text.
	/// </summary>
	public enum GeoArtTextPenStyle
	{
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot,
		Null,
	}
}
