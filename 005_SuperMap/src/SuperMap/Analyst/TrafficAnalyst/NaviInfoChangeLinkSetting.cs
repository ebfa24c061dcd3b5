/*
 * Holds the transfer-link dataset along with the names of the fields for each link's ID, its two
 * related stops and its transfer kind. A new instance starts with a null dataset and fixed default
 * field names. The copy constructor and Reset both overwrite every member from another instance.
 * Field-name setters reject null but accept any other string, including an empty one, while the
 * dataset setter also accepts null.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoChangeLinkSetting
    {
        // 换乘线数据集
        private DatasetVector m_ChangeLinkDataset;
        // 换乘线ID字段
        private string m_ChangeLinkIDField;
        // 所关联站点1ID字段
        private string m_FromStopIDField;
        // 所关联站点2ID字段
        private string m_ToStopIDField;
        // 换乘类型字段
        private string m_KindField;

        // 重置NaviInfoChangeLinkSetting
        internal void Reset(NaviInfoChangeLinkSetting value)
        {
            // Assignment copies the dataset reference, so both settings then point at the same
            // DatasetVector object. The strings are immutable, so sharing them has no side effect.
            this.m_ChangeLinkDataset = value.m_ChangeLinkDataset;
            this.m_ChangeLinkIDField = value.m_ChangeLinkIDField;
            this.m_FromStopIDField = value.m_FromStopIDField;
            this.m_ToStopIDField = value.m_ToStopIDField;
            this.m_KindField = value.m_KindField;
        }

        // 复制一个NaviInfoChangeLinkSetting对象的副本
        public NaviInfoChangeLinkSetting(NaviInfoChangeLinkSetting naviInfoChangeLinkSetting)
        {
            // Delegates to Reset, so a null argument throws NullReferenceException as soon as its
            // first field is read.
            this.Reset(naviInfoChangeLinkSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoChangeLinkSetting()
        {
            // The dataset stays null until assigned. The field defaults below are only names, and
            // none of them is checked against any dataset here.
            m_ChangeLinkDataset = null;
            m_ChangeLinkIDField = "ChangeLinkID";
            m_FromStopIDField = "Stop1ID";
            m_ToStopIDField = "Stop2ID";
            m_KindField = "Kind";
        }

        /// <summary>
        /// 换乘线数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_ChangeLinkDataset;
            }
            set
            {
                // No check here: null is allowed and simply clears the dataset.
                m_ChangeLinkDataset = value;
            }
        }

        /// <summary>
        /// 换乘线ID字段
        /// </summary>
        public string ChangeLinkIDField
        {
            get
            {
                return m_ChangeLinkIDField;
            }
            set
            {
                if (value == null)
                {
                    // Null is the only rejected value. The check runs before the assignment, so
                    // the old name survives, and an empty or whitespace name is stored as given.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_ChangeLinkIDField = value;
            }
        }

        /// <summary>
        /// 所关联站点1ID字段
        /// </summary>
        public string FromStopIDField
        {
            get
            {
                return m_FromStopIDField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_FromStopIDField = value;
            }
        }

        /// <summary>
        /// 所关联站点2ID字段
        /// </summary>
        public string ToStopIDField
        {
            get
            {
                return m_ToStopIDField;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_ToStopIDField = value;
            }
        }

        /// <summary>
        /// 换乘类型字段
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
    }
}
