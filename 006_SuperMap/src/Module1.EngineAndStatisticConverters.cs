/*
 * Translates enumeration values between the SuperMap.Data types and the UGC types, in both
 * directions, for database engines, projection file versions and types, spatial relations, log
 * levels and statistic modes. Each method is a static, stateless switch, so they can be called in
 * any order and from any caller of the partial Module1 class. The converters handle unmapped input
 * in different ways. Engine types pass the raw integer through. Projection settings and spatial
 * relations fall back to a default. Log levels and statistic modes throw
 * InvalidEnumArgumentException.
 */
using System.ComponentModel;

internal partial class Module1
{
	/// <summary>
	/// Maps a UGC engine type to the SuperMap.Data engine type by comparing underlying integer
	/// values. It splits the values into two ranges, at or below 401 and above it, and each range
	/// has its own offset switch.
	/// </summary>
	internal static SuperMap.Data.EngineType ToSuperMapEngineType(UGC.UGEngineType type)
	{
		SuperMap.Data.EngineType result;
		// Values up to 401 are matched against the lower table. Every larger value goes to the
		// table based at 2001.
		if ((int)type <= 401)
		{
			// MongoDB is tested by name before the offset switch, so it is matched regardless of
			// where its integer falls in the table below.
			if (type == UGC.UGEngineType.MongoDB)
			{
				result = SuperMap.Data.EngineType.MongoDB;
			}
			else
			{
				// Each case label is the input value minus 4. For example, an input with value 10
				// gives 6 and maps to OracleSpatial, and one with value 230 gives 226 and maps to
				// BingMaps.
				switch ((int)type - 4)
				{
				case 0:
					result = SuperMap.Data.EngineType.SDE;
					break;
				case 1:
					result = SuperMap.Data.EngineType.ImagePlugins;
					break;
				case 6:
					result = SuperMap.Data.EngineType.OracleSpatial;
					break;
				case 8:
					result = SuperMap.Data.EngineType.OraclePlus;
					break;
				case 12:
					result = SuperMap.Data.EngineType.SQLPlus;
					break;
				case 13:
					result = SuperMap.Data.EngineType.DMPlus;
					break;
				case 14:
					result = SuperMap.Data.EngineType.DB2;
					break;
				case 15:
					result = SuperMap.Data.EngineType.Kingbase;
					break;
				case 19:
					result = SuperMap.Data.EngineType.OGC;
					break;
				case 28:
					result = SuperMap.Data.EngineType.MySQL;
					break;
				case 97:
					result = SuperMap.Data.EngineType.VectorFile;
					break;
				case 215:
					result = SuperMap.Data.EngineType.UDB;
					break;
				case 217:
					result = SuperMap.Data.EngineType.PostgreSQL;
					break;
				case 219:
					result = SuperMap.Data.EngineType.GoogleMaps;
					break;
				case 220:
					result = SuperMap.Data.EngineType.SuperMapCloud;
					break;
				case 221:
					result = SuperMap.Data.EngineType.iServerRest;
					break;
				case 223:
					result = SuperMap.Data.EngineType.BaiduMaps;
					break;
				case 224:
					result = SuperMap.Data.EngineType.OpenStreetMaps;
					break;
				case 225:
					result = SuperMap.Data.EngineType.SCV;
					break;
				case 226:
					result = SuperMap.Data.EngineType.BingMaps;
					break;
				// Any value with no case is cast directly into the target enum, keeping its
				// integer unchanged instead of failing.
				default:
					result = (SuperMap.Data.EngineType)type;
					break;
				}
			}
		}
		else
		{
			// Each case label is the input value minus 2001. For example, 2013 gives 12 and maps
			// to SQLSpatial, and 2054 gives 53 and maps to UDBX. Gaps such as offset 5 fall to the
			// cast below.
			switch ((int)type - 2001)
			{
			case 0:
				result = SuperMap.Data.EngineType.BeyonDB;
				break;
			case 1:
				result = SuperMap.Data.EngineType.GBase;
				break;
			case 2:
				result = SuperMap.Data.EngineType.HighGoDB;
				break;
			case 3:
				result = SuperMap.Data.EngineType.Altibase;
				break;
			case 4:
				result = SuperMap.Data.EngineType.KDB;
				break;
			case 6:
				result = SuperMap.Data.EngineType.MySQLPlus;
				break;
			case 7:
				result = SuperMap.Data.EngineType.DRDS;
				break;
			case 8:
				result = SuperMap.Data.EngineType.GBase8T;
				break;
			case 9:
				result = SuperMap.Data.EngineType.Kadb;
				break;
			case 10:
				result = SuperMap.Data.EngineType.ES;
				break;
			case 12:
				result = SuperMap.Data.EngineType.SQLSpatial;
				break;
			case 13:
				result = SuperMap.Data.EngineType.Tibero;
				break;
			case 53:
				result = SuperMap.Data.EngineType.UDBX;
				break;
			case 54:
				result = SuperMap.Data.EngineType.ShenTong;
				break;
			case 55:
				result = SuperMap.Data.EngineType.HWPostgreSQL;
				break;
			case 56:
				result = SuperMap.Data.EngineType.Ganos;
				break;
			case 58:
				result = SuperMap.Data.EngineType.AtlasDB;
				break;
			case 61:
				result = SuperMap.Data.EngineType.DMSpatial;
				break;
			// Unlisted values in the upper range also keep their integer through a plain cast.
			default:
				result = (SuperMap.Data.EngineType)type;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Only SFC60 and UGC60 have explicit counterparts. Any other input yields the zero value of
	/// the UGC enum.
	/// </summary>
	internal static UGC.UGPrjCoordSys.PrjFileVersion ToUgcPrjFileVersion(SuperMap.Data.PrjFileVersion type)
	{
		UGC.UGPrjCoordSys.PrjFileVersion result;
		if (type != SuperMap.Data.PrjFileVersion.SFC60)
		{
			if (type != SuperMap.Data.PrjFileVersion.UGC60)
			{
				result = default(UGC.UGPrjCoordSys.PrjFileVersion);
			}
			else
			{
				result = UGC.UGPrjCoordSys.PrjFileVersion.UGC60;
			}
		}
		else
		{
			result = UGC.UGPrjCoordSys.PrjFileVersion.SFC60;
		}
		return result;
	}
	/// <summary>
	/// Converts a projection file type. SuperMap maps to SUPERMAP and Esri to ESRI. Every other
	/// value gives the UGC enum's zero value instead of an exception.
	/// </summary>
	internal static UGC.UGPrjCoordSys.PrjFileType ToUgcPrjFileType(SuperMap.Data.PrjFileType type)
	{
		UGC.UGPrjCoordSys.PrjFileType result;
		if (type != SuperMap.Data.PrjFileType.SuperMap)
		{
			if (type != SuperMap.Data.PrjFileType.Esri)
			{
				result = default(UGC.UGPrjCoordSys.PrjFileType);
			}
			else
			{
				result = UGC.UGPrjCoordSys.PrjFileType.ESRI;
			}
		}
		else
		{
			result = UGC.UGPrjCoordSys.PrjFileType.SUPERMAP;
		}
		return result;
	}
	/// <summary>
	/// Mirror of ToSuperMapEngineType, with the same 401 split, the same MongoDB check and the same
	/// offsets of 4 and 2001. A change to either table should be matched in the other so that round
	/// trips keep the same engine.
	/// </summary>
	internal static UGC.UGEngineType ToUgcEngineType(SuperMap.Data.EngineType type)
	{
		UGC.UGEngineType result;
		if ((int)type <= 401)
		{
			if (type == SuperMap.Data.EngineType.MongoDB)
			{
				result = UGC.UGEngineType.MongoDB;
			}
			else
			{
				switch ((int)type - 4)
				{
				case 0:
					result = UGC.UGEngineType.SDE;
					break;
				case 1:
					result = UGC.UGEngineType.ImgPlugins;
					break;
				case 6:
					result = UGC.UGEngineType.OracleSpatial;
					break;
				case 8:
					result = UGC.UGEngineType.OraclePlus;
					break;
				case 12:
					result = UGC.UGEngineType.SQLPlus;
					break;
				case 13:
					result = UGC.UGEngineType.DMPlus;
					break;
				case 14:
					result = UGC.UGEngineType.DB2;
					break;
				case 15:
					result = UGC.UGEngineType.Kingbase;
					break;
				case 19:
					result = UGC.UGEngineType.OGC;
					break;
				case 28:
					result = UGC.UGEngineType.MySQL;
					break;
				case 97:
					result = UGC.UGEngineType.VectorFile;
					break;
				case 215:
					result = UGC.UGEngineType.UDB;
					break;
				case 217:
					result = UGC.UGEngineType.PostgreSQL;
					break;
				case 219:
					result = UGC.UGEngineType.GoogleMaps;
					break;
				case 220:
					result = UGC.UGEngineType.SuperMapCloud;
					break;
				case 221:
					result = UGC.UGEngineType.iServerRest;
					break;
				case 223:
					result = UGC.UGEngineType.BaiduMaps;
					break;
				case 224:
					result = UGC.UGEngineType.OpenStreetMaps;
					break;
				case 225:
					result = UGC.UGEngineType.SCV;
					break;
				case 226:
					result = UGC.UGEngineType.BingMaps;
					break;
				default:
					// Unmatched lower-range values are cast straight across by integer, as in the
					// reverse direction.
					result = (UGC.UGEngineType)type;
					break;
				}
			}
		}
		else
		{
			// Offsets from 2001, for example 2003 gives 2 and maps to HighGo.
			switch ((int)type - 2001)
			{
			case 0:
				result = UGC.UGEngineType.BeyonDB;
				break;
			case 1:
				result = UGC.UGEngineType.GBase;
				break;
			case 2:
				result = UGC.UGEngineType.HighGo;
				break;
			case 3:
				result = UGC.UGEngineType.Altibase;
				break;
			case 4:
				result = UGC.UGEngineType.KDB;
				break;
			case 6:
				result = UGC.UGEngineType.MySQLPlus;
				break;
			case 7:
				result = UGC.UGEngineType.DRDS;
				break;
			case 8:
				result = UGC.UGEngineType.GBase8T;
				break;
			case 9:
				result = UGC.UGEngineType.Kadb;
				break;
			case 10:
				result = UGC.UGEngineType.ES;
				break;
			case 12:
				result = UGC.UGEngineType.SQLSpatial;
				break;
			case 13:
				result = UGC.UGEngineType.Tibero;
				break;
			case 53:
				result = UGC.UGEngineType.UDBX;
				break;
			case 54:
				result = UGC.UGEngineType.ShenTong;
				break;
			case 55:
				result = UGC.UGEngineType.HWPostgreSQL;
				break;
			case 56:
				result = UGC.UGEngineType.Ganos;
				break;
			case 58:
				result = UGC.UGEngineType.AtlasDB;
				break;
			case 61:
				result = UGC.UGEngineType.DMSpatial;
				break;
			default:
				result = (UGC.UGEngineType)type;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// The switch adds 1 to the underlying value, so case 0 matches an input of -1 and case 7
	/// matches an input of 6. For example, an input of 6 gives 7 and maps to Within.
	/// </summary>
	internal static SuperMap.Data.SpatialType ToSuperMapSpatialType(UGC.UGRelRule.SpatialType type)
	{
		SuperMap.Data.SpatialType result;
		switch ((int)type + 1)
		{
		case 0:
			result = SuperMap.Data.SpatialType.None;
			break;
		case 1:
			result = SuperMap.Data.SpatialType.Identity;
			break;
		case 2:
			result = SuperMap.Data.SpatialType.Disjoint;
			break;
		case 3:
			result = SuperMap.Data.SpatialType.Intersect;
			break;
		case 4:
			result = SuperMap.Data.SpatialType.Touch;
			break;
		case 7:
			result = SuperMap.Data.SpatialType.Within;
			break;
		case 8:
			result = SuperMap.Data.SpatialType.Contain;
			break;
		// Inputs 4 and 5 (cases 5 and 6) and every out-of-range value become None rather than
		// throwing.
		default:
			result = SuperMap.Data.SpatialType.None;
			break;
		}
		return result;
	}
	/// <summary>
	/// Same +1 shift as ToSuperMapSpatialType. Values without a listed case collapse to
	/// NONESPATIALREL, so a round trip of such a value ends at None.
	/// </summary>
	internal static UGC.UGRelRule.SpatialType ToUgcSpatialType(SuperMap.Data.SpatialType type)
	{
		UGC.UGRelRule.SpatialType result;
		switch ((int)type + 1)
		{
		case 0:
			result = UGC.UGRelRule.SpatialType.NONESPATIALREL;
			break;
		case 1:
			result = UGC.UGRelRule.SpatialType.IDENTITYSPATIALREL;
			break;
		case 2:
			result = UGC.UGRelRule.SpatialType.DISJOINTSPATIALREL;
			break;
		case 3:
			result = UGC.UGRelRule.SpatialType.INTERSECTSPATIALREL;
			break;
		case 4:
			result = UGC.UGRelRule.SpatialType.TOUCHSPATIALREL;
			break;
		case 7:
			result = UGC.UGRelRule.SpatialType.WITHINSPATIALREL;
			break;
		case 8:
			result = UGC.UGRelRule.SpatialType.CONTAINSPATIALREL;
			break;
		default:
			result = UGC.UGRelRule.SpatialType.NONESPATIALREL;
			break;
		}
		return result;
	}
	/// <summary>
	/// Only two levels are recognized. LOG_ALL becomes Debug and LOG_ERROR becomes Error.
	/// </summary>
	internal static SuperMap.Data.LogLevel ToSuperMapLogLevel(UGC.UGLogFile.LogLevelType type)
	{
		SuperMap.Data.LogLevel result;
		switch (type)
		{
		case UGC.UGLogFile.LogLevelType.LOG_ALL:
			result = SuperMap.Data.LogLevel.Debug;
			break;
		case UGC.UGLogFile.LogLevelType.LOG_ERROR:
			result = SuperMap.Data.LogLevel.Error;
			break;
		// Any other UGC level is rejected with an exception that carries the raw integer.
		default:
			throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.LogLevel));
		}
		return result;
	}
	/// <summary>
	/// Inverse of ToSuperMapLogLevel. Debug and Error are the only accepted inputs, and anything
	/// else throws.
	/// </summary>
	internal static UGC.UGLogFile.LogLevelType ToUgcLogLevelType(SuperMap.Data.LogLevel type)
	{
		UGC.UGLogFile.LogLevelType result;
		switch (type)
		{
		case SuperMap.Data.LogLevel.Debug:
			result = UGC.UGLogFile.LogLevelType.LOG_ALL;
			break;
		case SuperMap.Data.LogLevel.Error:
			result = UGC.UGLogFile.LogLevelType.LOG_ERROR;
			break;
		default:
			throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.LogLevel));
		}
		return result;
	}
	/// <summary>
	/// Converts one of the six UGC statistic modes to its SuperMap.Data name, matching each enum
	/// member by name rather than by integer.
	/// </summary>
	internal static SuperMap.Data.StatisticMode ToSuperMapStatisticMode(UGC.UGStatisticMode mode)
	{
		SuperMap.Data.StatisticMode result;
		switch (mode)
		{
		case UGC.UGStatisticMode.MAXIMUM:
			result = SuperMap.Data.StatisticMode.Max;
			break;
		case UGC.UGStatisticMode.MINIMUM:
			result = SuperMap.Data.StatisticMode.Min;
			break;
		case UGC.UGStatisticMode.AVERAGE:
			result = SuperMap.Data.StatisticMode.Average;
			break;
		case UGC.UGStatisticMode.SUM:
			result = SuperMap.Data.StatisticMode.Sum;
			break;
		case UGC.UGStatisticMode.STDDEVIATION:
			result = SuperMap.Data.StatisticMode.StdDeviation;
			break;
		case UGC.UGStatisticMode.VARIANCE:
			result = SuperMap.Data.StatisticMode.Variance;
			break;
		// Modes outside the six listed cases throw, so callers must pass only supported modes.
		default:
			throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(SuperMap.Data.StatisticMode));
		}
		return result;
	}
	/// <summary>
	/// Inverse of ToSuperMapStatisticMode over the same six modes. Converting in one direction and
	/// then back returns the starting value.
	/// </summary>
	internal static UGC.UGStatisticMode ToUgcStatisticMode(SuperMap.Data.StatisticMode mode)
	{
		UGC.UGStatisticMode result;
		switch (mode)
		{
		case SuperMap.Data.StatisticMode.Max:
			result = UGC.UGStatisticMode.MAXIMUM;
			break;
		case SuperMap.Data.StatisticMode.Min:
			result = UGC.UGStatisticMode.MINIMUM;
			break;
		case SuperMap.Data.StatisticMode.Average:
			result = UGC.UGStatisticMode.AVERAGE;
			break;
		case SuperMap.Data.StatisticMode.Sum:
			result = UGC.UGStatisticMode.SUM;
			break;
		case SuperMap.Data.StatisticMode.StdDeviation:
			result = UGC.UGStatisticMode.STDDEVIATION;
			break;
		case SuperMap.Data.StatisticMode.Variance:
			result = UGC.UGStatisticMode.VARIANCE;
			break;
		// Unsupported modes throw with the raw integer, with no fallback value.
		default:
			throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(SuperMap.Data.StatisticMode));
		}
		return result;
	}
}
