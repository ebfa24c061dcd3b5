namespace SuperMap.Data
{
	/// <summary>
	/// How often a new log file is started.
	/// </summary>
	public enum LogTimeInterval
	{
		None,
		Hour,
		Day,
		Week,
		Month,
	}
}
