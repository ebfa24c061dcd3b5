namespace SuperMap.Data
{
	/// <summary>
	/// The side a polygon is divided from.
	/// </summary>
	public enum DividePolygonOrientation
	{
		North,
	}
}
