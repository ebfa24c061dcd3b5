namespace SuperMap.Data
{
	/// <summary>
	/// The brush styles of a stroke. The UI lists them by value (solid, none, vertical, horizontal,
	/// backslash, slash, cross, diagonal cross); the other names are the same styles spelt as the
	/// callers spell them (Diagonal is the backslash hatch, BDiagonal the slash one).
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
		SolidBrush = Solid,
		NoBrush = Null,
		NullBrush = Null,
		BackSlash = Backslash,
		Diagonal = Backslash,
		BDiagonal = Slash,
	}
}
