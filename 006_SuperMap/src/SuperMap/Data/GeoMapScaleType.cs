namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of map scale bar.
	/// </summary>
	public enum GeoMapScaleType
	{
		Text,
		Grid,
		Railway,
		RailwayMidSplit,
		Ruler,
		Barrier,
		GreatWall,
		LineCrossRailway,
		Sawtooth,
	}
}
