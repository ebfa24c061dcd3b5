/*
 * Represents one group of a grouping-analysis result through a pointer into native memory owned by
 * GroupAnalystResult. The owning result calls ClearHandle when it frees that memory, and
 * GroupCenter then throws ObjectDisposedException instead of reading freed memory.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>裂锚点分析结果项类。</para>
    /// </summary>
    public class GroupAnalystResultItem
    {
        #region 变量申明
        private unsafe GeoComponents.tagUGGroupInfo* m_pUGGroupInfo;
        #endregion

        #region 构造函数
        internal unsafe GroupAnalystResultItem(GeoComponents.tagUGGroupInfo* pGroupInfo)
        {
            m_pUGGroupInfo = pGroupInfo;
        }
        #endregion

        #region 内部函数

        /// <summary>
        /// Called by the owning result during its disposal; the item cannot restore its handle
        /// afterwards.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGGroupInfo = null;
        }

        #endregion

        #region 属性

        /// <summary>
        /// <para>中心编码</para>
        /// </summary>
        public unsafe int GroupCenter
        {
            get
            {
                if (m_pUGGroupInfo == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystResultItem", RS.GetString(RS.HasDisposed));
                }
                // Reads the first int of the native group record as the center value.
                return * (int*)m_pUGGroupInfo;
            }
        }       
 
        #endregion
    }
}
