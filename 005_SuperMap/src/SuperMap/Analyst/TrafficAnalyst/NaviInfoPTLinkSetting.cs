/*
 * Pairs a link dataset with the name of its ID field, defaulting to a null dataset and the field
 * name ID. Reset and the copy constructor take both values from another instance, sharing its
 * dataset reference.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class NaviInfoPTLinkSetting
    {
        // 弧段数据集
        private DatasetVector m_LinkDataset;
        // 弧段ID字段
        private string m_LinkIDField;

        // 重置NaviInfoPTLinkSetting
        internal void Reset(NaviInfoPTLinkSetting naviInfoPTLinkSetting)
        {
            this.m_LinkDataset = naviInfoPTLinkSetting.m_LinkDataset;
            this.m_LinkIDField = naviInfoPTLinkSetting.m_LinkIDField;
        }

        // 复制一个NaviInfoPTLinkSetting对象的副本
        public NaviInfoPTLinkSetting(NaviInfoPTLinkSetting naviInfoPTLinkSetting)
        {
            // Reads the source's fields directly through Reset, so passing null throws
            // NullReferenceException.
            this.Reset(naviInfoPTLinkSetting);
        }

        ///<overloads>
        ///<summary>
        /// 默认构造函数。
        /// </summary>
        ///</overloads>
        public NaviInfoPTLinkSetting()
        {
            m_LinkDataset = null;
            m_LinkIDField = "ID";
        }

        /// <summary>
        /// 弧段数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return m_LinkDataset;
            }
            set
            {
                // Accepts null, which returns the setting to its unset default.
                m_LinkDataset = value;
            }
        }

        /// <summary>
        /// 弧段ID字段
        /// </summary>
        public string IDField
        {
            get
            {
                return m_LinkIDField;
            }
            set
            {
                if (value == null)
                {
                    // Only null is refused here; an empty string passes and is kept.
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_LinkIDField = value;
            }
        }
    }
}
