namespace SuperMap.Data
{
    public partial class GeoPlacemark
    {
        internal unsafe GeoPlacemark(UGC.UGGeoPlacemark* pUGGeoPlacemark, bool cloneable)
        {
            // With cloneable true the object owns a native clone and the source is unaffected.
            // With false it wraps the given pointer itself, with no copy.
            this.m_pGeometry = cloneable ? UGC.UGGeometry.Clone((UGC.UGGeometry*)pUGGeoPlacemark) : (UGC.UGGeometry*)pUGGeoPlacemark;
        }

        /// <summary>
        /// 根据给定的地标对象构造一个新的地标对象，二者互不影响。
        /// </summary>
        public unsafe GeoPlacemark(GeoPlacemark geoPlacemark) : this((UGC.UGGeoPlacemark*)Geometry.HandleOf(geoPlacemark, "geoPlacemark"), true)
        {
        }

        /// <summary>
        /// 获取或设置地标的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoPlacemark.GetName((UGC.UGGeoPlacemark*)this.m_pGeometry);
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPlacemark", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null name is stored as an empty string.
                UGC.UGGeoPlacemark.SetName((UGC.UGGeoPlacemark*)this.m_pGeometry, value ?? string.Empty);
            }
        }
    }
}
