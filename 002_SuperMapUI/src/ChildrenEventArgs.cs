/*
 * Event data carrying a list of integer indexes, set at construction and exposed through Indexes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class ChildrenEventArgs : EventArgs
    {
        private List<int> m_indexes;

        public ChildrenEventArgs(List<int> indexes)
        {
            // The list reference is kept as given, so later changes by the caller show through
            // Indexes.
            m_indexes = indexes;
        }

        public List<int> Indexes
        {
            get
            {
                return m_indexes;
            }
        }
    }
}
