namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class VRPAnalystParameter
    {
        internal unsafe GeoComponents.tagUGAnalyseParams* ugcHandle
        {
            get
            {
                return m_pUGAnalyseParams;
            }
        }

        // Hands the managed part of the parameter to the engine's block before an analysis.
        internal unsafe void SetToUGC()
        {
            GeoComponents.tagUGAnalyseParams.SetInput(m_pUGAnalyseParams, m_nodes, m_points == null ? null : m_points.ToArray(), m_barrierNodes, m_barrierEdges, m_barrierPoints == null ? null : m_barrierPoints.ToArray(), null);
        }
    }
}
