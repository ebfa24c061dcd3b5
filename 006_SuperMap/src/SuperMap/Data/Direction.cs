namespace SuperMap.Data
{
	/// <summary>
	/// The sides on which map grid labels are shown; the numbers are the engine's codes.
	/// </summary>
	public enum Direction
	{
	}
}
