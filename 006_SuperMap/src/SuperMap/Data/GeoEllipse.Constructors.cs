namespace SuperMap.Data
{
    public partial class GeoEllipse
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoEllipse(GeoEllipse geoEllipse) : this((UGC.UGGeoEllipse*)Geometry.HandleOf(geoEllipse, "geoEllipse"), true)
        {
        }

        /// <summary>
        /// 获取或设置中心点。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                // A null handle marks a disposed ellipse; throwing here keeps a null pointer out
                // of the native getter.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoEllipse.GetCenter((UGC.UGGeoEllipse*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoEllipse", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Only X and Y are copied into the native point, so later changes to value do not
                // reach the ellipse.
                UGC.UGGeoEllipse.SetCenter((UGC.UGGeoEllipse*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// 构造一个长短半轴均为 0 的椭圆对象。
        /// </summary>
        public unsafe GeoEllipse() : this((UGC.UGGeoEllipse*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_ELLIPSE), false)
        {
        }

        /// <summary>
        /// 根据中心点、长半轴、短半轴和旋转角度构造椭圆对象。
        /// </summary>
        public GeoEllipse(Point2D center, double semimajorAxis, double semiminorAxis, double rotation) : this()
        {
            // The zero-axis ellipse made by this() is filled through the public setters, so each
            // value passes the same disposal check.
            this.Center = center;
            this.SemimajorAxis = semimajorAxis;
            this.SemiminorAxis = semiminorAxis;
            this.Rotation = rotation;
        }
    }
}
