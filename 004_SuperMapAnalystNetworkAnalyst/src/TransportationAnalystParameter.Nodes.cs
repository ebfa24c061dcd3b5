using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class TransportationAnalystParameter
    {
        /// <summary>
        /// The handle is null after disposal, which callers treat as disposed.
        /// </summary>
        internal unsafe GeoComponents.tagUGAnalyseParams* ugcHandle
        {
            get
            {
                return m_pUGAnalyseParams;
            }
        }

        /// <summary>
        /// 获取或设置分析经过的结点 ID 序列。
        /// </summary>
        public unsafe int[] Nodes
        {
            get
            {
                // Disposal is checked here, but the arrays stay managed until SetToUGC copies them
                // to the engine.
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_nodes;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The array is stored as a reference. Later changes to the caller's array show up
                // at the next SetToUGC.
                m_nodes = value;
            }
        }

        /// <summary>
        /// 获取或设置障碍结点 ID 序列。
        /// </summary>
        public unsafe int[] BarrierNodes
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_barrierNodes;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Stored as a reference, like Nodes.
                m_barrierNodes = value;
            }
        }

        /// <summary>
        /// 获取或设置障碍弧段 ID 序列。
        /// </summary>
        public unsafe int[] BarrierEdges
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_barrierEdges;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Stored as a reference, like Nodes.
                m_barrierEdges = value;
            }
        }

        // Hands the managed part of the parameter to the engine's block before an analysis.
        internal unsafe void SetToUGC()
        {
            // This runs before each analysis, so the engine sees the latest arrays. Barrier points
            // go over as an array, or null when unset.
            GeoComponents.tagUGAnalyseParams.SetInput(m_pUGAnalyseParams, m_nodes, null, m_barrierNodes, m_barrierEdges, m_barrierPoints == null ? null : m_barrierPoints.ToArray(), null);
        }
    }
}
