namespace SuperMap.Data
{
	/// <summary>
	/// The spatial relations tested between two geometries.
	/// </summary>
	public enum SpatialType
	{
		None,
		Identity,
		Disjoint,
		Intersect,
		Touch,
		Within,
		Contain,
	}
}
