namespace SuperMap.Data
{
	/// <summary>
	/// The vertical position of map grid labels.
	/// </summary>
	public enum VerticalTextPositionType
	{
		Top,
		Middle,
		Bottom,
	}
}
