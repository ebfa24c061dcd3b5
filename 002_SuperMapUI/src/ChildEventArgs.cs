/*
 * Event data carrying one integer index, set at construction and exposed read-only through Index.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class ChildEventArgs : EventArgs
    {
        private int m_index;

        public ChildEventArgs(int index)
        {
            m_index = index;
        }

        public int Index
        {
            get
            {
                return m_index;
            }
        }
    }
}
