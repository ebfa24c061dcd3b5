namespace SuperMap.Data
{
	/// <summary>
	/// The colour ramps. The default ramp is cast from 13 (YellowRed).
	/// </summary>
	public enum ColorGradientType
	{
		BlackWhite,
		RedWhite,
		GreenWhite,
		BlueWhite,
		YellowWhite,
		PinkWhite,
		CyanWhite,
		RedBlack,
		GreenBlack,
		BlueBlack,
		YellowBlack,
		PinkBlack,
		CyanBlack,
		YellowRed,
		YellowGreen,
		YellowBlue,
		GreenBlue,
		GreenRed,
		BlueRed,
		PinkRed,
		PinkBlue,
		CyanBlue,
		CyanGreen,
		Rainbow,
		GreenOrangeViolet,
		Terrain,
		Spectrum,
	}
}
