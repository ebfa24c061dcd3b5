namespace SuperMap.Data
{
	/// <summary>
	/// The gradient fill modes.
	/// </summary>
	public enum FillGradientMode
	{
		None,
		Linear,
		Radial,
		Conical,
		Square,
		FromCenter,
		FromCorner,
		Sphere,
		SquareCross,
		RadialCross,
		Cone,
	}
}
