namespace SuperMap.Data
{
	/// <summary>
	/// Length and angle units.
	/// </summary>
	public enum Unit
	{
		/// <summary>
		/// Each member has an explicit value, so adding or reordering members leaves the others
		/// unchanged.
		/// </summary>
		Millimeter = 10,
		Centimeter = 100,
		Decimeter = 1000,
		Meter = 10000,
		Inch = 254,
		Foot = 3048,
		Yard = 9144,
		Kilometer = 10000000,
		Mile = 16090000,
		Second = 1000000485,
		Minute = 1000029089,
		Degree = 1001745329,
		Radian = 1100000000,
	}
}
