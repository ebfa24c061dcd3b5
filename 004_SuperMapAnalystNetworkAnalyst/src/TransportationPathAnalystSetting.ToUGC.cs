namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class TransportationPathAnalystSetting
    {
        public unsafe TransportationPathAnalystSetting()
        {
            m_pUGNetworkAnalyst = GeoComponents.UGNetworkAnalyst.New();
            m_analystSetting = new TransportationAnalystSetting();
        }

        private unsafe void SetSettingToUGC()
        {
            // Invalid settings throw before anything is handed to the engine.
            CheckSetting();
            if (m_analystSetting.IsNeedToSet)
            {
                // Only changed settings are handed to the engine again.
                m_analystSetting.SetToUGC(m_pUGNetworkAnalyst);
            }
        }

        private unsafe bool CreateAdjMatrix()
        {
            return m_analystSetting.CreateAdjMatrix(m_pUGNetworkAnalyst);
        }

        private unsafe void DisposeUnmanaged()
        {
            if (m_pUGNetworkAnalyst != null)
            {
                GeoComponents.UGNetworkAnalyst.Delete(m_pUGNetworkAnalyst);
                // Nulling makes a second dispose do nothing.
                m_pUGNetworkAnalyst = null;
            }
        }
    }
}
