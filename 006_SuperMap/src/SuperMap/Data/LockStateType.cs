namespace SuperMap.Data
{
	/// <summary>
	/// The lock a dataset is held with.
	/// </summary>
	public enum LockStateType
	{
		LockWrite,
		LockRead,
		LockNone,
	}
}
