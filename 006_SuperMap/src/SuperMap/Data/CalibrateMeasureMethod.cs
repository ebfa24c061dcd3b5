namespace SuperMap.Data
{
	/// <summary>
	/// The ways measures are calibrated.
	/// </summary>
	public enum CalibrateMeasureMethod
	{
	}
}
