namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of attribute domain.
	/// </summary>
	public enum DomainType
	{
		Range,
		Code,
		RangeNot,
		CodeNot,
	}
}
