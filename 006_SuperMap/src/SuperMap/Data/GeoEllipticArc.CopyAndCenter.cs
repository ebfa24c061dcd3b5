namespace SuperMap.Data
{
    public partial class GeoEllipticArc
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoEllipticArc(GeoEllipticArc geoEllipticArc) : this((UGC.UGGeoEllipticArc*)Geometry.HandleOf(geoEllipticArc, "geoEllipticArc"), true)
        {
        }

        /// <summary>
        /// 获取或设置中心点。
        /// </summary>
        public unsafe Point2D Center
        {
            get
            {
                // A null handle means the arc was disposed; the check runs before any native call.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2D.ToPoint2D(UGC.UGGeoEllipticArc.GetCenter((UGC.UGGeoEllipticArc*)this.m_pGeometry));
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoEllipticArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The centre is copied field by field into the native layout, so the arc does not
                // follow later changes to value.
                UGC.UGGeoEllipticArc.SetCenter((UGC.UGGeoEllipticArc*)this.m_pGeometry, new NativeLayouts.OgdcPoint2D { x = value.X, y = value.Y });
            }
        }
    }
}
