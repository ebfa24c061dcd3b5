namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class AllocationAnalystParameter
    {
        private unsafe void DisposeUnmanaged()
        {
            if (m_pUGAnalyseParams != null)
            {
                GeoComponents.tagUGAnalyseParams.Destroy(m_pUGAnalyseParams);
                GeoComponents.UGDataCodec.delete(m_pUGAnalyseParams);
                m_pUGAnalyseParams = null;
            }
        }
    }
}
