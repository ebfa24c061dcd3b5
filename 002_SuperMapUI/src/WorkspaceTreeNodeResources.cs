/*
 * Shows a workspace's resources as one top-level node whose data is Workspace.Resources. It always
 * has three fixed children for the marker, line and fill symbol libraries. They are rebuilt by
 * UpdateChildNode regardless of what the resources hold.
 */
namespace SuperMap.UI
{
    using System;
    using SuperMap.Data;
    using SuperMap.UI.Properties;

    internal class WorkspaceTreeNodeResources : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeResources(Workspace workspace, WorkspaceTreeNodeBase parentNode) :
             base(workspace, WorkspaceTreeNodeDataType.Resources, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {
                Text = StringResources.String_WorkspaceNodeCaptionResources;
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
            return Resources;
        }

        public Resources Resources
        {
            get
            {
                return Workspace.Resources;
            }
        }

        /// <summary>
        /// Builds the node and its three children. If an exception is shown, null or the partly
        /// built node is returned.
        /// </summary>
        internal static WorkspaceTreeNodeResources BulidNode(Workspace workspace, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeResources node = null;
            try
            {
                node = new WorkspaceTreeNodeResources(workspace, parentNode);
                node.UpdateChildNode();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// Every rebuild removes the children and adds them back in a fixed order of marker, line
        /// and fill, each with Normal status.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            Workspace workspace = Workspace;

            AddChildNode(WorkspaceTreeNodeSymbolMarker.BulidNode(workspace, WorkspaceTreeNodeStatus.Normal, this));
            AddChildNode(WorkspaceTreeNodeSymbolLine.BulidNode(workspace, WorkspaceTreeNodeStatus.Normal, this));
            AddChildNode(WorkspaceTreeNodeSymbolFill.BulidNode(workspace, WorkspaceTreeNodeStatus.Normal, this));
        }
    }
}
