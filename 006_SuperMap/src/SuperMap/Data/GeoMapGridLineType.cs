namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of map grid line.
	/// </summary>
	public enum GeoMapGridLineType
	{
		None,
		CrossLine,
		SolidLine,
	}
}
