/*
 * Shows one workspace map as a leaf node holding the map name and a baseline copy of its XML. The
 * baseline is read at construction for Normal nodes and refreshed by SaveMap, and ResetMap writes
 * it back. SetMapXML writes unconditionally, and Rename goes through Maps.Rename after checking
 * that the new name is free.
 */
namespace SuperMap.UI
{
    using System;
    using SuperMap.Data;

    internal class WorkspaceTreeNodeMapName : WorkspaceTreeNodeBase
    {
        private string m_mapName;
        /// <summary>
        /// Map XML as last saved; ResetMap restores it. It stays null for a node built with a
        /// non-Normal status until SaveMap runs.
        /// </summary>
        private string m_mapXMLOld;

        public WorkspaceTreeNodeMapName(Workspace workspace, string mapName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode) :
            base(workspace, WorkspaceTreeNodeDataType.MapName, nodeStatus, parentNode)
        {
            try
            {
                m_mapName = mapName;
                Text = mapName;
                Name = Text;
                ImageKey = WorkspaceImageList.GetNodeImageKey(this);
                SelectedImageKey = ImageKey;
                // Only Normal nodes take a baseline at construction.
                if (nodeStatus == WorkspaceTreeNodeStatus.Normal)
                {
                    m_mapXMLOld = workspace.Maps.GetMapXML(mapName);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Unlike the layout node, this writes without comparing to the baseline. It returns true
        /// unless SetMapXML throws, and it leaves the baseline unchanged.
        /// </summary>
        public bool SetMapXML(string mapXML)
        {
            bool ret = false;
            try
            {
                Workspace.Maps.SetMapXML(m_mapName, mapXML);
                ret = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        /// <summary>
        /// Marks the node Normal and re-reads the stored XML as the new baseline; it does not write
        /// the map.
        /// </summary>
        public bool SaveMap()
        {
            bool ret = false;
            try
            {
                NodeStatus = WorkspaceTreeNodeStatus.Normal;
                m_mapXMLOld = Workspace.Maps.GetMapXML(MapName);
                ret = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        /// <summary>
        /// Writes the baseline back over the map and marks the node Normal.
        /// </summary>
        public bool ResetMap()
        {
            bool ret = false;
            try
            {
                NodeStatus = WorkspaceTreeNodeStatus.Normal;
                Workspace.Maps.SetMapXML(m_mapName, m_mapXMLOld);
                ret = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        public override object GetData()
        {
            return MapName;
        }

        public string MapName
        {
            get
            {
                return m_mapName;
            }

            internal set
            {
                m_mapName = value;
            }
        }

        /// <summary>
        /// A rename is attempted only when the name differs and GetAvailableMapName hands back the
        /// same string; otherwise the label edit is cancelled. The stored name is updated whenever
        /// Maps.Rename returns without throwing, and the name held afterwards is returned.
        /// </summary>
        internal override string Rename(string newName)
        {
            try
            {
                if (!string.IsNullOrEmpty(newName))
                {
                    if (newName != m_mapName &&
                        newName.Equals(Workspace.Maps.GetAvailableMapName(newName)))
                    {
                        Workspace.Maps.Rename(m_mapName, newName);
                        m_mapName = newName;
                    }
                    else
                    {
                        EndEdit(true);
                    }
                }
                else
                {
                    EndEdit(true);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return m_mapName;
        }

        /// <summary>
        /// The constructor catches its own exceptions, so the catch here only sees failures outside
        /// that try block, such as in the base constructor.
        /// </summary>
        internal static WorkspaceTreeNodeMapName BulidNode(Workspace workspace, string mapName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeMapName node = null;
            try
            {
                node = new WorkspaceTreeNodeMapName(workspace, mapName, nodeStatus, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
