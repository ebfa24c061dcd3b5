namespace SuperMap.Data
{
	/// <summary>
	/// The versions of a projection file.
	/// </summary>
	public enum PrjFileVersion
	{
		SFC60,
		UGC60,
	}
}
