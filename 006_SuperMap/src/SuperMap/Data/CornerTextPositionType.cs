namespace SuperMap.Data
{
	/// <summary>
	/// Where corner labels of a map grid sit.
	/// </summary>
	public enum CornerTextPositionType
	{
		Out,
		Middle,
	}
}
