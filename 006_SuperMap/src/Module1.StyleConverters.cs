/*
 * Translates style, stroke, pen, brush, fill and lock-state enum values between the SuperMap.Data
 * enums and their UGC counterparts in both directions, and forwards native layout pointers to
 * destructor and copy-assignment routines. Each translator handles a fixed set of cases and throws
 * InvalidEnumArgumentException for any value outside that set, so a member added on either side
 * must be added to both methods of its pair. The native wrappers hold no state. Destruct methods
 * pass their pointer straight on, AssignCopy methods reinterpret both pointers as a base layout,
 * copy, and hand back the destination, and GetElementAddress finds a vector element by pointer
 * arithmetic.
 */
using System.Security;
using System.ComponentModel;

internal partial class Module1
{
    /// <summary>
    /// Matches on the enum's integer value rather than on named members, so the result depends on
    /// FillResolutionType's underlying numbers being 72, 81, 96, 127, 150, 200 and 254. For
    /// example, a value whose integer is 150 returns DPI150, while one whose integer is 100 falls
    /// out of the switch and throws.
    /// </summary>
    internal static UGC.UGFillSymbolBase.FS_RESOLUTION ToFsResolution(SuperMap.Data.FillResolutionType type)
    {
        UGC.UGFillSymbolBase.FS_RESOLUTION result;
        switch ((int)type)
        {
            // Every case returns directly instead of breaking, so control reaches the throw below
            // only when no label matched.
            case 72:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI72;
                return result;
            case 81:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI81;
                return result;
            case 96:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI96;
                return result;
            case 127:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI127;
                return result;
            case 150:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI150;
                return result;
            case 200:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI200;
                return result;
            case 254:
                result = UGC.UGFillSymbolBase.FS_RESOLUTION.DPI254;
                return result;
        }

        // Reached only for an unmatched integer. The exception carries the raw value so the caller
        // can see exactly what could not be mapped.
        throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.FillResolutionType));
    }
    /// <summary>
    /// Inverse of ToFsResolution over the same seven integers. It likewise relies on
    /// FS_RESOLUTION's underlying numbers equalling the case labels, so for each of the seven
    /// values a round trip through both methods returns the starting value.
    /// </summary>
    internal static SuperMap.Data.FillResolutionType ToFillResolutionType(UGC.UGFillSymbolBase.FS_RESOLUTION type)
    {
        SuperMap.Data.FillResolutionType result;
        switch ((int)type)
        {
            case 72:
                result = SuperMap.Data.FillResolutionType.DPI72;
                return result;
            case 81:
                result = SuperMap.Data.FillResolutionType.DPI81;
                return result;
            case 96:
                result = SuperMap.Data.FillResolutionType.DPI96;
                return result;
            case 127:
                result = SuperMap.Data.FillResolutionType.DPI127;
                return result;
            case 150:
                result = SuperMap.Data.FillResolutionType.DPI150;
                return result;
            case 200:
                result = SuperMap.Data.FillResolutionType.DPI200;
                return result;
            case 254:
                result = SuperMap.Data.FillResolutionType.DPI254;
                return result;
        }

        // Any FS_RESOLUTION value whose integer is not one of the seven labels ends here instead
        // of getting a default resolution.
        throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.FillResolutionType));
    }
    /// <summary>
    /// Maps each of fifteen SuperMap.Data stroke kinds to the UGC marker stroke kind listed beside
    /// it. Each case names both members explicitly, so the two enums' underlying numbers need not
    /// agree for the mapping to hold.
    /// </summary>
    internal static UGC.UGMarkerSymStroke.StorkeType ToMarkerStrokeType(SuperMap.Data.StrokeType type)
    {
        UGC.UGMarkerSymStroke.StorkeType result;
        switch (type)
        {
            case SuperMap.Data.StrokeType.Point:
                result = UGC.UGMarkerSymStroke.StorkeType.Point;
                break;
            case SuperMap.Data.StrokeType.Polyline:
                result = UGC.UGMarkerSymStroke.StorkeType.Polyline;
                break;
            case SuperMap.Data.StrokeType.Arc:
                result = UGC.UGMarkerSymStroke.StorkeType.Arc;
                break;
            // This is the one pair whose names differ: Polygone on the SuperMap side becomes
            // Polygon on the UGC side.
            case SuperMap.Data.StrokeType.Polygone:
                result = UGC.UGMarkerSymStroke.StorkeType.Polygon;
                break;
            case SuperMap.Data.StrokeType.Ellipse:
                result = UGC.UGMarkerSymStroke.StorkeType.Ellipse;
                break;
            case SuperMap.Data.StrokeType.Rectangle:
                result = UGC.UGMarkerSymStroke.StorkeType.Rectangle;
                break;
            case SuperMap.Data.StrokeType.RoundRectangle:
                result = UGC.UGMarkerSymStroke.StorkeType.RoundRectangle;
                break;
            case SuperMap.Data.StrokeType.Text:
                result = UGC.UGMarkerSymStroke.StorkeType.Text;
                break;
            case SuperMap.Data.StrokeType.Pie:
                result = UGC.UGMarkerSymStroke.StorkeType.Pie;
                break;
            case SuperMap.Data.StrokeType.Chord:
                result = UGC.UGMarkerSymStroke.StorkeType.Chord;
                break;
            case SuperMap.Data.StrokeType.Bitmap:
                result = UGC.UGMarkerSymStroke.StorkeType.Bitmap;
                break;
            case SuperMap.Data.StrokeType.Icon:
                result = UGC.UGMarkerSymStroke.StorkeType.Icon;
                break;
            case SuperMap.Data.StrokeType.Compound:
                result = UGC.UGMarkerSymStroke.StorkeType.Compound;
                break;
            case SuperMap.Data.StrokeType.Picture:
                result = UGC.UGMarkerSymStroke.StorkeType.Picture;
                break;
            case SuperMap.Data.StrokeType.SVG:
                result = UGC.UGMarkerSymStroke.StorkeType.SVG;
                break;
            // Any integer outside the fifteen listed members, such as a value produced by casting
            // an arbitrary number to StrokeType, throws instead of falling back to a default.
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.StrokeType));
        }
        return result;
    }
    /// <summary>
    /// Inverse of ToMarkerStrokeType. Both switches list the same fifteen pairs, so a listed value
    /// converted one way and back comes out unchanged.
    /// </summary>
    internal static SuperMap.Data.StrokeType ToStrokeType(UGC.UGMarkerSymStroke.StorkeType type)
    {
        SuperMap.Data.StrokeType result;
        switch (type)
        {
            case UGC.UGMarkerSymStroke.StorkeType.Point:
                result = SuperMap.Data.StrokeType.Point;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Polyline:
                result = SuperMap.Data.StrokeType.Polyline;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Arc:
                result = SuperMap.Data.StrokeType.Arc;
                break;
            // UGC's Polygon maps back to the SuperMap member spelled Polygone, mirroring the
            // forward conversion.
            case UGC.UGMarkerSymStroke.StorkeType.Polygon:
                result = SuperMap.Data.StrokeType.Polygone;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Ellipse:
                result = SuperMap.Data.StrokeType.Ellipse;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Rectangle:
                result = SuperMap.Data.StrokeType.Rectangle;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.RoundRectangle:
                result = SuperMap.Data.StrokeType.RoundRectangle;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Text:
                result = SuperMap.Data.StrokeType.Text;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Pie:
                result = SuperMap.Data.StrokeType.Pie;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Chord:
                result = SuperMap.Data.StrokeType.Chord;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Bitmap:
                result = SuperMap.Data.StrokeType.Bitmap;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Icon:
                result = SuperMap.Data.StrokeType.Icon;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Compound:
                result = SuperMap.Data.StrokeType.Compound;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.Picture:
                result = SuperMap.Data.StrokeType.Picture;
                break;
            case UGC.UGMarkerSymStroke.StorkeType.SVG:
                result = SuperMap.Data.StrokeType.SVG;
                break;
            // An unlisted UGC stroke value throws here, so a new UGC member needs a case both here
            // and in ToMarkerStrokeType.
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.StrokeType));
        }
        return result;
    }
    /// <summary>
    /// Handles four pen types only: Solid, Dash, Dot and DashDot. Any other PenType value throws
    /// rather than being approximated by a nearby style.
    /// </summary>
    internal static UGC.UGMarkerSymStroke.PenStyle ToMarkerPenStyle(SuperMap.Data.PenType type)
    {
        UGC.UGMarkerSymStroke.PenStyle result;
        switch (type)
        {
            case SuperMap.Data.PenType.Solid:
                result = UGC.UGMarkerSymStroke.PenStyle.Solid;
                break;
            case SuperMap.Data.PenType.Dash:
                result = UGC.UGMarkerSymStroke.PenStyle.Dash;
                break;
            case SuperMap.Data.PenType.Dot:
                result = UGC.UGMarkerSymStroke.PenStyle.Dot;
                break;
            case SuperMap.Data.PenType.DashDot:
                result = UGC.UGMarkerSymStroke.PenStyle.DashDot;
                break;
            // A PenType value outside those four cases reaches this throw.
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.PenType));
        }
        return result;
    }
    /// <summary>
    /// Inverse of ToMarkerPenStyle over the same four members. A round trip through the two methods
    /// preserves each of them.
    /// </summary>
    internal static SuperMap.Data.PenType ToPenType(UGC.UGMarkerSymStroke.PenStyle type)
    {
        SuperMap.Data.PenType result;
        switch (type)
        {
            case UGC.UGMarkerSymStroke.PenStyle.Solid:
                result = SuperMap.Data.PenType.Solid;
                break;
            case UGC.UGMarkerSymStroke.PenStyle.Dash:
                result = SuperMap.Data.PenType.Dash;
                break;
            case UGC.UGMarkerSymStroke.PenStyle.Dot:
                result = SuperMap.Data.PenType.Dot;
                break;
            case UGC.UGMarkerSymStroke.PenStyle.DashDot:
                result = SuperMap.Data.PenType.DashDot;
                break;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.PenType));
        }
        return result;
    }
    /// <summary>
    /// Converts an art-text pen style to the general UGPen style rather than the marker stroke pen
    /// style. It covers six members, including DashDotDot and Null, which the four-case marker pen
    /// mapping above does not handle.
    /// </summary>
    internal static UGC.UGPen.PenStyle ToUgPenStyle(SuperMap.Data.GeoArtTextPenStyle type)
    {
        UGC.UGPen.PenStyle result;
        switch (type)
        {
            case SuperMap.Data.GeoArtTextPenStyle.Solid:
                result = UGC.UGPen.PenStyle.Solid;
                break;
            case SuperMap.Data.GeoArtTextPenStyle.Dash:
                result = UGC.UGPen.PenStyle.Dash;
                break;
            case SuperMap.Data.GeoArtTextPenStyle.Dot:
                result = UGC.UGPen.PenStyle.Dot;
                break;
            case SuperMap.Data.GeoArtTextPenStyle.DashDot:
                result = UGC.UGPen.PenStyle.DashDot;
                break;
            case SuperMap.Data.GeoArtTextPenStyle.DashDotDot:
                result = UGC.UGPen.PenStyle.DashDotDot;
                break;
            // Null is mapped like any other member, not treated as a missing value, so a Null
            // art-text pen becomes the UGPen Null style.
            case SuperMap.Data.GeoArtTextPenStyle.Null:
                result = UGC.UGPen.PenStyle.Null;
                break;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.GeoArtTextPenStyle));
        }
        return result;
    }
    /// <summary>
    /// Inverse of ToUgPenStyle over the same six members, so each of them survives a round trip
    /// through both methods.
    /// </summary>
    internal static SuperMap.Data.GeoArtTextPenStyle ToGeoArtTextPenStyle(UGC.UGPen.PenStyle type)
    {
        SuperMap.Data.GeoArtTextPenStyle result;
        switch (type)
        {
            case UGC.UGPen.PenStyle.Solid:
                result = SuperMap.Data.GeoArtTextPenStyle.Solid;
                break;
            case UGC.UGPen.PenStyle.Dash:
                result = SuperMap.Data.GeoArtTextPenStyle.Dash;
                break;
            case UGC.UGPen.PenStyle.Dot:
                result = SuperMap.Data.GeoArtTextPenStyle.Dot;
                break;
            case UGC.UGPen.PenStyle.DashDot:
                result = SuperMap.Data.GeoArtTextPenStyle.DashDot;
                break;
            case UGC.UGPen.PenStyle.DashDotDot:
                result = SuperMap.Data.GeoArtTextPenStyle.DashDotDot;
                break;
            // The UGPen Null style maps back to the art-text Null member, matching the forward
            // case.
            case UGC.UGPen.PenStyle.Null:
                result = SuperMap.Data.GeoArtTextPenStyle.Null;
                break;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.GeoArtTextPenStyle));
        }
        return result;
    }
    /// <summary>
    /// Eight brush patterns map by name to the UGC marker stroke brush style: Solid, Null,
    /// Vertical, Horizontal, Backslash, Slash, Cross and DiagonalCross.
    /// </summary>
    internal static UGC.UGMarkerSymStroke.BrushStyle ToBrushStyle(SuperMap.Data.BrushType type)
    {
        UGC.UGMarkerSymStroke.BrushStyle result;
        switch (type)
        {
            case SuperMap.Data.BrushType.Solid:
                result = UGC.UGMarkerSymStroke.BrushStyle.Solid;
                break;
            case SuperMap.Data.BrushType.Null:
                result = UGC.UGMarkerSymStroke.BrushStyle.Null;
                break;
            case SuperMap.Data.BrushType.Vertical:
                result = UGC.UGMarkerSymStroke.BrushStyle.Vertical;
                break;
            case SuperMap.Data.BrushType.Horizontal:
                result = UGC.UGMarkerSymStroke.BrushStyle.Horizontal;
                break;
            case SuperMap.Data.BrushType.Backslash:
                result = UGC.UGMarkerSymStroke.BrushStyle.Backslash;
                break;
            case SuperMap.Data.BrushType.Slash:
                result = UGC.UGMarkerSymStroke.BrushStyle.Slash;
                break;
            case SuperMap.Data.BrushType.Cross:
                result = UGC.UGMarkerSymStroke.BrushStyle.Cross;
                break;
            case SuperMap.Data.BrushType.DiagonalCross:
                result = UGC.UGMarkerSymStroke.BrushStyle.DiagonalCross;
                break;
            // Any other BrushType value throws, so adding a brush pattern requires a case here and
            // in ToBrushType.
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.BrushType));
        }
        return result;
    }
    /// <summary>
    /// Inverse of ToBrushStyle. The two switches pair the same eight members, so a listed brush
    /// survives a round trip through both methods.
    /// </summary>
    internal static SuperMap.Data.BrushType ToBrushType(UGC.UGMarkerSymStroke.BrushStyle type)
    {
        SuperMap.Data.BrushType result;
        switch (type)
        {
            case UGC.UGMarkerSymStroke.BrushStyle.Solid:
                result = SuperMap.Data.BrushType.Solid;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Null:
                result = SuperMap.Data.BrushType.Null;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Vertical:
                result = SuperMap.Data.BrushType.Vertical;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Horizontal:
                result = SuperMap.Data.BrushType.Horizontal;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Backslash:
                result = SuperMap.Data.BrushType.Backslash;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Slash:
                result = SuperMap.Data.BrushType.Slash;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.Cross:
                result = SuperMap.Data.BrushType.Cross;
                break;
            case UGC.UGMarkerSymStroke.BrushStyle.DiagonalCross:
                result = SuperMap.Data.BrushType.DiagonalCross;
                break;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.BrushType));
        }
        return result;
    }
    /// <summary>
    /// A two-value mapping written as nested tests. Style is checked first, then Image, and
    /// anything else throws. For example, Image fails the first test, passes the second and returns
    /// Image.
    /// </summary>
    internal static SuperMap.Data.GeoArtTextFillType ToGeoArtTextFillType(UGC.UGGeoArtText.FillType type)
    {
        SuperMap.Data.GeoArtTextFillType result;
        if (type != UGC.UGGeoArtText.FillType.Style)
        {
            if (type != UGC.UGGeoArtText.FillType.Image)
            {
                // Reached only when the value is neither Style nor Image.
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.GeoArtTextFillType));
            }
            result = SuperMap.Data.GeoArtTextFillType.Image;
        }
        else
        {
            result = SuperMap.Data.GeoArtTextFillType.Style;
        }
        return result;
    }
    /// <summary>
    /// Mirror of ToGeoArtTextFillType with the same test order, Style then Image, so the two
    /// methods are inverses on those two values.
    /// </summary>
    internal static UGC.UGGeoArtText.FillType ToUgFillType(SuperMap.Data.GeoArtTextFillType type)
    {
        UGC.UGGeoArtText.FillType result;
        if (type != SuperMap.Data.GeoArtTextFillType.Style)
        {
            if (type != SuperMap.Data.GeoArtTextFillType.Image)
            {
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.GeoArtTextFillType));
            }
            result = UGC.UGGeoArtText.FillType.Image;
        }
        else
        {
            result = UGC.UGGeoArtText.FillType.Style;
        }
        return result;
    }
    /// <summary>
    /// Tests the three lock states in the order LockNone, LockRead, LockWrite. A value that matches
    /// none of them throws, reporting the parameter name ugType.
    /// </summary>
    internal static SuperMap.Data.LockStateType ToLockStateType(UGC.UGLockStateType ugType)
    {
        SuperMap.Data.LockStateType result;
        if (ugType != UGC.UGLockStateType.LockNone)
        {
            if (ugType != UGC.UGLockStateType.LockRead)
            {
                if (ugType != UGC.UGLockStateType.LockWrite)
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugType", (int)ugType, typeof(SuperMap.Data.LockStateType));
                }
                result = SuperMap.Data.LockStateType.LockWrite;
            }
            else
            {
                result = SuperMap.Data.LockStateType.LockRead;
            }
        }
        else
        {
            result = SuperMap.Data.LockStateType.LockNone;
        }
        return result;
    }
    /// <summary>
    /// Inverse of ToLockStateType with the same test order. Each of the three states maps to the
    /// UGC member of the same name, and anything else throws.
    /// </summary>
    internal static UGC.UGLockStateType ToUgLockStateType(SuperMap.Data.LockStateType type)
    {
        UGC.UGLockStateType result;
        if (type != SuperMap.Data.LockStateType.LockNone)
        {
            if (type != SuperMap.Data.LockStateType.LockRead)
            {
                if (type != SuperMap.Data.LockStateType.LockWrite)
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.LockStateType));
                }
                result = UGC.UGLockStateType.LockWrite;
            }
            else
            {
                result = UGC.UGLockStateType.LockRead;
            }
        }
        else
        {
            result = UGC.UGLockStateType.LockNone;
        }
        return result;
    }
    /// <summary>
    /// Passes the block pointer unchanged to DestructImpl. The wrapper adds no checks, so whatever
    /// pointer the caller gives reaches the destructor routine as is.
    /// </summary>
    internal unsafe static void Destruct(NativeLayouts2.SizedNativeBlock044* e)
    {
        DestructImpl(e);
    }
    /// <summary>
    /// Copies right into e by viewing both as HarborChunk layouts, then returns e, in the way an
    /// assignment operator yields its left operand. A C# pointer cast changes only the static type,
    /// not the address.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerH* AssignCopy(NativeLayouts2.ContainerH* e, NativeLayouts2.ContainerH* right)
    {
        AssignCopyImpl((NativeLayouts2.HarborChunk*)e, (NativeLayouts2.HarborChunk*)right);
        return e;
    }
    /// <summary>
    /// Forwards to DestructSecondImpl with no checks of its own.
    /// </summary>
    internal unsafe static void DestructSecond(NativeLayouts2.NativeBlock062* e)
    {
        DestructSecondImpl(e);
    }
    /// <summary>
    /// Same pattern as AssignCopy: both pointers are viewed as DeltaChunk for the copy, and the
    /// destination is returned.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerK* AssignCopyK(NativeLayouts2.ContainerK* e, NativeLayouts2.ContainerK* right)
    {
        AssignCopyKImpl((NativeLayouts2.DeltaChunk*)e, (NativeLayouts2.DeltaChunk*)right);
        return e;
    }
    /// <summary>
    /// Tears down a LayoutBlock074 in two steps on the same address.
    /// </summary>
    internal unsafe static void DestructOgdc(NativeLayouts.LayoutBlock074* e)
    {
        // The start of the block is first reinterpreted as a SizedNativeBlock038 and destroyed,
        // and only then does DestructOgdcImpl run. Swapping these two calls would change the order
        // in which the parts of the block are torn down.
        DestructBlock038((NativeLayouts2.SizedNativeBlock038*)e);
        DestructOgdcImpl(e);
    }
    /// <summary>
    /// A one-line pass-through to DestructTImpl. The caller keeps responsibility for the pointer's
    /// validity.
    /// </summary>
    internal unsafe static void DestructT(NativeLayouts2.SizedNativeBlock065* e)
    {
        DestructTImpl(e);
    }
    /// <summary>
    /// A one-line pass-through to DestructUImpl for a NativeBlock072.
    /// </summary>
    internal unsafe static void DestructU(NativeLayouts2.NativeBlock072* e)
    {
        DestructUImpl(e);
    }
    /// <summary>
    /// Copies between ContainerO layouts through their NovaChunk view and returns the destination
    /// pointer e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerO* AssignCopyO(NativeLayouts2.ContainerO* e, NativeLayouts2.ContainerO* right)
    {
        AssignCopyOImpl((NativeLayouts2.NovaChunk*)e, (NativeLayouts2.NovaChunk*)right);
        return e;
    }
    /// <summary>
    /// Reads the vector's first pointer-sized field as the start of its element storage and adds
    /// position times 64 bytes. For position 3, the result lies 192 bytes past that start. No
    /// bounds check is made, so position must be below the vector's element count.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcUnicodeString* GetElementAddress(NativeLayouts2.UnicodeStringVector* e, ulong position)
    {
        return (NativeLayouts.OgdcUnicodeString*)(*(byte**)e + position * 64);
    }
    /// <summary>
    /// Copies right into e through the ContainerBaseR view of both, then returns e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerR* AssignCopyR(NativeLayouts2.ContainerR* e, NativeLayouts2.ContainerR* right)
    {
        AssignCopyRImpl((NativeLayouts2.ContainerBaseR*)e, (NativeLayouts2.ContainerBaseR*)right);
        return e;
    }
    /// <summary>
    /// Copies right into e through the ContainerBaseS view of both, then returns e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerS* AssignCopyS(NativeLayouts2.ContainerS* e, NativeLayouts2.ContainerS* right)
    {
        AssignCopySImpl((NativeLayouts2.ContainerBaseS*)e, (NativeLayouts2.ContainerBaseS*)right);
        return e;
    }
    /// <summary>
    /// Copies right into e through the ContainerBaseV view of both, then returns e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerV* AssignCopyV(NativeLayouts2.ContainerV* e, NativeLayouts2.ContainerV* right)
    {
        AssignCopyVImpl((NativeLayouts2.ContainerBaseV*)e, (NativeLayouts2.ContainerBaseV*)right);
        return e;
    }
    /// <summary>
    /// The Destruct wrappers from here on each forward one typed pointer to their matching Impl
    /// routine and add nothing else.
    /// </summary>
    internal unsafe static void DestructZ(NativeLayouts2.BlockZ* e)
    {
        DestructZImpl(e);
    }
    internal unsafe static void DestructIa(NativeLayouts2.SizedNativeBlock131* e)
    {
        DestructIaImpl(e);
    }
    internal unsafe static void DestructIb(NativeLayouts2.SizedNativeBlock061* e)
    {
        DestructIbImpl(e);
    }
    internal unsafe static void DestructIc(NativeLayouts2.SizedNativeBlock060* e)
    {
        DestructIcImpl(e);
    }
    internal unsafe static void DestructId(NativeLayouts2.SizedNativeBlock059* e)
    {
        DestructIdImpl(e);
    }
    internal unsafe static void DestructIe(NativeLayouts2.SizedNativeBlock031* e)
    {
        DestructIeImpl(e);
    }
    /// <summary>
    /// The AssignCopy wrappers for Ec, Ef, Eg and Ei follow the same pattern: reinterpret both
    /// pointers as the base container layout, copy right into e, and return e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerEc* AssignCopyEc(NativeLayouts2.ContainerEc* e, NativeLayouts2.ContainerEc* right)
    {
        AssignCopyEcImpl((NativeLayouts2.ContainerBaseEc*)e, (NativeLayouts2.ContainerBaseEc*)right);
        return e;
    }
    internal unsafe static NativeLayouts2.ContainerEf* AssignCopyEf(NativeLayouts2.ContainerEf* e, NativeLayouts2.ContainerEf* right)
    {
        AssignCopyEfImpl((NativeLayouts2.ContainerBaseEf*)e, (NativeLayouts2.ContainerBaseEf*)right);
        return e;
    }
    internal unsafe static NativeLayouts2.ContainerEg* AssignCopyEg(NativeLayouts2.ContainerEg* e, NativeLayouts2.ContainerEg* right)
    {
        AssignCopyEgImpl((NativeLayouts2.ContainerBaseEg*)e, (NativeLayouts2.ContainerBaseEg*)right);
        return e;
    }
    internal unsafe static NativeLayouts2.ContainerEi* AssignCopyEi(NativeLayouts2.ContainerEi* e, NativeLayouts2.ContainerEi* right)
    {
        AssignCopyEiImpl((NativeLayouts2.ContainerBaseEi*)e, (NativeLayouts2.ContainerBaseEi*)right);
        return e;
    }
    /// <summary>
    /// Forwards a BlockIj pointer to DestructIjImpl.
    /// </summary>
    internal unsafe static void DestructIj(NativeLayouts2.BlockIj* e)
    {
        DestructIjImpl(e);
    }
    internal unsafe static void DestructIm(NativeLayouts2.BlockIm* e)
    {
        DestructImImpl(e);
    }
    internal unsafe static void DestructIn(NativeLayouts2.BlockIn* e)
    {
        DestructInImpl(e);
    }
    /// <summary>
    /// Unlike its neighbours, this wrapper views both containers as CedarBlock layouts for the
    /// copy, then returns e.
    /// </summary>
    internal unsafe static NativeLayouts2.ContainerEo* AssignCopyEo(NativeLayouts2.ContainerEo* e, NativeLayouts2.ContainerEo* right)
    {
        AssignCopyEoImpl((NativeLayouts2.CedarBlock*)e, (NativeLayouts2.CedarBlock*)right);
        return e;
    }
    /// <summary>
    /// The remaining Destruct wrappers each take a different sized block type, so the compiler
    /// rejects passing a block to the wrong destructor routine.
    /// </summary>
    internal unsafe static void DestructIp(NativeLayouts2.SizedNativeBlock045* e)
    {
        DestructIpImpl(e);
    }
    internal unsafe static void DestructIq(NativeLayouts2.SizedNativeBlock036* e)
    {
        DestructIqImpl(e);
    }
    internal unsafe static void DestructIr(NativeLayouts2.SizedNativeBlock112* e)
    {
        DestructIrImpl(e);
    }
    internal unsafe static void DestructIs(NativeLayouts2.SizedNativeBlock120* e)
    {
        DestructIsImpl(e);
    }
    internal unsafe static void DestructIt(NativeLayouts2.SizedNativeBlock116* e)
    {
        DestructItImpl(e);
    }
    internal unsafe static void DestructIu(NativeLayouts2.SizedNativeBlock114* e)
    {
        DestructIuImpl(e);
    }
    internal unsafe static void DestructIv(NativeLayouts2.SizedNativeBlock122* e)
    {
        DestructIvImpl(e);
    }
    internal unsafe static void DestructIw(NativeLayouts2.SizedNativeBlock126* e)
    {
        DestructIwImpl(e);
    }
    internal unsafe static void DestructIx(NativeLayouts2.SizedNativeBlock128* e)
    {
        DestructIxImpl(e);
    }
    internal unsafe static void DestructIy(NativeLayouts2.SizedNativeBlock124* e)
    {
        DestructIyImpl(e);
    }
}
