namespace SuperMap.Data
{
	/// <summary>
	/// The actions carried over to related objects.
	/// </summary>
	public enum RelatedObjectActionType
	{
		None,
		Offset,
		Inflate,
		Rotate,
	}
}
