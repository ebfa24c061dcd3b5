namespace SuperMap.Data
{
	/// <summary>
	/// The direction in which related objects are told of a change.
	/// </summary>
	public enum NotificationType
	{
		None,
		Forward,
		Backward,
		Both,
	}
}
