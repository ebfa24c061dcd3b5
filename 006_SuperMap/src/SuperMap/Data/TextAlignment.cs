namespace SuperMap.Data
{
	/// <summary>
	/// The alignments of text against its anchor point.
	/// </summary>
	public enum TextAlignment
	{
		TopLeft,
		TopCenter,
		TopRight,
		BaselineLeft,
		BaselineCenter,
		BaselineRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BaseLineLeft = BaselineLeft,
		BaseLineRight = BaselineRight,
		BaseLineCenter = BaselineCenter,
	}
}
