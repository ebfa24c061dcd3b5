/*
 * Wraps a native station-info record: the constructor allocates a new native record and fills it
 * by cloning the one passed in, and the read-only properties read the stop ID, name and alias name
 * from that copy through native getters.
 */
using SuperMap.Data;
namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// 交通换乘分析站点信息类
    /// </summary>
    public class StopInfo
    {
        #region 私有变量
        private unsafe TransitGraph._UGPTStationInfo* m_pStopInfo = null;
        private DatasetVector m_dataset;
        #endregion

        #region 公共函数
        internal unsafe StopInfo(TransitGraph._UGPTStationInfo* pLineInfo)
        {
            // If AllocMem_UGPTStationInfo throws, the finally block deletes the object from
            // UGC_UGObj_New; on success that object is kept and m_pStopInfo holds what the
            // allocation call returned.
            TransitGraph._UGPTStationInfo* pStopInfo = SuperMap.Data.CoreNative.UNDATemplateClassesNative.UGC_UGObj_New<TransitGraph._UGPTStationInfo>(200);
            bool constructed = false;
            try
            {
                if (pStopInfo != null)
                {
                    m_pStopInfo = TransitGraph.UGPointTraffic.Static.AllocMem_UGPTStationInfo(pStopInfo);
                }
                else
                {
                    m_pStopInfo = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    SuperMap.Data.CoreNative.UNDATemplateClassesNative.Function_Delete<TransitGraph._UGPTStationInfo>(pStopInfo);
                }
            }
            // Copies the caller's record into the newly allocated one, so the properties read this
            // instance's own copy rather than the pointer passed in.
            TransitGraph.UGPointTraffic.Static.CloneStackationInfo(m_pStopInfo, pLineInfo);
            m_dataset = null;
        }
        #endregion

        #region Properties
        public unsafe long StopID
        {
            get { return TransitGraph._UGPTStationInfo.GetStopID(m_pStopInfo); }
        }
        public unsafe string Name
        {
            get { return TransitGraph._UGPTStationInfo.GetName(m_pStopInfo); }
        }
        public unsafe string AliasName
        {
            get { return TransitGraph._UGPTStationInfo.GetAliasName(m_pStopInfo); }
        }
        #endregion

        #region 内部函数
        internal void SetDataset(DatasetVector value)
        {
            m_dataset = value;
        }
        #endregion
    }
}
