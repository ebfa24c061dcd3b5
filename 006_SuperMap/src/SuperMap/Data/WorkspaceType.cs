namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of workspace store: files or a database.
	/// </summary>
	public enum WorkspaceType
	{
		SXW,
		SMW,
		SXWU,
		SMWU,
		Default,
		Oracle,
		SQL,
		DM,
		MYSQL,
		PGSQL,
		Mongo,
		PGIS,
		HWPG,
	}
}
