namespace SuperMap.Data
{
	/// <summary>
	/// Which part of a route is calibrated.
	/// </summary>
	public enum WhereToCalibrate
	{
	}
}
