namespace SuperMap.Data
{
	/// <summary>
	/// How a billboard faces the camera.
	/// </summary>
	public enum BillboardType
	{
		Point,
		OrientCommon,
		OrientSelf,
	}
}
