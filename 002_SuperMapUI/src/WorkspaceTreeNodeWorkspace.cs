/*
 * Root node of the workspace tree, plus the event argument types it raises. The node shows the
 * workspace caption, or a default caption from resources, and UpdateChildNode builds its five
 * group children in a fixed order. Rename writes a new caption to the workspace and raises
 * WorkspaceRenamed only when the shown caption actually changes. The node subscribes to that event
 * itself to refresh its text, and Clear removes that subscription. WorkspaceSave saves through the
 * workspace and raises WorkspaceSaved only on success, while setting NodeStatus to Normal pushes
 * Normal down to every child group.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 工作空间节点组件说明类。
    /// </summary>
    internal class WorkspaceRenamedEventArgs : EventArgs
    {
        /// <summary>
        /// Caption after the rename; unlike OldCaption it has a public setter.
        /// </summary>
        private string m_newCaption;
        /// <summary>
        /// Caption before the rename, fixed at construction.
        /// </summary>
        private string m_oldCaption;

        /// <summary>
        /// 获取或设置新的工作空间标题。
        /// </summary>
        public string NewCaption
        {
            get { return m_newCaption; }
            set { m_newCaption = value; }
        }

        /// <summary>
        /// 获取旧的工作空间标题。
        /// </summary>
        public string OldCaption
        {
            get { return m_oldCaption; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="newCaption">新的标题。</param>
        /// <param name="oldCaption">旧的标题。</param>
        public WorkspaceRenamedEventArgs(string newCaption, string oldCaption)
        {
            try
            {
                m_newCaption = newCaption;
                m_oldCaption = oldCaption;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
    }

    /// <summary>
    /// 工作空间保存事件。
    /// </summary>
    internal class WorkspaceSavedEventArgs : WorkspaceEventArgs
    {
        /// <summary>
        /// 初始化新实例。
        /// </summary>
        /// <param name="workspace">要保存的工作空间。</param>
        public WorkspaceSavedEventArgs(Workspace workspace)
            : base(workspace)
        {
        }
    }

    /// <summary>
    /// 工作空间节点类。
    /// </summary>
    internal class WorkspaceTreeNodeWorkspace : WorkspaceTreeNodeBase
    {
        #region 事件定义
        /// <summary>
        /// 工作空间重命名事件。
        /// </summary>
        public event WorkspaceRenamedEventHandler WorkspaceRenamed;
        /// <summary>
        /// 工作空间保存事件。
        /// </summary>
        public event WorkspaceSavedEventHandler WorkspaceSaved;
        #endregion

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        public WorkspaceTreeNodeWorkspace(Workspace workspace, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.Workspace, WorkspaceTreeNodeStatus.Normal, parentNode)
        {
            // Image is set first, then text, then the rename subscription; the subscription is in
            // place before any Rename call, so the node refreshes its own text.
            UpdateNodeImage();
            UpdateNodeText();
            RegisterWorkspaceEvents();
        }

        /// <summary>
        /// 更新节点图标。
        /// </summary>
        private void UpdateNodeImage()
        {
            this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            this.SelectedImageKey = ImageKey;
        }

        /// <summary>
        /// 更新节点标题。
        /// </summary>
        public void UpdateNodeText()
        {
            // The default caption is used for an empty caption, and also for a Default-type
            // workspace even when it has a caption. WorkspaceCaption checks only for null or
            // empty, so the two can show different text for a Default-type workspace that has a
            // caption.
            if (Workspace.Caption.Length == 0 || Workspace.Type == WorkspaceType.Default)
            {
                this.Text = StringResources.String_WorkspaceCaptionDefault;
                this.Name = this.Text;
            }
            else
            {
                this.Text = Workspace.Caption;
                this.Name = this.Text;
            }
        }

        /// <summary>
        /// 获取或设置工作空间标题。
        /// </summary>
        public string WorkspaceCaption
        {
            get
            {
                // On an exception the getter reports it and returns an empty string.
                string caption = string.Empty;
                try
                {
                    // Example: a caption of "" yields the default caption string, while "Roads" is
                    // returned as is.
                    if (m_workspace.Caption != null && !m_workspace.Caption.Equals(string.Empty))
                    {
                        caption = m_workspace.Caption;
                    }
                    else
                    {
                        caption = StringResources.String_WorkspaceCaptionDefault;
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return caption;
            }
            set
            {
                // Text is read back through the getter, so setting an empty caption displays the
                // default caption.
                this.Workspace.Caption = value;
                this.Text = WorkspaceCaption;
                this.Name = this.Text;
            }
        }

        /// <summary>
        /// 注册事件。
        /// </summary>
        private void RegisterWorkspaceEvents()
        {
            // The node listens to its own event, so any rename it raises also refreshes its Text
            // and Name.
            this.WorkspaceRenamed += new WorkspaceRenamedEventHandler(WorkspaceManagerNodeWorkspace_WorkspaceRenamed);
        }

        /// <summary>
        /// 注销事件。
        /// </summary>
        private void UnregisterWorkspaceEvents()
        {
            this.WorkspaceRenamed -= WorkspaceManagerNodeWorkspace_WorkspaceRenamed;
        }

        internal override WorkspaceTreeNodeStatus NodeStatus
        {
            get
            {
                return m_nodeStatus;
            }
            set
            {
                // Base status is set outside the try, so an exception there propagates to the
                // caller.
                base.NodeStatus = value;
                try
                {
                    if (value == WorkspaceTreeNodeStatus.Normal)
                    {
                        WorkspaceTreeNodeBase subNode;
                        // Every child is reset whatever its current status; the Scenes group's
                        // setter then resets its scene nodes in turn.
                        foreach (TreeNode item in this.Nodes)
                        {
                            subNode = item as WorkspaceTreeNodeBase;
                            subNode.NodeStatus = WorkspaceTreeNodeStatus.Normal;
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
        /// 重命名。
        /// </summary>
        /// <param name="newName">新名称</param>
        /// <returns>重命名后的新名字</returns>
        internal override string Rename(string newName)
        {
            try
            {
                // The old caption is read through the getter, so it is the displayed form; for an
                // empty caption it is the default caption string.
                string oldCaption = WorkspaceCaption;
                if (!string.IsNullOrEmpty(newName))
                {
                    WorkspaceCaption = newName;

                    // No event when the displayed caption is unchanged. For example, renaming a
                    // workspace with an empty caption to the default caption's text compares equal
                    // and raises nothing.
                    if (WorkspaceRenamed != null && !oldCaption.Equals(WorkspaceCaption))
                    {
                        WorkspaceRenamed(this, new WorkspaceRenamedEventArgs(WorkspaceCaption, oldCaption));
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Returns the caption after the attempt; null or empty input leaves it unchanged.
            return WorkspaceCaption;
        }

        /// <summary>
        /// 工作空间重命名事件响应函数。
        /// </summary>
        /// <param name="sender">触发重命名事件的对象。</param>
        /// <param name="e">WorkspaceRenamedEventArgs 类型的实例。</param>
        private void WorkspaceManagerNodeWorkspace_WorkspaceRenamed(object sender, WorkspaceRenamedEventArgs e)
        {
            try
            {
                // Reads the caption from the workspace rather than from e, so the text matches
                // whatever the setter stored.
                this.Text = this.WorkspaceCaption;
                this.Name = this.Text;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 工作空间保存函数。
        /// </summary>
        /// <returns>工作空间保存成功则为真，否则为假。</returns>
        internal bool WorkspaceSave()
        {
            bool result = false;
            try
            {
                // Save's return value decides both the result and whether WorkspaceSaved fires; a
                // failed save or an exception returns false without raising it.
                result = Workspace.Save();
                if (result && WorkspaceSaved != null)
                {
                    WorkspaceSaved(this, new WorkspaceSavedEventArgs(Workspace));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        internal static WorkspaceTreeNodeWorkspace BuildNode(Workspace workspace)
        {
            WorkspaceTreeNodeWorkspace node = null;
            try
            {
                // A null parent makes this the root node.
                node = new WorkspaceTreeNodeWorkspace(workspace, null);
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
            Workspace workspace = this.Workspace;
            // Clears first so a rebuild does not duplicate groups. The groups are then added as
            // datasources, maps, layouts, scenes and resources, each built with its own children
            // by its BulidNode.
            this.Nodes.Clear();
            AddChildNode(WorkspaceTreeNodeDatasources.BulidNode(workspace, this));
            AddChildNode(WorkspaceTreeNodeMaps.BulidNode(workspace, this));
            AddChildNode(WorkspaceTreeNodeLayouts.BulidNode(workspace, this));
            AddChildNode(WorkspaceTreeNodeScenes.BulidNode(workspace, this));
            AddChildNode(WorkspaceTreeNodeResources.BulidNode(workspace, this));
        }

        internal override void Clear()
        {
            // Base clearing runs first, then the node's own rename handler is detached; other
            // subscribers to WorkspaceRenamed are left attached.
            base.Clear();
            UnregisterWorkspaceEvents();
        }
    }
}
