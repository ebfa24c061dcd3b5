/*
 * Group node that lists the workspace's scenes, one WorkspaceTreeNodeSceneName child per scene
 * name. UpdateChildNode rebuilds the children from workspace.Scenes, and BulidNode creates the
 * group and fills it right away. Sort reorders the existing children with a comparer supplied by
 * the caller. Setting NodeStatus to Normal also resets every child that is not yet Normal, so
 * clearing the change state at this level clears it for all scene nodes. The indexer finds
 * children by Name, which each child sets to its scene name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 场景集合节点类。
    /// </summary>
    internal class WorkspaceTreeNodeScenes : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <param name="parentNode">父级节点。</param>
        public WorkspaceTreeNodeScenes(Workspace workspace, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.Scenes, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            try
            {

                // The caption comes from resources, not from the workspace; Name mirrors it.
                this.Text = StringResources.String_WorkspaceNodeCaptionScenes;
                this.Name = this.Text;
                this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                this.SelectedImageKey = this.ImageKey;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public override object GetData()
        {
            return Scenes;
        }

        /// <summary>
        /// 获取场景集合。
        /// </summary>
        public Scenes Scenes
        {
            get
            {
                // Read through on every call, so it reflects the workspace's current Scenes
                // collection.
                return this.Workspace.Scenes;
            }
        }

        /// <summary>
        /// 获取或设置节点状态。
        /// </summary>
        internal override WorkspaceTreeNodeStatus NodeStatus
        {
            get
            {
                return m_nodeStatus;
            }
            set
            {
                try
                {
                    // Base status is set first; the children are touched only when the new status
                    // is Normal, and other statuses leave them as they are.
                    base.NodeStatus = value;
                    if (value == WorkspaceTreeNodeStatus.Normal)
                    {
                        WorkspaceTreeNodeSceneName node;
                        foreach (TreeNode item in this.Nodes)
                        {
                            node = item as WorkspaceTreeNodeSceneName;
                            if (node.NodeStatus != WorkspaceTreeNodeStatus.Normal)
                            {
                                node.NodeStatus = WorkspaceTreeNodeStatus.Normal;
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
        /// 排序。
        /// </summary>
        /// <param name="comparer">比较器。</param>
        public void Sort(IComparer<WorkspaceTreeNodeSceneName> comparer)
        {
            List<WorkspaceTreeNodeSceneName> nodes = new List<WorkspaceTreeNodeSceneName>();
            // The typed foreach casts each child, so a child of another type throws
            // InvalidCastException before the tree is touched, and the order stays unchanged.
            foreach (WorkspaceTreeNodeSceneName item in this.Nodes)
            {
                nodes.Add(item);
            }
            nodes.Sort(comparer);
            // BeginUpdate and EndUpdate bracket the clear and re-add so the tree repaints once
            // rather than once per node.
            this.WorkspaceTree.BeginUpdate();
            this.Nodes.Clear();
            this.Nodes.AddRange(nodes.ToArray());
            // Expands the group so the reordered scenes are visible after sorting.
            this.Expand();
            this.WorkspaceTree.EndUpdate();
        }

        public WorkspaceTreeNodeSceneName this[string name]
        {
            get
            {
                // Returns null when no child has that Name.
                return this.Nodes[name] as WorkspaceTreeNodeSceneName;
            }
        }

        /// <summary>
        /// 获取或设置显示状态。
        /// </summary>
        public bool Visible
        {
            // Visibility is held by the tree, not by this node.
            get { return WorkspaceTree.ScenesNodeVisible; }
            set { WorkspaceTree.ScenesNodeVisible = value; }
        }

        internal static WorkspaceTreeNodeScenes BulidNode(Workspace workspace, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeScenes node = null;
            try
            {
                node = new WorkspaceTreeNodeScenes(workspace, parentNode);
                node.UpdateChildNode();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        internal override void UpdateChildNode()
        {
            // Clears first so repeated calls do not duplicate scene nodes. Every rebuilt child
            // starts in Normal status, so any pending New or Modified state is dropped and each
            // child takes a fresh XML snapshot.
            this.Nodes.Clear();
            Workspace workspace = this.Workspace;
            foreach (string item in workspace.Scenes)
            {
                AddChildNode(WorkspaceTreeNodeSceneName.BulidNode(workspace, item, WorkspaceTreeNodeStatus.Normal, this));
            }
        }
    }
}
