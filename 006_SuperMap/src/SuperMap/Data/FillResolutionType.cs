namespace SuperMap.Data
{
	/// <summary>
	/// The resolutions a fill symbol is drawn at.
	/// </summary>
	public enum FillResolutionType
	{
		DPI72,
		DPI81,
		DPI96,
		DPI127,
		DPI150,
		DPI200,
		DPI254,
		Dpi96 = DPI96,
	}
}
