namespace SuperMap.Data
{
	/// <summary>
	/// A cell of the spatial comparison matrix of a query.
	/// </summary>
	public enum SpatialComparePattern
	{
	}
}
