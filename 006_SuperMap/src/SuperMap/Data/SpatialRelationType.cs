namespace SuperMap.Data
{
	/// <summary>
	/// The spatial relations between two geometries.
	/// </summary>
	public enum SpatialRelationType
	{
		Contain,
		Within,
		Intersect,
	}
}
