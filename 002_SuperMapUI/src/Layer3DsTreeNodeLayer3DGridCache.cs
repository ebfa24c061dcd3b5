/*
 * Tree node for grid layers that shows a fixed GridCache image as its type icon and offers only
 * the visibility and type icon columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层管理树节点.
    /// </summary>
    class Layer3DsTreeNodeLayer3DGridCache : Layer3DsTreeNodeLayer3D
    {
        internal Layer3DsTreeNodeLayer3DGridCache(SuperMap.Realspace.Layer3D layer3D)
            : base(layer3D)
        {
            // The type image is set once at construction from the fixed resource.
            Image = GetTypeBitmap();
        }

        internal override Image GetTypeBitmap()
        {
            return Properties.ControlsResources.Image_Layer3DManager_GridCache;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                // Unlike the base node, the Selectable and Editable flags are not copied, so only
                // the visibility and type icons appear.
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
    }
}
