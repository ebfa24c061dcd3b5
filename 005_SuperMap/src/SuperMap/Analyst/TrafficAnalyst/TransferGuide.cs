/*
 * Turns one native route result into a list of TransferGuideItem legs and adds up their distance,
 * fare and time while copying. TransferCount works out the number of transfers from how many legs
 * are not walking. ClearHandle, which TransferAnalystResult calls on disposal, passes the release
 * on to every item.
 */
using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public partial class TransferGuide
    {
        #region 成员变量
        /// <summary>
        /// Number of legs as read from the native result; Count and TransferCount use this value,
        /// not the list size.
        /// </summary>
        private int m_guideCount;
        private double m_totalDistance;
        private double m_totalWeight;
        private double m_totalFare;
        private double m_totalTime;
        private List<TransferGuideItem> m_items;
        #endregion

        internal static unsafe TransferGuide CreateUGCManagedInstance(GeoData.OgdcRecordCam* pUGPTRouteInfos)
        {
            return new TransferGuide(pUGPTRouteInfos);
        }

        /// <summary>
        /// Copies every leg of the engine's guide; the totals are the sums over the legs.
        /// </summary>
        private unsafe TransferGuide(GeoData.OgdcRecordCam* pUGPTRouteInfos)
        {
            m_guideCount = GeoData.OgdcRecordCam.GetCount(pUGPTRouteInfos);
            m_items = new List<TransferGuideItem>(m_guideCount);
            for (int i = 0; i < m_guideCount; i++)
            {
                TransferGuideItem item = TransferGuideItem.CreateUGCManagedInstance(GeoData.OgdcRecordCam.GetAt(pUGPTRouteInfos, i));
                m_items.Add(item);
                m_totalDistance += item.Distance;
                m_totalFare += item.Fare;
                m_totalTime += item.Time;
            }
        }

        internal void ClearHandle()
        {
            // After the items release their handles, the list is set to null so a repeated call
            // does nothing; Count keeps its value.
            if(null != m_items)
            {
                foreach(TransferGuideItem var in m_items)
                {
                    var.ClearHandle();
                }
                m_items.Clear();
                m_items = null;
            }
        }

        #region 属性
        public int Count
        {
            get
            {
                return m_guideCount;
            }
        }
        public TransferGuideItem this[int index]
        {
            get
            {
                // Returns the shared item, not a copy.
                return m_items[index];
            }
        }
        public double TotalDistance
        {
            get
            {
                return m_totalDistance;
            }
        }
        public double TotalFare
        {
            get
            {
                return m_totalFare;
            }
        }
        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
        }
        public int TransferCount
        {
            get
            {
                int i;
                int num = 0;
                // Each leg that is not walking counts as one ride, and the transfer count is the
                // number of rides minus one. For example, walk, bus, walk, subway, walk gives 2
                // rides and 1 transfer, and a guide with no rides gives -1.
                for (i = 0; i < m_guideCount; i++)
                {
                    if (!m_items[i].IsWalking)
                    {
                        num++;
                    }
                }
                return num - 1;
            }
        }
        #endregion
    }
}
