namespace SuperMap.Data
{
	/// <summary>
	/// The cardinality of a relationship class.
	/// </summary>
	public enum CardinalityType
	{
		OneToOne,
		OneToMany,
		ManyToMany,
	}
}
