namespace SuperMap.Data
{
	/// <summary>
	/// The role a dataset plays in dynamic segmentation.
	/// </summary>
	public enum DynamicSegmentRole
	{
		NoneRole,
		RouteDataset,
		EventTable,
		EventResult,
	}
}
