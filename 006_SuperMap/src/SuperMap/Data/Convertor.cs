/*
 * Converts values between the managed API and the native engine layer. Strings, colours and times
 * are read from native pointers, or written through them, using Module1 helper calls. Each enum
 * pair is mapped by an explicit switch. Most enum conversions come as a to-native and a
 * from-native method that list the same pairs, so adding a member means editing both switches.
 * Unmapped enum values raise InvalidEnumArgumentException, while the pixel-format pair falls back
 * to defaults instead of throwing. These methods keep no state, so they can be called in any
 * order; the pointer-taking methods need a valid native object from the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using NativeLayouts;

namespace SuperMap.Data
{
	internal static partial class Convertor
	{
		/// <summary>
		/// Builds a managed string from a native Unicode string. Module1 supplies the buffer
		/// address and the character count, and Marshal copies the characters into a new managed
		/// string.
		/// </summary>
		public static unsafe string ToString(OgdcUnicodeString* str)
		{
			// The empty initial value is always replaced by the marshalled result below.
			string value = string.Empty;
			// The raw buffer address is wrapped in an IntPtr because the Marshal API works on
			// IntPtr rather than on typed native pointers.
			IntPtr intPtr = new IntPtr(Module1.getUnicodeStringPtr(str));
			// Passing an explicit length copies exactly that many UTF-16 characters. The native
			// buffer therefore need not be null-terminated, and embedded null characters are kept.
			// A length of zero gives an empty string.
			value = System.Runtime.InteropServices.Marshal.PtrToStringUni(intPtr, Module1.getUnicodeStringLength(str));
			return value;
		}

		/// <summary>
		/// Unpacks a packed 32-bit native colour into a Color. The channels are read one at a time
		/// through the Module1 RGBA getters, so the bit layout of the packed value is handled
		/// entirely by those getters.
		/// </summary>
		public static Color ToColor(uint color)
		{
			// Color.FromArgb takes alpha first, then red, green and blue. It throws
			// ArgumentException if any channel lies outside 0 to 255.
			Color ret = Color.FromArgb(Module1.getAValueRGBA(color), Module1.getRValueRGBA(color),
                Module1.getGValueRGBA(color), Module1.getBValueRGBA(color));
			return ret;
		}

		/// <summary>
		/// Uses the same four RGBA getters as ToColor, so both methods return equal colours for the
		/// same packed value.
		/// </summary>
		public static Color ToColorRGBA(uint color)
		{
			Color ret = Color.FromArgb(Module1.getAValueRGBA(color), Module1.getRValueRGBA(color),
                Module1.getGValueRGBA(color), Module1.getBValueRGBA(color));
			return ret;
		}

		/// <summary>
		/// Copies the calendar fields of a native time into a DateTime at whole-second precision.
		/// </summary>
		public static unsafe DateTime ToDateTime(OgdcTime* time)
		{
			// The DateTime constructor throws ArgumentOutOfRangeException for any field out of
			// range, such as month 0 or day 31 in April, so a native time with such fields fails
			// here. The result has Kind Unspecified and zero milliseconds.
			DateTime retValue = new DateTime(Module1.getTimeYear(time), Module1.getTimeMonth(time), Module1.getTimeDay(time), Module1.getTimeHour(time),
                Module1.getTimeMinute(time), Module1.getTimeSecond(time));

			return retValue;
		}

		/// <summary>
		/// Native-to-managed charset translation is delegated entirely to Module1; ToUGCharset
		/// below is the other direction.
		/// </summary>
		public static Charset ToCharset(OGDCCharset.Charset charset)
		{
            return Module1.ToSuperMapCharset(charset);
		}

		/// <summary>
		/// Managed-to-native charset translation, also delegated to Module1; pairs with ToCharset.
		/// </summary>
		public static OGDCCharset.Charset ToUGCharset(Charset charset)
		{
            return Module1.ToOgdcCharset(charset);
		}

		/// <summary>
		/// Normalises path separators for the native layer. When the system charset is UTF-8, every
		/// backslash becomes a forward slash, so dir\sub\file becomes dir/sub/file. Under any other
		/// charset the path is returned unchanged.
		/// </summary>
		public static string PreprocessFilePath(string value)
		{
			// The null test comes first, so a null path is returned as null and the system charset
			// is not queried at all.
			if (value != null && Module1.getSystemCharset() == OGDCCharset.Charset.CHARSET_UTF8)
			{
                // Replace returns a new string and leaves the caller's string untouched, which is
                // why the result is assigned back to the parameter.
                value = value.Replace('\\', '/');
			}
			return value;
		}

        /// <summary>
        /// Packs a Color by delegating to ToUGColorRGBA, so both methods always produce the same
        /// packed value.
        /// </summary>
        public static uint ToUGColor(Color color)
		{
			uint ugcolor = 0;
			ugcolor = ToUGColorRGBA(color);
			return ugcolor;
		}

		/// <summary>
		/// Packs a Color into the native 32-bit RGBA form used by the native colour getters and
		/// setters.
		/// </summary>
		public static uint ToUGColorRGBA(Color color)
		{
			uint ugcolor = 0;
			// The channels go to constructRGBA in red, green, blue, alpha order, unlike
			// Color.FromArgb, which takes alpha first. For example, Color.FromArgb(128, 255, 0, 0)
			// is passed as (255, 0, 0, 128).
			ugcolor = Module1.constructRGBA(color.R, color.G, color.B, color.A);
			return ugcolor;
		}

		/// <summary>
		/// Fills a caller-supplied native 3D colour with channel values scaled from 0..255 to
		/// 0.0..1.0. It returns the same pointer so the call can be used inline as an argument. No
		/// native memory is allocated here, so the pointer must already refer to a valid object.
		/// </summary>
		public static unsafe UGC.UGColorValue3D* ToUGColor3D(UGC.UGColorValue3D* ugcolor, Color color)
		{
			// Dividing by 255.0 forces floating-point division; integer division would give 0 for
			// every channel below 255. For example, R = 255 becomes 1.0, R = 51 becomes 0.2 and A
			// = 0 becomes 0.0.
			Module1.setColorValue3D(ugcolor, color.R / 255.0, color.G / 255.0, color.B / 255.0, color.A / 255.0);
			return ugcolor;
		}

		/// <summary>
		/// Writes the fields of a DateTime into a caller-supplied native time and returns the same
		/// pointer for inline use; nothing is allocated here.
		/// </summary>
		public static unsafe OgdcTime* ToUGTime(OgdcTime* ugtime, DateTime time)
		{
			// Only year through second are passed to the native setter. Milliseconds and the
			// DateTime Kind are not written, so 10:15:30.900 is stored as 10:15:30.
			Module1.setTimeValue(ugtime, time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
			return ugtime;
		}

		/// <summary>
		/// Maps each managed gradient preset to the native stock gradient style. There is no
		/// reverse method here. Any value without a case, including an undefined integer cast to
		/// ColorGradientType, reaches the default branch and throws.
		/// </summary>
		public static NativeLayouts.tagSM_ENUM_STOCK_GRADIENT_SET_STYLE ToUGColorGradiemtType(ColorGradientType type)
		{
			switch (type)
			{
				case ColorGradientType.BlackWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_BLACK_WHITE;

				case ColorGradientType.RedWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_RED_WHITE;

				case ColorGradientType.GreenWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_GREEN_WHITE;

				case ColorGradientType.BlueWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_BLUE_WHITE;

				case ColorGradientType.YellowWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_YELLOW_WHITE;

				case ColorGradientType.PinkWhite:
					// The managed Pink presets map to the native PURPLE constants, here and again
					// for PinkBlack, PinkRed and PinkBlue.
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_PURPLE_WHITE;

				case ColorGradientType.CyanWhite:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_CYAN_WHITE;

				case ColorGradientType.RedBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_RED_BLACK;

				case ColorGradientType.GreenBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_GREEN_BLACK;

				case ColorGradientType.BlueBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_BLUE_BLACK;

				case ColorGradientType.YellowBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_YELLOW_BLACK;

				case ColorGradientType.PinkBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_PURPLE_BLACK;

				case ColorGradientType.CyanBlack:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_CYAN_BLACK;

				case ColorGradientType.YellowRed:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_YELLOW_RED;

				case ColorGradientType.YellowGreen:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_YELLOW_GREEN;

				case ColorGradientType.YellowBlue:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_YELLOW_BLUE;

				case ColorGradientType.GreenBlue:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_GREEN_BLUE;

				case ColorGradientType.GreenRed:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_GREEN_RED;

				case ColorGradientType.BlueRed:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_BLUE_RED;

				case ColorGradientType.PinkRed:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_PURPLE_RED;

				case ColorGradientType.PinkBlue:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_PURPLE_BLUE;

				case ColorGradientType.CyanBlue:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_CYAN_BLUE;

				case ColorGradientType.CyanGreen:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_CYAN_GREEN;

				// Multi-colour presets such as Rainbow, GreenOrangeViolet, Terrain and Spectrum
				// each map to a single native style, just like the two-colour ones.
				case ColorGradientType.Rainbow:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_RAINBOW;

				case ColorGradientType.GreenOrangeViolet:
					return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_GREEN_ORANGE_VIOLET;
                case ColorGradientType.Terrain:
                    return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_TERRAIN;
                case ColorGradientType.Spectrum: 
                    return tagSM_ENUM_STOCK_GRADIENT_SET_STYLE.GRADIENTSET_STYLE_SPECTRUM;
				// The exception carries the parameter name and the offending integer, so a call
				// with (ColorGradientType)99 reports 99.
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(ColorGradientType));
			}
		}

		/// <summary>
		/// Converts a native topology rule mode into the managed rule. This is the inverse of
		/// ToTopoRuleMode, and a rule survives a round trip only if both switches list the same
		/// pair.
		/// </summary>
		public static TopologyRule ToTopologyRule(UGC.UGDatasetTopo.TopoRuleMode mode)
		{
			switch (mode)
			{
				// Every case returns directly and the constants are distinct, so the order of the
				// cases has no effect on the result.
				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAP:
					return TopologyRule.RegionNoOverlap;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOGAPS:
					return TopologyRule.RegionNoGaps;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAPWITH:
					return TopologyRule.RegionNoOverlapWith;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCOVEREDBYREGIONCLASS:
					return TopologyRule.RegionCoveredByRegionClass;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCOVEREDBYREGION:
					return TopologyRule.RegionCoveredByRegion;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONBOUNDARYCOVEREDBYLINE:
					return TopologyRule.RegionBoundaryCoveredByLine;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONBOUNDARYCOVEREDBYREGIONBOUNDARY:
					return TopologyRule.RegionBoundaryCoveredByRegionBoundary;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCONTAINPOINT:
					return TopologyRule.RegionContainPoint;

				// TRM_LINENOINTERSECTION pairs with LineNoIntersection here, while
				// TRM_LINENOINTERSECT further down pairs with LineNoIntersectionWith. The reverse
				// switch keeps the same pairing.
				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTION:
					return TopologyRule.LineNoIntersection;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOOVERLAP:
					return TopologyRule.LineNoOverlap;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENODANGLES:
					return TopologyRule.LineNoDangles;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOPSEUDONODES:
					return TopologyRule.LineNoPseudonodes;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOOVERLAPWITH:
					return TopologyRule.LineNoOverlapWith;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTORINTERIORTOUCH:
					return TopologyRule.LineNoIntersectOrInteriorTouch;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSELFOVERLAP:
					return TopologyRule.LineNoSelfOverlap;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSELFINTERSECT:
					return TopologyRule.LineNoSelfIntersect;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEBECOVEREDBYLINECLASS:
					return TopologyRule.LineBeCoveredByLineClass;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINECOVEREDBYREGIONBOUNDARY:
					return TopologyRule.LineCoveredByRegionBoundary;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEENDPOINTCOVEREDBYPOINT:
					return TopologyRule.LineEndpointCoveredByPoint;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCOVEREDBYLINE:
					return TopologyRule.PointCoveredByLine;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCOVEREDBYREGIONBOUNDARY:
					return TopologyRule.PointCoveredByRegionBoundary;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCONTAINEDBYREGION:
					return TopologyRule.PointContainedByRegion;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTBECOVEREDBYLINEENDPOINT:
					return TopologyRule.PointBeCoveredByLineEndpoint;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_NOMULTIPART:
					return TopologyRule.NoMultipart;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTNOIDENTICAL:
					return TopologyRule.PointNoIdentical;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTNOCONTAINEDBYREGION:
					return TopologyRule.PointNoContainedByRegion;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTWITHREGION:
					return TopologyRule.LineNoIntersectionWithRegion;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAPONBOUNDARY:
					return TopologyRule.RegionNoOverlapOnBoundary;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOSELFINTERSECTION:
					return TopologyRule.RegionNoSelfIntersection;

				// Maps the shorter native name TRM_LINENOINTERSECT to LineNoIntersectionWith, not
				// to LineNoIntersection.
				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECT:
					return TopologyRule.LineNoIntersectionWith;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_VERTEXDISTANCEGREATERTHANTOLERANCE:
					return TopologyRule.VertexDistanceGreaterThanTolerance;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEEXISTINTERSECTVERTEX:
					return TopologyRule.LineExistIntersectVertex;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_VERTEXMATCHWITHEACHOTHER:
					return TopologyRule.VertexMatchWithEachOther;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_NOREDUNDANTVERTEX:
					return TopologyRule.NoRedundantVertex;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSHARPANGLE:
					return TopologyRule.LineNoSharpAngle;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSMALLDANGLES:
					return TopologyRule.LineNoSmallDangles;

				case UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOEXTENDEDDANGLES:
					return TopologyRule.LineNoExtendedDangles;

				// The native constant ends in ANGLES while the managed member is the singular
				// RegionNoAcuteAngle; the reverse switch uses the same pair.
				case UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOACUTEANGLES:
					return TopologyRule.RegionNoAcuteAngle;
			}

			// The throw sits after the switch rather than in a default branch. It is reached only
			// when no case matched, which is how an unmapped native mode surfaces as
			// InvalidEnumArgumentException.
			throw new InvalidEnumArgumentException("mode", (int)mode, typeof(TopologyRule));
		}

		/// <summary>
		/// Converts a managed topology rule to the native mode. Cases are grouped by geometry
		/// (point, line, region, then general vertex checks), but the grouping is only for reading
		/// and does not change the result.
		/// </summary>
		public static UGC.UGDatasetTopo.TopoRuleMode ToTopoRuleMode(TopologyRule rule)
		{
			switch (rule)
			{
				case TopologyRule.PointCoveredByLine:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCOVEREDBYLINE;

				case TopologyRule.PointCoveredByRegionBoundary:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCOVEREDBYREGIONBOUNDARY;

				case TopologyRule.PointContainedByRegion:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTCONTAINEDBYREGION;

				case TopologyRule.PointBeCoveredByLineEndpoint:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTBECOVEREDBYLINEENDPOINT;

				case TopologyRule.PointNoIdentical:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTNOIDENTICAL;

				case TopologyRule.PointNoContainedByRegion:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_POINTNOCONTAINEDBYREGION;

				// LineNoIntersectionWith goes to TRM_LINENOINTERSECT and LineNoIntersection goes
				// to TRM_LINENOINTERSECTION, mirroring ToTopologyRule.
				case TopologyRule.LineNoIntersectionWith:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECT;

				case TopologyRule.LineNoIntersection:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTION;

				case TopologyRule.LineNoOverlap:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOOVERLAP;

				case TopologyRule.LineNoDangles:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENODANGLES;

				case TopologyRule.LineNoPseudonodes:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOPSEUDONODES;

				case TopologyRule.LineNoOverlapWith:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOOVERLAPWITH;

				case TopologyRule.LineNoIntersectOrInteriorTouch:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTORINTERIORTOUCH;

				case TopologyRule.LineNoSelfOverlap:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSELFOVERLAP;

				case TopologyRule.LineNoSelfIntersect:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSELFINTERSECT;

				case TopologyRule.LineBeCoveredByLineClass:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEBECOVEREDBYLINECLASS;

				case TopologyRule.LineCoveredByRegionBoundary:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINECOVEREDBYREGIONBOUNDARY;

				case TopologyRule.LineEndpointCoveredByPoint:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEENDPOINTCOVEREDBYPOINT;

				case TopologyRule.LineNoIntersectionWithRegion:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOINTERSECTWITHREGION;

				case TopologyRule.RegionNoOverlap:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAP;

				case TopologyRule.RegionNoGaps:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOGAPS;

				case TopologyRule.RegionNoOverlapWith:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAPWITH;

				case TopologyRule.RegionCoveredByRegionClass:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCOVEREDBYREGIONCLASS;

				case TopologyRule.RegionCoveredByRegion:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCOVEREDBYREGION;

				case TopologyRule.RegionBoundaryCoveredByLine:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONBOUNDARYCOVEREDBYLINE;

				case TopologyRule.RegionBoundaryCoveredByRegionBoundary:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONBOUNDARYCOVEREDBYREGIONBOUNDARY;

				case TopologyRule.RegionContainPoint:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONCONTAINPOINT;

				case TopologyRule.RegionNoOverlapOnBoundary:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOOVERLAPONBOUNDARY;

				case TopologyRule.RegionNoSelfIntersection:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOSELFINTERSECTION;

				// NoMultipart and the vertex rules below are not tied to one geometry kind in
				// their names; each still maps to exactly one native mode.
				case TopologyRule.NoMultipart:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_NOMULTIPART;

				case TopologyRule.VertexDistanceGreaterThanTolerance:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_VERTEXDISTANCEGREATERTHANTOLERANCE;

				case TopologyRule.LineExistIntersectVertex:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINEEXISTINTERSECTVERTEX;

				case TopologyRule.VertexMatchWithEachOther:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_VERTEXMATCHWITHEACHOTHER;

				case TopologyRule.NoRedundantVertex:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_NOREDUNDANTVERTEX;

				case TopologyRule.LineNoSharpAngle:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSHARPANGLE;

				case TopologyRule.LineNoSmallDangles:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOSMALLDANGLES;

				case TopologyRule.LineNoExtendedDangles:
					return UGC.UGDatasetTopo.TopoRuleMode.TRM_LINENOEXTENDEDDANGLES;

                case TopologyRule.RegionNoAcuteAngle:
                    return UGC.UGDatasetTopo.TopoRuleMode.TRM_REGIONNOACUTEANGLES;
			}

			// A TopologyRule member with no case here throws rather than producing a native mode,
			// so a new rule must be added to this switch and to ToTopologyRule.
			throw new InvalidEnumArgumentException("rule", (int)rule, typeof(TopologyRule));
		}

		/// <summary>
		/// Maps the native image colour space to the managed one. The seven members correspond by
		/// identical names, and ToImgColorSpace is the exact inverse.
		/// </summary>
		public static ColorSpaceType ToColorSpaceType(ImgColorSpace value)
		{
			switch (value)
			{
				case ImgColorSpace.RGB:
					return ColorSpaceType.RGB;

				case ImgColorSpace.RGBA:
					return ColorSpaceType.RGBA;

				case ImgColorSpace.CMY:
					return ColorSpaceType.CMY;

				case ImgColorSpace.CMYK:
					return ColorSpaceType.CMYK;

				case ImgColorSpace.YIQ:
					return ColorSpaceType.YIQ;

				case ImgColorSpace.YUV:
					return ColorSpaceType.YUV;

				case ImgColorSpace.YCC:
					return ColorSpaceType.YCC;

				// The default branch catches undefined integers cast to ImgColorSpace as well as
				// any native member without a managed counterpart.
				default:
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ColorSpaceType));
			}
		}

		/// <summary>
		/// Inverse of ToColorSpaceType with the same seven pairs; keep both switches in step when a
		/// colour space is added.
		/// </summary>
		public static ImgColorSpace ToImgColorSpace(ColorSpaceType value)
		{
			switch (value)
			{
				case ColorSpaceType.RGB:
					return ImgColorSpace.RGB;

				case ColorSpaceType.RGBA:
					return ImgColorSpace.RGBA;

				case ColorSpaceType.CMY:
					return ImgColorSpace.CMY;

				case ColorSpaceType.CMYK:
					return ImgColorSpace.CMYK;

				case ColorSpaceType.YIQ:
					return ImgColorSpace.YIQ;

				case ColorSpaceType.YUV:
					return ImgColorSpace.YUV;

				case ColorSpaceType.YCC:
					return ImgColorSpace.YCC;

				default:
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ColorSpaceType));
			}
		}

		/// <summary>
		/// Converts a native line-symbol base style to the managed type. Together with ToStyleType
		/// it forms a two-way table whose entries must stay paired; any style without a case throws
		/// after the switch.
		/// </summary>
		public static SymbolLineBaseType ToBaseType(UGC.UGLineSymBaseData.StyleType value)
		{
			switch (value)
			{
				// The native NONE style corresponds to the managed Default member, so an unset
				// native style reads back as Default rather than throwing.
				case UGC.UGLineSymBaseData.StyleType.NONE:
					return SymbolLineBaseType.Default;

				case UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_CENTER_LINE:
					return SymbolLineBaseType.AlignmentCenter;

				case UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_UP_LINE:
					return SymbolLineBaseType.AlignmentUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_DOWN_LINE:
					return SymbolLineBaseType.AlignmentDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_UPDOWN_LINE:
					return SymbolLineBaseType.CrossUpDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_UP:
					return SymbolLineBaseType.CrossShortLongUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_DOWN:
					return SymbolLineBaseType.CrossShortLongDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_UPDOWN:
					return SymbolLineBaseType.CrossShortLongUpDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_DOWNUP:
					return SymbolLineBaseType.CrossShortLongDownUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_BACKLASH:
					return SymbolLineBaseType.Backlash;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SLASH:
					return SymbolLineBaseType.Slash;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_BIASUPDOWN_LINE:
					return SymbolLineBaseType.CrossBiasUpDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_ARROW_LEFT:
					return SymbolLineBaseType.ArrowLeft;

				case UGC.UGLineSymBaseData.StyleType.LBS_ARROW_RIGHT:
					return SymbolLineBaseType.ArrowRight;

				case UGC.UGLineSymBaseData.StyleType.LBS_WAVE_LINE:
					return SymbolLineBaseType.Wave;

				case UGC.UGLineSymBaseData.StyleType.LBS_GREATWALL_LINE:
					return SymbolLineBaseType.GreatWall;

				case UGC.UGLineSymBaseData.StyleType.LBS_BOX_LINE:
					return SymbolLineBaseType.Box;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_HORIZONVERTICAL:
					return SymbolLineBaseType.CrossHorizonVertical;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XWHOLE:
					return SymbolLineBaseType.CrossXWHole;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XUP:
					return SymbolLineBaseType.CrossXUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XDOWN:
					return SymbolLineBaseType.CrossXDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XUPDOWN:
					return SymbolLineBaseType.CrossXUpDown;

				// The native arc constants carry a CROSS prefix and LINE suffix, but the up and
				// down variants map to the plain ArcUp and ArcDown members.
				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCUP_LINE:
					return SymbolLineBaseType.ArcUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCDOWN_LINE:
					return SymbolLineBaseType.ArcDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCUPDOWN_LINE:
					return SymbolLineBaseType.CrossArcUpDown;

				// LBS_CIRCLE_SOID_LINE is matched by its exact native spelling and pairs with
				// SolidCircle.
				case UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_SOID_LINE:
					return SymbolLineBaseType.SolidCircle;

				case UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_LINE:
					return SymbolLineBaseType.Circle;

				case UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_UPDOWN_LINE:
					return SymbolLineBaseType.CircleUpDown;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_HORIZON:
					return SymbolLineBaseType.CharacterHorizon;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_RESERVE_HORIZON:
					return SymbolLineBaseType.CharacterReserveHorizon;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_VERTICAL:
					return SymbolLineBaseType.CharacterVertical;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_RESERVE_VERTICAL:
					return SymbolLineBaseType.CharacterReserveVertical;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_FIXEDANGLE:
					return SymbolLineBaseType.CharacterFixedAngle;

				case UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_FREEANGLE:
					return SymbolLineBaseType.CharacterFreeAngle;

				case UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_RIGHTARROW:
					return SymbolLineBaseType.DashWithRightArrow;

				case UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_LEFTARROW:
					return SymbolLineBaseType.DashWithLeftArrow;

				case UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_DOUBLEARROW:
					return SymbolLineBaseType.DashWithDoubleArrow;

				case UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_MIDDLEARROW:
					return SymbolLineBaseType.DashWithMiddleArrow;

				// The native MIDDLE_REVERSEARROW constant pairs with the managed
				// DashWithMiddleReserverArrow member. The spellings differ, so search for either
				// name when editing the pair.
				case UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_MIDDLE_REVERSEARROW:
					return SymbolLineBaseType.DashWithMiddleReserverArrow;

				case UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_LINE:
					return SymbolLineBaseType.ElectricLine;

				case UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_WITHLINE:
					return SymbolLineBaseType.ElectricWithLine;

				case UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_SPECIAL:
					return SymbolLineBaseType.ElectricSpecial;

				case UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_CIRCLE:
					return SymbolLineBaseType.ElectricCircle;

				case UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_CENTER:
					return SymbolLineBaseType.ParellelLineCenter;

				case UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_UP:
					return SymbolLineBaseType.ParellelLineUp;

				case UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_DOWN:
					return SymbolLineBaseType.ParellelLineDown;

                // The native gradient style has a LINE suffix that the managed Gradient member
                // lacks.
                case UGC.UGLineSymBaseData.StyleType.LBS_GRADIENT_LINE:
					return SymbolLineBaseType.Gradient;

				case UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_FREEANGLE:
					return SymbolLineBaseType.CustomizationFreeAngle;

				case UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_FIXEDANGLE:
					return SymbolLineBaseType.CustomizationFixedAngle;

				case UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_3D:
					return SymbolLineBaseType.Customization3D;

				case UGC.UGLineSymBaseData.StyleType.LBS_TAPER:
					return SymbolLineBaseType.Taper;

				case UGC.UGLineSymBaseData.StyleType.LBS_HORSOLID_LINE:
					return SymbolLineBaseType.HorSolidLine;

				case UGC.UGLineSymBaseData.StyleType.LBS_KNOT_3D:
					return SymbolLineBaseType.Knot3D;
			}

			// Reached only for a native style with no case above; InvalidEnumArgumentException
			// reports its integer value.
			throw new InvalidEnumArgumentException("value", (int)value, typeof(SymbolLineBaseType));
		}

		/// <summary>
		/// Converts a managed line-symbol base type to the native style; every case mirrors one in
		/// ToBaseType, so a value converted both ways comes back unchanged.
		/// </summary>
		public static UGC.UGLineSymBaseData.StyleType ToStyleType(SymbolLineBaseType value)
		{
			switch (value)
			{
				// Default becomes the native NONE style, the counterpart of the first case in
				// ToBaseType.
				case SymbolLineBaseType.Default:
					return UGC.UGLineSymBaseData.StyleType.NONE;

				case SymbolLineBaseType.AlignmentCenter:
					return UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_CENTER_LINE;

				case SymbolLineBaseType.AlignmentUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_UP_LINE;

				case SymbolLineBaseType.AlignmentDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_ALIGNMENT_DOWN_LINE;

				case SymbolLineBaseType.CrossUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_UPDOWN_LINE;

				case SymbolLineBaseType.CrossShortLongUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_UP;

				case SymbolLineBaseType.CrossShortLongDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_DOWN;

				case SymbolLineBaseType.CrossShortLongUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_UPDOWN;

				case SymbolLineBaseType.CrossShortLongDownUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SHORTLONG_DOWNUP;

				case SymbolLineBaseType.Backlash:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_BACKLASH;

				case SymbolLineBaseType.Slash:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_SLASH;

				case SymbolLineBaseType.CrossBiasUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_BIASUPDOWN_LINE;

				case SymbolLineBaseType.ArrowLeft:
					return UGC.UGLineSymBaseData.StyleType.LBS_ARROW_LEFT;

				case SymbolLineBaseType.ArrowRight:
					return UGC.UGLineSymBaseData.StyleType.LBS_ARROW_RIGHT;

				case SymbolLineBaseType.Wave:
					return UGC.UGLineSymBaseData.StyleType.LBS_WAVE_LINE;

				case SymbolLineBaseType.GreatWall:
					return UGC.UGLineSymBaseData.StyleType.LBS_GREATWALL_LINE;

				case SymbolLineBaseType.Box:
					return UGC.UGLineSymBaseData.StyleType.LBS_BOX_LINE;

				case SymbolLineBaseType.CrossHorizonVertical:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_HORIZONVERTICAL;

				case SymbolLineBaseType.CrossXWHole:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XWHOLE;

				case SymbolLineBaseType.CrossXUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XUP;

				case SymbolLineBaseType.CrossXDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XDOWN;

				case SymbolLineBaseType.CrossXUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_XUPDOWN;

				case SymbolLineBaseType.ArcUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCUP_LINE;

				case SymbolLineBaseType.ArcDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCDOWN_LINE;

				case SymbolLineBaseType.CrossArcUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CROSS_ARCUPDOWN_LINE;

				case SymbolLineBaseType.SolidCircle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_SOID_LINE;

				case SymbolLineBaseType.Circle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_LINE;

				case SymbolLineBaseType.CircleUpDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_CIRCLE_UPDOWN_LINE;

				case SymbolLineBaseType.CharacterHorizon:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_HORIZON;

				case SymbolLineBaseType.CharacterReserveHorizon:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_RESERVE_HORIZON;

				case SymbolLineBaseType.CharacterVertical:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_VERTICAL;

				case SymbolLineBaseType.CharacterReserveVertical:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_RESERVE_VERTICAL;

				case SymbolLineBaseType.CharacterFixedAngle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_FIXEDANGLE;

				case SymbolLineBaseType.CharacterFreeAngle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CHARACTER_FREEANGLE;

				case SymbolLineBaseType.DashWithRightArrow:
					return UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_RIGHTARROW;

				case SymbolLineBaseType.DashWithLeftArrow:
					return UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_LEFTARROW;

				case SymbolLineBaseType.DashWithDoubleArrow:
					return UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_DOUBLEARROW;

				case SymbolLineBaseType.DashWithMiddleArrow:
					return UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_MIDDLEARROW;

				case SymbolLineBaseType.DashWithMiddleReserverArrow:
					return UGC.UGLineSymBaseData.StyleType.LBS_DASH_WITH_MIDDLE_REVERSEARROW;

				case SymbolLineBaseType.ElectricLine:
					return UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_LINE;

				case SymbolLineBaseType.ElectricWithLine:
					return UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_WITHLINE;

				case SymbolLineBaseType.ElectricSpecial:
					return UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_SPECIAL;

				case SymbolLineBaseType.ElectricCircle:
					return UGC.UGLineSymBaseData.StyleType.LBS_ELECTRIC_CIRCLE;

				case SymbolLineBaseType.ParellelLineCenter:
					return UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_CENTER;

				case SymbolLineBaseType.ParellelLineUp:
					return UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_UP;

				case SymbolLineBaseType.ParellelLineDown:
					return UGC.UGLineSymBaseData.StyleType.LBS_PARELLELLINE_DOWN;

				// Gradient returns LBS_GRADIENT_LINE, the same pair used in ToBaseType.
				case SymbolLineBaseType.Gradient:
                    return UGC.UGLineSymBaseData.StyleType.LBS_GRADIENT_LINE;
				case SymbolLineBaseType.CustomizationFreeAngle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_FREEANGLE;

				case SymbolLineBaseType.CustomizationFixedAngle:
					return UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_FIXEDANGLE;

				case SymbolLineBaseType.Customization3D:
					return UGC.UGLineSymBaseData.StyleType.LBS_CUSTOMIZATION_3D;

				case SymbolLineBaseType.Taper:
					return UGC.UGLineSymBaseData.StyleType.LBS_TAPER;

				case SymbolLineBaseType.HorSolidLine:
					return UGC.UGLineSymBaseData.StyleType.LBS_HORSOLID_LINE;

				case SymbolLineBaseType.Knot3D:
					return UGC.UGLineSymBaseData.StyleType.LBS_KNOT_3D;
			}

			// Any SymbolLineBaseType value without a case, including an undefined integer, throws
			// here instead of producing a native style.
			throw new InvalidEnumArgumentException("value", (int)value, typeof(SymbolLineBaseType));
		}

		/// <summary>
		/// Maps where a decoration sits on a line to the native token position. Fifteen positions
		/// are mapped, and ToDecorationPositionType reverses each of them.
		/// </summary>
		public static UGC.UGLineSymbolExt.TokenPos ToTokenPos(DecorationPositionType value)
		{
			switch (value)
			{
				case DecorationPositionType.Head:
					return UGC.UGLineSymbolExt.TokenPos.TP_HEAD;

				case DecorationPositionType.Tail:
					return UGC.UGLineSymbolExt.TokenPos.TP_TAIL;

				// MiddlePoint, SegmentCenter and PolylineCenter do not match their native names:
				// they become TP_SEGMENTPT, TP_SEGMENT1_PERSEGMENT and TP_POLYLINE1.
				case DecorationPositionType.MiddlePoint:
					return UGC.UGLineSymbolExt.TokenPos.TP_SEGMENTPT;

				case DecorationPositionType.SegmentCenter:
					return UGC.UGLineSymbolExt.TokenPos.TP_SEGMENT1_PERSEGMENT;

				case DecorationPositionType.PolylineCenter:
					return UGC.UGLineSymbolExt.TokenPos.TP_POLYLINE1;

				case DecorationPositionType.BegPoint:
					return UGC.UGLineSymbolExt.TokenPos.TP_BEGPOINT;

				case DecorationPositionType.MidPointSegmented:
					return UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_SEGMENTED;

				case DecorationPositionType.MidPointUnequal:
					return UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_UNEQUAL;

				case DecorationPositionType.MidPointEqual:
					return UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_EQUAL;

				case DecorationPositionType.EndPoint:
					return UGC.UGLineSymbolExt.TokenPos.TP_ENDPOINT;

				// Start, Middle and End are separate members from Head, Tail and MiddlePoint and
				// map to their own native positions.
				case DecorationPositionType.Start:
					return UGC.UGLineSymbolExt.TokenPos.TP_START;

				case DecorationPositionType.Middle:
					return UGC.UGLineSymbolExt.TokenPos.TP_MIDDLE;

				case DecorationPositionType.End:
					return UGC.UGLineSymbolExt.TokenPos.TP_END;

				case DecorationPositionType.LeftVertical:
					return UGC.UGLineSymbolExt.TokenPos.TP_LEFT_VERTICAL;

				case DecorationPositionType.RightVertical:
					return UGC.UGLineSymbolExt.TokenPos.TP_RIGHT_VERTICAL;
			}

			// Any position not listed throws, so a new DecorationPositionType member must be added
			// to both this switch and the reverse one.
			throw new InvalidEnumArgumentException("value", (int)value, typeof(DecorationPositionType));
		}

		/// <summary>
		/// Inverse of ToTokenPos covering the same fifteen pairs; a native position outside those
		/// throws after the switch.
		/// </summary>
		public static DecorationPositionType ToDecorationPositionType(UGC.UGLineSymbolExt.TokenPos value)
		{
			switch (value)
			{
				case UGC.UGLineSymbolExt.TokenPos.TP_HEAD:
					return DecorationPositionType.Head;

				case UGC.UGLineSymbolExt.TokenPos.TP_TAIL:
					return DecorationPositionType.Tail;

				case UGC.UGLineSymbolExt.TokenPos.TP_SEGMENTPT:
					return DecorationPositionType.MiddlePoint;

				case UGC.UGLineSymbolExt.TokenPos.TP_SEGMENT1_PERSEGMENT:
					return DecorationPositionType.SegmentCenter;

				case UGC.UGLineSymbolExt.TokenPos.TP_POLYLINE1:
					return DecorationPositionType.PolylineCenter;

				case UGC.UGLineSymbolExt.TokenPos.TP_BEGPOINT:
					return DecorationPositionType.BegPoint;

				case UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_SEGMENTED:
					return DecorationPositionType.MidPointSegmented;

				case UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_UNEQUAL:
					return DecorationPositionType.MidPointUnequal;

				case UGC.UGLineSymbolExt.TokenPos.TP_MIDPOINT_EQUAL:
					return DecorationPositionType.MidPointEqual;

				case UGC.UGLineSymbolExt.TokenPos.TP_ENDPOINT:
					return DecorationPositionType.EndPoint;

				case UGC.UGLineSymbolExt.TokenPos.TP_START:
					return DecorationPositionType.Start;

				case UGC.UGLineSymbolExt.TokenPos.TP_MIDDLE:
					return DecorationPositionType.Middle;

				case UGC.UGLineSymbolExt.TokenPos.TP_END:
					return DecorationPositionType.End;

				case UGC.UGLineSymbolExt.TokenPos.TP_LEFT_VERTICAL:
					return DecorationPositionType.LeftVertical;

				case UGC.UGLineSymbolExt.TokenPos.TP_RIGHT_VERTICAL:
					return DecorationPositionType.RightVertical;
			}

			// Reports the offending native position value as an integer in the exception.
			throw new InvalidEnumArgumentException("value", (int)value, typeof(DecorationPositionType));
		}

		/// <summary>
		/// Maps a managed decoration shape to the native token id. None maps to TID_NONE rather
		/// than throwing, so having no decoration is a valid value.
		/// </summary>
		public static UGC.UGLineSymbolExt.TokenID ToTokenID(DecorationType value)
		{
			switch (value)
			{
				case DecorationType.None:
					return UGC.UGLineSymbolExt.TokenID.TID_NONE;

				case DecorationType.Arrow:
					return UGC.UGLineSymbolExt.TokenID.TID_ARROW;

				// The solid shapes map to native constants spelled SOILD. ArrowSolid40 and
				// ArrowSolid60 keep their numeric suffixes unchanged.
				case DecorationType.ArrowSolid:
					return UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW;

				case DecorationType.ArrowSolid40:
					return UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW40;

				case DecorationType.ArrowSolid60:
					return UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW60;

				case DecorationType.Rhombic:
					return UGC.UGLineSymbolExt.TokenID.TID_RHOMBIC;

				case DecorationType.Ellipse:
					return UGC.UGLineSymbolExt.TokenID.TID_ELLIPSE;

				case DecorationType.Rectangle:
					return UGC.UGLineSymbolExt.TokenID.TID_RECTANGLE;

				case DecorationType.EllipseSolid:
					return UGC.UGLineSymbolExt.TokenID.TID_SOILDELLIPSE;

				case DecorationType.RectangleSolid:
					return UGC.UGLineSymbolExt.TokenID.TID_SOILDRECTANGLE;

				// Customization maps to its own native id and is treated like any other shape in
				// this switch.
				case DecorationType.Customization:
					return UGC.UGLineSymbolExt.TokenID.TID_CUSTOMIZATION;
			}

			// Any DecorationType without a case throws InvalidEnumArgumentException instead of
			// returning a default token.
			throw new InvalidEnumArgumentException("value", (int)value, typeof(DecorationType));
		}

		/// <summary>
		/// Inverse of ToTokenID with the same eleven pairs, including TID_NONE back to None.
		/// </summary>
		public static DecorationType ToDecorationType(UGC.UGLineSymbolExt.TokenID value)
		{
			switch (value)
			{
				case UGC.UGLineSymbolExt.TokenID.TID_NONE:
					return DecorationType.None;

				case UGC.UGLineSymbolExt.TokenID.TID_ARROW:
					return DecorationType.Arrow;

				case UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW:
					return DecorationType.ArrowSolid;

				case UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW40:
					return DecorationType.ArrowSolid40;

				case UGC.UGLineSymbolExt.TokenID.TID_SOILDARROW60:
					return DecorationType.ArrowSolid60;

				case UGC.UGLineSymbolExt.TokenID.TID_RHOMBIC:
					return DecorationType.Rhombic;

				case UGC.UGLineSymbolExt.TokenID.TID_ELLIPSE:
					return DecorationType.Ellipse;

				case UGC.UGLineSymbolExt.TokenID.TID_RECTANGLE:
					return DecorationType.Rectangle;

				case UGC.UGLineSymbolExt.TokenID.TID_SOILDELLIPSE:
					return DecorationType.EllipseSolid;

				case UGC.UGLineSymbolExt.TokenID.TID_SOILDRECTANGLE:
					return DecorationType.RectangleSolid;

				case UGC.UGLineSymbolExt.TokenID.TID_CUSTOMIZATION:
					return DecorationType.Customization;
			}

			throw new InvalidEnumArgumentException("value", (int)value, typeof(DecorationType));
		}

		/// <summary>
		/// Returns the bits per pixel for a GDI+ pixel format. It never throws: unknown formats
		/// fall back to 32.
		/// </summary>
		public static byte ToBitsPixel(PixelFormat pixelFormat)
		{
			switch (pixelFormat)
			{
				// The straight-alpha, premultiplied-alpha and no-alpha 32-bit variants all report
				// 32.
				case PixelFormat.Format32bppArgb:
				case PixelFormat.Format32bppPArgb:
				case PixelFormat.Format32bppRgb:
				// Canonical is also counted as 32 bits, which matches the value ToPixelFormat
				// returns for unrecognised depths.
				case PixelFormat.Canonical:
					return 32;

				case PixelFormat.Format64bppArgb:
				case PixelFormat.Format64bppPArgb:
					return 64;

				case PixelFormat.Format24bppRgb:
					return 24;

				// Every 16-bit variant reports 16, including the grayscale and 565 formats.
				case PixelFormat.Format16bppArgb1555:
				case PixelFormat.Format16bppGrayScale:
				case PixelFormat.Format16bppRgb555:
				case PixelFormat.Format16bppRgb565:
					return 16;

				case PixelFormat.Format1bppIndexed:
					return 1;

				case PixelFormat.Format4bppIndexed:
					return 4;

				case PixelFormat.Format8bppIndexed:
					return 8;

				case PixelFormat.Format48bppRgb:
					return 48;

				// Any format not listed, such as PixelFormat.Undefined, is reported as 32 bits
				// rather than raising an error.
				default:
					return 32;
			}
		}

		/// <summary>
		/// Chooses a GDI+ pixel format for a bit depth. Several formats share a depth, so one
		/// representative is picked per depth, and a format passed through ToBitsPixel and back may
		/// come out as a different format of the same depth.
		/// </summary>
		public static PixelFormat ToPixelFormat(byte bitsPixel)
		{
			switch (bitsPixel)
			{
				case 1:
					return PixelFormat.Format1bppIndexed;

				case 4:
					return PixelFormat.Format4bppIndexed;

				case 8:
					return PixelFormat.Format8bppIndexed;

				// All 16-bit formats come back as Format16bppArgb1555. For example,
				// Format16bppRgb565 gives 16 in ToBitsPixel, and 16 returns here as
				// Format16bppArgb1555.
				case 16:
					return PixelFormat.Format16bppArgb1555;

				case 24:
					return PixelFormat.Format24bppRgb;

				// 32 bits gives the non-premultiplied Format32bppArgb, so Format32bppRgb and
				// Format32bppPArgb both become Format32bppArgb after a round trip.
				case 32:
					return PixelFormat.Format32bppArgb;

				case 48:
					return PixelFormat.Format48bppRgb;

				// 64 bits gives the premultiplied Format64bppPArgb, so Format64bppArgb becomes
				// Format64bppPArgb after a round trip.
				case 64:
					return PixelFormat.Format64bppPArgb;
			}

			// Any other depth, such as 0, 2 or 12, yields Canonical, which ToBitsPixel reads back
			// as 32.
			return PixelFormat.Canonical;
		}

		/// <summary>
		/// Maps the native range closure kind to the managed RangeType. The four members pair by
		/// name, and ToUGRangeType is the inverse.
		/// </summary>
		public static RangeType ToRangeType(UGC.UGRangeInfo.RangeType type)
		{
			switch (type)
			{
				case UGC.UGRangeInfo.RangeType.CLOSECLOSE:
					return RangeType.CloseClose;

				case UGC.UGRangeInfo.RangeType.OPENCLOSE:
					return RangeType.OpenClose;

				case UGC.UGRangeInfo.RangeType.CLOSEOPEN:
					return RangeType.CloseOpen;

				case UGC.UGRangeInfo.RangeType.OPENOPEN:
					return RangeType.OpenOpen;
			}

			// An unmapped native closure kind throws instead of defaulting to any of the four
			// kinds.
			throw new InvalidEnumArgumentException("type", (int)type, typeof(RangeType));
		}

		/// <summary>
		/// Inverse of ToRangeType with the same four pairs; both switches must change together.
		/// </summary>
		public static UGC.UGRangeInfo.RangeType ToUGRangeType(RangeType type)
		{
			switch (type)
			{
				case RangeType.CloseClose:
					return UGC.UGRangeInfo.RangeType.CLOSECLOSE;

				case RangeType.OpenClose:
					return UGC.UGRangeInfo.RangeType.OPENCLOSE;

				case RangeType.CloseOpen:
					return UGC.UGRangeInfo.RangeType.CLOSEOPEN;

				case RangeType.OpenOpen:
					return UGC.UGRangeInfo.RangeType.OPENOPEN;
			}

			throw new InvalidEnumArgumentException("type", (int)type, typeof(RangeType));
		}

		/// <summary>
		/// Maps the native domain kind to the managed DomainType. The four members pair by name,
		/// the NOT variants included, and ToUGDomainType is the inverse.
		/// </summary>
		public static DomainType ToDomainType(UGC.UGDomainBase.DomainType type)
		{
			switch (type)
			{
				case UGC.UGDomainBase.DomainType.RANGE:
					return DomainType.Range;

				case UGC.UGDomainBase.DomainType.CODE:
					return DomainType.Code;

				case UGC.UGDomainBase.DomainType.RANGENOT:
					return DomainType.RangeNot;

				case UGC.UGDomainBase.DomainType.CODENOT:
					return DomainType.CodeNot;
			}

			throw new InvalidEnumArgumentException("type", (int)type, typeof(DomainType));
		}

		public static UGC.UGDomainBase.DomainType ToUGDomainType(DomainType type)
		{
			switch (type)
			{
				case DomainType.Range:
					return UGC.UGDomainBase.DomainType.RANGE;

				case DomainType.Code:
					return UGC.UGDomainBase.DomainType.CODE;

				case DomainType.RangeNot:
					return UGC.UGDomainBase.DomainType.RANGENOT;

				case DomainType.CodeNot:
					return UGC.UGDomainBase.DomainType.CODENOT;
			}

			throw new InvalidEnumArgumentException("type", (int)type, typeof(DomainType));
		}

		/// <summary>
		/// Reports GPU raster support as a managed value. The four native states map one to one,
		/// with the Cuda prefix dropped from each name. There is no reverse conversion.
		/// </summary>
		public static CUDACapability ToCUDACapability(UGC.UGCUDARaster.CUDACapability value)
		{
			switch (value)
			{
				case UGC.UGCUDARaster.CUDACapability.CudaCapable:
					return CUDACapability.Capable;
				case UGC.UGCUDARaster.CUDACapability.CudaNoDevice:
					return CUDACapability.NoDevice;
				case UGC.UGCUDARaster.CUDACapability.CudaComputeCapabilityInsufficient:
					return CUDACapability.ComputeCapabilityInsufficient;
				case UGC.UGCUDARaster.CUDACapability.CudaDriverInsufficient:
					return CUDACapability.DriverInsufficient;
			}

			// The literal CUDACapability is used as the parameter name in the exception, together
			// with the integer value of the unmapped state.
			throw new InvalidEnumArgumentException("CUDACapability", (int)value, typeof(CUDACapability));
		}

		/// <summary>
		/// Follows the same pattern as ToCUDACapability for the OpenCL states. Here the native and
		/// managed member names are identical, and there is no reverse conversion.
		/// </summary>
		public static OpenCLCapability ToOpenCLCapability(UGC.OpenCLCapability value)
		{
			switch (value)
			{
				case UGC.OpenCLCapability.Capable:
					return OpenCLCapability.Capable;
				case UGC.OpenCLCapability.NoPlatform:
					return OpenCLCapability.NoPlatform;
				case UGC.OpenCLCapability.NoDevice:
					return OpenCLCapability.NoDevice;
				case UGC.OpenCLCapability.DriverInsufficient:
					return OpenCLCapability.DriverInsufficient;
			}

			// Any native OpenCL state not among the four listed throws, with the literal
			// OpenCLCapability as the parameter name.
			throw new InvalidEnumArgumentException("OpenCLCapability", (int)value, typeof(OpenCLCapability));
		}
	}
}
