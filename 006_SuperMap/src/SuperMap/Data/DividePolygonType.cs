namespace SuperMap.Data
{
	/// <summary>
	/// How a polygon is divided.
	/// </summary>
	public enum DividePolygonType
	{
		Area,
	}
}
