namespace SuperMap.Data
{
    public partial class GeoGraphicCompound
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoGraphicCompound(GeoGraphicCompound geoGraphicCompound) : this((UGC.UGGraphicCompound*)Geometry.HandleOf(geoGraphicCompound, "geoGraphicCompound"), true)
        {
        }

        /// <summary>
        /// 获取子对象个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                // A null handle marks a disposed compound; the check runs before the native part
                // count is read.
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGraphicCompound.GetPartCount((UGC.UGGraphicCompound*)this.m_pGeometry);
            }
        }
    }
}
