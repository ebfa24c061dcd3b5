namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    public partial class GeoArc
    {
        /// <summary>
        /// cloneable true gives this wrapper its own copy; false wraps the given pointer itself.
        /// </summary>
        internal unsafe GeoArc(UGC.UGGeoArc* pUGGeoArc, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            this.m_pGeometry = cloneable ? UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoArc) : (UGC.UGGeometry*)pUGGeoArc;
            // The angles are cached from the native arc at construction.
            this.m_startAngle = UGC.UGGeoArc.GetStartAngle((UGC.UGGeoArc*)this.m_pGeometry);
            this.m_sweepAngle = UGC.UGGeoArc.GetSweepAngle((UGC.UGGeoArc*)this.m_pGeometry);
        }

        /// <summary>
        /// 根据给定的圆弧对象构造一个新的圆弧对象，二者互不影响。
        /// </summary>
        public unsafe GeoArc(GeoArc geoArc) : this((UGC.UGGeoArc*)Geometry.HandleOf(geoArc, "geoArc"), true)
        {
        }

        /// <summary>
        /// 根据圆心、半径、起始角和圆心角（单位：度）构造圆弧对象。
        /// </summary>
        public unsafe GeoArc(Point2D center, double radius, double startAngle, double sweepAngle)
        {
            // Zero is rejected here as well, unlike GeoCircle, which allows a zero radius.
            if (radius <= 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "radius");
            }
            UGC.UGGeoArc* pArc = (UGC.UGGeoArc*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_ARC);
            this.m_pGeometry = (UGC.UGGeometry*)pArc;
            UGC.UGGeoArc.SetCenter(pArc, new NativeLayouts.OgdcPoint2D { x = center.X, y = center.Y });
            UGC.UGGeoArc.SetRadius(pArc, radius);
            UGC.UGGeoArc.SetStartAngle(pArc, startAngle);
            UGC.UGGeoArc.SetSweepAngle(pArc, sweepAngle);
            this.m_startAngle = startAngle;
            this.m_sweepAngle = sweepAngle;
        }

        /// <summary>
        /// 获取圆弧所在圆的圆心。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                // Throws after dispose instead of passing a null pointer to native code.
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoArc.GetCenter((UGC.UGGeoArc*)this.m_pGeometry));
            }
        }

        /// <summary>
        /// 获取圆弧所在圆的半径。
        /// </summary>
        public unsafe double Radius
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoArc.GetRadius((UGC.UGGeoArc*)this.m_pGeometry);
            }
        }

        /// <summary>
        /// 获取圆弧的长度：半径乘以以弧度计的圆心角。
        /// </summary>
        public double Length
        {
            // Abs makes a negative sweep give a positive length: sweep -90 with radius 2 gives 90
            // × π/180 × 2 ≈ 3.14.
            get { return Math.Abs(this.SweepAngle) * Math.PI / 180.0 * this.Radius; }
        }
    }
}
