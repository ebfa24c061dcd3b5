/*
 * Tree node for WMTS layers. It keeps a typed reference to the Layer3DWMTS, shows only the
 * visibility and type icons, and reuses the WMS image as its type icon. Unlike the WMS node, it
 * builds no sub-layer children, and its constructor does not set the node Image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层WMTS树节点
    /// </summary>
    class Layer3DsTreeNodeLayer3DWMTS : Layer3DsTreeNodeLayer3D
    {
        protected SuperMap.Realspace.Layer3DWMTS layer3DWMTS_;

        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="layer3D"></param>
        public Layer3DsTreeNodeLayer3DWMTS(SuperMap.Realspace.Layer3DWMTS layer3D) : base(layer3D)
        {
            // Stored for subclasses or callers; no other member shown here reads it.
            layer3DWMTS_ = layer3D;
        }

        /// <summary>
        /// 获取图标类型
        /// </summary>
        /// <returns></returns>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                // Selectable and Editable are not passed on, so the base node's selection and
                // editing toggles do not appear for this node.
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

        internal override Image GetTypeBitmap()
        {
            // Uses the same WMS image as the WMS nodes. If the resource read throws, the error is
            // reported and null is returned.
            Image image = null;

            try
            {
                try
                {
                    image = Properties.ControlsResources.Image_Dataset_WMS_Normal;
                }
                catch (Exception ee)
                {
                    TraceMessage.Show(ee);
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }
    }

}
