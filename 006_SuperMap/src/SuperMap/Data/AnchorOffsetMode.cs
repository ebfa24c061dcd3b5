namespace SuperMap.Data
{
	/// <summary>
	/// How the anchor offset of a 3D marker is measured.
	/// </summary>
	public enum AnchorOffsetMode
	{
		FixedScale,
		FixedPixel,
	}
}
