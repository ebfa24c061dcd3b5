namespace SuperMap.Data
{
    public partial class GeoRectangle
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoRectangle(GeoRectangle geoRectangle) : this((UGC.UGGeoRect*)Geometry.HandleOf(geoRectangle, "geoRectangle"), true)
        {
        }

        /// <summary>
        /// 获取或设置中心点。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The returned point is built from native values; changing it does not move the
                // rectangle, so assign Center instead.
                return Point2D.ToPoint2D(UGC.UGGeoRect.GetCenter((UGC.UGGeoRect*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The managed point is copied field by field into the native layout.
                UGC.UGGeoRect.SetCenter((UGC.UGGeoRect*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// 构造一个宽、高均为 0 的矩形对象。
        /// </summary>
        public unsafe GeoRectangle() : this((UGC.UGGeoRect*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_ROUNDRECT), false)
        {
        }

        /// <summary>
        /// 根据中心点、宽度、高度和旋转角度构造矩形对象。
        /// </summary>
        public GeoRectangle(Point2D center, double width, double height, double rotation) : this()
        {
            // this() has already created the native rectangle, so every setter below has a live
            // handle.
            this.Center = center;
            this.Width = width;
            this.Height = height;
            this.Rotation = rotation;
        }
    }
}
