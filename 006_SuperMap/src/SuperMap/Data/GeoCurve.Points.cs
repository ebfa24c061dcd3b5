namespace SuperMap.Data
{
    public partial class GeoCurve
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoCurve(GeoCurve geoCurve) : this((UGC.UGGeoCurve*)Geometry.HandleOf(geoCurve, "geoCurve"), true)
        {
        }

        /// <summary>
        /// 获取曲线的长度。
        /// </summary>
        public unsafe double Length
        {
            get
            {
                // Throws after dispose instead of passing a null pointer to native code.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeometry.GetLength(this.m_pGeometry);
            }
        }

        private partial class InternalPoints
        {
            /// <summary>
            /// Replaces all points of the native curve in one call; the temporary native array
            /// lives only for that call.
            /// </summary>
            private unsafe void Write(System.Collections.Generic.List<Point2D> points)
            {
                NativeLayouts.OgdcPoint2D* pPoints = Point2Ds.ToUGPoint2DArray(points);
                UGC.UGGeoCurve.SetPoint2Ds(this.m_pUGGeoCurve, pPoints, points.Count);
                OGDCNamespace.FreeMemory(pPoints, 2);
            }

            public virtual unsafe int Add(Point2D pt)
            {
                if (this.m_pUGGeoCurve == null)
                {
                    throw new System.ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Each add copies every point out and back, so building a curve point by point
                // grows quadratically.
                System.Collections.Generic.List<Point2D> points = new System.Collections.Generic.List<Point2D>(this.ToArray());
                points.Add(pt);
                this.Write(points);
                return points.Count - 1;
            }

            public virtual unsafe int AddRange(Point2D[] points)
            {
                if (this.m_pUGGeoCurve == null)
                {
                    throw new System.ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                System.Collections.Generic.List<Point2D> all = new System.Collections.Generic.List<Point2D>(this.ToArray());
                // A null array throws ArgumentNullException here, before the native curve is
                // touched.
                all.AddRange(points);
                this.Write(all);
                // Returns the count added, not the new total: 4 existing plus 3 added returns 3.
                return points.Length;
            }

            public virtual Point2D this[int index]
            {
                get
                {
                    // Each read copies the whole point array.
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
                    // An index equal to the count throws; use Add to append.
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
