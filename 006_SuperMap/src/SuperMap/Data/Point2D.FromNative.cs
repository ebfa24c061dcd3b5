namespace SuperMap.Data {
public partial struct Point2D {
/// <summary>
/// The managed point of a native one.
/// </summary>
internal static Point2D ToPoint2D(NativeLayouts.OgdcPoint2D point) {
return new Point2D(point.x, point.y);
} //end of ToPoint2D
} //end of Point2D
} //end of namespace
