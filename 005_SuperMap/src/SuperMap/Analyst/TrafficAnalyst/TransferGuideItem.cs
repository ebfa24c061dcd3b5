/*
 * Copies one leg of a transfer route out of a native route-info record into managed fields. These
 * cover the route line, start and end points, stop and line indexes, names and aliases, weight,
 * distance, fare, time, and first and last times. Everything is read once in the constructor, and
 * the properties only return the stored values. The only member backed by native data is the
 * GeoLine, which ClearHandle releases; TransferGuide calls ClearHandle for each of its items.
 */
using System;
using SuperMap.Data;
using GeoData;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public partial class TransferGuideItem
    {
        #region 成员变量
        /// <summary>
        /// Null when the native record has no route, and set back to null by ClearHandle.
        /// </summary>
        private GeoLine m_geoLine;
        private Point2D m_startPoint2D;
        private Point2D m_endPoint2D;
        private int m_startIndex;
        private int m_endIndex;
        private int m_lineIndex;
        private int m_fromStationIndex;
        private int m_toStationIndex;
        /// <summary>
        /// Line type exactly as the native record reports it, returned unchanged by LineType.
        /// </summary>
        private int m_Type;
        private bool m_isWalk;
        private int m_passCount;
        private string m_lineName;
        private string m_startName;
        private string m_endName;
        private string m_lineNameEx;
        private string m_startNameEx;
        private string m_endNameEx;
        private double m_weight;
        private double m_distance;
        private double m_fare;
        private double m_time;
        private DateTime m_firstTime;
        private DateTime m_lastTime;
        #endregion

        /// <summary>
        /// The only way to build an item, since the constructor is private; TransferGuide uses it
        /// for each native leg.
        /// </summary>
        internal static unsafe TransferGuideItem CreateUGCManagedInstance(TransitGraph.UGPTRouteInfo* pUGPTRouteInfo)
        {
            return new TransferGuideItem( pUGPTRouteInfo);
        }

        /// <summary>
        /// Copies the engine's leg; the route line is cloned, so the leg can be freed afterwards.
        /// </summary>
        private unsafe TransferGuideItem(TransitGraph.UGPTRouteInfo* p)
        {
            void* pRoute = TransitGraph.UGPTRouteInfo.GetRoute(p);
            // A null native route gives a null Route instead of an empty line.
            m_geoLine = pRoute == null ? null : new GeoLine((UGC.UGGeoLine*)pRoute, true);
            // Start and end points are built from separate X and Y reads.
            m_startPoint2D = new Point2D(TransitGraph.UGPTRouteInfo.GetStartX(p), TransitGraph.UGPTRouteInfo.GetStartY(p));
            m_endPoint2D = new Point2D(TransitGraph.UGPTRouteInfo.GetEndX(p), TransitGraph.UGPTRouteInfo.GetEndY(p));
            m_startIndex = TransitGraph.UGPTRouteInfo.GetStartIndex(p);
            m_endIndex = TransitGraph.UGPTRouteInfo.GetEndIndex(p);
            m_lineIndex = TransitGraph.UGPTRouteInfo.GetLineIndex(p);
            m_fromStationIndex = TransitGraph.UGPTRouteInfo.GetFromStationIndex(p);
            m_toStationIndex = TransitGraph.UGPTRouteInfo.GetToStationIndex(p);
            m_Type = TransitGraph.UGPTRouteInfo.GetLineType(p);
            // IsWalking returns this flag negated, so it holds whether the leg rides a line.
            m_isWalk = !TransitGraph.UGPTRouteInfo.IsWalk(p);
            m_passCount = TransitGraph.UGPTRouteInfo.GetPassCount(p);
            m_lineName = TransitGraph.UGPTRouteInfo.GetLineName(p);
            m_startName = TransitGraph.UGPTRouteInfo.GetStartName(p);
            m_endName = TransitGraph.UGPTRouteInfo.GetEndName(p);
            m_lineNameEx = TransitGraph.UGPTRouteInfo.GetLineAliasName(p);
            m_startNameEx = TransitGraph.UGPTRouteInfo.GetStartAliasName(p);
            m_endNameEx = TransitGraph.UGPTRouteInfo.GetEndAliasName(p);
            m_weight = TransitGraph.UGPTRouteInfo.GetWeight(p);
            m_distance = TransitGraph.UGPTRouteInfo.GetDistance(p);
            m_fare = TransitGraph.UGPTRouteInfo.GetFare(p);
            m_time = TransitGraph.UGPTRouteInfo.GetTime(p);
            // The native first and last times are converted to DateTime by LineInfo.ToDateTime.
            m_firstTime = LineInfo.ToDateTime(TransitGraph.UGPTRouteInfo.GetFirstTime(p));
            m_lastTime = LineInfo.ToDateTime(TransitGraph.UGPTRouteInfo.GetLastTime(p));
        }

        #region 成员方法
        internal void ClearHandle()
        {
            if(m_geoLine!=null)
            {
                // The line releases its handle and the field is nulled, so repeated calls do
                // nothing and Route returns null afterwards.
                m_geoLine.ClearHandle();
                m_geoLine = null;
            }
        }
        #endregion

        #region 属性
        public int StartIndex
        {
            get
            {
                return m_startIndex;
            }
        }
        public int EndIndex
        {
            get
            {
                return m_endIndex;
            }
        }
        /// <summary>
        /// Number of stops passed on this leg, read once from the native record.
        /// </summary>
        public int PassStopCount
        {
            get { return m_passCount; }
        }
        public Point2D StartPosition
        {
            get
            {
                return m_startPoint2D;
            }
        }
        public Point2D EndPosition
        {
            get
            {
                return m_endPoint2D;
            }
        }
        public double Distance
        {
            get
            {
                return m_distance;
            }
        }
        public double Fare
        {
            get
            {
                return m_fare;
            }
        }
        public double Time
        {
            get
            {
                return m_time;
            }
        }
        public bool IsWalking
        {
            get
            {
                // Negates the stored flag and so gives back the native IsWalk result;
                // TransferGuide counts the legs where this is false as rides.
                return !m_isWalk;
            }
        }
        public GeoLine Route
        {
            get
            {
                // Returns the item's own GeoLine, so a line obtained here has had its handle
                // released once TransferGuide.ClearHandle runs.
                return m_geoLine;
            }
        }
        public string LineName
        {
            get
            {
                return m_lineName;
            }
        }
        public string StartName
        {
            get
            {
                return m_startName;
            }
        }
        public string EndName
        {
            get
            {
                return m_endName;
            }
        }
        public int LineType
        {
            get
            {
                return m_Type;
            }
        }
        public DateTime FirstTime
        {
            get
            {
                return m_firstTime;
            }
        }
        public DateTime LastTime
        {
            get
            {
                return m_lastTime;
            }
        }
        public string LineAliasName
        {
            get
            {
                return m_lineNameEx;
            }
        }
        public string StartAliasName
        {
            get
            {
                return m_startNameEx;
            }
        }
        public string EndAliasName
        {
            get
            {
                return m_endNameEx;
            }
        }
        #endregion
    }
}
