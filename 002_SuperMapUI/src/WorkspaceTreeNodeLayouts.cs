/*
 * Shows a workspace's layouts as one top-level node with one leaf per layout name enumerated from
 * Workspace.Layouts. Sort reorders the leaves with a caller-supplied comparer, and the indexer
 * finds a leaf by name. Visibility is stored on the tree.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI.Properties;
    using SuperMap.Realspace;

    internal class WorkspaceTreeNodeLayouts : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeLayouts(Workspace workspace, WorkspaceTreeNodeBase parentNode) :
             base(workspace, WorkspaceTreeNodeDataType.Layouts, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {
                Text = StringResources.String_WorkspaceNodeCaptionLayouts;
                Name = Text;
                ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                SelectedImageKey = ImageKey;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public override object GetData()
        {
            return Layouts;
        }

        public Layouts Layouts
        {
            get
            {
                return Workspace.Layouts;
            }
        }

        /// <summary>
        /// The children are copied, sorted and re-added, then the node is expanded. The foreach
        /// cast requires every child to be a WorkspaceTreeNodeLayoutName.
        /// </summary>
        public void Sort(IComparer<WorkspaceTreeNodeLayoutName> comparer)
        {
            List<WorkspaceTreeNodeLayoutName> list = new List<WorkspaceTreeNodeLayoutName>();
            foreach (WorkspaceTreeNodeLayoutName node in this.Nodes)
            {
                list.Add(node);
            }
            list.Sort(comparer);
            this.Nodes.Clear();
            this.Nodes.AddRange(list.ToArray());
            this.Expand();
        }

        /// <summary>
        /// Matches on node Name, which each layout node sets to the layout name.
        /// </summary>
        public WorkspaceTreeNodeLayoutName this[string name]
        {
            get
            {
                return this.Nodes[name] as WorkspaceTreeNodeLayoutName;
            }
        }



        public bool Visible
        {
            get
            {
                return WorkspaceTree.LayoutsNodeVisible;
            }
            set
            {
                WorkspaceTree.LayoutsNodeVisible = value;
            }
        }

        /// <summary>
        /// The children are built, but the node is not expanded here.
        /// </summary>
        internal static WorkspaceTreeNodeLayouts BulidNode(Workspace workspace, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeLayouts node = null;
            try
            {
                node = new WorkspaceTreeNodeLayouts(workspace, parentNode);//创建一个新实例
                node.UpdateChildNode();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// Removes the current children and adds one Normal layout node per name, so each new node
        /// takes a fresh XML baseline.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            foreach (string layoutName in Layouts)
            {
                this.AddChildNode(WorkspaceTreeNodeLayoutName.BulidNode(Workspace, layoutName, WorkspaceTreeNodeStatus.Normal, this));
            }
        }


    }
}
