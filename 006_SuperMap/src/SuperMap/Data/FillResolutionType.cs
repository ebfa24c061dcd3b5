namespace SuperMap.Data
{
	/// <summary>
	/// The resolutions a fill symbol is drawn at.
	/// </summary>
	public enum FillResolutionType
	{
		DPI72 = 72,
		DPI81 = 81,
		DPI96 = 96,
		DPI127 = 127,
		DPI150 = 150,
		DPI200 = 200,
		DPI254 = 254,
		Dpi96 = DPI96,
	}
}
