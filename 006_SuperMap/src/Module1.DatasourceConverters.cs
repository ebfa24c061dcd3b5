/*
 * Translates enum values between the native UGC and NativeLayouts types and the public
 * SuperMap.Data enums, with one static method per enum and direction. Each method is a single
 * switch that assigns a result and returns it, so none of them holds state and they can be called
 * in any order. Every switch ends in a default that throws
 * System.ComponentModel.InvalidEnumArgumentException carrying a parameter name and the raw integer
 * value, so an unmapped value fails at once instead of passing through. Five enums have converters
 * in both directions, and four of those pairs are exact inverses; the spatial query pair is not,
 * because None has no native counterpart of its own.
 */
using UGC;
using NativeLayouts;
using System.ComponentModel;

internal partial class Module1
{
    /// <summary>
    /// Converts a native charset code into the matching SuperMap.Data.Charset member, case by case.
    /// Most pairs share a name apart from the prefix, but several are renamed on the way, so anyone
    /// adding a member must check both enums rather than rely on matching names. Any value not
    /// listed in a case reaches the default and throws, including an integer cast into the enum
    /// that matches no member.
    /// </summary>
    internal static SuperMap.Data.Charset ToSuperMapCharset(NativeLayouts.OGDCCharset.Charset charset)
    {
        SuperMap.Data.Charset charset2;

        switch (charset)
        {
            case NativeLayouts.OGDCCharset.Charset.charsetOEM:
                charset2 = SuperMap.Data.Charset.OEM;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetANSI:
                charset2 = SuperMap.Data.Charset.ANSI;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetDefault:
                charset2 = SuperMap.Data.Charset.Default;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetSymbol:
                charset2 = SuperMap.Data.Charset.Symbol;
                break;
            // The four IA5 codes map to members with an x prefix, so for example charsetIA5German
            // becomes xIA5German.
            case NativeLayouts.OGDCCharset.Charset.charsetIA5:
                charset2 = SuperMap.Data.Charset.xIA5;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetIA5German:
                charset2 = SuperMap.Data.Charset.xIA5German;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetIA5Swedish:
                charset2 = SuperMap.Data.Charset.xIA5Swedish;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetIA5Norwegian:
                charset2 = SuperMap.Data.Charset.xIA5Norwegian;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetUTF7:
                charset2 = SuperMap.Data.Charset.UTF7;
                break;
            // charsetMac maps to the upper-case MAC member.
            case NativeLayouts.OGDCCharset.Charset.charsetMac:
                charset2 = SuperMap.Data.Charset.MAC;
                break;
            // The native ISO2022JP code maps to the ISO2022JP2 member, not to a member named
            // ISO2022JP.
            case NativeLayouts.OGDCCharset.Charset.charsetISO2022JP:
                charset2 = SuperMap.Data.Charset.ISO2022JP2;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetShiftJIS:
                charset2 = SuperMap.Data.Charset.ShiftJIS;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetHangeul:
                charset2 = SuperMap.Data.Charset.Hangeul;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetJohab:
                charset2 = SuperMap.Data.Charset.Johab;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetKorean:
                charset2 = SuperMap.Data.Charset.Korean;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetUnicode:
                charset2 = SuperMap.Data.Charset.Unicode;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetGB18030:
                charset2 = SuperMap.Data.Charset.GB18030;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetCyrillic:
                charset2 = SuperMap.Data.Charset.Cyrillic;
                break;
            // Traditional Chinese is represented on the SuperMap side by the ChineseBIG5 member.
            case NativeLayouts.OGDCCharset.Charset.charsetTraditionalChinese:
                charset2 = SuperMap.Data.Charset.ChineseBIG5;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetWindows1252:
                charset2 = SuperMap.Data.Charset.Windows1252;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetGreek:
                charset2 = SuperMap.Data.Charset.Greek;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetTurkish:
                charset2 = SuperMap.Data.Charset.Turkish;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetVietnamese:
                charset2 = SuperMap.Data.Charset.Vietnamese;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetHebrew:
                charset2 = SuperMap.Data.Charset.Hebrew;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetArabic:
                charset2 = SuperMap.Data.Charset.Arabic;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetBaltic:
                charset2 = SuperMap.Data.Charset.Baltic;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetRussian:
                charset2 = SuperMap.Data.Charset.Russian;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetThai:
                charset2 = SuperMap.Data.Charset.Thai;
                break;
            // The native EE code becomes EastEurope.
            case NativeLayouts.OGDCCharset.Charset.charsetEE:
                charset2 = SuperMap.Data.Charset.EastEurope;
                break;
            case NativeLayouts.OGDCCharset.Charset.charsetUTF8:
                charset2 = SuperMap.Data.Charset.UTF8;
                break;
            default:
                // The exception records "charset", the numeric value of the input and the
                // SuperMap.Data.Charset type; because it derives from ArgumentException, handlers
                // written for bad arguments also catch it.
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("charset", (int)charset, typeof(SuperMap.Data.Charset));
                throw ex;
        }
        // This line is reached only through a break, so charset2 is always assigned here; the
        // definite-assignment check depends on the default case throwing.
        return charset2;
    }

