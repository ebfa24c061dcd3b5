using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// Base of every node of the workspace tree: it knows its workspace, its kind, its status and
    /// its parent node, builds its children and lets go of the objects it listens to.
    /// </summary>
    public abstract class WorkspaceTreeNodeBase : TreeNodeBase
    {
        protected Workspace m_workspace;
        internal WorkspaceTreeNodeStatus m_nodeStatus;
        private WorkspaceTreeNodeDataType m_nodeType;
        private WorkspaceTreeNodeBase m_parentNode;
        private IComparer<WorkspaceTreeNodeBase> m_nodeSortMethod;
        private string m_userType = string.Empty;

        internal WorkspaceTreeNodeBase(Workspace workspace, WorkspaceTreeNodeDataType nodeType, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            m_workspace = workspace;
            m_nodeType = nodeType;
            m_nodeStatus = nodeStatus;
            m_parentNode = parentNode;
        }

        /// <summary>
        /// 节点所属的工作空间。
        /// </summary>
        public Workspace Workspace
        {
            get
            {
                return m_workspace;
            }
        }

        /// <summary>
        /// 节点的类型。
        /// </summary>
        public WorkspaceTreeNodeDataType NodeType
        {
            get
            {
                return m_nodeType;
            }
        }

        internal virtual WorkspaceTreeNodeStatus NodeStatus
        {
            get
            {
                return m_nodeStatus;
            }
            set
            {
                m_nodeStatus = value;
            }
        }

        /// <summary>
        /// The node this one was built under; null for the workspace node.
        /// </summary>
        internal WorkspaceTreeNodeBase ParentNode
        {
            get
            {
                return m_parentNode;
            }
        }

        /// <summary>
        /// The tree the node is shown in; a node not yet added to the tree asks the node it was
        /// built under.
        /// </summary>
        internal WorkspaceTree WorkspaceTree
        {
            get
            {
                WorkspaceTree tree = this.TreeView as WorkspaceTree;
                if (tree == null && m_parentNode != null)
                {
                    tree = m_parentNode.WorkspaceTree;
                }
                return tree;
            }
        }

        /// <summary>
        /// The order WorkspaceTree.SortNodes last put the children in; kept when they are rebuilt.
        /// </summary>
        internal IComparer<WorkspaceTreeNodeBase> NodeSortMethod
        {
            get
            {
                return m_nodeSortMethod;
            }
            set
            {
                m_nodeSortMethod = value;
            }
        }

        /// <summary>
        /// An image key that, when not empty, the node shows instead of the one of its kind.
        /// </summary>
        internal string UserType
        {
            get
            {
                return m_userType;
            }
            set
            {
                m_userType = value;
            }
        }

        /// <summary>
        /// A node that failed to build is null and is left out; returns the node added.
        /// </summary>
        internal WorkspaceTreeNodeBase AddChildNode(WorkspaceTreeNodeBase node)
        {
            if (node != null)
            {
                this.Nodes.Add(node);
            }
            return node;
        }

        internal virtual void UpdateChildNode()
        {
        }

        internal virtual bool BuildChildNodes()
        {
            this.UpdateChildNode();
            return true;
        }

        /// <summary>
        /// Renames what the node shows and returns the name in force; a node with nothing to
        /// rename keeps its text.
        /// </summary>
        internal virtual string Rename(string newName)
        {
            return this.Text;
        }

        /// <summary>
        /// Lets go of the events of the node and of every node under it.
        /// </summary>
        internal virtual void Clear()
        {
            foreach (TreeNode node in this.Nodes)
            {
                WorkspaceTreeNodeBase child = node as WorkspaceTreeNodeBase;
                if (child != null)
                {
                    child.Clear();
                }
            }
        }
    }
}
