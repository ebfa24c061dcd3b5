namespace SuperMap.Data
{
	/// <summary>
	/// How heights of 3D objects are taken.
	/// </summary>
	public enum AltitudeMode
	{
		ClampToGround,
		RelativeToGround,
		Absolute,
		RelativeToUnderground,
		AbsoluteUnderGround,
		ModifyTerrain,
		ClampToObject,
	}
}
