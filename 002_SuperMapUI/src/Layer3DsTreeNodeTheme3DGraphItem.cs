/*
 * Tree node for one graph item of a 3D theme. It holds the Theme3DGraphItem, uses its caption as
 * node text and builds the type icon from the item's UniformStyle and the dataset type stored by
 * the base class. Renaming updates the item and the node together. Only the type icon column is
 * offered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维专题图项节点
    /// </summary>
    class Layer3DsTreeNodeTheme3DGraphItem : Layer3DsTreeNodeTheme3DItem
    {
        private SuperMap.Realspace.Theme3DGraphItem m_Theme3DGraphItem;

        //构造函数
        internal Layer3DsTreeNodeTheme3DGraphItem(SuperMap.Realspace.Theme3DGraphItem theme3DGraphItem, SuperMap.Data.DatasetType datasetType)
            : base(Layer3DsTreeNodeDataType.Theme3DGraphItem, datasetType)
        {
            // Assigned first, because Text, Image and Tag below are all derived from the item.
            m_Theme3DGraphItem = theme3DGraphItem;

            Text = m_Theme3DGraphItem.Caption;
            Name = Text;
            Image = GetTypeBitmap();
            Tag = m_Theme3DGraphItem;
        }

        //重写rename
        internal override void Rename(string strName)
        {
            // Writes the caption to the item and updates Text and Name, so the node shows the new
            // name straight away. No try/catch here, so errors propagate to the caller.
            Theme3DGraphItem.Caption = strName;
            Text = strName;
            Name = Text;
        }

        //得到图标类型
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;

                // Only TypeIcon is copied; the base Theme3DItem would also show Visible.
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

        /// <summary>
        /// 取得数据类型图标
        /// </summary>
        /// <returns></returns>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // The image is built from the stored dataset type, the owning Layer3DsTree's
                // Resources, the item's UniformStyle and the node's BackColor. Any failure uses
                // base.GetTypeBitmap instead.
                image = ImageBuilder.BuildImage(m_DatasetType, (ParentTree as Layer3DsTree).Resources, m_Theme3DGraphItem.UniformStyle, BackColor);
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        #region public 方法

        public SuperMap.Realspace.Theme3DGraphItem Theme3DGraphItem
        {
            get
            {
                return m_Theme3DGraphItem;
            }
        }

        /// <summary>
        /// 得到数据
        /// </summary>
        /// <returns></returns>
        public override object GetData()
        {
            // Returns the Theme3DGraphItem so callers working with the base node can reach the
            // theme item.
            return this.Theme3DGraphItem;
        }
        #endregion
    }
}
