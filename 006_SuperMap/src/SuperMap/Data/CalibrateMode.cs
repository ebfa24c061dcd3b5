namespace SuperMap.Data
{
	/// <summary>
	/// The ways a route is calibrated.
	/// </summary>
	public enum CalibrateMode
	{
	}
}
