namespace SuperMap.Data
{
	/// <summary>
	/// The brush styles of a stroke, one name each: the stroke panel lists the names and takes
	/// item i to be style i.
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
	}
}
