namespace SuperMap.Data
{
	/// <summary>
	/// The grid density used to speed up spatial relation tests.
	/// </summary>
	public enum GriddingLevel
	{
		None,
		Lower,
		Middle,
		Normal,
		Higher,
	}
}
