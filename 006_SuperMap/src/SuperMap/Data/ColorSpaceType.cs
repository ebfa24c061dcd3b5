namespace SuperMap.Data
{
	/// <summary>
	/// The colour spaces of image data.
	/// </summary>
	public enum ColorSpaceType
	{
		RGB,
		RGBA,
		CMY,
		CMYK,
		YIQ,
		YUV,
		YCC,
	}
}
