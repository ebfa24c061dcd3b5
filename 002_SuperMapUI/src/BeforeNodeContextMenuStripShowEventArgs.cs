/*
 * Gives handlers the node and the context menu strip about to be shown for it, and lets them swap
 * in another strip. The assembly-internal flag records whether any handler assigned one.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    public class BeforeNodeContextMenuStripShowEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the ContextMenuStrip setter and never cleared, so once any handler assigns a
        /// strip it stays true.
        /// </summary>
        private bool m_isContextMenuStripChanged;
        private TreeNodeBase m_node;
        private ContextMenuStrip m_contextMenuStrip;

        public BeforeNodeContextMenuStripShowEventArgs(TreeNodeBase node, ContextMenuStrip contextMenuStrip)
        {
            m_node = node;
            m_contextMenuStrip = contextMenuStrip;
            m_isContextMenuStripChanged = false;
        }

        internal bool IsContextMenuStripChanged
        {
            get
            {
                return m_isContextMenuStripChanged;
            }
        }

        public TreeNodeBase Node
        {
            get
            {
                return m_node;
            }
        }

        public ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return m_contextMenuStrip;
            }
            // Any assignment marks the strip as changed, even re-assigning the same instance or
            // null.
            set
            {
                m_contextMenuStrip = value;
                m_isContextMenuStripChanged = true;
            }
        }
    }
}
