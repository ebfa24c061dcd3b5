using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class SSCPathAnalystSetting
    {
        /// <summary>
        /// The engine analyst is made here and freed only by DisposeUnmanaged; Load throws
        /// ObjectDisposedException once it is gone.
        /// </summary>
        public unsafe SSCPathAnalystSetting()
        {
            m_pUGNetworkAnalyst = GeoComponents.UGCHNetworkAnalyst.New();
        }

        // Loads the SSC file into the engine's analyst again only when the network, the file or
        // the tolerance changed since the last successful load.
        internal override unsafe bool Load()
        {
            if (m_pUGNetworkAnalyst == null)
            {
                throw new ObjectDisposedException("SSCPathAnalystSetting",
                    SuperMap.Data.RS.GetString(Data.RS.HasDisposed));
            }
            if (!m_bLoad || m_bReset)
            {
                // A missing network dataset is passed as a null pointer. A nonzero engine result
                // counts as loaded.
                m_bLoad = GeoComponents.UGCHNetworkAnalyst.ugcSSCAnalystLoad(m_pUGNetworkAnalyst,
                    m_networkDataset == null ? null : (GeoComponents.UGDatasetVector*)m_networkDataset.ugcHandle, m_filePath, m_tolerance) != 0;
                // The reset flag is cleared only by a successful load, so a failed load is tried
                // again on the next call.
                m_bReset = !m_bLoad;
            }
            return m_bLoad;
        }

        private unsafe void DisposeUnmanaged()
        {
            if (m_pUGNetworkAnalyst != null)
            {
                GeoComponents.UGCHNetworkAnalyst.Delete(m_pUGNetworkAnalyst);
                // Nulling the pointer makes a second dispose do nothing and makes Load throw.
                m_pUGNetworkAnalyst = null;
            }
            m_bLoad = false;
        }
    }
}
