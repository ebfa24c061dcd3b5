namespace SuperMap.Data
{
	/// <summary>
	/// How a 3D marker faces the camera.
	/// </summary>
	public enum MarkerBillboardMode
	{
		None,
		FixedZ,
		FixedXYZ,
		FixedRotateAngle,
	}
}
