namespace SuperMap.Data
{
	/// <summary>
	/// The roles a field can play in a dataset (node and edge identifiers, the ID and geometry fields).
	/// </summary>
	public enum FieldSign
	{
		NodeID,
		FNode,
		TNode,
		EdgeID,
		ID,
		Geometry,
	}
}
