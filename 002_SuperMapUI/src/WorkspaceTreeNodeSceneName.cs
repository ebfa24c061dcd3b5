/*
 * Tree node for one named scene in the workspace, holding the scene name and a snapshot of the
 * scene XML that serves as the saved baseline. SetSceneXML writes new XML into the workspace only
 * when it differs from that snapshot. SaveScene marks the node Normal and takes a fresh snapshot
 * from the workspace, and ResetScene writes the snapshot back. Because the snapshot changes only
 * at construction and in SaveScene, call SaveScene whenever the workspace's current XML should
 * become the new baseline. Rename changes the scene's name in the workspace and in the node.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 场景名称节点。
    /// </summary>
    internal class WorkspaceTreeNodeSceneName : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// Scene name used as the key into workspace.Scenes, and the value GetData returns.
        /// </summary>
        private string m_sceneName;
        /// <summary>
        /// XML snapshot used as the baseline by SetSceneXML and ResetScene. It is captured only
        /// when the node is created in Normal status, so for New or Modified nodes it stays null
        /// until SaveScene runs.
        /// </summary>
        private string m_sceneXMLOld;
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <param name="sceneName">场景名称。</param>
        /// <param name="nodeStatus">节点状态。</param>
        /// <param name="parentNode">父级节点。</param>
        public WorkspaceTreeNodeSceneName(Workspace workspace, string sceneName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
            : base(workspace, WorkspaceTreeNodeDataType.SceneName, nodeStatus, parentNode)
        {
            // The base constructor runs before this try, so an exception there reaches BulidNode
            // instead of being shown here.
            try
            {
                m_sceneName = sceneName;
                this.Text = sceneName;
                // Name mirrors the text so the parent's Nodes[name] lookup finds this node by
                // scene name.
                this.Name = this.Text;
                this.ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                this.SelectedImageKey = this.ImageKey;
                if (nodeStatus == WorkspaceTreeNodeStatus.Normal)
                {
                    m_sceneXMLOld = workspace.Scenes.GetSceneXML(sceneName);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public override object GetData()
        {
            return SceneName;
        }

        /// <summary>
        /// 获取或设置场景名称。
        /// </summary>
        public string SceneName
        {
            get { return m_sceneName; }
            internal set { m_sceneName = value; }
        }

        /// <summary>
        /// 更新场景XML信息。
        /// </summary>
        /// <param name="sceneXML">场景XML信息。</param>
        /// <returns>成功返回true，否则返回false。</returns>
        public bool SetSceneXML(string sceneXML)
        {
            bool result = false;
            try
            {
                // Compares with the snapshot, not with the workspace's current XML. Passing the
                // same new XML twice writes it both times, because the snapshot only changes in
                // SaveScene. A null sceneXML throws here and is reported, so the method returns
                // false.
                if (!sceneXML.Equals(m_sceneXMLOld))
                {
                    Workspace.Scenes.SetSceneXML(this.SceneName, sceneXML);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        /// <summary>
        /// 保存当前场景状态。
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public bool SaveScene()
        {
            bool result = false;
            try
            {
                // Status is set before the XML is read, so if GetSceneXML throws the node is
                // already Normal while the snapshot keeps its old value.
                this.NodeStatus = WorkspaceTreeNodeStatus.Normal;
                m_sceneXMLOld = Workspace.Scenes.GetSceneXML(SceneName);
                result = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        /// <summary>
        /// 将场景还原到保存状态。
        /// </summary>
        /// <returns>成功返回true，否则返回false。</returns>
        public bool ResetScene()
        {
            bool result = false;
            try
            {
                this.NodeStatus = WorkspaceTreeNodeStatus.Normal;
                // Writes the snapshot back; NodeStatus is already Normal even if this write
                // throws.
                Workspace.Scenes.SetSceneXML(SceneName, m_sceneXMLOld);
                result = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        /// <summary>
        /// 重命名。
        /// <para>
        /// 若名称的格式不正确或者名称重复，则返回原场景名名。
        /// </para>
        /// </summary>
        /// <param name="newName">场景名称。</param>
        /// <returns>返回重命名后的新名。</returns>
        internal override string Rename(string newName)
        {
            try
            {
                if (!string.IsNullOrEmpty(newName))
                {
                    // A name is accepted only if it differs from the current one and
                    // GetAvailableSceneName returns it unchanged, which the code takes to mean no
                    // scene uses it yet. For a name already in use that call returns a different
                    // string, and the edit is cancelled.
                    if (newName != m_sceneName && newName.Equals(Workspace.Scenes.GetAvailableSceneName(newName)))
                    {
                        Workspace.Scenes.Rename(m_sceneName, newName);
                        m_sceneName = newName;
                    }
                    else
                    {
                        // EndEdit(true) cancels the label edit, so the tree keeps showing the
                        // unchanged name.
                        this.EndEdit(true);
                    }
                }
                else
                {
                    this.EndEdit(true);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Returns the old name when the rename is rejected or throws.
            return m_sceneName;
        }

        /// <summary>
        /// Returns null if construction throws past the constructor's own handler, for example from
        /// the base constructor call.
        /// </summary>
        internal static WorkspaceTreeNodeSceneName BulidNode(Workspace workspace, string sceneName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeSceneName node = null;
            try
            {
                node = new WorkspaceTreeNodeSceneName(workspace, sceneName, nodeStatus, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
