namespace SuperMap.Data
{
	/// <summary>
	/// The versions a workspace can be saved in.
	/// </summary>
	public enum WorkspaceVersion
	{
		SFC50,
		SFC60,
		UGC20,
		UGC60,
		UGC70,
	}
}
