namespace SuperMap.Data
{
    using System;

    /// <summary>
    /// 圆几何对象类，由圆心和半径确定。
    /// </summary>
    public unsafe partial class GeoCircle : Geometry
    {
        internal unsafe GeoCircle(UGC.UGGeoCircle* pUGGeoCircle, bool cloneable)
        {
            // cloneable true gives this wrapper its own copy; false adopts the given pointer.
            base.m_pGeometry = cloneable ? UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoCircle) : (UGC.UGGeometry*)pUGGeoCircle;
        }

        /// <summary>构造一个半径为 0 的圆对象。</summary>
        public unsafe GeoCircle() : this((UGC.UGGeoCircle*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_CIRCLE), false)
        {
        }

        /// <summary>根据圆心和半径构造圆对象。</summary>
        public GeoCircle(Point2D center, double radius) : this()
        {
            this.Center = center;
            // A negative radius throws here, after the native circle exists and its centre is set.
            this.Radius = radius;
        }

        /// <summary>构造过三个点的圆对象；三点共线时抛出异常。</summary>
        public GeoCircle(Point2D point1, Point2D point2, Point2D point3) : this()
        {
            // The centre is where the perpendicular bisectors of the two chords meet.
            double a = point2.X - point1.X, b = point2.Y - point1.Y, c = point3.X - point1.X, d = point3.Y - point1.Y;
            // e and f are |p2|² − |p1|² and |p3|² − |p1|² written out.
            double e = a * (point1.X + point2.X) + b * (point1.Y + point2.Y), f = c * (point1.X + point3.X) + d * (point1.Y + point3.Y);
            // g is twice the cross product of p2 − p1 and p3 − p2, so it is zero exactly when the
            // points are collinear or two of them coincide.
            double g = 2.0 * (a * (point3.Y - point2.Y) - b * (point3.X - point2.X));
            if (g == 0.0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentGeometryTypeInvalid), "point3");
            }
            // Example: (0,0), (2,0), (0,2) give a=2, d=2, e=f=4 and g=8, so the centre is (1,1)
            // and the radius √2.
            Point2D center = new Point2D((d * e - b * f) / g, (a * f - c * e) / g);
            this.Center = center;
            this.Radius = Math.Sqrt((point1.X - center.X) * (point1.X - center.X) + (point1.Y - center.Y) * (point1.Y - center.Y));
        }

        /// <summary>根据给定的圆对象复制一个新的圆对象。</summary>
        public unsafe GeoCircle(GeoCircle geoCircle) : this((UGC.UGGeoCircle*)Geometry.HandleOf(geoCircle, "geoCircle"), true)
        {
        }

        private unsafe UGC.UGGeoCircle* CircleHandle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoCircle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGC.UGGeoCircle*)this.m_pGeometry;
            }
        }

        /// <summary>圆心。</summary>
        public unsafe Point2D Center
        {
            get { return Point2D.ToPoint2D(UGC.UGGeoCircle.GetCenter(CircleHandle)); }
            set { UGC.UGGeoCircle.SetCenter(CircleHandle, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y }); }
        }

        /// <summary>半径，不能为负。</summary>
        public unsafe double Radius
        {
            get { return UGC.UGGeoCircle.GetRadius(CircleHandle); }
            set
            {
                // Zero is allowed; only negative values throw.
                if (value < 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                UGC.UGGeoCircle.SetRadius(CircleHandle, value);
            }
        }

        /// <summary>把圆转为由 segmentCount 段组成的线对象。</summary>
        public GeoLine ConvertToLine(int segmentCount)
        {
            UGC.UGGeoCircle* pCircle = CircleHandle;
            // The handle is read first, so a disposed circle throws before the count is checked.
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return base.ToLine(segmentCount);
        }

        /// <summary>把圆转为由 segmentCount 段组成的面对象。</summary>
        public GeoRegion ConvertToRegion(int segmentCount)
        {
            UGC.UGGeoCircle* pCircle = CircleHandle;
            if (segmentCount < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "segmentCount");
            }
            return base.ToRegion(segmentCount);
        }

        public override Geometry Clone()
        {
            // Deep copy through the cloning constructor.
            return new GeoCircle(this);
        }
    }
}
