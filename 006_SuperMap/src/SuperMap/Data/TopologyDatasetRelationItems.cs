/*
 * Exposes the relation items of a DatasetTopology as an indexed, enumerable list. The constructor
 * creates one managed item per index from 0 to Count through CreateUGCManagedInstance and keeps
 * them in a list. The indexer and the enumerator then return those cached items instead of
 * building new ones. The indexer also checks that the parent topology's native handle is still
 * present and that the index is in range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace SuperMap.Data
{
    /// <summary>
    /// 数据集之间的拓扑关系数组，它是对C++中UGArray<UGDatasetVectorRelationItem>DatasetVector之间关系数组的一个包装
    /// </summary>
    public partial class TopologyDatasetRelationItems
    {
        #region 声明

        /// <summary>
        /// Items built once in the constructor; every access returns these same instances.
        /// </summary>
        private System.Collections.Generic.List<TopologyDatasetRelationItem> m_relationItems;
        private DatasetTopology m_datasetTopology;
        internal TopologyDatasetRelationItems(DatasetTopology datasetTopology)
        {
            // The topology is stored before the loop because each item is created from it and its
            // index.
            m_datasetTopology = datasetTopology;
            m_relationItems = new List<TopologyDatasetRelationItem>();
            for (int i = 0; i < this.Count; i++)
            {
                m_relationItems.Add(SuperMap.Data.TopologyDatasetRelationItem.CreateUGCManagedInstance(m_datasetTopology, i));
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 返回TopologyDatasetRelationItems中指定Index的数据集之间的拓扑关系。
        /// </summary>
        /// <value>与C++中一样，下标偏移由0开始。</value>
        /// <exception cref="System.ObjectDisposedException">已经被释放</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">index必须在区间[0,Count)</exception>
        public TopologyDatasetRelationItem this[int index]
        {
            get
            {
                unsafe
                {
                    // Disposal is judged by the parent topology's handle, because the items depend
                    // on it.
                    if (m_datasetTopology.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("TopologyDatasetRelationItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    // For Count 3, indexes 0 to 2 are valid; -1 or 3 throws.
                    if (index < 0 || index >= this.Count)
                    {
                        throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }

                    return m_relationItems[index];
                }
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 返回执行TopologyDatasetRelationItems数据集之间的拓扑关系的迭代器
        /// </summary>
        /// <returns>执行TopologyDatasetRelationItems数据集之间的拓扑关系的迭代器</returns>
        public virtual IEnumerator GetEnumerator()
        {
            // The cached list is enumerated directly, without the disposed check that the indexer
            // does.
            return m_relationItems.GetEnumerator();
        }
        #endregion
    }
}
