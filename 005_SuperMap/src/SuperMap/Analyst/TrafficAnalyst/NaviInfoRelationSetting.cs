/*
 * Holds a relation dataset and the names of five fields: relation ID, route ID, relation type, the
 * stop-or-link ID and the sequence ID. Defaults come from the parameterless constructor. Reset and
 * the copy constructor replace all six members with those of another instance. Every name setter
 * throws ArgumentNullException on null and stores any other string unchanged, while the dataset
 * setter accepts null.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoRelationSetting
    {
        // 关系数据集
        private DatasetVector m_RelationDataset;
        // 关系ID字段
        private string m_RelationIDField;
        // 关系对应的线路ID字段
        private string m_RouteIDField;
        // 关系类型，站点或者弧段字段
        private string m_RelationTypeField;
        // 所在弧段或者站点ID字段
        private string m_StopLinkIDField;
        // 所在线路或弧段的顺序ID字段
        private string m_SeqenceIDField;

        // 重置NaviInfoRelationSetting
        internal void Reset(NaviInfoRelationSetting naviInfoRelationSetting)
        {
            // Six assignments, one per member. The DatasetVector reference is shared with the
            // source rather than duplicated, so both settings refer to the same dataset object.
            this.m_RelationDataset = naviInfoRelationSetting.m_RelationDataset;
            this.m_RelationIDField = naviInfoRelationSetting.m_RelationIDField;
            this.m_RouteIDField = naviInfoRelationSetting.m_RouteIDField;
            this.m_RelationTypeField = naviInfoRelationSetting.m_RelationTypeField;
            this.m_StopLinkIDField = naviInfoRelationSetting.m_StopLinkIDField;
            this.m_SeqenceIDField = naviInfoRelationSetting.m_SeqenceIDField;
        }

        // 复制一个NaviInfoRelationSetting对象的副本
        public NaviInfoRelationSetting(NaviInfoRelationSetting naviInfoRelationSetting)
        {
            // A null argument fails in Reset with NullReferenceException, and no defaults are
            // applied first.
            this.Reset(naviInfoRelationSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoRelationSetting()
        {
            // Dataset starts null and must be assigned before these settings point at any data.
            // The five defaults are names only and are not validated.
            m_RelationDataset = null;
            m_RelationIDField = "RelationID";
            m_RouteIDField = "RouteID";
            m_RelationTypeField = "RelationType";
            m_StopLinkIDField = "StopLinkID";
            // Each of the five defaults equals its property name without the Field suffix.
            m_SeqenceIDField = "SeqenceID";
        }

        /// <summary>
        /// 关系数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_RelationDataset;
            }
            set
            {
                m_RelationDataset = value;
            }
        }

        /// <summary>
        /// 关系ID字段
        /// </summary>
        public string RelationIDField
        {
            get
            {
                return m_RelationIDField;
            }
            set
            {
                if (value == null)
                {
                    // Null is refused before assignment, so the old name survives a failed set; an
                    // empty string is accepted.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RelationIDField = value;
            }
        }

        /// <summary>
        /// 关系对应的线路ID字段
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
        /// 关系类型，站点或者弧段字段
        /// </summary>
        public string RelationTypeField
        {
            get
            {
                return m_RelationTypeField;
            }
            set
            {
                if (value == null)
                {
                    // No check ties the type field to the stop-or-link field; each name is set
                    // independently.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_RelationTypeField = value;
            }
        }

        /// <summary>
        /// 所在弧段或者站点ID字段
        /// </summary>
        public string StopLinkIDField
        {
            get
            {
                return m_StopLinkIDField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_StopLinkIDField = value;
            }
        }

        /// <summary>
        /// 所在线路或弧段的顺序ID字段
        /// </summary>
        public string SeqenceIDField
        {
            get
            {
                return m_SeqenceIDField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // Like the other setters, this one neither trims the name nor checks it against
                // the dataset.
                m_SeqenceIDField = value;
            }
        }
    }
}
