namespace SuperMap.Data
{
	/// <summary>
	/// The methods of converting between coordinate systems.
	/// </summary>
	public enum CoordSysTransMethod
	{
	}
}
