/*
 * Event data carrying deleted indexes, kept in a SortedList keyed and valued by the index, so they
 * enumerate in ascending order.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.UI
{
    internal class MultiDeletedEventArgs : System.EventArgs
    {
        private System.Collections.Generic.SortedList<int, int> m_indexes;
        public MultiDeletedEventArgs(List<int> indexes)
        {
            m_indexes = new SortedList<int, int>();
            foreach (int i in indexes)
            {
                // SortedList.Add throws ArgumentException on a duplicate key, so the input list
                // must not repeat an index.
                m_indexes.Add(i, i);
            }
        }
        #region Field
        /// <summary>
        /// 记录被删除的索引
        /// </summary>
        public System.Collections.Generic.SortedList<int, int> Indexes
        {
            set
            {
                m_indexes = value;
            }
            get
            {
                return m_indexes;
            }
        }

        #endregion  Field

    }
}
