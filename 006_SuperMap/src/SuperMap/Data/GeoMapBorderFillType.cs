namespace SuperMap.Data
{
	/// <summary>
	/// How a map border is filled.
	/// </summary>
	public enum GeoMapBorderFillType
	{
		None,
		Image,
		Text,
		Symbol,
	}
}
