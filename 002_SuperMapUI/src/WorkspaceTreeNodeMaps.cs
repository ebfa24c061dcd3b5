/*
 * Shows a workspace's maps as one top-level node with one leaf per map name enumerated from
 * Workspace.Maps. Setting the status to Normal also resets each map leaf to Normal. Sort reorders
 * the leaves with a caller-supplied comparer, and the indexer finds a leaf by name. Visibility is
 * stored on the tree.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI.Properties;

    internal class WorkspaceTreeNodeMaps : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeMaps(Workspace workspace, WorkspaceTreeNodeBase parentNode) :
             base(workspace, WorkspaceTreeNodeDataType.Maps, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {
                Text = StringResources.String_WorkspaceNodeCaptionMaps;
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
            return Maps;
        }

        public Maps Maps
        {
            get
            {
                return Workspace.Maps;
            }
        }

        /// <summary>
        /// The base status is set first. Only a Normal value cascades, touching each child map node
        /// whose status is not already Normal. The loop treats every child as a
        /// WorkspaceTreeNodeMapName, which is what UpdateChildNode builds.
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
                            WorkspaceTreeNodeMapName mapNode = node as WorkspaceTreeNodeMapName;

                            if (mapNode.NodeStatus != WorkspaceTreeNodeStatus.Normal)
                            {
                                mapNode.NodeStatus = WorkspaceTreeNodeStatus.Normal;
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
        /// Copies the children, sorts them and re-adds them while tree repainting is suspended. The
        /// foreach cast requires every child to be a WorkspaceTreeNodeMapName.
        /// </summary>
        public void Sort(IComparer<WorkspaceTreeNodeMapName> comparer)
        {
            List<WorkspaceTreeNodeMapName> list = new List<WorkspaceTreeNodeMapName>();
            foreach (WorkspaceTreeNodeMapName node in this.Nodes)
            {
                list.Add(node);
            }
            list.Sort(comparer);
            WorkspaceTree.BeginUpdate();
            this.Nodes.Clear();
            this.Nodes.AddRange(list.ToArray());
            this.Expand();
            WorkspaceTree.EndUpdate();
        }

        /// <summary>
        /// Matches on node Name, which each map node sets to the map name.
        /// </summary>
        public WorkspaceTreeNodeMapName this[string name]
        {
            get
            {
                return this.Nodes[name] as WorkspaceTreeNodeMapName;
            }
        }

        /// <summary>
        /// Forwards to the tree's flag, so visibility is stored on the tree.
        /// </summary>
        public bool Visible
        {
            get
            {
                return WorkspaceTree.MapsNodeVisible;
            }
            set
            {
                WorkspaceTree.MapsNodeVisible = value;
            }
        }

        /// <summary>
        /// The children are built, but the node is not expanded here. If an exception is shown,
        /// null or the partly built node is returned.
        /// </summary>
        internal static WorkspaceTreeNodeMaps BulidNode(Workspace workspace, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeMaps node = null;
            try
            {
                node = new WorkspaceTreeNodeMaps(workspace, parentNode);//创建一个新实例
                node.UpdateChildNode();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// The workspace is read once into a local, then each map name gets a Normal node, which
        /// takes a fresh XML baseline.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            Workspace workspace = Workspace;
            foreach (string mapName in workspace.Maps)
            {
                AddChildNode(WorkspaceTreeNodeMapName.BulidNode(workspace, mapName, WorkspaceTreeNodeStatus.Normal, this));
            }
        }


    }
}
