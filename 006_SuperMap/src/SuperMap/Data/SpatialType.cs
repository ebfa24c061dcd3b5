namespace SuperMap.Data
{
	/// <summary>
	/// The spatial relations tested between two geometries.
	/// </summary>
	public enum SpatialType
	{
		None = -1,
		Identity = 0,
		Disjoint = 1,
		Intersect = 2,
		Touch = 3,
		Within = 6,
		Contain = 7,
	}
}
