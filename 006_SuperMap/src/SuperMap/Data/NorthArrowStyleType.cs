namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of north arrow.
	/// </summary>
	public enum NorthArrowStyleType
	{
		ArrowWithShadow,
		ArrowInsideCircle,
		ArrowRightFillWithColor,
		ArrowRightFillWithColorInside,
		FourDirection,
		EightDirection,
		FourDirectionWithCircle,
		EightDirectionWithCircle,
		TwoArrowWithCircle,
		ImageFile,
		ThreeNorth,
	}
}
