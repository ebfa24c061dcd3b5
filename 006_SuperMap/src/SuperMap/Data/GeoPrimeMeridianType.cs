namespace SuperMap.Data
{
	/// <summary>
	/// The prime meridians; the numbers are the engine's codes.
	/// </summary>
	public enum GeoPrimeMeridianType
	{
	}
}
