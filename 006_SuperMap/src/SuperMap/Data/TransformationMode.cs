namespace SuperMap.Data
{
	/// <summary>
	/// The modes of a rectifying transformation.
	/// </summary>
	public enum TransformationMode
	{
	}
}
