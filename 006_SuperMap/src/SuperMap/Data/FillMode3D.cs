namespace SuperMap.Data
{
	/// <summary>
	/// How a 3D region is drawn: filled, outlined or both.
	/// </summary>
	public enum FillMode3D
	{
		Fill,
		Line,
		LineAndFill,
	}
}
