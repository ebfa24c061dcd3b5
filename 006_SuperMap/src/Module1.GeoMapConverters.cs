/*
 * Converts enumeration values between the SuperMap.Data types and the nested enums of the UGC
 * classes used for decorated map borders, grid margins, scale bars and direction arrows, plus
 * integer code tables for units and engine families. Every method is a stateless static switch
 * that pairs members by name, so the result never depends on how either enum numbers its members.
 * Most conversions come in pairs, one per direction, and each pair maps the same members both
 * ways, so a value sent out and back returns unchanged. Any input without a case, including a
 * member added to only one side or an arbitrary integer cast into an enum, falls to the default
 * branch and throws InvalidEnumArgumentException with the parameter name, the raw value and an
 * enum type. The methods share no state and need no call order.
 */
using System.ComponentModel;
using SuperMap.Data;

internal partial class Module1
{
    /// <summary>
    /// Reads a UGC border fill type into the public GeoMapBorderFillType; the four members None,
    /// Image, Text and Symbol share their names on both sides. Any other underlying value throws
    /// instead of being mapped to a default.
    /// </summary>
    internal static GeoMapBorderFillType ToGeoMapBorderFillType(UGC.UGGeoMapDecorateBorder.UGFillType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapDecorateBorder.UGFillType.None:
                // None is a real member on both sides, so a border with no fill converts like any
                // other value and does not throw.
                return GeoMapBorderFillType.None;
            case UGC.UGGeoMapDecorateBorder.UGFillType.Image:
                return GeoMapBorderFillType.Image;
            case UGC.UGGeoMapDecorateBorder.UGFillType.Text:
                return GeoMapBorderFillType.Text;
            case UGC.UGGeoMapDecorateBorder.UGFillType.Symbol:
                return GeoMapBorderFillType.Symbol;
            default:
                // The exception reports the rejected value cast to int together with the target
                // enum type, so the message shows which raw number had no public counterpart.
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderFillType));
        }
    }

    /// <summary>
    /// Converts the public corner starting mode to the UGC UGZJRoteBase enum. ToCornerFillStartMode
    /// below is its exact inverse over the same four corners, so LeftBottom goes out as
    /// UGZJRoteBase.LeftBottom and comes back as LeftBottom.
    /// </summary>
    internal static UGC.UGGeoMapDecorateBorder.UGZJRoteBase ToUGCornerFillStartMode(CornerFillStartMode value)
    {
        switch (value)
        {
            case CornerFillStartMode.LeftTop:
                return UGC.UGGeoMapDecorateBorder.UGZJRoteBase.LeftTop;
            case CornerFillStartMode.LeftBottom:
                return UGC.UGGeoMapDecorateBorder.UGZJRoteBase.LeftBottom;
            case CornerFillStartMode.RightBottom:
                return UGC.UGGeoMapDecorateBorder.UGZJRoteBase.RightBottom;
            case CornerFillStartMode.RightTop:
                return UGC.UGGeoMapDecorateBorder.UGZJRoteBase.RightTop;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerFillStartMode));
        }
    }

    /// <summary>
    /// Inverse of ToUGCornerFillStartMode: each of the four UGZJRoteBase corners returns the
    /// CornerFillStartMode member with the same name, and an unlisted value throws rather than
    /// picking a corner.
    /// </summary>
    internal static CornerFillStartMode ToCornerFillStartMode(UGC.UGGeoMapDecorateBorder.UGZJRoteBase value)
    {
        switch (value)
        {
            case UGC.UGGeoMapDecorateBorder.UGZJRoteBase.LeftTop:
                return CornerFillStartMode.LeftTop;
            case UGC.UGGeoMapDecorateBorder.UGZJRoteBase.LeftBottom:
                return CornerFillStartMode.LeftBottom;
            case UGC.UGGeoMapDecorateBorder.UGZJRoteBase.RightBottom:
                return CornerFillStartMode.RightBottom;
            case UGC.UGGeoMapDecorateBorder.UGZJRoteBase.RightTop:
                return CornerFillStartMode.RightTop;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerFillStartMode));
        }
    }

    /// <summary>
    /// Maps the two public fill directions, Outer and Inner, onto UGRoteBase. Only these two cases
    /// exist, so an int cast into FillDirectionType with any other number throws here before it
    /// reaches the UGC side.
    /// </summary>
    internal static UGC.UGGeoMapDecorateBorder.UGRoteBase ToUGFillDirection(FillDirectionType value)
    {
        switch (value)
        {
            case FillDirectionType.Outer:
                return UGC.UGGeoMapDecorateBorder.UGRoteBase.Outer;
            case FillDirectionType.Inner:
                return UGC.UGGeoMapDecorateBorder.UGRoteBase.Inner;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(FillDirectionType));
        }
    }

    /// <summary>
    /// Reverse of ToUGFillDirection for Outer and Inner; the exception names FillDirectionType, the
    /// type being produced, so the message points at the public enum.
    /// </summary>
    internal static FillDirectionType ToFillDirectionType(UGC.UGGeoMapDecorateBorder.UGRoteBase value)
    {
        switch (value)
        {
            case UGC.UGGeoMapDecorateBorder.UGRoteBase.Outer:
                return FillDirectionType.Outer;
            case UGC.UGGeoMapDecorateBorder.UGRoteBase.Inner:
                return FillDirectionType.Inner;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(FillDirectionType));
        }
    }

    /// <summary>
    /// Converts the public border style into UGBorderType: None, SingleLine and Complex. Because
    /// matching is by member name, the two enums may number these three members differently without
    /// changing the result.
    /// </summary>
    internal static UGC.UGGeoMapDecorateBorder.UGBorderType ToUGBorderType(GeoMapBorderType value)
    {
        switch (value)
        {
            case GeoMapBorderType.None:
                return UGC.UGGeoMapDecorateBorder.UGBorderType.None;
            case GeoMapBorderType.SingleLine:
                return UGC.UGGeoMapDecorateBorder.UGBorderType.SingleLine;
            case GeoMapBorderType.Complex:
                return UGC.UGGeoMapDecorateBorder.UGBorderType.Complex;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderType));
        }
    }

    /// <summary>
    /// Reads a UGBorderType back into GeoMapBorderType with the same three member pairs as
    /// ToUGBorderType, so a round trip through both methods returns the starting value.
    /// </summary>
    internal static GeoMapBorderType ToGeoMapBorderType(UGC.UGGeoMapDecorateBorder.UGBorderType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapDecorateBorder.UGBorderType.None:
                return GeoMapBorderType.None;
            case UGC.UGGeoMapDecorateBorder.UGBorderType.SingleLine:
                return GeoMapBorderType.SingleLine;
            case UGC.UGGeoMapDecorateBorder.UGBorderType.Complex:
                return GeoMapBorderType.Complex;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapBorderType));
        }
    }

    /// <summary>
    /// The five UGC corner line extension kinds map one to one onto CornerLineExtensionType members
    /// of the same name; ToUGCornerLineExtensionType below is the matching reverse.
    /// </summary>
    internal static CornerLineExtensionType ToCornerLineExtensionType(UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.OutLine:
                return CornerLineExtensionType.OutLine;
            case UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.OutFrame:
                return CornerLineExtensionType.OutFrame;
            case UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.SingleLineFrame:
                return CornerLineExtensionType.SingleLineFrame;
            case UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.InLine:
                return CornerLineExtensionType.InLine;
            case UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.InFrame:
                return CornerLineExtensionType.InFrame;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerLineExtensionType));
        }
    }

    /// <summary>
    /// Reverse of ToCornerLineExtensionType over the same five members. A new public member needs a
    /// case here and one in that method, or converting it in either direction throws.
    /// </summary>
    internal static UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType ToUGCornerLineExtensionType(CornerLineExtensionType value)
    {
        switch (value)
        {
            case CornerLineExtensionType.OutLine:
                return UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.OutLine;
            case CornerLineExtensionType.OutFrame:
                return UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.OutFrame;
            case CornerLineExtensionType.SingleLineFrame:
                return UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.SingleLineFrame;
            case CornerLineExtensionType.InLine:
                return UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.InLine;
            case CornerLineExtensionType.InFrame:
                return UGC.UGGeoMapDecorateBorder.UGCornerLineExtensionType.InFrame;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerLineExtensionType));
        }
    }

    /// <summary>
    /// Converts the public grid kind into UGGeoMapMargin.MarginType, so on the UGC side the margin
    /// enum carries the grid kind: ReferenceGrid, MeasuredGrid and Graticule each go to the member
    /// of the same name.
    /// </summary>
    internal static UGC.UGGeoMapMargin.MarginType ToUGMarginType(GeoMapGridType value)
    {
        switch (value)
        {
            case GeoMapGridType.ReferenceGrid:
                return UGC.UGGeoMapMargin.MarginType.ReferenceGrid;
            case GeoMapGridType.MeasuredGrid:
                return UGC.UGGeoMapMargin.MarginType.MeasuredGrid;
            case GeoMapGridType.Graticule:
                return UGC.UGGeoMapMargin.MarginType.Graticule;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapGridType));
        }
    }

    /// <summary>
    /// Reverse of ToUGMarginType for the three grid kinds; a MarginType value outside them throws
    /// with GeoMapGridType named as the target.
    /// </summary>
    internal static GeoMapGridType ToGeoMapGridType(UGC.UGGeoMapMargin.MarginType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.MarginType.ReferenceGrid:
                return GeoMapGridType.ReferenceGrid;
            case UGC.UGGeoMapMargin.MarginType.MeasuredGrid:
                return GeoMapGridType.MeasuredGrid;
            case UGC.UGGeoMapMargin.MarginType.Graticule:
                return GeoMapGridType.Graticule;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapGridType));
        }
    }

    /// <summary>
    /// Here the names differ between the two sides, so the pairing must be read from the cases:
    /// GRID_NONE becomes None, GRID_CROSS becomes CrossLine and GRID_LINE becomes SolidLine.
    /// </summary>
    internal static GeoMapGridLineType ToGeoMapGridLineType(UGC.UGGeoMapMargin.GridType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.GridType.GRID_NONE:
                return GeoMapGridLineType.None;
            case UGC.UGGeoMapMargin.GridType.GRID_CROSS:
                return GeoMapGridLineType.CrossLine;
            case UGC.UGGeoMapMargin.GridType.GRID_LINE:
                return GeoMapGridLineType.SolidLine;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapGridLineType));
        }
    }

    /// <summary>
    /// Reverse of ToGeoMapGridLineType using the same three pairings, so SolidLine goes out as
    /// GRID_LINE and CrossLine as GRID_CROSS. Keeping both methods in step is what makes a round
    /// trip return the starting value.
    /// </summary>
    internal static UGC.UGGeoMapMargin.GridType ToUGGridType(GeoMapGridLineType value)
    {
        switch (value)
        {
            case GeoMapGridLineType.None:
                return UGC.UGGeoMapMargin.GridType.GRID_NONE;
            case GeoMapGridLineType.CrossLine:
                return UGC.UGGeoMapMargin.GridType.GRID_CROSS;
            case GeoMapGridLineType.SolidLine:
                return UGC.UGGeoMapMargin.GridType.GRID_LINE;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapGridLineType));
        }
    }

    /// <summary>
    /// Reads the UGC horizontal text position into HorizontalTextPositionType. Left, Middle and
    /// Right each keep their name, and ToUGHorizontalTextPosType is the reverse.
    /// </summary>
    internal static HorizontalTextPositionType ToHorizontalTextPositionType(UGC.UGGeoMapMargin.HorizontalTextPosType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.HorizontalTextPosType.Left:
                return HorizontalTextPositionType.Left;
            case UGC.UGGeoMapMargin.HorizontalTextPosType.Middle:
                return HorizontalTextPositionType.Middle;
            case UGC.UGGeoMapMargin.HorizontalTextPosType.Right:
                return HorizontalTextPositionType.Right;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(HorizontalTextPositionType));
        }
    }

    /// <summary>
    /// Converts the public horizontal text position to the UGC enum for the same three members as
    /// ToHorizontalTextPositionType, throwing for any other value.
    /// </summary>
    internal static UGC.UGGeoMapMargin.HorizontalTextPosType ToUGHorizontalTextPosType(HorizontalTextPositionType value)
    {
        switch (value)
        {
            case HorizontalTextPositionType.Left:
                return UGC.UGGeoMapMargin.HorizontalTextPosType.Left;
            case HorizontalTextPositionType.Middle:
                return UGC.UGGeoMapMargin.HorizontalTextPosType.Middle;
            case HorizontalTextPositionType.Right:
                return UGC.UGGeoMapMargin.HorizontalTextPosType.Right;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(HorizontalTextPositionType));
        }
    }

    /// <summary>
    /// Reads the UGC vertical text position into VerticalTextPositionType over Top, Middle and
    /// Bottom, each going to the member of the same name.
    /// </summary>
    internal static VerticalTextPositionType ToVerticalTextPositionType(UGC.UGGeoMapMargin.VerticalTextPosType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.VerticalTextPosType.Top:
                return VerticalTextPositionType.Top;
            case UGC.UGGeoMapMargin.VerticalTextPosType.Middle:
                return VerticalTextPositionType.Middle;
            case UGC.UGGeoMapMargin.VerticalTextPosType.Bottom:
                return VerticalTextPositionType.Bottom;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(VerticalTextPositionType));
        }
    }

    /// <summary>
    /// Reverse of ToVerticalTextPositionType. Middle appears in both the horizontal and the
    /// vertical enums, but each method switches only over its own enum type, so the two are kept
    /// apart by the compiler.
    /// </summary>
    internal static UGC.UGGeoMapMargin.VerticalTextPosType ToUGVerticalTextPosType(VerticalTextPositionType value)
    {
        switch (value)
        {
            case VerticalTextPositionType.Top:
                return UGC.UGGeoMapMargin.VerticalTextPosType.Top;
            case VerticalTextPositionType.Middle:
                return UGC.UGGeoMapMargin.VerticalTextPosType.Middle;
            case VerticalTextPositionType.Bottom:
                return UGC.UGGeoMapMargin.VerticalTextPosType.Bottom;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(VerticalTextPositionType));
        }
    }

    /// <summary>
    /// Corner text has only two positions, Out and Middle, and any other UGC value throws.
    /// </summary>
    internal static CornerTextPositionType ToCornerTextPositionType(UGC.UGGeoMapMargin.CornerTextPosType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.CornerTextPosType.Out:
                return CornerTextPositionType.Out;
            case UGC.UGGeoMapMargin.CornerTextPosType.Middle:
                return CornerTextPositionType.Middle;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerTextPositionType));
        }
    }

    /// <summary>
    /// Reverse of ToCornerTextPositionType for Out and Middle; a round trip through both returns
    /// the starting value.
    /// </summary>
    internal static UGC.UGGeoMapMargin.CornerTextPosType ToUGCornerTextPosType(CornerTextPositionType value)
    {
        switch (value)
        {
            case CornerTextPositionType.Out:
                return UGC.UGGeoMapMargin.CornerTextPosType.Out;
            case CornerTextPositionType.Middle:
                return UGC.UGGeoMapMargin.CornerTextPosType.Middle;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(CornerTextPositionType));
        }
    }

    /// <summary>
    /// Converts the UGC grid text placement, one of AllAround, Corner, AllAroundAndCorner or None,
    /// into the public member with the same name. The combined AllAroundAndCorner is mapped here as
    /// a member of its own, not assembled from the other two.
    /// </summary>
    internal static MapGridTextType ToMapGridTextType(UGC.UGGeoMapMargin.MapGridTextType value)
    {
        switch (value)
        {
            case UGC.UGGeoMapMargin.MapGridTextType.AllAround:
                return MapGridTextType.AllAround;
            case UGC.UGGeoMapMargin.MapGridTextType.Corner:
                return MapGridTextType.Corner;
            case UGC.UGGeoMapMargin.MapGridTextType.AllAroundAndCorner:
                return MapGridTextType.AllAroundAndCorner;
            case UGC.UGGeoMapMargin.MapGridTextType.None:
                return MapGridTextType.None;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(VerticalTextPositionType));
        }
    }

    /// <summary>
    /// Reverse of ToMapGridTextType over the same four members, so a value converted out and back
    /// returns unchanged.
    /// </summary>
    internal static UGC.UGGeoMapMargin.MapGridTextType ToUGMapGridTextType(MapGridTextType value)
    {
        switch (value)
        {
            case MapGridTextType.AllAround:
                return UGC.UGGeoMapMargin.MapGridTextType.AllAround;
            case MapGridTextType.Corner:
                return UGC.UGGeoMapMargin.MapGridTextType.Corner;
            case MapGridTextType.AllAroundAndCorner:
                return UGC.UGGeoMapMargin.MapGridTextType.AllAroundAndCorner;
            case MapGridTextType.None:
                return UGC.UGGeoMapMargin.MapGridTextType.None;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(VerticalTextPositionType));
        }
    }

    /// <summary>
    /// Reads the UGC scale bar style into GeoMapScaleType. All nine styles, from Text and Grid
    /// through the railway, Ruler, Barrier and GreatWall forms to Sawtooth, map to the member of
    /// the same name, and ToUGScaleType is the exact reverse.
    /// </summary>
    internal static GeoMapScaleType ToGeoMapScaleType(UGC.UGGeoScale.ScaleType value)
    {
        switch (value)
        {
            case UGC.UGGeoScale.ScaleType.Text:
                return GeoMapScaleType.Text;
            case UGC.UGGeoScale.ScaleType.Grid:
                return GeoMapScaleType.Grid;
            case UGC.UGGeoScale.ScaleType.Railway:
                return GeoMapScaleType.Railway;
            case UGC.UGGeoScale.ScaleType.RailwayMidSplit:
                return GeoMapScaleType.RailwayMidSplit;
            case UGC.UGGeoScale.ScaleType.Ruler:
                return GeoMapScaleType.Ruler;
            case UGC.UGGeoScale.ScaleType.Barrier:
                return GeoMapScaleType.Barrier;
            case UGC.UGGeoScale.ScaleType.GreatWall:
                return GeoMapScaleType.GreatWall;
            case UGC.UGGeoScale.ScaleType.LineCrossRailway:
                return GeoMapScaleType.LineCrossRailway;
            case UGC.UGGeoScale.ScaleType.Sawtooth:
                return GeoMapScaleType.Sawtooth;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapScaleType));
        }
    }

    /// <summary>
    /// Converts the public scale bar style to UGGeoScale.ScaleType for the same nine members. A
    /// style added to GeoMapScaleType needs a case both here and in ToGeoMapScaleType.
    /// </summary>
    internal static UGC.UGGeoScale.ScaleType ToUGScaleType(GeoMapScaleType value)
    {
        switch (value)
        {
            case GeoMapScaleType.Text:
                return UGC.UGGeoScale.ScaleType.Text;
            case GeoMapScaleType.Grid:
                return UGC.UGGeoScale.ScaleType.Grid;
            case GeoMapScaleType.Railway:
                return UGC.UGGeoScale.ScaleType.Railway;
            case GeoMapScaleType.RailwayMidSplit:
                return UGC.UGGeoScale.ScaleType.RailwayMidSplit;
            case GeoMapScaleType.Ruler:
                return UGC.UGGeoScale.ScaleType.Ruler;
            case GeoMapScaleType.Barrier:
                return UGC.UGGeoScale.ScaleType.Barrier;
            case GeoMapScaleType.GreatWall:
                return UGC.UGGeoScale.ScaleType.GreatWall;
            case GeoMapScaleType.LineCrossRailway:
                return UGC.UGGeoScale.ScaleType.LineCrossRailway;
            case GeoMapScaleType.Sawtooth:
                return UGC.UGGeoScale.ScaleType.Sawtooth;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(GeoMapScaleType));
        }
    }

    /// <summary>
    /// Turns a numeric unit code into the Unit enum by exact match against a fixed table of
    /// thirteen codes. A code with no entry, such as 0, throws rather than being rounded to a
    /// nearby unit.
    /// </summary>
    internal static Unit ToUnit(long value)
    {
        switch (value)
        {
            // Each case compares against the long input, so 3048 yields Unit.Foot and 10000000
            // yields Unit.Kilometer; the numbers must match exactly.
            case 10:
                return Unit.Millimeter;
            case 100:
                return Unit.Centimeter;
            case 1000:
                return Unit.Decimeter;
            case 10000:
                return Unit.Meter;
            // Case order has no effect. The list is not sorted, with 254 following 10000, and a
            // switch matches each code exactly.
            case 254:
                return Unit.Inch;
            case 3048:
                return Unit.Foot;
            case 9144:
                return Unit.Yard;
            case 10000000:
                return Unit.Kilometer;
            case 16090000:
                return Unit.Mile;
            case 1000000485:
                return Unit.Second;
            case 1000029089:
                return Unit.Minute;
            case 1001745329:
                return Unit.Degree;
            case 1100000000:
                return Unit.Radian;
            default:
                // For an unknown code the exception receives the code cast to int, because
                // InvalidEnumArgumentException takes its invalid value as an int.
                throw new InvalidEnumArgumentException("value", (int)value, typeof(Unit));
        }
    }

    /// <summary>
    /// Converts the public north arrow style to UGGeoDirection.DirectionType across eleven members,
    /// from the plain and circled arrows through the FourDirection and EightDirection forms to
    /// ImageFile and ThreeNorth. ToNorthArrowStyleType below reverses it.
    /// </summary>
    internal static UGC.UGGeoDirection.DirectionType ToUGDirectionType(NorthArrowStyleType value)
    {
        switch (value)
        {
            case NorthArrowStyleType.ArrowWithShadow:
                return UGC.UGGeoDirection.DirectionType.ArrowWithShadow;
            case NorthArrowStyleType.ArrowInsideCircle:
                return UGC.UGGeoDirection.DirectionType.ArrowInsideCircle;
            case NorthArrowStyleType.ArrowRightFillWithColor:
                return UGC.UGGeoDirection.DirectionType.ArrowRightFillWithColor;
            case NorthArrowStyleType.ArrowRightFillWithColorInside:
                return UGC.UGGeoDirection.DirectionType.ArrowRightFillWithColorInside;
            case NorthArrowStyleType.FourDirection:
                return UGC.UGGeoDirection.DirectionType.FourDirection;
            case NorthArrowStyleType.EightDirection:
                return UGC.UGGeoDirection.DirectionType.EightDirection;
            case NorthArrowStyleType.FourDirectionWithCircle:
                return UGC.UGGeoDirection.DirectionType.FourDirectionWithCircle;
            case NorthArrowStyleType.EightDirectionWithCircle:
                return UGC.UGGeoDirection.DirectionType.EightDirectionWithCircle;
            case NorthArrowStyleType.TwoArrowWithCircle:
                return UGC.UGGeoDirection.DirectionType.TwoArrowWithCircle;
            case NorthArrowStyleType.ImageFile:
                // ImageFile is passed through only as a style value; no image data is part of this
                // conversion.
                return UGC.UGGeoDirection.DirectionType.ImageFile;
            case NorthArrowStyleType.ThreeNorth:
                return UGC.UGGeoDirection.DirectionType.ThreeNorth;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(NorthArrowStyleType));
        }
    }
    /// <summary>
    /// Reverse of ToUGDirectionType with the same eleven name pairs, so a style read back from the
    /// UGC side matches the one that was set. An unlisted DirectionType throws.
    /// </summary>
    internal static NorthArrowStyleType ToNorthArrowStyleType(UGC.UGGeoDirection.DirectionType value)
    {
        switch (value)
        {
            case UGC.UGGeoDirection.DirectionType.ArrowWithShadow:
                return NorthArrowStyleType.ArrowWithShadow;
            case UGC.UGGeoDirection.DirectionType.ArrowInsideCircle:
                return NorthArrowStyleType.ArrowInsideCircle;
            case UGC.UGGeoDirection.DirectionType.ArrowRightFillWithColor:
                return NorthArrowStyleType.ArrowRightFillWithColor;
            case UGC.UGGeoDirection.DirectionType.ArrowRightFillWithColorInside:
                return NorthArrowStyleType.ArrowRightFillWithColorInside;
            case UGC.UGGeoDirection.DirectionType.FourDirection:
                return NorthArrowStyleType.FourDirection;
            case UGC.UGGeoDirection.DirectionType.EightDirection:
                return NorthArrowStyleType.EightDirection;
            case UGC.UGGeoDirection.DirectionType.FourDirectionWithCircle:
                return NorthArrowStyleType.FourDirectionWithCircle;
            case UGC.UGGeoDirection.DirectionType.EightDirectionWithCircle:
                return NorthArrowStyleType.EightDirectionWithCircle;
            case UGC.UGGeoDirection.DirectionType.TwoArrowWithCircle:
                return NorthArrowStyleType.TwoArrowWithCircle;
            case UGC.UGGeoDirection.DirectionType.ImageFile:
                return NorthArrowStyleType.ImageFile;
            case UGC.UGGeoDirection.DirectionType.ThreeNorth:
                return NorthArrowStyleType.ThreeNorth;
            default:
                throw new InvalidEnumArgumentException("value", (int)value, typeof(NorthArrowStyleType));
        }
    }

    /// <summary>
    /// Converts an integer engine family code to EngineFamilyType: 1 is Database, 2 is File and 3
    /// is Web. Zero, negative and larger codes throw, and because the input is already an int the
    /// exception receives it without a cast.
    /// </summary>
    internal static EngineFamilyType ToEngineFamilyType(int type)
    {
        switch (type)
        {
            case 1:
                return EngineFamilyType.Database;
            case 2:
                return EngineFamilyType.File;
            case 3:
                return EngineFamilyType.Web;
            default:
                throw new InvalidEnumArgumentException("type", type, typeof(EngineFamilyType));
        }
    }

    /// <summary>
    /// Inverse of ToEngineFamilyType, so File gives 2 and ToEngineFamilyType(2) gives File again.
    /// Changing a code number here requires the same change there, or a code written by one method
    /// is read back by the other as a different family or throws.
    /// </summary>
    internal static int ToEngineFamilyCode(EngineFamilyType type)
    {
        switch (type)
        {
            case EngineFamilyType.Database:
                return 1;
            case EngineFamilyType.File:
                return 2;
            case EngineFamilyType.Web:
                return 3;
            default:
                throw new InvalidEnumArgumentException("type", (int)type, typeof(EngineFamilyType));
        }
    }
}
