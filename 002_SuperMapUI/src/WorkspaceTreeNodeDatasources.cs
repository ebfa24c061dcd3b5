/*
 * Shows a workspace's datasources as one top-level node with one child per datasource, each built
 * through WorkspaceTreeNodeDatasource.BulidNode. The data is Workspace.Datasources, read again on
 * every access. Visibility is stored on the tree rather than on the node. BulidNode fills the
 * children and expands the node.
 */
namespace SuperMap.UI
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI.Properties;

    internal class WorkspaceTreeNodeDatasources : WorkspaceTreeNodeBase
    {
        //建立最初的节点
        //Create the initial node
        public WorkspaceTreeNodeDatasources(Workspace workspace, WorkspaceTreeNodeBase parentNode) :
            base(workspace, WorkspaceTreeNodeDataType.Datasources, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {
                Text = StringResources.String_WorkspaceNodeCaptionDatasources;
                Name = Text;
                ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                SelectedImageKey = ImageKey;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public override object GetData()//标记节点数据源（应该创建的节点）
        {
            return Datasources;
        }

        public Datasources Datasources
        {
            get
            {
                return Workspace.Datasources;
            }
        }
        /// <summary>
        /// The base status is set first. Only when the new status is Normal are direct children
        /// that are WorkspaceTreeNodeDataset and not yet Normal reset; any other child type fails
        /// the as cast and is skipped.
        /// </summary>
        internal override WorkspaceTreeNodeStatus NodeStatus
        {
            get
            {
                return m_nodeStatus;
            }
            set
            {
                base.NodeStatus = value;
                try
                {
                    if (value == WorkspaceTreeNodeStatus.Normal)
                    {
                        foreach (TreeNode node in this.Nodes)
                        {
                            WorkspaceTreeNodeDataset dtNode = node as WorkspaceTreeNodeDataset;
                            if (dtNode != null && dtNode.NodeStatus != WorkspaceTreeNodeStatus.Normal)
                            {
                                dtNode.NodeStatus = WorkspaceTreeNodeStatus.Normal;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// Matches on node Name, which each datasource node sets to its alias.
        /// </summary>
        public WorkspaceTreeNodeDatasource this[string name]
        {
            get
            {
                return this.Nodes[name] as WorkspaceTreeNodeDatasource;
            }
        }

        /// <summary>
        /// Forwards to the tree's flag, so showing or hiding this node is stored on the tree and
        /// not on the node.
        /// </summary>
        public bool Visible
        {
            get
            {
                return WorkspaceTree.DatasourcesNodeVisible;
            }
            set
            {
                WorkspaceTree.DatasourcesNodeVisible = value;
            }
        }

        /// <summary>
        /// Unlike the maps and layouts nodes, this node is expanded right after its children are
        /// built. If an exception is shown, null or the partly built node is returned.
        /// </summary>
        internal static WorkspaceTreeNodeDatasources BulidNode(Workspace workspace, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeDatasources node = null;
            try
            {
                node = new WorkspaceTreeNodeDatasources(workspace, parentNode);//创建一个新实例
                node.UpdateChildNode();
                node.Expand();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// Removes the current children and builds a fresh datasource node for each datasource, in
        /// collection order. Each new node subscribes to its own datasource's events.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            foreach (Datasource datasource in Datasources)
            {
                this.AddChildNode(WorkspaceTreeNodeDatasource.BulidNode(datasource, this));
            }
        }


    }
}
