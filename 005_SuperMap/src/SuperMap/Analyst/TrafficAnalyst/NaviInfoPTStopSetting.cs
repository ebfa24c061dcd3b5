/*
 * Names a stop dataset and six of its fields: stop ID, name, kind, route number, route name and
 * the ID of the link the stop lies on. Fresh instances start with a null dataset and fixed default
 * names. ReSet copies all seven members from another instance and is what the copy constructor
 * calls. Name setters refuse null and accept anything else.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoPTStopSetting
    {
        // 站点数据集
        private DatasetVector m_stopDataset;
        // 站点ID字段
        private string m_StopIDField;
        // 站点名称字段
        private string m_CNameField;
        // 站点类型字段
        private string m_KindField;
        // 线路序号字段
        private string m_RouteNumberField;
        // 线路名称字段
        private string m_RouteNameField;
        // 站点所在弧段ID，公交站点所在的弧段，从Field字段读取
        private string m_LinkIDField;

        // 重置NaviInfoPTStopSetting
        internal void ReSet(NaviInfoPTStopSetting naviInfoPTStopSetting)
        {
            // Member-by-member assignment shares the dataset reference with the source. Any member
            // missing from this list would stay null in a copied instance.
            this.m_stopDataset = naviInfoPTStopSetting.m_stopDataset;
            this.m_StopIDField = naviInfoPTStopSetting.m_StopIDField;
            this.m_CNameField = naviInfoPTStopSetting.m_CNameField;
            this.m_KindField = naviInfoPTStopSetting.m_KindField;
            this.m_RouteNumberField = naviInfoPTStopSetting.m_RouteNumberField;
            this.m_RouteNameField = naviInfoPTStopSetting.m_RouteNameField;
            this.m_LinkIDField = naviInfoPTStopSetting.m_LinkIDField;
        }

        // 复制一个NaviInfoPTStopSetting对象的副本
        public NaviInfoPTStopSetting(NaviInfoPTStopSetting naviInfoPTStopSetting)
        {
            // A null source fails inside ReSet with NullReferenceException when its first field is
            // read.
            this.ReSet(naviInfoPTStopSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoPTStopSetting()
        {
            // Dataset stays null until assigned. The defaults below are only names, and none of
            // them is checked against a dataset here.
            m_stopDataset = null;
            m_StopIDField = "StopID";
            m_CNameField = "CName";
            m_KindField = "Kind";
            m_RouteNumberField = "RouteNumber";
            m_RouteNameField = "RouteName";
            // Unlike the other five defaults, this one does not equal its property name without
            // the Field suffix: LinkIDField starts as RoadLinkID.
            m_LinkIDField = "RoadLinkID";
        }

        /// <summary>
        /// 站点数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_stopDataset;
            }
            set
            {
                // Null is accepted and clears the dataset.
                m_stopDataset = value;
            }
        }

        /// <summary>
        /// 站点ID字段
        /// </summary>
        public string StopIDField
        {
            get
            {
                return m_StopIDField;
            }
            set
            {
                if (value == null)
                {
                    // Throwing before the assignment keeps the previous name when null is passed;
                    // empty strings are stored.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_StopIDField = value;
            }
        }

        /// <summary>
        /// 站点名称字段
        /// </summary>
        public string CNameField
        {
            get
            {
                return m_CNameField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_CNameField = value;
            }
        }

        /// <summary>
        /// 站点类型字段
        /// </summary>
        public string KindField
        {
            get
            {
                return m_KindField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_KindField = value;
            }
        }

        /// <summary>
        /// 线路序号字段
        /// </summary>
        public string RouteNumberField
        {
            get
            {
                return m_RouteNumberField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RouteNumberField = value;
            }
        }

        /// <summary>
        /// 线路名称字段
        /// </summary>
        public string RouteNameField
        {
            get
            {
                return m_RouteNameField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RouteNameField = value;
            }
        }

        /// <summary>
        /// 站点所在弧段ID，公交站点所在的弧段，从Field字段读取
        /// </summary>
        public string LinkIDField
        {
            get
            {
                return m_LinkIDField;
            }
            set
            {
                if (value == null)
                {
                    // Same null-only check as the other name setters; no trimming or emptiness
                    // test is applied.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_LinkIDField = value;
            }
        }
    }
}
