namespace SuperMap.Data
{
	/// <summary>
	/// The corner from which a map border is filled.
	/// </summary>
	public enum CornerFillStartMode
	{
		LeftTop,
		LeftBottom,
		RightBottom,
		RightTop,
	}
}
