namespace SuperMap.Data
{
	/// <summary>
	/// Area units.
	/// </summary>
	public enum AreaUnit
	{
		SquareMeter,
	}
}
