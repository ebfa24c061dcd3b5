using System.Collections.Generic;

namespace SuperMap.Data
{
    public partial class Point3Ds
    {
        /// <summary>
        /// Copies count native points into a managed array; the native array stays the caller's.
        /// </summary>
        internal static unsafe Point3D[] ToPoint3DArray(NativeLayouts.OgdcPoint3D* pPoints, int count)
        {
            Point3D[] points = new Point3D[count];
            for (int i = 0; i < count; i++)
            {
                points[i] = new Point3D(pPoints[i].x, pPoints[i].y, pPoints[i].z);
            }
            return points;
        }

        /// <summary>
        /// A new native array holding the points; the caller frees it with
        /// OGDCNamespace.FreeMemory. An empty list gives null.
        /// </summary>
        internal static unsafe NativeLayouts.OgdcPoint3D* ToUGPoint3DArray(IList<Point3D> points)
        {
            if (points.Count == 0)
            {
                return null;
            }
            NativeLayouts.OgdcPoint3D* pPoints = (NativeLayouts.OgdcPoint3D*)OGDCNamespace.AllocMemory(points.Count * sizeof(NativeLayouts.OgdcPoint3D));
            for (int i = 0; i < points.Count; i++)
            {
                pPoints[i].x = points[i].X;
                pPoints[i].y = points[i].Y;
                pPoints[i].z = points[i].Z;
            }
            return pPoints;
        }

        /// <summary>
        /// Route points go to the engine as 3D points with the measure as Z.
        /// </summary>
        internal static unsafe NativeLayouts.OgdcPoint3D* ToUGPoint3DArray(IList<PointM> points)
        {
            if (points.Count == 0)
            {
                return null;
            }
            NativeLayouts.OgdcPoint3D* pPoints = (NativeLayouts.OgdcPoint3D*)OGDCNamespace.AllocMemory(points.Count * sizeof(NativeLayouts.OgdcPoint3D));
            for (int i = 0; i < points.Count; i++)
            {
                pPoints[i].x = points[i].X;
                pPoints[i].y = points[i].Y;
                pPoints[i].z = points[i].M;
            }
            return pPoints;
        }

        internal static unsafe NativeLayouts.OgdcPoint3D* ToUGPoint3DArray(PointMs points)
        {
            return ToUGPoint3DArray(points.ToArray());
        }
    }
}
