namespace SuperMap.Data
{
    public partial class GeoBSpline
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoBSpline(GeoBSpline geoBSpline) : this((UGC.UGGeoBSpline*)Geometry.HandleOf(geoBSpline, "geoBSpline"), true)
        {
        }

        private partial class InternalPoints
        {
            /// <summary>
            /// The whole control-point list is replaced; the temporary native array is freed as
            /// soon as the call returns.
            /// </summary>
            private unsafe void Write(System.Collections.Generic.List<Point2D> points)
            {
                NativeLayouts.OgdcPoint2D* pPoints = Point2Ds.ToUGPoint2DArray(points);
                SuperMap.Data.Module1.SetBSplineControlPoints(this.m_pGeoBSpline, pPoints, points.Count);
                OGDCNamespace.FreeMemory(pPoints, 2);
            }

            public virtual unsafe int Add(Point2D pt)
            {
                if (this.m_pGeoBSpline == null)
                {
                    throw new System.ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Add reads every point, appends one and writes all back, so each add copies the
                // full list.
                System.Collections.Generic.List<Point2D> points = new System.Collections.Generic.List<Point2D>(this.ToArray());
                points.Add(pt);
                this.Write(points);
                // Index of the new point, which is the last one.
                return points.Count - 1;
            }

            public virtual unsafe int AddRange(Point2D[] points)
            {
                if (this.m_pGeoBSpline == null)
                {
                    throw new System.ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                System.Collections.Generic.List<Point2D> all = new System.Collections.Generic.List<Point2D>(this.ToArray());
                // A null array throws ArgumentNullException from List.AddRange before anything is
                // written.
                all.AddRange(points);
                this.Write(all);
                // Returns how many were added, not the new count: 3 existing plus 2 added returns
                // 2.
                return points.Length;
            }

            public virtual Point2D this[int index]
            {
                get
                {
                    Point2D[] points = this.ToArray();
                    if (index < 0 || index >= points.Length)
                    {
                        throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    return points[index];
                }
                set
                {
                    System.Collections.Generic.List<Point2D> points = new System.Collections.Generic.List<Point2D>(this.ToArray());
                    // Only existing indexes are accepted; an index equal to the count throws, so
                    // the setter cannot append.
                    if (index < 0 || index >= points.Count)
                    {
                        throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }
                    points[index] = value;
                    this.Write(points);
                }
            }
        }
    }
}
