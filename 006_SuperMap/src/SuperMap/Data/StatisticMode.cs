namespace SuperMap.Data
{
	/// <summary>
	/// The statistics a field can be summarised by.
	/// </summary>
	public enum StatisticMode
	{
		Max,
		Min,
		Average,
		Sum,
		StdDeviation,
		Variance,
	}
}
