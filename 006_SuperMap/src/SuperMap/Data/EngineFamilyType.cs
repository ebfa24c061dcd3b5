namespace SuperMap.Data
{
	/// <summary>
	/// The families the storage engines fall into.
	/// </summary>
	public enum EngineFamilyType
	{
		Database,
		File,
		Web,
	}
}
