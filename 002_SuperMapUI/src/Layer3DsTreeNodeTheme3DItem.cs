/*
 * Base node for 3D theme items. It records the dataset type that subclasses use when building
 * their icons. It shows the Visible and TypeIcon columns when the tree enables them, allows
 * renaming, and refuses deletion: CanDelete is false and Delete does nothing.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维专题图数据表节点
    /// </summary>
    class Layer3DsTreeNodeTheme3DItem : Layer3DsTreeNodeBase
    {
        protected SuperMap.Data.DatasetType m_DatasetType;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="type"></param>
        internal Layer3DsTreeNodeTheme3DItem(Layer3DsTreeNodeDataType type, SuperMap.Data.DatasetType datasetType)
            : base(type)
        {
            // Kept for subclasses, for example as the first argument to ImageBuilder.BuildImage in
            // the graph item node.
            m_DatasetType = datasetType;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                // Requires a Layer3DsTree owner; otherwise the error is reported and None is
                // returned.
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;

                if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }

                if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return icons;
        }

        internal override bool CanRename()
        {
            return true;
        }

        /// <summary>
        /// Empty body: deleting a theme item node has no effect, which is consistent with CanDelete
        /// returning false.
        /// </summary>
        internal override void Delete(bool showWarning)
        {
        }

        internal override bool CanDelete
        {
            get
            {
                return false;
            }
        }
    }


}
