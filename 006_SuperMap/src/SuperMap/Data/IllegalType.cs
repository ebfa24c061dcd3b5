namespace SuperMap.Data
{
	/// <summary>
	/// The ways a relationship between objects can break its rules.
	/// </summary>
	public enum IllegalType
	{
		NoRelation,
		OriginMin,
		OriginMax,
		DestinationMin,
		DestinationMax,
		Spatial,
	}
}
