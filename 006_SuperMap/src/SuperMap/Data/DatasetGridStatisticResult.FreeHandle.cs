namespace SuperMap.Data
{
    public partial class DatasetGridStatisticResult
    {
        /// <summary>
        /// Frees the statistics this object copied at construction.
        /// </summary>
        private unsafe void Release()
        {
            if (m_pUGRasterStaticsticsInfo != null)
            {
                Module1.delete(m_pUGRasterStaticsticsInfo);
                m_pUGRasterStaticsticsInfo = null;
            }
        }
    }
}
