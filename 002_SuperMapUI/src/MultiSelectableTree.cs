/*
 * An abstract tree view base that subclasses build on to select several nodes at once. It holds a
 * shared node list and a refresh event, and its virtual options return fixed defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace SuperMap.UI
{
    public abstract class MultiSelectableTree : System.Windows.Forms.TreeView
    {
        private System.Collections.Generic.List<System.Windows.Forms.TreeNode> m_selectedNodes;

        protected MultiSelectableTree()
        {
            this.m_selectedNodes = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
        }

        [Browsable(false)]
        public abstract System.Windows.Forms.TreeNode[] SelectedNodes
        {
            get;
            set;
        }

        internal event System.EventHandler NodesRefreshed;

        /// <summary>
        /// Returns None by default, and the setter ignores its value. Subclasses must override both
        /// parts for the setting to stick.
        /// </summary>
        public virtual TreeIconTypes Icons
        {
            get
            {
                return TreeIconTypes.None;
            }
            set
            {
            }
        }

        public virtual bool SimpleMode
        {
            get
            {
                return false;
            }
            set
            {
            }
        }


        public virtual bool MultiSelect
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        internal virtual System.Collections.Generic.List<System.Windows.Forms.TreeNode> SelectedNodesList
        {
            get
            {
                // Returns the same list the tree keeps internally, not a copy, so changes made by
                // callers change the tree's selection store.
                return this.m_selectedNodes;
            }
        }

        protected void FireNodesRefreshedEvent()
        {
            if (this.NodesRefreshed != null)
            {
                // Handlers get null for both the sender and the event arguments, so they must not
                // read either one.
                this.NodesRefreshed(null, null);
            }
        }
    }
}
