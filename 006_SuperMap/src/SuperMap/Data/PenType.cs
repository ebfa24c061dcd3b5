namespace SuperMap.Data
{
	/// <summary>
	/// The pen styles of a stroke.
	/// </summary>
	public enum PenType
	{
		Solid,
		Dash,
		Dot,
		DashDot,
	}
}
