/*
 * Carries a pending icon click on a tree node to event handlers: which node, which icon type, and
 * a Cancel flag that handlers may change before the raiser reads it back.
 */
using System;

namespace SuperMap.UI
{
    public class BeforeIconClickEventArgs : EventArgs
    {
        private TreeNodeBase m_node;
        private bool m_cancel;
        private TreeIconTypes m_iconType;

        /// <summary>
        /// This older form cannot say which icon was clicked, so it always records
        /// TreeIconTypes.None.
        /// </summary>
        [Obsolete]
        public BeforeIconClickEventArgs(TreeNodeBase node, bool cancel)
        {
            m_node = node;
            m_iconType = TreeIconTypes.None;
            m_cancel = cancel;
        }

        public BeforeIconClickEventArgs(TreeNodeBase node, TreeIconTypes iconType, bool cancel)
        {
            m_node = node;
            m_iconType = iconType;
            m_cancel = cancel;
        }

        public TreeNodeBase Node
        {
            get
            {
                return m_node;
            }
        }

        public TreeIconTypes IconType
        {
            get
            {
                return m_iconType;
            }
        }

        public bool Cancel
        {
            get
            {
                return m_cancel;
            }
            set
            {
                m_cancel = value;
            }
        }
    }
}
