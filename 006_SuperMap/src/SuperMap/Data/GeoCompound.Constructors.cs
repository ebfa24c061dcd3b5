namespace SuperMap.Data
{
    public partial class GeoCompound
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoCompound(GeoCompound geoCompound) : this((UGC.UGGeoCompound*)Geometry.HandleOf(geoCompound, "geoCompound"), true)
        {
        }

        /// <summary>
        /// 构造一个没有子对象的复合对象。
        /// </summary>
        public unsafe GeoCompound() : this((UGC.UGGeoCompound*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_COMPOUND), false)
        {
        }

        /// <summary>
        /// 获取子对象个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                // Throws after dispose instead of passing a null pointer to native code.
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The count comes from the native compound on every call and is never cached.
                return UGC.UGGeoCompoundClient.GetPartCount((UGC.UGGeoCompound*)m_pGeometry);
            }
        }
    }
}
