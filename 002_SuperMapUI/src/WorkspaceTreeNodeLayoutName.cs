/*
 * Shows one workspace layout as a leaf node holding the layout's name and a baseline copy of its
 * XML. The baseline is taken at construction for Normal nodes and again in SaveLayout.
 * SetLayoutXML writes only when the new XML differs from the baseline, and ResetLayout writes the
 * baseline back. Rename goes through Layouts.Rename and changes the stored name only when that
 * call succeeds.
 */
namespace SuperMap.UI
{
    using System;
    using SuperMap.Data;
    using SuperMap.Realspace;

    internal class WorkspaceTreeNodeLayoutName : WorkspaceTreeNodeBase
    {
        /// <summary>
        /// Layout XML as last saved; it is the comparison base for SetLayoutXML and the content
        /// ResetLayout restores. It stays null for a node built with a non-Normal status until
        /// SaveLayout runs.
        /// </summary>
        private string m_layoutXMLOld;
        private string m_layoutName;

        public WorkspaceTreeNodeLayoutName(Workspace workspace, string layoutName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode) :
            base(workspace, WorkspaceTreeNodeDataType.LayoutName, nodeStatus, parentNode)
        {
            m_layoutName = layoutName;
            Text = layoutName;
            Name = Text;
            ImageKey = WorkspaceImageList.GetNodeImageKey(this);
            SelectedImageKey = ImageKey;
            if (nodeStatus == WorkspaceTreeNodeStatus.Normal)
            {
                m_layoutXMLOld = Workspace.Layouts.GetLayoutXML(layoutName);
            }
        }

        public override object GetData()
        {
            return LayoutName;
        }

        public string LayoutName
        {
            get
            {
                return m_layoutName;
            }

            internal set
            {
                m_layoutName = value;
            }
        }

        /// <summary>
        /// Compares against the baseline, not against the layout's current XML. Example: with
        /// baseline "X", passing "X" returns false and writes nothing, even if the layout was
        /// changed meanwhile. A null argument throws inside the try block and yields false.
        /// </summary>
        public bool SetLayoutXML(string layoutXML)
        {
            bool ret = false;
            try
            {
                if (!layoutXML.Equals(m_layoutXMLOld))
                {
                    Workspace.Layouts.SetLayoutXML(LayoutName, layoutXML);
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        /// <summary>
        /// Marks the node Normal and re-reads the stored XML as the new baseline; it does not write
        /// the layout itself.
        /// </summary>
        public bool SaveLayout()
        {
            bool ret = false;
            try
            {
                NodeStatus = WorkspaceTreeNodeStatus.Normal;
                m_layoutXMLOld = Workspace.Layouts.GetLayoutXML(LayoutName);
                ret = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        /// <summary>
        /// Writes the baseline back over the layout and marks the node Normal.
        /// </summary>
        public bool ResetLayout()
        {
            bool ret = false;
            try
            {
                NodeStatus = WorkspaceTreeNodeStatus.Normal;
                Workspace.Layouts.SetLayoutXML(LayoutName, m_layoutXMLOld);
                ret = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return ret;
        }

        /// <summary>
        /// A rename is attempted only when the name differs from the current one and
        /// GetAvailableLayoutName hands back the same string. Otherwise the label edit is
        /// cancelled. The stored name changes only when Layouts.Rename returns true, and the
        /// returned value is always the name held afterwards.
        /// </summary>
        internal override string Rename(string newName)
        {
            try
            {
                if (!string.IsNullOrEmpty(newName))
                {
                    if (newName != m_layoutName &&
                        newName.Equals(Workspace.Layouts.GetAvailableLayoutName(newName)))
                    {
                        if (Workspace.Layouts.Rename(m_layoutName, newName))
                        {
                            m_layoutName = newName;
                        }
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
            return m_layoutName;
        }

        /// <summary>
        /// The constructor has no try block, so an exception from it, such as from GetLayoutXML, is
        /// shown here and null is returned.
        /// </summary>
        internal static WorkspaceTreeNodeLayoutName BulidNode(Workspace workspace, string layoutName, WorkspaceTreeNodeStatus nodeStatus, WorkspaceTreeNodeBase parentNode)
        {
            WorkspaceTreeNodeLayoutName node = null;
            try
            {
                node = new WorkspaceTreeNodeLayoutName(workspace, layoutName, nodeStatus, parentNode);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }
    }
}
