namespace SuperMap.Data
{
	/// <summary>
	/// Whether a map border is filled outward or inward.
	/// </summary>
	public enum FillDirectionType
	{
		Outer,
		Inner,
	}
}