    /// <summary>
    /// Maps the native query cursor type to the public one, handling only CT_DYNAMIC and CT_STATIC,
    /// so any other native value throws. ToOgdcCursorType is its inverse: Dynamic goes to
    /// CT_DYNAMIC and comes back as Dynamic, and Static does the same.
    /// </summary>
    internal static SuperMap.Data.CursorType ToSuperMapCursorType(OgdcQueryDef.CursorType ugType)
    {
        SuperMap.Data.CursorType cursorType;
        switch (ugType)
        {
            case NativeLayouts.OgdcQueryDef.CursorType.CT_DYNAMIC:
                cursorType = SuperMap.Data.CursorType.Dynamic;
                break;
            case NativeLayouts.OgdcQueryDef.CursorType.CT_STATIC:
                cursorType = SuperMap.Data.CursorType.Static;
                break;
            default:
                // Any native cursor value other than the two cases above ends here, and the
                // exception names "ugType" together with the integer value, so the failing raw
                // code can be seen in it.
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("ugType", (int)ugType, typeof(SuperMap.Data.CursorType));
                throw ex;
        }
        return cursorType;
    }

    /// <summary>
    /// Inverse of ToSuperMapCursorType for the two supported cursor types; any other
    /// SuperMap.Data.CursorType value throws instead of falling back to a default cursor.
    /// </summary>
    internal static NativeLayouts.OgdcQueryDef.CursorType ToOgdcCursorType(SuperMap.Data.CursorType type)
    {
        OgdcQueryDef.CursorType result;

        switch (type)
        {
            case SuperMap.Data.CursorType.Dynamic:
                result = OgdcQueryDef.CursorType.CT_DYNAMIC;
                break;
            case SuperMap.Data.CursorType.Static:
                result = OgdcQueryDef.CursorType.CT_STATIC;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.CursorType));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Maps the nine native spatial query modes one-to-one onto the SuperMap.Data members with the
    /// same names. No native value produces SpatialQueryMode.None, so a mode that started as None
    /// comes back as Identity after a round trip through ToUgSpatialQueryMode.
    /// </summary>
    internal static SuperMap.Data.SpatialQueryMode ToSuperMapSpatialQueryMode(UGC.UGSpatialQuery.UGSpatialQueryMode ugSpatialQueryMode)
    {
        SuperMap.Data.SpatialQueryMode result;

        switch (ugSpatialQueryMode)
        {
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_IDENTITY:
                result = SuperMap.Data.SpatialQueryMode.Identity;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_DISJOINT:
                result = SuperMap.Data.SpatialQueryMode.Disjoint;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_INTERSECT:
                result = SuperMap.Data.SpatialQueryMode.Intersect;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_TOUCH:
                result = SuperMap.Data.SpatialQueryMode.Touch;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_OVERLAP:
                result = SuperMap.Data.SpatialQueryMode.Overlap;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_CROSS:
                result = SuperMap.Data.SpatialQueryMode.Cross;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_WITHIN:
                result = SuperMap.Data.SpatialQueryMode.Within;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_CONTAIN:
                result = SuperMap.Data.SpatialQueryMode.Contain;
                break;
            case UGC.UGSpatialQuery.UGSpatialQueryMode.SQM_INNER_INTERSECT:
                result = SuperMap.Data.SpatialQueryMode.InnerIntersect;
                break;
            default:
                // An unlisted native mode, for example one added to the native enum without a
                // matching case here, throws instead of being silently mapped to some other mode.
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("ugSpatialQueryMode", (int)ugSpatialQueryMode, typeof(SuperMap.Data.SpatialQueryMode));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Reverse of ToSuperMapSpatialQueryMode, with one extra case for None.
    /// </summary>
    internal static UGC.UGSpatialQuery.UGSpatialQueryMode ToUgSpatialQueryMode(SuperMap.Data.SpatialQueryMode spatialQueryMode)
    {
        UGC.UGSpatialQuery.UGSpatialQueryMode result;

        switch (spatialQueryMode)
        {
            // None has no native mode of its own and is sent as SQM_IDENTITY, the same value
            // Identity produces, so None goes to SQM_IDENTITY and comes back as Identity; code
            // that compares a mode after a round trip must treat the two as equal.
            case SuperMap.Data.SpatialQueryMode.None:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_IDENTITY;
                break;
            case SuperMap.Data.SpatialQueryMode.Identity:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_IDENTITY;
                break;
            case SuperMap.Data.SpatialQueryMode.Disjoint:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_DISJOINT;
                break;
            case SuperMap.Data.SpatialQueryMode.Intersect:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_INTERSECT;
                break;
            case SuperMap.Data.SpatialQueryMode.Touch:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_TOUCH;
                break;
            case SuperMap.Data.SpatialQueryMode.Overlap:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_OVERLAP;
                break;
            case SuperMap.Data.SpatialQueryMode.Cross:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_CROSS;
                break;
            case SuperMap.Data.SpatialQueryMode.Within:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_WITHIN;
                break;
            case SuperMap.Data.SpatialQueryMode.Contain:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_CONTAIN;
                break;
            case SuperMap.Data.SpatialQueryMode.InnerIntersect:
                result = UGSpatialQuery.UGSpatialQueryMode.SQM_INNER_INTERSECT;
                break;
            default:
                // The exception reports the raw integer, so a value cast as (SpatialQueryMode)99
                // would be reported as 99 along with the SpatialQueryMode type.
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("spatialQueryMode", (int)spatialQueryMode, typeof(SuperMap.Data.SpatialQueryMode));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Maps the two native join kinds, INNER_JOIN and LEFT_JOIN, to InnerJoin and LeftJoin; any
    /// other native join value throws.
    /// </summary>
    internal static SuperMap.Data.JoinType ToSuperMapJoinType(NativeLayouts.OgdcJoinItem.JoinType ugJoinType)
    {
        SuperMap.Data.JoinType result;

        switch (ugJoinType)
        {
            case NativeLayouts.OgdcJoinItem.JoinType.INNER_JOIN:
                result = SuperMap.Data.JoinType.InnerJoin;
                break;
            case NativeLayouts.OgdcJoinItem.JoinType.LEFT_JOIN:
                result = SuperMap.Data.JoinType.LeftJoin;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("ugJoinType", (int)ugJoinType, typeof(SuperMap.Data.JoinType));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Inverse of ToSuperMapJoinType; together the two methods round-trip each of the two join
    /// kinds unchanged.
    /// </summary>
    internal static NativeLayouts.OgdcJoinItem.JoinType ToOgdcJoinType(SuperMap.Data.JoinType joinType)
    {
        NativeLayouts.OgdcJoinItem.JoinType result;

        switch (joinType)
        {
            case SuperMap.Data.JoinType.InnerJoin:
                result = NativeLayouts.OgdcJoinItem.JoinType.INNER_JOIN;
                break;
            case SuperMap.Data.JoinType.LeftJoin:
                result = NativeLayouts.OgdcJoinItem.JoinType.LEFT_JOIN;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("joinType", (int)joinType, typeof(SuperMap.Data.JoinType));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Maps the five native log intervals, TI_NONE through TI_MONTH, to the LogTimeInterval members
    /// with matching names; TI_NONE is a handled value and maps to None rather than throwing.
    /// </summary>
    internal static SuperMap.Data.LogTimeInterval ToSuperMapLogTimeInterval(UGC.UGLogFile.TimeInterval ugTimeInterval)
    {
        SuperMap.Data.LogTimeInterval result;

        switch (ugTimeInterval)
        {
            case UGLogFile.TimeInterval.TI_NONE:
                result = SuperMap.Data.LogTimeInterval.None;
                break;
            case UGLogFile.TimeInterval.TI_HOUR:
                result = SuperMap.Data.LogTimeInterval.Hour;
                break;
            case UGLogFile.TimeInterval.TI_DAY:
                result = SuperMap.Data.LogTimeInterval.Day;
                break;
            case UGLogFile.TimeInterval.TI_WEEK:
                result = SuperMap.Data.LogTimeInterval.Week;
                break;
            case UGLogFile.TimeInterval.TI_MONTH:
                result = SuperMap.Data.LogTimeInterval.Month;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("ugTimeInterval", (int)ugTimeInterval, typeof(SuperMap.Data.LogTimeInterval));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Inverse of ToSuperMapLogTimeInterval over the same five members, so a round trip returns the
    /// starting value; for example Week goes to TI_WEEK and back to Week.
    /// </summary>
    internal static UGC.UGLogFile.TimeInterval ToUgLogTimeInterval(SuperMap.Data.LogTimeInterval timeInterval)
    {
        UGC.UGLogFile.TimeInterval result;

        switch (timeInterval)
        {
            case SuperMap.Data.LogTimeInterval.None:
                result = UGLogFile.TimeInterval.TI_NONE;
                break;
            case SuperMap.Data.LogTimeInterval.Hour:
                result = UGLogFile.TimeInterval.TI_HOUR;
                break;
            case SuperMap.Data.LogTimeInterval.Day:
                result = UGLogFile.TimeInterval.TI_DAY;
                break;
            case SuperMap.Data.LogTimeInterval.Week:
                result = UGLogFile.TimeInterval.TI_WEEK;
                break;
            case SuperMap.Data.LogTimeInterval.Month:
                result = UGLogFile.TimeInterval.TI_MONTH;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("timeInterval", (int)timeInterval, typeof(SuperMap.Data.LogTimeInterval));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Maps the native post option to the version conflict option, turning opTarget, opCurrent and
    /// opCommon into Target, Current and Common.
    /// </summary>
    internal static SuperMap.Data.VersionConflictOption ToSuperMapVersionConflictOption(UGC.UGPostOption value)
    {
        SuperMap.Data.VersionConflictOption result;
        switch (value)
        {
            case UGPostOption.opTarget:
                result = SuperMap.Data.VersionConflictOption.Target;
                break;
            case UGPostOption.opCurrent:
                result = SuperMap.Data.VersionConflictOption.Current;
                break;
            case UGPostOption.opCommon:
                result = SuperMap.Data.VersionConflictOption.Common;
                break;
            default:
                // The argument name passed here is "value", matching this method's parameter.
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.Data.VersionConflictOption));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Inverse of ToSuperMapVersionConflictOption; the three members round-trip unchanged, and any
    /// other value throws.
    /// </summary>
    internal static UGC.UGPostOption ToUgPostOption(SuperMap.Data.VersionConflictOption value)
    {
        UGC.UGPostOption result;
        switch (value)
        {
            case SuperMap.Data.VersionConflictOption.Target:
                result = UGPostOption.opTarget;
                break;
            case SuperMap.Data.VersionConflictOption.Current:
                result = UGPostOption.opCurrent;
                break;
            case SuperMap.Data.VersionConflictOption.Common:
                result = UGPostOption.opCommon;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.Data.VersionConflictOption));
                throw ex;
        }
        return result;
    }

    /// <summary>
    /// Converts the public border fill type to the native one; this file has no method for the
    /// other direction. None, Image and Text map to the ut values with the same names, while Symbol
    /// is renamed to utMarker on the way.
    /// </summary>
    internal static UGC.UGGeoMapDecorateBorder.UGFillType ToUgFillType(SuperMap.Data.GeoMapBorderFillType value)
    {
        UGC.UGGeoMapDecorateBorder.UGFillType result;
        switch (value)
        {
            case SuperMap.Data.GeoMapBorderFillType.None:
                result = UGGeoMapDecorateBorder.UGFillType.utNone;
                break;
            case SuperMap.Data.GeoMapBorderFillType.Image:
                result = UGGeoMapDecorateBorder.UGFillType.utImage;
                break;
            case SuperMap.Data.GeoMapBorderFillType.Text:
                result = UGGeoMapDecorateBorder.UGFillType.utText;
                break;
            // There is no native member named for Symbol, so it maps to utMarker.
            case SuperMap.Data.GeoMapBorderFillType.Symbol:
                result = UGGeoMapDecorateBorder.UGFillType.utMarker;
                break;
            default:
                InvalidEnumArgumentException ex = new InvalidEnumArgumentException("value", (int)value, typeof(SuperMap.Data.GeoMapBorderFillType));
                throw ex;
        }
        return result;
    }
}
