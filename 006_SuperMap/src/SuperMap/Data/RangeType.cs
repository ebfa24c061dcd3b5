namespace SuperMap.Data
{
	/// <summary>
	/// Whether the ends of a range are open or closed.
	/// </summary>
	public enum RangeType
	{
		CloseClose,
		OpenClose,
		CloseOpen,
		OpenOpen,
	}
}
