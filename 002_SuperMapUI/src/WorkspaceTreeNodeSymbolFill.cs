/*
 * Fixed node for fill symbol management, carrying the SymbolFill data type, a caption from
 * resources and a matching image, with no children built here.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 填充符号管理节点类。
    /// </summary>
    internal class WorkspaceTreeNodeSymbolFill : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <param name="nodeStatus">节点状态。</param>
        /// <param name="parentNode">父级节点。</param>
        public WorkspaceTreeNodeSymbolFill(Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.SymbolFill, nodeStatus, parentNode)
        {
            this.Text = StringResources.String_WorkspaceNodeCaptionSymbolFill;
            // Name mirrors the caption so the node can be found by key in its parent's Nodes
            // collection.
            this.Name = this.Text;
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = this.ImageKey;
        }

        /// <summary>
        /// The constructor has no try block, so a failure in the base constructor or in the
        /// resource and image lookups is reported here, and null is returned.
        /// </summary>
        internal static WorkspaceTreeNodeSymbolFill BulidNode(Workspace workspace, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeSymbolFill node = null;
            try
            {
                node = new WorkspaceTreeNodeSymbolFill(workspace, nodeStatus, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
