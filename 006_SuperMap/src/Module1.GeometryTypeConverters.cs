/*
 * Translates geometry type codes between the UGC enum UGGeometry.Type and the SuperMap.Data enum
 * GeometryType, one direction per method. Each method is a switch over named members, so a pair
 * that matches by name in one method also has to be added to the other to keep them consistent.
 * Any value without an explicit case falls through to a plain enum cast, which keeps its
 * underlying integer unchanged. Neither method keeps state or throws for an unknown value.
 */
using System;
using SuperMap.Data;
using UGC;

internal partial class Module1
{
	/// <summary>
	/// Maps a UGC geometry code to the matching GeometryType. The named cases sit in two switch
	/// levels. The nested default switch only runs when the outer switch has no match, so together
	/// they act as one lookup table.
	/// </summary>
	internal static GeometryType ToSuperMapGeometryType(UGGeometry.Type type)
	{
		GeometryType result;
		// Each case fixes a single result, so the order of the cases does not matter. Swapping the
		// targets of two cases would silently swap the types that callers see, and no error would
		// show it.
		switch (type)
		{
		case UGGeometry.Type.UGC_POINT:
			result = GeometryType.GeoPoint;
			break;
		case UGGeometry.Type.UGC_LINE:
			result = GeometryType.GeoLine;
			break;
		case UGGeometry.Type.UGC_REGION:
			result = GeometryType.GeoRegion;
			break;
		case UGGeometry.Type.UGC_TEXT:
			result = GeometryType.GeoText;
			break;
		// The members in each pair here do not share a stem. UGC_ROUNDRECT maps to GeoRectangle
		// and UGC_ROUNDRECT1 maps to GeoRoundRectangle. Copying the name pattern would get this
		// pair wrong, so the table has to be followed exactly.
		case UGGeometry.Type.UGC_ROUNDRECT:
			result = GeometryType.GeoRectangle;
			break;
		case UGGeometry.Type.UGC_ROUNDRECT1:
			result = GeometryType.GeoRoundRectangle;
			break;
		case UGGeometry.Type.UGC_CIRCLE:
			result = GeometryType.GeoCircle;
			break;
		case UGGeometry.Type.UGC_ELLIPSE:
			result = GeometryType.GeoEllipse;
			break;
		case UGGeometry.Type.UGC_PIE:
			result = GeometryType.GeoPie;
			break;
		// UGC_PIE1 maps to GeoChord, not to a pie member. The reverse method pairs GeoChord with
		// UGC_PIE1 in the same way.
		case UGGeometry.Type.UGC_PIE1:
			result = GeometryType.GeoChord;
			break;
		case UGGeometry.Type.UGC_ARC:
			result = GeometryType.GeoArc;
			break;
		case UGGeometry.Type.UGC_ELLIPTICARC:
			result = GeometryType.GeoEllipticArc;
			break;
		case UGGeometry.Type.UGC_CARDINAL:
			result = GeometryType.GeoCardinal;
			break;
		case UGGeometry.Type.UGC_CURVE:
			result = GeometryType.GeoCurve;
			break;
		// UGC_BSLINE maps to GeoBSpline, which is another pair whose names differ.
		case UGGeometry.Type.UGC_BSLINE:
			result = GeometryType.GeoBSpline;
			break;
		case UGGeometry.Type.UGC_LINEM:
			result = GeometryType.GeoLineM;
			break;
		case UGGeometry.Type.UGC_POINT3D:
			result = GeometryType.GeoPoint3D;
			break;
		case UGGeometry.Type.UGC_LINE3D:
			result = GeometryType.GeoLine3D;
			break;
		case UGGeometry.Type.UGC_REGION3D:
			result = GeometryType.GeoRegion3D;
			break;
		case UGGeometry.Type.UGC_TEXT3D:
			result = GeometryType.GeoText3D;
			break;
		case UGGeometry.Type.UGC_PLACEMARK:
			result = GeometryType.GeoPlacemark;
			break;
		case UGGeometry.Type.UGC_TIM:
			result = GeometryType.GeoTIM;
			break;
		case UGGeometry.Type.UGC_COMPOUND:
			result = GeometryType.GeoCompound;
			break;
		case UGGeometry.Type.UGC_MAP:
			result = GeometryType.GeoMap;
			break;
		case UGGeometry.Type.UGC_MAPSCALE:
			result = GeometryType.GeoMapScale;
			break;
		case UGGeometry.Type.UGC_NORTHARROW:
			result = GeometryType.GeoNorthArrow;
			break;
		case UGGeometry.Type.UGC_MAPBORDER:
			result = GeometryType.GeoMapBorder;
			break;
		case UGGeometry.Type.UGC_ARTTEXT:
			result = GeometryType.GeoArtText;
			break;
		case UGGeometry.Type.UGC_LEGEND:
			result = GeometryType.GeoLegend;
			break;
		case UGGeometry.Type.UGC_PICTURE:
			result = GeometryType.GeoPicture;
			break;
		case UGGeometry.Type.UGC_MODEL:
			result = GeometryType.GeoModel;
			break;
		case UGGeometry.Type.UGC_PICTURE3D:
			result = GeometryType.GeoPicture3D;
			break;
		case UGGeometry.Type.UGC_SPHERE:
			result = GeometryType.GeoSphere;
			break;
		case UGGeometry.Type.UGC_HEMISPHERE:
			result = GeometryType.GeoHemiSphere;
			break;
		case UGGeometry.Type.UGC_BOX:
			result = GeometryType.GeoBox;
			break;
		case UGGeometry.Type.UGC_CYLINDER:
			result = GeometryType.GeoCylinder;
			break;
		case UGGeometry.Type.UGC_CONE:
			result = GeometryType.GeoCone;
			break;
		case UGGeometry.Type.UGC_PYRAMID:
			result = GeometryType.GeoPyramid;
			break;
		case UGGeometry.Type.UGC_PIE3D:
			result = GeometryType.GeoPie3D;
			break;
		case UGGeometry.Type.UGC_CIRCLE3D:
			result = GeometryType.GeoCircle3D;
			break;
		case UGGeometry.Type.UGC_PIECYLINDER:
			result = GeometryType.GeoPieCylinder;
			break;
		case UGGeometry.Type.UGC_ELLIPSOID:
			result = GeometryType.GeoEllipsoid;
			break;
		case UGGeometry.Type.UGC_MODEL3D:
			result = GeometryType.GeoModel3D;
			break;
		case UGGeometry.Type.UGC_BILLBOARD:
			result = GeometryType.GeoBillboard;
			break;
		// Reached only for codes the outer switch did not list. This second switch covers the
		// user-defined and parametric types before the final cast.
		default:
			switch(type)
			{
			case UGGeometry.Type.UGC_USERDEFINED:
				result = GeometryType.GeoUserDefined;
				break;
			case UGGeometry.Type.UGC_USERDEFINEDSVG:
				result = GeometryType.GeoUserDefinedSVG;
				break;
			case UGGeometry.Type.UGC_PARAMETRICLINE:
				result = GeometryType.GeoParametricLine;
				break;
			case UGGeometry.Type.UGC_PARAMETRICREGION:
				result = GeometryType.GeoParametricRegion;
				break;
			case UGGeometry.Type.UGC_PARAMETRICTEXT:
				result = GeometryType.GeoParametricText;
				break;
			// UGC_POINTEPS maps to GeoParametricPoint. In the reverse method GeoParametricPoint
			// has no explicit case, so it goes through that method's cast instead of coming back
			// to UGC_POINTEPS by name.
			case UGGeometry.Type.UGC_POINTEPS:
				result = GeometryType.GeoParametricPoint;
				break;
			default:
				// Reinterprets the underlying integer as a GeometryType without checking it. A
				// code with no case here comes out with the same number, which may not be a named
				// GeometryType member.
				result = (GeometryType)type;
				break;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps a GeometryType back to its UGC code. This is the inverse of the table above for the
	/// members it lists.
	/// </summary>
	internal static UGGeometry.Type ToUgcGeometryType(GeometryType type)
	{
		UGGeometry.Type result;
		// The switches nested five levels deep behave like one flat switch. Each default simply
		// tries the next group of cases, and the cast at the innermost level is the last resort.
		switch (type)
		{
		case GeometryType.GeoPoint:
			result = UGGeometry.Type.UGC_POINT;
			break;
		case GeometryType.GeoLine:
			result = UGGeometry.Type.UGC_LINE;
			break;
		case GeometryType.GeoRegion:
			result = UGGeometry.Type.UGC_REGION;
			break;
		case GeometryType.GeoText:
			result = UGGeometry.Type.UGC_TEXT;
			break;
		// Mirrors the forward table: GeoRectangle goes to UGC_ROUNDRECT and GeoRoundRectangle goes
		// to UGC_ROUNDRECT1.
		case GeometryType.GeoRectangle:
			result = UGGeometry.Type.UGC_ROUNDRECT;
			break;
		case GeometryType.GeoRoundRectangle:
			result = UGGeometry.Type.UGC_ROUNDRECT1;
			break;
		case GeometryType.GeoCircle:
			result = UGGeometry.Type.UGC_CIRCLE;
			break;
		case GeometryType.GeoEllipse:
			result = UGGeometry.Type.UGC_ELLIPSE;
			break;
		case GeometryType.GeoPie:
			result = UGGeometry.Type.UGC_PIE;
			break;
		case GeometryType.GeoChord:
			result = UGGeometry.Type.UGC_PIE1;
			break;
		case GeometryType.GeoArc:
			result = UGGeometry.Type.UGC_ARC;
			break;
		case GeometryType.GeoEllipticArc:
			result = UGGeometry.Type.UGC_ELLIPTICARC;
			break;
		case GeometryType.GeoCardinal:
			result = UGGeometry.Type.UGC_CARDINAL;
			break;
		case GeometryType.GeoCurve:
			result = UGGeometry.Type.UGC_CURVE;
			break;
		case GeometryType.GeoBSpline:
			result = UGGeometry.Type.UGC_BSLINE;
			break;
		case GeometryType.GeoLineM:
			result = UGGeometry.Type.UGC_LINEM;
			break;
		case GeometryType.GeoPoint3D:
			result = UGGeometry.Type.UGC_POINT3D;
			break;
		case GeometryType.GeoLine3D:
			result = UGGeometry.Type.UGC_LINE3D;
			break;
		case GeometryType.GeoRegion3D:
			result = UGGeometry.Type.UGC_REGION3D;
			break;
		case GeometryType.GeoText3D:
			result = UGGeometry.Type.UGC_TEXT3D;
			break;
		case GeometryType.GeoPlacemark:
			result = UGGeometry.Type.UGC_PLACEMARK;
			break;
		// Every level below this is reached only when none of the earlier cases matched. A new
		// case can go in any level, as long as the same value is not already listed in an outer
		// level.
		default:
			switch(type)
			{
			case GeometryType.GeoCompound:
				result = UGGeometry.Type.UGC_COMPOUND;
				break;
			default:
				switch(type)
				{
				case GeometryType.GeoMap:
					result = UGGeometry.Type.UGC_MAP;
					break;
				case GeometryType.GeoMapScale:
					result = UGGeometry.Type.UGC_MAPSCALE;
					break;
				case GeometryType.GeoNorthArrow:
					result = UGGeometry.Type.UGC_NORTHARROW;
					break;
				case GeometryType.GeoMapBorder:
					result = UGGeometry.Type.UGC_MAPBORDER;
					break;
				case GeometryType.GeoArtText:
					result = UGGeometry.Type.UGC_ARTTEXT;
					break;
				case GeometryType.GeoLegend:
					result = UGGeometry.Type.UGC_LEGEND;
					break;
				default:
					switch(type)
					{
					// GeoParametricLine, GeoParametricRegion, GeoParametricText and
					// GeoParametricPoint appear in no case of this method. They reach the final
					// cast with their own integer values.
					case GeometryType.GeoUserDefined:
						result = UGGeometry.Type.UGC_USERDEFINED;
						break;
					case GeometryType.GeoUserDefinedSVG:
						result = UGGeometry.Type.UGC_USERDEFINEDSVG;
						break;
					default:
						switch(type)
						{
						case GeometryType.GeoPicture:
							result = UGGeometry.Type.UGC_PICTURE;
							break;
						default:
							switch(type)
							{
							case GeometryType.GeoModel:
								result = UGGeometry.Type.UGC_MODEL;
								break;
							case GeometryType.GeoPicture3D:
								result = UGGeometry.Type.UGC_PICTURE3D;
								break;
							case GeometryType.GeoSphere:
								result = UGGeometry.Type.UGC_SPHERE;
								break;
							case GeometryType.GeoHemiSphere:
								result = UGGeometry.Type.UGC_HEMISPHERE;
								break;
							case GeometryType.GeoBox:
								result = UGGeometry.Type.UGC_BOX;
								break;
							case GeometryType.GeoCylinder:
								result = UGGeometry.Type.UGC_CYLINDER;
								break;
							case GeometryType.GeoCone:
								result = UGGeometry.Type.UGC_CONE;
								break;
							case GeometryType.GeoPyramid:
								result = UGGeometry.Type.UGC_PYRAMID;
								break;
							case GeometryType.GeoPie3D:
								result = UGGeometry.Type.UGC_PIE3D;
								break;
							case GeometryType.GeoCircle3D:
								result = UGGeometry.Type.UGC_CIRCLE3D;
								break;
							case GeometryType.GeoPieCylinder:
								result = UGGeometry.Type.UGC_PIECYLINDER;
								break;
							case GeometryType.GeoEllipsoid:
								result = UGGeometry.Type.UGC_ELLIPSOID;
								break;
							case GeometryType.GeoModel3D:
								result = UGGeometry.Type.UGC_MODEL3D;
								break;
							case GeometryType.GeoBillboard:
								result = UGGeometry.Type.UGC_BILLBOARD;
								break;
							default:
								// Passes the integer value straight through as a UGGeometry.Type.
								// An unlisted member, or a number outside the enum, is returned
								// without any error.
								result = (UGGeometry.Type)type;
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			break;
		}
		// Exactly one branch assigns result on every path, including the casts in the defaults, so
		// the value is always definitely assigned here.
		return result;
	}
}
