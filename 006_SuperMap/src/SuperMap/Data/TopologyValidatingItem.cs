/*
 * Pairs a source dataset, a dataset to check against and a topology rule into one managed rule
 * item with no native handle. The constructor and the Rule setter reject any rule that is not a
 * defined TopologyRule member, while both dataset slots accept null. The copy constructor copies
 * references, so the copy and the original point to the same DatasetVector objects. The
 * parameterless constructor starts with both datasets null and the rule RegionNoOverlap.
 */
using System;

namespace SuperMap.Data
{
    /// <summary>
    /// 通过数据集和规则组合成拓扑检查规则项
    /// </summary>
    public class TopologyValidatingItem
    {
        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="sourceDataset">源数据集</param>
        /// <param name="validatingDataset">检查数据集</param>
        /// <param name="rule">检查规则</param>
        public TopologyValidatingItem(DatasetVector sourceDataset, DatasetVector validatingDataset, TopologyRule rule)
        {
            // An integer cast to TopologyRule that names no member fails here before any field is
            // set.
            if (!Enum.IsDefined(typeof(TopologyRule), rule))
            {
                // The exception carries the raw integer value of the rejected rule.
                throw new System.ComponentModel.InvalidEnumArgumentException("rule", (int)rule, typeof(TopologyRule));
            }
            m_sourceDataset = sourceDataset;
            m_validatingDataset = validatingDataset;
            m_rule = rule;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="topologyValidatingItem">拓扑检查规则项</param>
        /// <exception cref="System.ArgumentNullException">如果参数topologyValidatingItem为空引用</exception>
        public TopologyValidatingItem(TopologyValidatingItem topologyValidatingItem)
        {
            if (topologyValidatingItem == null)
            {
                throw new System.ArgumentNullException("topologyValidatingItem", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The datasets are copied as references, not duplicated.
            m_sourceDataset = topologyValidatingItem.m_sourceDataset;
            m_validatingDataset = topologyValidatingItem.m_validatingDataset;
            m_rule = topologyValidatingItem.m_rule;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public TopologyValidatingItem()
        {
            m_sourceDataset = null;
            m_validatingDataset = null;
            // The default rule is RegionNoOverlap.
            m_rule = TopologyRule.RegionNoOverlap;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置源数据
        /// </summary>
        public DatasetVector SourceDataset
        {
            get
            {
                return m_sourceDataset;
            }
            set
            {
                m_sourceDataset = value;
            }
        }

        /// <summary>
        /// 获取或设置检查数据集
        /// </summary>
        public DatasetVector ValidatingDataset
        {
            get
            {
                return m_validatingDataset;
            }
            set
            {
                m_validatingDataset = value;
            }
        }

        /// <summary>
        /// 获取或设置检查规则
        /// </summary>
        public TopologyRule Rule
        {
            get
            {
                return m_rule;
            }
            set
            {
                // Same check as the constructor; on failure the existing rule is kept.
                if (!Enum.IsDefined(typeof(TopologyRule), value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(TopologyRule));
                }
                m_rule = value;
            }
        }
        #endregion
        /// <summary>
        /// 共同操作构造方法
        /// </summary>
        /// <param name="sourceDataset">源数据</param>
        /// <param name="validatingDataset">检查数据</param>
        /// <param name="rule">检查规则</param>
        private void Initialize(DatasetVector sourceDataset, DatasetVector validatingDataset, TopologyRule rule)
        {
            // Assigns all three fields without the enum check the public constructor does.
            m_sourceDataset = sourceDataset;
            m_validatingDataset = validatingDataset;
            m_rule = rule;
        }
        #region 私有

        /// <summary>
        /// Either dataset may be null; nothing here checks them.
        /// </summary>
        private DatasetVector m_sourceDataset;
        private DatasetVector m_validatingDataset;
        private TopologyRule m_rule;
        #endregion
    }
}
