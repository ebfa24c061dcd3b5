using System.Collections.Generic;

namespace SuperMap.Data
{
    public partial class Point2Ds
    {
        /// <summary>
        /// Copies count native points into a managed array; the native array stays the caller's.
        /// </summary>
        internal static unsafe Point2D[] ToPoint2DArray(NativeLayouts.OgdcPoint2D* pPoints, int count)
        {
            Point2D[] points = new Point2D[count];
            for (int i = 0; i < count; i++)
            {
                points[i] = new Point2D(pPoints[i].x, pPoints[i].y);
            }
            return points;
        }

        /// <summary>
        /// A new native array holding the points; the caller frees it with
        /// OGDCNamespace.FreeMemory. An empty list gives null.
        /// </summary>
        internal static unsafe NativeLayouts.OgdcPoint2D* ToUGPoint2DArray(IList<Point2D> points)
        {
            if (points.Count == 0)
            {
                return null;
            }
            NativeLayouts.OgdcPoint2D* pPoints = (NativeLayouts.OgdcPoint2D*)OGDCNamespace.AllocMemory(points.Count * sizeof(NativeLayouts.OgdcPoint2D));
            for (int i = 0; i < points.Count; i++)
            {
                pPoints[i].x = points[i].X;
                pPoints[i].y = points[i].Y;
            }
            return pPoints;
        }
    }
}
