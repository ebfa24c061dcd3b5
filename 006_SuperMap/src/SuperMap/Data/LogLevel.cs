namespace SuperMap.Data
{
	/// <summary>
	/// The levels of messages the log file keeps.
	/// </summary>
	public enum LogLevel
	{
		Debug,
		Error,
	}
}
