/*
 * Translates values both ways between the SuperMap.Data enumerations and the native layout
 * enumerations, the UGC enumerations and the raw numeric codes those layers use. Every method is a
 * static, stateless switch, so they can be called in any order and from any thread. Most
 * conversions come in matched pairs whose tables mirror each other, so a change to one direction
 * needs the same change in its partner. Any input without a case throws
 * InvalidEnumArgumentException rather than returning a default. The field-type pair is not a
 * perfect round trip: several native types collapse into one SuperMap type, and the reverse picks
 * a single native type.
 */
using SuperMap.Data;

internal partial class Module1
{
    /// <summary>
    /// Converts the OgdcFieldInfo.FieldType value to a FieldType enumeration.
    /// </summary>
    /// <param name="type">The field type.</param>
    /// <returns>The data field type.</returns>
    internal static FieldType ToSuperMapFieldType(NativeLayouts.OgdcFieldInfo.FieldType type)
    {
        // The mapping is many-to-one, so converting the result back with ToOgdcFieldType does not
        // always return the original native type.
        switch (type)
        {
            case NativeLayouts.OgdcFieldInfo.FieldType.Boolean:
                return FieldType.Boolean;
            case NativeLayouts.OgdcFieldInfo.FieldType.Byte:
                return FieldType.Byte;
            case NativeLayouts.OgdcFieldInfo.FieldType.Int16:
                return FieldType.Int16;
            case NativeLayouts.OgdcFieldInfo.FieldType.Int32:
                return FieldType.Int32;
            case NativeLayouts.OgdcFieldInfo.FieldType.Int64:
                return FieldType.Int64;
            case NativeLayouts.OgdcFieldInfo.FieldType.Single:
                return FieldType.Single;
            case NativeLayouts.OgdcFieldInfo.FieldType.Double:
                return FieldType.Double;
            case NativeLayouts.OgdcFieldInfo.FieldType.DateTime:
            // DateTime, DateTime15 and DateTime16 all become FieldType.DateTime; going back
            // through ToOgdcFieldType always yields DateTime16, so a DateTime15 field traced
            // through both methods comes back as DateTime16.
            case NativeLayouts.OgdcFieldInfo.FieldType.DateTime15:
            case NativeLayouts.OgdcFieldInfo.FieldType.DateTime16:
                return FieldType.DateTime;
            case NativeLayouts.OgdcFieldInfo.FieldType.Binary:
            // Binary, BlobBin and Grid all collapse to LongBinary, and the reverse conversion
            // returns BlobBin for all three, so Grid or Binary cannot be recovered from the
            // SuperMap value alone.
            case NativeLayouts.OgdcFieldInfo.FieldType.BlobBin:
            case NativeLayouts.OgdcFieldInfo.FieldType.Grid:
                return FieldType.LongBinary;
            case NativeLayouts.OgdcFieldInfo.FieldType.Char:
                return FieldType.Char;
            case NativeLayouts.OgdcFieldInfo.FieldType.Memo:
            // Memo and Text both become Text; only Text is produced on the way back, so a Memo
            // field comes back as Text.
            case NativeLayouts.OgdcFieldInfo.FieldType.Text:
                return FieldType.Text;
            case NativeLayouts.OgdcFieldInfo.FieldType.WideChar:
                return FieldType.WText;

            default:
                // Any native type without a case above, such as a value added to the native
                // enumeration later, throws here instead of silently mapping to some other type.
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(FieldType));
        }
    }

    /// <summary>
    /// Converts the Data.FieldType value to a NativeLayouts.OgdcFieldInfo.FieldType enumeration.
    /// </summary>
    /// <param name="type">The data field type.</param>
    /// <returns>The field type.</returns>
    internal static NativeLayouts.OgdcFieldInfo.FieldType ToOgdcFieldType(FieldType type)
    {
        // Each SuperMap field type maps to exactly one native type, so converting a native value
        // obtained here back with ToSuperMapFieldType returns the same SuperMap type.
        switch (type)
        {
            case FieldType.Boolean:
                return NativeLayouts.OgdcFieldInfo.FieldType.Boolean;
            case FieldType.Byte:
                return NativeLayouts.OgdcFieldInfo.FieldType.Byte;
            case FieldType.Int16:
                return NativeLayouts.OgdcFieldInfo.FieldType.Int16;
            case FieldType.Int32:
                return NativeLayouts.OgdcFieldInfo.FieldType.Int32;
            case FieldType.Int64:
                return NativeLayouts.OgdcFieldInfo.FieldType.Int64;
            case FieldType.Single:
                return NativeLayouts.OgdcFieldInfo.FieldType.Single;
            case FieldType.Double:
                return NativeLayouts.OgdcFieldInfo.FieldType.Double;
            case FieldType.DateTime:
                // The native layout has three date-time variants; DateTime16 is the one chosen for
                // every SuperMap DateTime field.
                return NativeLayouts.OgdcFieldInfo.FieldType.DateTime16;
            case FieldType.LongBinary:
                // Of the three native binary variants accepted by ToSuperMapFieldType, only
                // BlobBin is written for LongBinary.
                return NativeLayouts.OgdcFieldInfo.FieldType.BlobBin;
            case FieldType.Char:
                return NativeLayouts.OgdcFieldInfo.FieldType.Char;
            case FieldType.Text:
                return NativeLayouts.OgdcFieldInfo.FieldType.Text;
            case FieldType.WText:
                return NativeLayouts.OgdcFieldInfo.FieldType.WideChar;

            default:
                // Members of FieldType that have no case above, or integers cast to FieldType
                // outside the declared members, throw here.
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(FieldType));
        }
    }

    /// <summary>
    /// Converts the OgdcFieldInfo.FieldSign value to a FieldSign enumeration.
    /// </summary>
    /// <param name="sign">The OgdcFieldInfo.FieldSign.</param>
    /// <returns>The Data.FieldInfo.FieldSign.</returns>
    internal static FieldSign ToSuperMapFieldSign(NativeLayouts.OgdcFieldInfo.FieldSign sign)
    {
        // Four signs keep their names across the two enumerations; SMID becomes ID and SMGeometry
        // becomes Geometry. The mapping is one-to-one, so a round trip through ToOgdcFieldSign
        // returns the original sign.
        switch (sign)
        {
            case NativeLayouts.OgdcFieldInfo.FieldSign.NodeID:
                return FieldSign.NodeID;
            case NativeLayouts.OgdcFieldInfo.FieldSign.FNode:
                return FieldSign.FNode;
            case NativeLayouts.OgdcFieldInfo.FieldSign.TNode:
                return FieldSign.TNode;
            case NativeLayouts.OgdcFieldInfo.FieldSign.EdgeID:
                return FieldSign.EdgeID;
            case NativeLayouts.OgdcFieldInfo.FieldSign.SMID:
                return FieldSign.ID;
            case NativeLayouts.OgdcFieldInfo.FieldSign.SMGeometry:
                return FieldSign.Geometry;

            default:
                // A native sign not listed above throws rather than being treated as an ordinary
                // field, so callers that read arbitrary fields must handle the exception.
                throw new System.ComponentModel.InvalidEnumArgumentException("sign", (int)sign, typeof(FieldSign));
        }
    }

    /// <summary>
    /// Converts the Data.FieldSign value to a NativeLayouts.OgdcFieldInfo.FieldSign enumeration.
    /// </summary>
    /// <param name="sign">The Data.FieldSign.</param>
    /// <returns>The NativeLayouts.OgdcFieldInfo.FieldSign.</returns>
    internal static NativeLayouts.OgdcFieldInfo.FieldSign ToOgdcFieldSign(FieldSign sign)
    {
        // Mirrors ToSuperMapFieldSign exactly: ID goes back to SMID and Geometry to SMGeometry,
        // and all six cases have a partner there.
        switch (sign)
        {
            case FieldSign.NodeID:
                return NativeLayouts.OgdcFieldInfo.FieldSign.NodeID;
            case FieldSign.FNode:
                return NativeLayouts.OgdcFieldInfo.FieldSign.FNode;
            case FieldSign.TNode:
                return NativeLayouts.OgdcFieldInfo.FieldSign.TNode;
            case FieldSign.EdgeID:
                return NativeLayouts.OgdcFieldInfo.FieldSign.EdgeID;
            case FieldSign.ID:
                return NativeLayouts.OgdcFieldInfo.FieldSign.SMID;
            case FieldSign.Geometry:
                return NativeLayouts.OgdcFieldInfo.FieldSign.SMGeometry;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("sign", (int)sign, typeof(FieldSign));
        }
    }

    /// <summary>
    /// Converts a DynamicSegmentRole value to a DynSegDatasetRole enumeration.
    /// </summary>
    /// <param name="role">The DynamicSegmentRole</param>
    /// <returns>The DynSegDatasetRole.</returns>
    internal static UGC.UGDDRDynSeg.DynSegDatasetRole ToDynSegDatasetRole(DynamicSegmentRole role)
    {
        // Each of the four roles maps to the DynSegDatasetRole member with the matching suffix;
        // NoneRole is a real case mapped to DSDRNone, not a fallback for unknown values.
        switch (role)
        {
            case DynamicSegmentRole.NoneRole:
                return UGC.UGDDRDynSeg.DynSegDatasetRole.DSDRNone;
            case DynamicSegmentRole.RouteDataset:
                return UGC.UGDDRDynSeg.DynSegDatasetRole.DSDRRouteDataset;
            case DynamicSegmentRole.EventTable:
                return UGC.UGDDRDynSeg.DynSegDatasetRole.DSDREventTable;
            case DynamicSegmentRole.EventResult:
                return UGC.UGDDRDynSeg.DynSegDatasetRole.DSDREventResult;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("DynamicSegmentRole", (int)role, typeof(DynamicSegmentRole));
        }
    }

    /// <summary>
    /// Converts a DynSegDatasetRole enumeration to a DynamicSegmentRole value.
    /// </summary>
    /// <param name="role">The DynSegDatasetRole value.</param>
    /// <returns>The DynamicSegmentRole.</returns>
    internal static DynamicSegmentRole ToDynamicSegmentRole(UGC.UGDDRDynSeg.DynSegDatasetRole role)
    {
        // Inverse of ToDynSegDatasetRole; the four cases pair up one-to-one, so converting a role
        // there and back here yields the starting role.
        switch (role)
        {
            case UGC.UGDDRDynSeg.DynSegDatasetRole.DSDRNone:
                return DynamicSegmentRole.NoneRole;
            case UGC.UGDDRDynSeg.DynSegDatasetRole.DSDRRouteDataset:
                return DynamicSegmentRole.RouteDataset;
            case UGC.UGDDRDynSeg.DynSegDatasetRole.DSDREventTable:
                return DynamicSegmentRole.EventTable;
            case UGC.UGDDRDynSeg.DynSegDatasetRole.DSDREventResult:
                return DynamicSegmentRole.EventResult;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("DynamicSegmentRole", (int)role, typeof(DynamicSegmentRole));
        }
    }

    /// <summary>
    /// Converts the unsigned byte value to a FillGradientMode enumeration.
    /// </summary>
    /// <param name="ugMode">The unsigned byte value that represents a FillGradientMode.</param>
    /// <returns>The FillGradientMode enumeration type.</returns>
    internal static FillGradientMode ToFillGradientMode(byte ugMode)
    {
        // The byte codes run contiguously from 0 to 4; any other value, for example 5 or 255,
        // throws rather than being clamped to None.
        switch (ugMode)
        {
            case 0:
                return FillGradientMode.None;
            case 1:
                return FillGradientMode.Linear;
            case 2:
                return FillGradientMode.Radial;
            case 3:
                return FillGradientMode.Conical;
            case 4:
                return FillGradientMode.Square;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("ugMode", ugMode, typeof(FillGradientMode));
        }
    }

    /// <summary>
    /// Converts the FillGradientMode enumeration to an unsigned byte value.
    /// </summary>
    /// <param name="mode">The FillGradientMode.</param>
    /// <returns>An unsigned byte value.</returns>
    internal static byte ToUgFillGradientMode(FillGradientMode mode)
    {
        // Must stay the exact inverse of ToFillGradientMode: Linear gives 1 here and 1 gives
        // Linear there, and so on for all five modes.
        switch (mode)
        {
            case FillGradientMode.None:
                return 0;
            case FillGradientMode.Linear:
                return 1;
            case FillGradientMode.Radial:
                return 2;
            case FillGradientMode.Conical:
                return 3;
            case FillGradientMode.Square:
                return 4;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(FillGradientMode));
        }
    }

    /// <summary>
    /// Converts the unsigned word value to a TextAlignment enumeration.
    /// </summary>
    /// <param name="ugTextAlignment">The unsigned word value that represents a TextAlignment.</param>
    /// <returns>The TextAlignment enumeration type.</returns>
    internal static TextAlignment ToTextAlignment(ushort ugTextAlignment)
    {
        // Codes 0 to 11 come in rows of three (left, center, right): 0 to 2 are Top, 3 to 5
        // Baseline, 6 to 8 Bottom and 9 to 11 Middle, so Middle comes last rather than between Top
        // and Baseline. For example, 7 is the second entry of the Bottom row and gives
        // BottomCenter.
        switch (ugTextAlignment)
        {
            case 0:
                return TextAlignment.TopLeft;
            case 1:
                return TextAlignment.TopCenter;
            case 2:
                return TextAlignment.TopRight;
            case 3:
                return TextAlignment.BaselineLeft;
            case 4:
                return TextAlignment.BaselineCenter;
            case 5:
                return TextAlignment.BaselineRight;
            case 6:
                return TextAlignment.BottomLeft;
            case 7:
                return TextAlignment.BottomCenter;
            case 8:
                return TextAlignment.BottomRight;
            // The Middle row starts at 9; MiddleCenter is therefore 10, not 4, which belongs to
            // BaselineCenter.
            case 9:
                return TextAlignment.MiddleLeft;
            case 10:
                return TextAlignment.MiddleCenter;
            case 11:
                return TextAlignment.MiddleRight;

            default:
                // Any value of 12 or more throws; the value passes to the exception through
                // implicit widening from ushort to int.
                throw new System.ComponentModel.InvalidEnumArgumentException("ugTextAlignment", ugTextAlignment, typeof(TextAlignment));
        }
    }

    /// <summary>
    /// Converts the TextAlignment enumeration to an unsigned word value.
    /// </summary>
    /// <param name="textAlignment">The TextAlignment.</param>
    /// <returns>An unsigned word value.</returns>
    internal static ushort ToUgTextAlignment(TextAlignment textAlignment)
    {
        // Inverse of ToTextAlignment with the same row layout; for example, BaselineRight is the
        // third entry of the second row, 3 + 2 = 5, and ToTextAlignment(5) returns BaselineRight
        // again.
        switch (textAlignment)
        {
            case TextAlignment.TopLeft:
                return 0;
            case TextAlignment.TopCenter:
                return 1;
            case TextAlignment.TopRight:
                return 2;
            case TextAlignment.BaselineLeft:
                return 3;
            case TextAlignment.BaselineCenter:
                return 4;
            case TextAlignment.BaselineRight:
                return 5;
            case TextAlignment.BottomLeft:
                return 6;
            case TextAlignment.BottomCenter:
                return 7;
            case TextAlignment.BottomRight:
                return 8;
            case TextAlignment.MiddleLeft:
                return 9;
            case TextAlignment.MiddleCenter:
                return 10;
            case TextAlignment.MiddleRight:
                return 11;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("textAlignment", (int)textAlignment, typeof(TextAlignment));
        }
    }

    /// <summary>
    /// Converts the unsigned word value to a StringAlignment enumeration.
    /// </summary>
    /// <param name="ugStringAlignment">The unsigned word value that represents a StringAlignment.</param>
    /// <returns>The StringAlignment enumeration type.</returns>
    internal static StringAlignment ToStringAlignment(ushort ugStringAlignment)
    {
        // The accepted codes are not contiguous: only 0, 16, 32 and 144 are recognised, and any
        // value between them, such as 1 or 48, throws.
        switch (ugStringAlignment)
        {
            case 0:
                return StringAlignment.Left;
            case 16:
                return StringAlignment.Center;
            case 32:
                return StringAlignment.Right;
            case 144:
                return StringAlignment.Distributed;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("ugStringAlignment", ugStringAlignment, typeof(StringAlignment));
        }
    }

    /// <summary>
    /// Converts the StringAlignment enumeration to an unsigned word value.
    /// </summary>
    /// <param name="stringAlignment">The StringAlignment.</param>
    /// <returns>An unsigned word value.</returns>
    internal static ushort ToUgStringAlignment(StringAlignment stringAlignment)
    {
        // Returns the same four non-contiguous codes that ToStringAlignment accepts, so the two
        // tables must be edited together.
        switch (stringAlignment)
        {
            case StringAlignment.Left:
                return 0;
            case StringAlignment.Center:
                return 16;
            case StringAlignment.Right:
                return 32;
            case StringAlignment.Distributed:
                return 144;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("stringAlignment", (int)stringAlignment, typeof(StringAlignment));
        }
    }

    /// <summary>
    /// Converts from the Data.WorkspaceType enumeration to a UGWorkspaceType value.
    /// </summary>
    /// <param name="type">The workspace type.</param>
    /// <returns>The UGWorkspaceType.</returns>
    internal static UGC.UGWorkspace.UGWorkspaceType ToUgWorkspaceType(WorkspaceType type)
    {
        // Each of the thirteen WorkspaceType members handled here has exactly one UGC counterpart,
        // and ToWorkspaceType holds the same thirteen pairs in reverse, so a round trip returns
        // the starting value.
        switch (type)
        {
            case WorkspaceType.Default:
                return UGC.UGWorkspace.UGWorkspaceType.kDefault;

            case WorkspaceType.SXW:
                return UGC.UGWorkspace.UGWorkspaceType.kSXWType;

            case WorkspaceType.SMW:
                return UGC.UGWorkspace.UGWorkspaceType.kSMWType;

            case WorkspaceType.Oracle:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseOracle;
            case WorkspaceType.SQL:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMSSQL;
            case WorkspaceType.SXWU:
                return UGC.UGWorkspace.UGWorkspaceType.kSXWUFileType;
            case WorkspaceType.SMWU:
                return UGC.UGWorkspace.UGWorkspaceType.kSMWUFileType;
            case WorkspaceType.DM:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseDM;
            case WorkspaceType.MYSQL:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMYSQL;
            case WorkspaceType.PGSQL:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabasePGSQL;
            case WorkspaceType.Mongo:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMONGO;
            case WorkspaceType.PGIS:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabasePGIS;
            case WorkspaceType.HWPG:
                return UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseHWPGIS;

            default:
                // A WorkspaceType member without a case above throws, so adding a member to the
                // enumeration requires a case here and in ToWorkspaceType.
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(WorkspaceType));
        }
    }

    /// <summary>
    /// Converts from the UGWorkspaceType enumeration to a WorkspaceType value.
    /// </summary>
    /// <param name="ugType">The UGWorkspaceType.</param>
    /// <returns>The WorkspaceType.</returns>
    internal static WorkspaceType ToWorkspaceType(UGC.UGWorkspace.UGWorkspaceType ugType)
    {
        // Reverse of ToUgWorkspaceType; UGC types outside these thirteen cases throw instead of
        // falling back to Default.
        switch (ugType)
        {
            case UGC.UGWorkspace.UGWorkspaceType.kDefault:
                return WorkspaceType.Default;
            case UGC.UGWorkspace.UGWorkspaceType.kSXWType:
                return WorkspaceType.SXW;
            case UGC.UGWorkspace.UGWorkspaceType.kSMWType:
                return WorkspaceType.SMW;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseOracle:
                return WorkspaceType.Oracle;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMSSQL:
                return WorkspaceType.SQL;
            case UGC.UGWorkspace.UGWorkspaceType.kSXWUFileType:
                return WorkspaceType.SXWU;
            case UGC.UGWorkspace.UGWorkspaceType.kSMWUFileType:
                return WorkspaceType.SMWU;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseDM:
                return WorkspaceType.DM;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMYSQL:
                return WorkspaceType.MYSQL;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabasePGSQL:
                return WorkspaceType.PGSQL;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseMONGO:
                return WorkspaceType.Mongo;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabasePGIS:
                return WorkspaceType.PGIS;
            case UGC.UGWorkspace.UGWorkspaceType.kGeoDatabaseHWPGIS:
                return WorkspaceType.HWPG;

            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("ugType", (int)ugType, typeof(WorkspaceType));
        }
    }

    /// <summary>
    /// Converts from the WorkspaceVersion enumeration to an unsigned integer.
    /// </summary>
    /// <param name="version">The workspace version.</param>
    /// <returns>An unsigned integer value.</returns>
    internal static uint ToUgWorkspaceVersion(WorkspaceVersion version)
    {
        // Each version maps to a fixed unsigned code. SFC50 and SFC60 differ only by one, so the
        // codes must be copied exactly; they are not derived from one another.
        switch (version)
        {
            case WorkspaceVersion.SFC50:
                return 20031211u;
            case WorkspaceVersion.SFC60:
                return 20031212u;
            case WorkspaceVersion.UGC20:
                return 20070521u;
            case WorkspaceVersion.UGC60:
                return 20090106u;
            case WorkspaceVersion.UGC70:
                return 20120328u;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("version", (int)version, typeof(WorkspaceVersion));
        }
    }

    /// <summary>
    /// Converts from an unsigned integer value to the WorkspaceVersion enumeration.
    /// </summary>
    /// <param name="ugVersion">The unsigned integer value.</param>
    /// <returns>The workspace version.</returns>
    internal static WorkspaceVersion ToWorkspaceVersion(uint ugVersion)
    {
        // Only an exact match with one of the five codes produced by ToUgWorkspaceVersion is
        // accepted; a nearby value, for example one more than the UGC70 code, throws rather than
        // mapping to the nearest version.
        switch (ugVersion)
        {
            case 20031211u:
                return WorkspaceVersion.SFC50;
            case 20031212u:
                return WorkspaceVersion.SFC60;
            case 20070521u:
                return WorkspaceVersion.UGC20;
            case 20090106u:
                return WorkspaceVersion.UGC60;
            case 20120328u:
                return WorkspaceVersion.UGC70;

            default:
                // The unsigned code is cast to int only so it can be passed to the exception
                // constructor; the match itself is done on the uint value.
                throw new System.ComponentModel.InvalidEnumArgumentException("ugVersion", (int)ugVersion, typeof(WorkspaceVersion));
        }
    }
}
