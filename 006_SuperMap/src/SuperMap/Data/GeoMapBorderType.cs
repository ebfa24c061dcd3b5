namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of map border.
	/// </summary>
	public enum GeoMapBorderType
	{
		None,
		SingleLine,
		Complex,
	}
}
