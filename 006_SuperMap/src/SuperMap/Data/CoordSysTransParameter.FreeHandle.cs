namespace SuperMap.Data
{
    public partial class CoordSysTransParameter
    {
        /// <summary>
        /// Frees the native parameters when this object owns them, then forgets them.
        /// </summary>
        private unsafe void Dispose_CoordSysTransParameter()
        {
            if (m_disposable && m_pUGGeoTransParams != null)
            {
                Module1.delete(m_pUGGeoTransParams);
            }
            m_pUGGeoTransParams = null;
        }
    }
}
