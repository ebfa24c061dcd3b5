/*
 * Keeps a fare dataset and the names of five fields: fare relation ID, route ID, the two stop IDs
 * and the fare. The parameterless constructor sets a null dataset and fixed default names. Reset
 * and the copy constructor copy all six members from another instance, sharing its dataset
 * reference. Name setters reject only null.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoTicketSetting
    {
        // 票价数据集
        private DatasetVector m_TicketDataset;
        // 票价关系ID字段
        private string m_TicketRelationIDField;
        // 线路ID字段
        private string m_RouteIDField;
        // 站点1ID字段
        private string m_StopID1Field;
        // 站点2ID字段
        private string m_StopID2Field;
        // 票价字段
        private string m_TollField;

        // 重置NaviInfoTicketSetting
        internal void Reset(NaviInfoTicketSetting naviInfoRelationSetting)
        {
            // Each of the six members is overwritten. A member left out here would stay null in
            // copies made by the copy constructor and keep its old value when Reset is called on
            // an existing instance.
            this.m_TicketDataset = naviInfoRelationSetting.m_TicketDataset;
            this.m_TicketRelationIDField = naviInfoRelationSetting.m_TicketRelationIDField;
            this.m_RouteIDField = naviInfoRelationSetting.m_RouteIDField;
            this.m_StopID1Field = naviInfoRelationSetting.m_StopID1Field;
            this.m_StopID2Field = naviInfoRelationSetting.m_StopID2Field;
            this.m_TollField = naviInfoRelationSetting.m_TollField;
        }

        // 复制一个NaviInfoTicketSetting对象的副本
        public NaviInfoTicketSetting(NaviInfoTicketSetting naviInfoRelationSetting)
        {
            // No defaults run before Reset, so every member comes from the source; null input
            // throws NullReferenceException.
            this.Reset(naviInfoRelationSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoTicketSetting()
        {
            // Dataset begins null, and callers assign it before the fare settings refer to any
            // data.
            m_TicketDataset = null;
            m_TicketRelationIDField = "TicketRelationID";
            m_RouteIDField = "RouteID";

            // These stop field defaults put the digit after ID (StopID1, StopID2), unlike the
            // change-link setting's Stop1ID and Stop2ID. The two settings therefore expect
            // different field names by default.
            m_StopID1Field = "StopID1";
            m_StopID2Field = "StopID2";
            m_TollField = "Toll";
        }

        /// <summary>
        /// 票价数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_TicketDataset;
            }
            set
            {
                // Null is accepted and stored.
                m_TicketDataset = value;
            }
        }

        /// <summary>
        /// 票价关系ID字段
        /// </summary>
        public string TicketRelationIDField
        {
            get
            {
                return m_TicketRelationIDField;
            }
            set
            {
                if (value == null)
                {
                    // The check runs before the assignment, so a null leaves the previous name in
                    // place; empty strings pass.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_TicketRelationIDField = value;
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
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RouteIDField = value;
            }
        }

        /// <summary>
        /// 站点1ID字段
        /// </summary>
        public string StopID1Field
        {
            get
            {
                return m_StopID1Field;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_StopID1Field = value;
            }
        }

        /// <summary>
        /// 站点2ID字段
        /// </summary>
        public string StopID2Field
        {
            get
            {
                return m_StopID2Field;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_StopID2Field = value;
            }
        }

        /// <summary>
        /// 票价字段
        /// </summary>
        public string TollField
        {
            get
            {
                return m_TollField;
            }
            set
            {
                if (value == null)
                {
                    // The fare field name is stored as given; nothing here checks that the field
                    // exists or is numeric.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_TollField = value;
            }
        }
    }
}
