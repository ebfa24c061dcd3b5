/*
 * Describes a pending insertion of one workspace tree node under another. Parent and child are
 * read-only, and Cancel is the only writable member, so a handler can veto the insertion by
 * setting it on the shared instance.
 */
using System;

namespace SuperMap.UI
{
    class ChildNodeAddingEventArgs:EventArgs
    {
        private WorkspaceTreeNodeBase m_nodeParent;
        private WorkspaceTreeNodeBase m_nodeChild;
        private bool m_cancel;

        public ChildNodeAddingEventArgs(WorkspaceTreeNodeBase nodeParent, WorkspaceTreeNodeBase nodeChild, bool cancel)
        {
            m_nodeParent = nodeParent;
            m_nodeChild = nodeChild;
            // The initial Cancel value comes from the caller, not a fixed default.
            m_cancel = cancel;
        }

        public WorkspaceTreeNodeBase NodeParent
        {
            get
            {
                return m_nodeParent;
            }
        }

        public WorkspaceTreeNodeBase NodeChild
        {
            get
            {
                return m_nodeChild;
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
