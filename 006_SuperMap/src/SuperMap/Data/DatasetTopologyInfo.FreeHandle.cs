namespace SuperMap.Data
{
    public partial class DatasetTopologyInfo
    {
        /// <summary>
        /// Frees the native information object and forgets it.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            if (m_pUGTopologyInfo != null)
            {
                Module1.delete(m_pUGTopologyInfo);
                m_pUGTopologyInfo = null;
            }
        }
    }
}
