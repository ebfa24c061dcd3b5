/*
 * Fixed node for marker symbol management, carrying the SymbolMarker data type, a caption from
 * resources and a matching image, with no children built here.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 标记符号管理节点类。
    /// </summary>
    internal class WorkspaceTreeNodeSymbolMarker : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <param name="nodeStatus">节点状态。</param>
        /// <param name="parentNode">父级节点。</param>
        public WorkspaceTreeNodeSymbolMarker(Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.SymbolMarker, nodeStatus, parentNode)
        {
            this.Text = StringResources.String_WorkspaceNodeCaptionSymbolMarer;
            // Name copies the caption so that the parent's Nodes collection can find this node by
            // key.
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        /// <summary>
        /// Because the constructor does not catch anything itself, exceptions from the base
        /// constructor or the lookups end up here; they are reported, and null is returned.
        /// </summary>
        internal static WorkspaceTreeNodeSymbolMarker BulidNode(Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeSymbolMarker node = null;
            try
            {
                node = new WorkspaceTreeNodeSymbolMarker(workspace, nodeStatus, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
