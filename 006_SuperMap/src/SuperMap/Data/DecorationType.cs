namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of decoration on a line symbol.
	/// </summary>
	public enum DecorationType
	{
		None,
		Arrow,
		ArrowSolid,
		ArrowSolid40,
		ArrowSolid60,
		Rhombic,
		Ellipse,
		Rectangle,
		EllipseSolid,
		RectangleSolid,
		Customization,
		Marker,
		Maker = Marker,
		Symbol,
	}
}
