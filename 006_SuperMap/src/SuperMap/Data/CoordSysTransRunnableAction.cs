namespace SuperMap.Data
{
	/// <summary>
	/// What a coordinate conversion task does.
	/// </summary>
	public enum CoordSysTransRunnableAction
	{
	}
}
