namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of spatial index of a vector dataset.
	/// </summary>
	public enum SpatialIndexType
	{
		None,
		RTree,
		QTree,
		Tile,
		MultiLevelGrid,
		GeoHash,
		Primary,
	}
}
