namespace SuperMap.Data
{
	/// <summary>
	/// The brush styles of a stroke.
	/// </summary>
	public enum BrushType
	{
		Solid,
		Null,
		Vertical,
		Horizontal,
		Backslash,
		Slash,
		Cross,
		DiagonalCross,
		SolidBrush,
		NoBrush,
		BackSlash = Backslash,
		Diagonal,
		BDiagonal,
		NullBrush,
	}
}
