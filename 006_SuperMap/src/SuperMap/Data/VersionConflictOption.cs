namespace SuperMap.Data
{
	/// <summary>
	/// Which side wins when a version is reconciled.
	/// </summary>
	public enum VersionConflictOption
	{
		Target,
		Current,
		Common,
	}
}
