namespace SuperMap.Data
{
    public partial class SpatialTemporalObject
    {
        /// <summary>
        /// Forgets the native object without freeing it, for when its owner has taken it over.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGSpatialTemporal = null;
        }

        /// <summary>
        /// Frees the native object and forgets it.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pUGSpatialTemporal != null)
            {
                Module1.delete(m_pUGSpatialTemporal);
                m_pUGSpatialTemporal = null;
            }
        }
    }
}
