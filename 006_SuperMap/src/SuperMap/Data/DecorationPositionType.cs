namespace SuperMap.Data
{
	/// <summary>
	/// Where a decoration sits on a line symbol.
	/// </summary>
	public enum DecorationPositionType
	{
		Head,
		Tail,
		MiddlePoint,
		SegmentCenter,
		PolylineCenter,
		BegPoint,
		MidPointSegmented,
		MidPointUnequal,
		MidPointEqual,
		EndPoint,
		Start,
		Middle,
		End,
		LeftVertical,
		RightVertical,
	}
}
