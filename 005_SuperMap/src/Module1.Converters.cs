using System.ComponentModel;
using SuperMap.Analyst.TrafficAnalyst;

/// <summary>
/// The rest of Module1: the converters the managed classes call.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Maps the native fare mode to the public FareType. Any other mode throws
	/// InvalidEnumArgumentException instead of falling back to a default.
	/// </summary>
	internal static FareType ToFareType(TransitGraph._UGFare.UGFareMode mode)
	{
		FareType result;
		switch (mode)
		{
		case TransitGraph._UGFare.UGFareMode.UGFM_SINGLEPRICE:
			result = FareType.Single;
			break;
		case TransitGraph._UGFare.UGFareMode.UGFM_DISTANCE:
			result = FareType.Distance;
			break;
		case TransitGraph._UGFare.UGFareMode.UGFM_STOPS:
			result = FareType.Stops;
			break;
		default:
			throw new InvalidEnumArgumentException("mode", (int)mode, typeof(FareType));
		}
		return result;
	}

	/// <summary>
	/// Maps the stored line-type code: 0 is Bus, 1 is Subway and 2 is Trolley. Any other code
	/// throws InvalidEnumArgumentException.
	/// </summary>
	internal static LineType ToLineType(int nType)
	{
		LineType result;
		switch (nType)
		{
		case 0:
			result = LineType.Bus;
			break;
		case 1:
			result = LineType.Subway;
			break;
		case 2:
			result = LineType.Trolley;
			break;
		default:
			throw new InvalidEnumArgumentException("nType", nType, typeof(LineType));
		}
		return result;
	}
}
