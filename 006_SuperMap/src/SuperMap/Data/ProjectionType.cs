namespace SuperMap.Data
{
	/// <summary>
	/// The projections; the numbers are the engine's codes.
	/// </summary>
	public enum ProjectionType
	{
	}
}
