/*
 * Tree node for dynamic-object layers, created by the factory with a Layer3DDynamicObject. The
 * constructor sets the node Image from GetTypeBitmap. GetIconType exposes only the Visible and
 * TypeIcon columns, so the selectable and editable icons from the base node are not offered. A
 * typed property casts the shared layer field back to Layer3DDynamicObject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层管理树节点
    /// </summary>
    class Layer3DsTreeNodeLayer3DDynamicModel : Layer3DsTreeNodeLayer3D
    {
        //构造函数
        internal Layer3DsTreeNodeLayer3DDynamicModel(SuperMap.Realspace.Layer3DDynamicObject layer3D)
            : base(layer3D)
        {
            // Runs after the base constructor, so the caption, tag and any KML children are
            // already in place.
            Image = GetTypeBitmap();
        }

        /// <summary>
        ///获取数据类型图片
        /// </summary>
        /// <returns></returns>
        internal override Image GetTypeBitmap()
        {
            // If reading the resource throws, the inner catch reports the error and the method
            // returns null.
            Image image = null;

            try
            {
                try
                {
                    image = Properties.ControlsResources.Image_Layer3DManager_DynamicModel;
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

        internal override TreeIconTypes GetIconType()
        {
            // Keeps only Visible and TypeIcon from the tree's Icons, so this node shows no
            // selectable or editable icons. An error returns None.
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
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


        #region 添加外部访问属性
        /// <summary>
        /// Layer3DDynamicObject.
        /// </summary>
        public SuperMap.Realspace.Layer3DDynamicObject Layer3DDynamicObject
        {
            get
            {
                // The as-cast yields null if the stored layer is not a Layer3DDynamicObject.
                return layer3D_ as SuperMap.Realspace.Layer3DDynamicObject;
            }
        }

        #endregion
    }
}
