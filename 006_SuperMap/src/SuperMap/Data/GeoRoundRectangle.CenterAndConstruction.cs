namespace SuperMap.Data
{
    public partial class GeoRoundRectangle
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoRoundRectangle(GeoRoundRectangle geoRoundRectangle) : this((UGC.UGGeoRectRound*)Geometry.HandleOf(geoRoundRectangle, "geoRoundRectangle"), true)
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
                    throw new System.ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoRectRound.GetCenter((UGC.UGGeoRectRound*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoRoundRectangle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoRectRound.SetCenter((UGC.UGGeoRectRound*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }

        /// <summary>
        /// This overload takes the radii before rotation, while the overload it calls takes them
        /// after; keep the argument order in mind when calling either.
        /// </summary>
        private unsafe void Initial(Rectangle2D rectangle, double radiusX, double radiusY, double rotation)
        {
            // A rectangle 4 wide and 2 high becomes Size2D(4, 2) placed about its own centre.
            this.Initial(rectangle.Center, new Size2D(rectangle.Width, rectangle.Height), rotation, radiusX, radiusY);
        }

        /// <summary>
        /// Makes the native round rectangle and gives it its centre, size, rotation and corner
        /// radii.
        /// </summary>
        private unsafe void Initial(Point2D center, Size2D size, double rotation, double radiusX, double radiusY)
        {
            // The native round rectangle must exist before the setters below, which all write to
            // it.
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_ROUNDRECT1);
            this.Center = center;
            this.Width = size.Width;
            this.Height = size.Height;
            this.Rotation = rotation;
            this.RadiusX = radiusX;
            this.RadiusY = radiusY;
        }
    }
}
