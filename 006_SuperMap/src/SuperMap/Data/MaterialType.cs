namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of material.
	/// </summary>
	public enum MaterialType
	{
		Common,
		PBR,
	}
}
