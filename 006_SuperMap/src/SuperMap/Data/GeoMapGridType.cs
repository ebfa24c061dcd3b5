namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of map grid.
	/// </summary>
	public enum GeoMapGridType
	{
		ReferenceGrid,
		MeasuredGrid,
		Graticule,
	}
}
