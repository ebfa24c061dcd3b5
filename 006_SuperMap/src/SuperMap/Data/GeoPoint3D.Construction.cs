namespace SuperMap.Data
{
    public partial class GeoPoint3D
    {
        /// <summary>
        /// Throws ObjectDisposedException once the native point is gone, so callers never pass a
        /// null handle to native calls.
        /// </summary>
        private unsafe void CheckIsNotDisposed()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPoint3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        /// <summary>
        /// 根据给定的三维点对象构造一个新的三维点对象，二者互不影响。
        /// </summary>
        public unsafe GeoPoint3D(GeoPoint3D geoPoint3D) : this((UGC.UGGeoPoint3D*)Geometry.HandleOf(geoPoint3D, "geoPoint3D"), true)
        {
        }

        private static unsafe UGC.UGGeometry* Clone(UGC.UGGeometry* pGeometry)
        {
            return UGC.UGGeometry.Clone(pGeometry);
        }

        private unsafe void Initial(double x, double y, double z)
        {
            // The native point is created before X, Y and Z, because their setters write to it.
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_POINT3D);
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }
}
