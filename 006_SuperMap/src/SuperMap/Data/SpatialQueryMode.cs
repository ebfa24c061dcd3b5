namespace SuperMap.Data
{
	/// <summary>
	/// The spatial relations a query can test.
	/// </summary>
	public enum SpatialQueryMode
	{
		Identity,
		Disjoint,
		Intersect,
		Touch,
		Overlap,
		Cross,
		Within,
		Contain,
		InnerIntersect,
		None,
	}
}
