using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层管理树节点
    /// </summary>
    class Layer3DsTreeNodeLayer3DVolumeFile : Layer3DsTreeNodeLayer3D
    {
        //构造函数
        internal Layer3DsTreeNodeLayer3DVolumeFile(SuperMap.Realspace.Layer3DVolumeFile layer3D)
            : base(layer3D)
        {
            Image = GetTypeBitmap();
        }

        /// <summary>
        ///获取数据类型图片
        /// </summary>
        /// <returns></returns>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // Errors are caught and reported inside, so image stays null and the base fallback
                // below is never used.
                try
                {
                    image = Properties.ControlsResources.Image_Dataset_Volume_Normal;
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
        /// Layer3DVolumeFile.
        /// </summary>
        public SuperMap.Realspace.Layer3DVolumeFile Layer3DVolumeFile
        {
            get
            {

                // Null if the wrapped layer is not a Layer3DVolumeFile.
                return layer3D_ as SuperMap.Realspace.Layer3DVolumeFile;
            }
        }

        #endregion
    }
}
