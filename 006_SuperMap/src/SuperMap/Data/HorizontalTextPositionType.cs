namespace SuperMap.Data
{
	/// <summary>
	/// The horizontal position of map grid labels.
	/// </summary>
	public enum HorizontalTextPositionType
	{
		Left,
		Middle,
		Right,
	}
}
