/*
 * Tree node for OSGB cache layers. Its type image is built by drawing a second image over the
 * OSGBCache resource, and it falls back to the base image on any failure. It offers the Visible,
 * TypeIcon and Selectable columns but not Editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维倾斜摄影模型缓存图层树节点
    /// </summary>
    class Layer3DsTreeNodeOSGB : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// Adds nothing to the base constructor; the Image property is not set here.
        /// </summary>
        public Layer3DsTreeNodeOSGB(SuperMap.Realspace.Layer3D layer3d)
            : base(layer3d)
        {
        }

        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // The VectorModelCache_Back image is drawn into the square from (0,0) to
                // IMAGEWIDTH×IMAGEWIDTH on the image obtained from the OSGBCache resource, and
                // that image is returned. Any exception switches to base.GetTypeBitmap.
                image = Properties.ControlsResources.Image_Layer3DManager_OSGBCache;
                Graphics g = Graphics.FromImage(image);
                g.DrawImage(Properties.ControlsResources.Image_Layer3DManager_VectorModelCache_Back,
                    new Rectangle(0, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH));
                // Releases the Graphics object created for the drawing.
                g.Dispose();
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                // Selectable is included here, so the base GetSelectableBitmap and
                // OnClickSelectableBitmap apply, while Editable is left out.
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;
                if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }
                if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
                if ((ownerIcons & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    icons |= TreeIconTypes.Selectable;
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
