using System;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public partial class FacilityAnalyst
    {
        /// <summary>
        /// Takes the network licence first: a refused licence throws LicenseException before any
        /// native object is made; Load checks the licence again.
        /// </summary>
        public unsafe FacilityAnalyst()
        {
            m_license = Toolkit.VerifyLicense(Toolkit.GetNetworkLicenses());
            m_pUGUtilityAnalyst = GeoComponents.UGUtilityAnalystApi.New();
            m_analystSetting = new FacilityAnalystSetting();
        }

        private unsafe void ReleaseHandle()
        {
            if (m_pUGUtilityAnalyst != null)
            {
                GeoComponents.UGUtilityAnalystApi.Delete(m_pUGUtilityAnalyst);
                m_pUGUtilityAnalyst = null;
            }
            if (m_license != null)
            {
                m_license.Dispose();
                m_license = null;
            }
        }

        /// <summary>
        /// Validates the setting, then hands it to the engine when it changed since the last load.
        /// </summary>
        private unsafe void SetSettingToUGC()
        {
            CheckSetting();
            FacilityAnalystSetting setting = m_analystSetting;
            if (setting.IsNeedToSet)
            {
                WeightFieldInfos weights = setting.WeightFieldInfos;
                string[] names = new string[weights.Count], ftFields = new string[weights.Count], tfFields = new string[weights.Count];
                for (int i = 0; i < weights.Count; i++)
                {
                    names[i] = weights[i].Name;
                    ftFields[i] = weights[i].FTWeightField;
                    tfFields[i] = weights[i].TFWeightField;
                }
                GeoComponents.UGUtilityAnalystApi.SetNetworkDataset(m_pUGUtilityAnalyst, (GeoComponents.UGDatasetVector*)setting.NetworkDataset.ugcHandle, setting.NodeIDField, setting.EdgeIDField, setting.FNodeIDField, setting.TNodeIDField, setting.DirectionField, setting.Tolerance);
                GeoComponents.UGUtilityAnalystApi.SetWeightFields(m_pUGUtilityAnalyst, names, ftFields, tfFields);
                GeoComponents.UGUtilityAnalystApi.SetBarriers(m_pUGUtilityAnalyst, setting.BarrierNodes, setting.BarrierEdges);
                setting.HasSetToUGC();
            }
        }

        /// <summary>
        /// 上游追踪：从指定结点向上游查找经过的结点和弧段。
        /// </summary>
        public FacilityAnalystResult TraceUp(int nodeID, string weightName, bool isUncertainDirectionValid)
        {
            return Analyse(0, nodeID, weightName, isUncertainDirectionValid);
        }

        /// <summary>
        /// 下游追踪：从指定结点向下游查找经过的结点和弧段。
        /// </summary>
        public FacilityAnalystResult TraceDown(int nodeID, string weightName, bool isUncertainDirectionValid)
        {
            return Analyse(1, nodeID, weightName, isUncertainDirectionValid);
        }

        /// <summary>
        /// 查找源：查找流向指定结点的源点及路径。
        /// </summary>
        public FacilityAnalystResult FindSource(int nodeID, string weightName, bool isUncertainDirectionValid)
        {
            return Analyse(2, nodeID, weightName, isUncertainDirectionValid);
        }

        /// <summary>
        /// 查找汇：查找指定结点流向的汇点及路径。
        /// </summary>
        public FacilityAnalystResult FindSink(int nodeID, string weightName, bool isUncertainDirectionValid)
        {
            return Analyse(3, nodeID, weightName, isUncertainDirectionValid);
        }

        /// <summary>
        /// 计算网络的中心性。
        /// </summary>
        public FacilityAnalystResult Centrality()
        {
            return Analyse(4, -1, null, false);
        }

        // Loads the model when the setting changed since the last load (the licence is checked
        // there), then runs one of the engine's facility analyses; null when the engine fails.
        private unsafe FacilityAnalystResult Analyse(int analystMode, int nodeID, string weightName, bool isUncertainDirectionValid)
        {
            if (IsLoadModelNeeded)
            {
                Load();
            }
            int[] nodes, edges;
            double cost;
            if (GeoComponents.UGUtilityAnalystApi.Analyse(m_pUGUtilityAnalyst, analystMode, nodeID, weightName, isUncertainDirectionValid ? 1 : 0, out nodes, out edges, out cost) == 0)
            {
                return null;
            }
            return new FacilityAnalystResult(nodes, edges, cost);
        }
    }
}
