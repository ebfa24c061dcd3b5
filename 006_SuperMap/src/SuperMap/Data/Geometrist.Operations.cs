namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    public static partial class Geometrist
    {
        // The engine's overlay of two geometries within the tolerance; null when it yields nothing.
        private static unsafe Geometry Overlay(int operation, Geometry geometry1, Geometry geometry2, double tolerance)
        {
            // HandleOf throws ArgumentNullException or ObjectDisposedException for either argument
            // before the engine runs.
            UGC.UGGeometry* pResult = UGC.UGGeometrist.Overlay(operation, Geometry.HandleOf(geometry1, "geometry1"), Geometry.HandleOf(geometry2, "geometry2"), tolerance);
            return Geometry.CreateObjectsManagedInstacne(pResult);
        }

        /// <summary>
        /// The code each method passes chooses the engine operation, so a code must stay paired
        /// with its method.
        /// </summary>
        public static Geometry Clip(Geometry geometry, Geometry clipGeometry, double tolerance) { return Overlay(0, geometry, clipGeometry, tolerance); }
        public static Geometry Intersect(Geometry geometry1, Geometry geometry2, double tolerance) { return Overlay(1, geometry1, geometry2, tolerance); }
        public static Geometry Union(Geometry geometry1, Geometry geometry2, double tolerance) { return Overlay(2, geometry1, geometry2, tolerance); }
        public static Geometry Erase(Geometry geometry, Geometry eraseGeometry, double tolerance) { return Overlay(3, geometry, eraseGeometry, tolerance); }
        public static Geometry XOR(Geometry geometry1, Geometry geometry2, double tolerance) { return Overlay(4, geometry1, geometry2, tolerance); }
        public static Geometry Update(Geometry geometry, Geometry updateGeometry, double tolerance) { return Overlay(5, geometry, updateGeometry, tolerance); }
        public static Geometry Identity(Geometry geometry, Geometry identityGeometry, double tolerance) { return Overlay(6, geometry, identityGeometry, tolerance); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool HasTouch(Geometry geometry1, Geometry geometry2)
        {
            // The engine answers with a number; any nonzero value means true.
            return UGC.UGGeometrist.HasTouch(Geometry.HandleOf(geometry1, "geometry1"), Geometry.HandleOf(geometry2, "geometry2")) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool HasOverlap(Geometry geometry1, Geometry geometry2)
        {
            return UGC.UGGeometrist.HasOverlap(Geometry.HandleOf(geometry1, "geometry1"), Geometry.HandleOf(geometry2, "geometry2")) != 0;
        }

        /// <summary>The pieces of the line cut at the point; empty when the engine cuts nothing.</summary>
        public static unsafe GeoLine[] SplitLine(GeoLine sourceLine, GeoPoint splitPoint, double tolerance)
        {
            // A null array from the engine becomes an empty one, so callers never get null.
            IntPtr[] pieces = UGC.UGGeometrist.SplitLine(Geometry.HandleOf(sourceLine, "sourceLine"), Geometry.HandleOf(splitPoint, "splitPoint"), tolerance) ?? new IntPtr[0];
            GeoLine[] lines = new GeoLine[pieces.Length];
            for (int i = 0; i < pieces.Length; i++)
            {
                // The cast needs every piece to be a line; any other type throws
                // InvalidCastException.
                lines[i] = (GeoLine)Geometry.CreateObjectsManagedInstacne((UGC.UGGeometry*)pieces[i]);
            }
            return lines;
        }

        /// <summary>Cuts the region along the line into the two result regions.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool SplitRegion(GeoRegion sourceRegion, GeoLine splitLine, GeoRegion resultRegion1, GeoRegion resultRegion2)
        {
            return UGC.UGGeometrist.SplitRegion(Geometry.HandleOf(sourceRegion, "sourceRegion"), Geometry.HandleOf(splitLine, "splitLine"), Geometry.HandleOf(resultRegion1, "resultRegion1"), Geometry.HandleOf(resultRegion2, "resultRegion2")) != 0;
        }

        /// <summary>Where the two segments (or, with isExtended, their lines) cross; Point2D.Empty when they do not.</summary>
        public static Point2D IntersectLine(Point2D pntStart1, Point2D pntEnd1, Point2D pntStart2, Point2D pntEnd2, [MarshalAs(UnmanagedType.U1)] bool isExtended)
        {
            double x, y;
            // The engine returns 0 when nothing crosses. isExtended is passed as 1 or 0.
            if (UGC.UGGeometrist.IntersectLine(pntStart1.X, pntStart1.Y, pntEnd1.X, pntEnd1.Y, pntStart2.X, pntStart2.Y, pntEnd2.X, pntEnd2.Y, (byte)(isExtended ? 1 : 0), out x, out y) == 0)
            {
                return Point2D.Empty;
            }
            return new Point2D(x, y);
        }

        /// <summary>Whether the point lies on the segment (or, with isExtended, on its line).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsPointOnLine(Point2D point, Point2D startPoint, Point2D endPoint, [MarshalAs(UnmanagedType.U1)] bool isExtended)
        {
            // isExtended is passed as 1 or 0, and any nonzero answer means the point is on the
            // line.
            return UGC.UGGeometrist.IsPointOnLine(point.X, point.Y, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, (byte)(isExtended ? 1 : 0)) != 0;
        }

        /// <summary>
        /// The line at the given distance beside the line, to the left of its direction for a
        /// positive distance and to the right for a negative one; adjacent offset segments meet
        /// where their lines cross.
        /// </summary>
        public static GeoLine ComputeParallel(GeoLine line, double distance)
        {
            if (line == null)
            {
                throw new ArgumentNullException("line", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            GeoLine result = new GeoLine();
            for (int part = 0; part < line.PartCount; part++)
            {
                Point2Ds points = line[part];
                Point2Ds parallel = new Point2Ds();
                Point2D lastStart = Point2D.Empty, lastEnd = Point2D.Empty;
                // Works one segment at a time, so a part with fewer than two points adds no
                // points.
                for (int i = 0; i + 1 < points.Count; i++)
                {
                    double dx = points[i + 1].X - points[i].X, dy = points[i + 1].Y - points[i].Y;
                    double length = Math.Sqrt(dx * dx + dy * dy);
                    // Skipping a zero-length segment avoids dividing by zero. Its neighbours then
                    // join each other directly, because lastStart and lastEnd are not updated.
                    if (length == 0)
                    {
                        continue;
                    }
                    // Unit normal times distance. For (0,0)->(10,0) at distance 2 the offset is
                    // (0,2), giving (0,2)->(10,2) on the left.
                    double offsetX = -dy / length * distance, offsetY = dx / length * distance;
                    Point2D start = new Point2D(points[i].X + offsetX, points[i].Y + offsetY);
                    Point2D end = new Point2D(points[i + 1].X + offsetX, points[i + 1].Y + offsetY);
                    // Each corner becomes the crossing of this offset line and the previous one.
                    // For (0,0)->(10,0)->(10,10) at distance 2 the lines are y=2 and x=8, so the
                    // corner is (8,2). If the lines do not cross, the segment's own start is used.
                    Point2D joint = parallel.Count == 0 ? Point2D.Empty : IntersectLine(lastStart, lastEnd, start, end, true);
                    parallel.Add(joint.IsEmpty ? start : joint);
                    lastStart = start;
                    lastEnd = end;
                }
                // A part whose segments all have zero length is dropped, so the result can have
                // fewer parts than the line, or none.
                if (parallel.Count > 0)
                {
                    // The last segment's end closes the part. The example above gives (0,2),
                    // (8,2), (8,10).
                    parallel.Add(lastEnd);
                    result.AddPart(parallel);
                }
            }
            return result;
        }

        /// <summary>The foot of the perpendicular from the point to the line through the two points.</summary>
        public static Point2D ComputePerpendicularPosition(Point2D point, Point2D startPoint, Point2D endPoint)
        {
            double x, y;
            UGC.UGGeometrist.ComputePerpendicularPosition(point.X, point.Y, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, out x, out y);
            return new Point2D(x, y);
        }
    }
}
