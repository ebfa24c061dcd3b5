namespace SuperMap.Data
{
	/// <summary>
	/// The statistics taken over an attribute.
	/// </summary>
	public enum AttributeStatisticsType
	{
		Value,
		Average,
		Sum,
		MaxValue,
		MinValue,
		MinID,
		MaxID,
		MaxArea,
	}
}
