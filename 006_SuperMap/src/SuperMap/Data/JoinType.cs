namespace SuperMap.Data
{
	/// <summary>
	/// How the rows of a joined table are matched.
	/// </summary>
	public enum JoinType
	{
		InnerJoin,
		LeftJoin,
	}
}
