namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of projection file.
	/// </summary>
	public enum PrjFileType
	{
		SuperMap,
		Esri,
	}
}
