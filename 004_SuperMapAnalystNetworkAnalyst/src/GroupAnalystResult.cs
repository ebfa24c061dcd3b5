/*
 * Wraps a native grouping-analysis result and exposes each of its groups as a
 * GroupAnalystResultItem. The constructor takes ownership of the native pointer and builds one
 * item per native entry; those items hold pointers into the same native result. Disposing destroys
 * and frees the result and then clears every item's handle, so neither the result nor its items
 * can be read afterwards.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>裂锚点分析结果类。</para>
    /// </summary>
    public class GroupAnalystResult : IDisposable
    {
        #region 变量申明
        private List<GroupAnalystResultItem> m_groupAnalystResults;
        #endregion

        #region 构造函数
        /// <summary>
        /// Reads the entry count once and wraps entries 0 to count-1 in order; a count of 0 leaves
        /// an empty list. For a count of 3, the items wrap GetAt(0), GetAt(1) and GetAt(2).
        /// </summary>
        internal unsafe GroupAnalystResult(GeoComponents.tagUGGroupResult* pResultInfo)
        {
            m_pResultInfo = pResultInfo;
            m_groupAnalystResults = new List<GroupAnalystResultItem>();
            int count = GeoComponents.tagUGGroupResult.GetCount(pResultInfo);
            for (int i = 0; i < count; i++)
            {
                m_groupAnalystResults.Add(new GroupAnalystResultItem(GeoComponents.tagUGGroupResult.GetAt(pResultInfo, i)));
            }
        }
        #endregion
        #region 内部函数

        /// <summary>
        /// Owned native result; null marks this instance as disposed.
        /// </summary>
        private protected unsafe GeoComponents.tagUGGroupResult* m_pResultInfo;

        private void DisposeImp()
        {
            DisposeUnmanaged();
        }
        /// <summary>
        /// Frees the native result first, then nulls each item's handle, because those handles
        /// point into the freed memory. A repeated call finds both fields null and does nothing.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pResultInfo != null)
            {
                GeoComponents.tagUGGroupResult* delHandle = m_pResultInfo;
                GeoComponents.tagUGGroupResult.Destroy(delHandle);
                GeoComponents.UGDataCodec.delete(delHandle);
                m_pResultInfo = null;
            }
            if (m_groupAnalystResults != null)
            {
                foreach (GroupAnalystResultItem item in m_groupAnalystResults)
                {
                    if (item != null)
                    {
                        item.ClearHandle();
                    }
                }
                m_groupAnalystResults.Clear();
                m_groupAnalystResults = null;
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// <para>网络分析结果集合。</para>
        /// </summary>
        public unsafe GroupAnalystResultItem[] GroupAnalystResultItems
        {
            get
            {
                if (m_pResultInfo == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystResult", RS.GetString(RS.HasDisposed));
                }

                // Builds a fresh array on each call, but the items inside it are the shared
                // instances that disposal invalidates.
                return m_groupAnalystResults.ToArray();
            }
        }
        
        #endregion

        #region IDisposable Members
        /// <summary>
        /// 释放资源。
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches perform the same release of the native result and item handles.
            if (disposing)
            {
                //传入 True 时将由用户代码直接或间接调用。 
                //可以引用其他对象。
                //只能释放用户自己的资源（托管对象和非托管对象）
                DisposeUnmanaged();
               
            }
            else
            {

                //传入 False 时表示析构函数正在执行 
                DisposeUnmanaged();
                 
            }

        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
