namespace SuperMap.Data
{
    public partial class SpatialIndexInfo
    {
        /// <summary>
        /// Frees the native index information when this object owns it, then forgets it.
        /// </summary>
        private unsafe void InnerDispose()
        {
            if (m_isDisposable && m_pUGSpatialIndexInfo != null)
            {
                Module1.delete(m_pUGSpatialIndexInfo);
            }
            m_pUGSpatialIndexInfo = null;
        }
    }
}
