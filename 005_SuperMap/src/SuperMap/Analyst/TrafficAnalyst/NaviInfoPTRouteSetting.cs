/*
 * Describes where route data lives: a route dataset plus the names of nine fields. Those fields
 * hold each route's ID, name, direction kind, length, interval, stop count, stop-ID sequence,
 * sub-route number and link-ID sequence. The default constructor fills every name with a fixed
 * default and leaves the dataset null. Reset and the copy constructor overwrite all ten members
 * from another instance. Each name setter throws ArgumentNullException on null and otherwise
 * stores the value unchanged.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoPTRouteSetting
    {
        // 线路数据集
        private DatasetVector m_routeDataset;
        // 线路ID字段
        private string m_RouteIDField;
        // 线路名称字段
        private string m_CNameField;
        // 线路标识方向，上下行 字段
        private string m_KindField;
        // 线路长度字段
        private string m_RouteLengthField;
        // 当前站与下一站的时间间隔(分钟)字段
        private string m_IntervalField;
        // 站点数目字段
        private string m_StopNumberField;
        // 站点ID序列字段
        private string m_SIDSequenceField;
        //分公交线路的序号字段
        private string m_BRLNumberField;
        // 弧段ID序列字段
        private string m_RLIDSequenceField;

        // 重置NaviInfoPTRouteSetting
        internal void Reset(NaviInfoPTRouteSetting naviInfoPTRouteSetting)
        {
            // Copies all ten members one by one, sharing the dataset reference with the source. A
            // member left out of this list would stay null in copies made by the copy constructor
            // and keep its old value when Reset is called on an existing instance.
            this.m_routeDataset = naviInfoPTRouteSetting.m_routeDataset;
            this.m_RouteIDField = naviInfoPTRouteSetting.m_RouteIDField;
            this.m_CNameField = naviInfoPTRouteSetting.m_CNameField;
            this.m_KindField = naviInfoPTRouteSetting.m_KindField;
            this.m_RouteLengthField = naviInfoPTRouteSetting.m_RouteLengthField;
            this.m_IntervalField = naviInfoPTRouteSetting.m_IntervalField;
            this.m_StopNumberField = naviInfoPTRouteSetting.m_StopNumberField;
            this.m_SIDSequenceField = naviInfoPTRouteSetting.m_SIDSequenceField;
            this.m_BRLNumberField = naviInfoPTRouteSetting.m_BRLNumberField;
            this.m_RLIDSequenceField = naviInfoPTRouteSetting.m_RLIDSequenceField;
        }

        // 复制一个NaviInfoPTRouteSetting对象的副本
        public NaviInfoPTRouteSetting(NaviInfoPTRouteSetting naviInfoPTRouteSetting)
        {
            // Unlike the default constructor, this path sets no defaults of its own, so every
            // member comes from the source. A null source throws NullReferenceException inside
            // Reset.
            this.Reset(naviInfoPTRouteSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoPTRouteSetting()
        {
            // The dataset starts null, so a caller has to assign Dataset before these settings
            // point at any data. The nine field names below are only the assumed schema and are
            // not validated.
            m_routeDataset = null;
            m_RouteIDField = "RouteID";
            m_CNameField = "CName";
            m_KindField = "Kind";
            m_RouteLengthField = "RouteLength";
            m_IntervalField = "Interval";
            m_StopNumberField = "StopNumber";
            // The two sequence fields are stored only as field names. This class never reads or
            // parses the sequences they refer to.
            m_SIDSequenceField = "SIDSequence";
            m_BRLNumberField = "BRLNumber";
            m_RLIDSequenceField = "RLIDSequence";
        }

        /// <summary>
        /// 线路数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_routeDataset;
            }
            set
            {
                // No null check, unlike the string properties: a null dataset is stored as is.
                m_routeDataset = value;
            }
        }

        /// <summary>
        /// 线路ID字段
        /// </summary>
        public string RouteIDField
        {
            get
            {
                return m_RouteIDField;
            }
            set
            {
                if (value == null)
                {
                    // Null is the only rejected input. An empty string, or a name absent from the
                    // dataset, is accepted without check because no dataset lookup happens here.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RouteIDField = value;
            }
        }

        /// <summary>
        /// 线路名称字段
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
        /// 线路标识方向，上下行 字段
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
                    // The stop and change-link settings also default their own type field to the
                    // name Kind. Each class stores its own value, so changing one leaves the
                    // others as they were.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_KindField = value;
            }
        }

        /// <summary>
        /// 线路长度字段
        /// </summary>
        public string RouteLengthField
        {
            get
            {
                return m_RouteLengthField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RouteLengthField = value;
            }
        }

        /// <summary>
        /// 当前站与下一站的时间间隔(分钟)字段
        /// </summary>
        public string IntervalField
        {
            get
            {
                return m_IntervalField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_IntervalField = value;
            }
        }

        /// <summary>
        /// 站点数目字段
        /// </summary>
        public string StopNumberField
        {
            get
            {
                return m_StopNumberField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_StopNumberField = value;
            }
        }

        /// <summary>
        /// 站点ID序列字段
        /// </summary>
        public string SIDSequenceField
        {
            get
            {
                return m_SIDSequenceField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_SIDSequenceField = value;
            }
        }

        /// <summary>
        /// 分公交线路的序号字段
        /// </summary>
        public string BRLNumberField
        {
            get
            {
                return m_BRLNumberField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_BRLNumberField = value;
            }
        }

        /// <summary>
        /// 弧段ID序列字段
        /// </summary>
        public string RLIDSequenceField
        {
            get
            {
                return m_RLIDSequenceField;
            }
            set
            {
                if (value == null)
                {
                    // Like the other eight setters, this one throws before assigning, so a null
                    // leaves the previous name in place.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RLIDSequenceField = value;
            }
        }
    }
}
