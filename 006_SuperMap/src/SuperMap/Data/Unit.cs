namespace SuperMap.Data
{
	/// <summary>
	/// Length and angle units.
	/// </summary>
	public enum Unit
	{
		Millimeter,
		Centimeter,
		Decimeter,
		Meter,
		Inch,
		Foot,
		Yard,
		Kilometer,
		Mile,
		Second,
		Minute,
		Degree,
		Radian,
	}
}
