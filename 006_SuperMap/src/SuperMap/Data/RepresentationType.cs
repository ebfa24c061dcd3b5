namespace SuperMap.Data
{
	/// <summary>
	/// How a record is represented when drawn.
	/// </summary>
	public enum RepresentationType
	{
		Original,
		Style,
		Geometry,
		GeometryAndStyle,
		Invisible,
	}
}
