/*
 * Presents one grid unique-value theme item as a layer-tree node with a colour icon and a
 * visibility toggle. The node's Text and Name are kept equal to the item's Caption through the
 * constructor and SetCaption. BuildImage paints the item's Color into a fixed pentagon.
 * OnClickVisibleBitmap flips IsVisible for this node or for the selected nodes, repaints them, and
 * then refreshes the 2D map or updates the 3D layer. Dispose releases the cached icon bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// 图层树的栅格单值数据栅格单值子项节点
    /// </summary>
    internal class LayersTreeNodeGridUniqueThemeItem : LayersTreeNodeThemeItem, IDisposable
    {
        /// <summary>
        /// 主题数据
        /// </summary>
        private SuperMap.Mapping.ThemeGridUniqueItem m_themeGridUniqueItem;

        /// <summary>
        /// Hands out the wrapped ThemeGridUniqueItem reference unchanged.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeGridUniqueItem;
        }

        public SuperMap.Mapping.ThemeGridUniqueItem ThemeGridUniqueItem
        {
            get
            {
                return this.m_themeGridUniqueItem;
            }
        }

        /// <summary>
        /// 构造并初始化栅格单值数据子项节点
        /// </summary>
        /// <param name="map">图层树对应的地图对象</param>
        /// <param name="layer">图层</param>
        /// <param name="item">数据对象</param>
        internal LayersTreeNodeGridUniqueThemeItem(SuperMap.Mapping.Map map,
            SuperMap.Mapping.Layer layer, SuperMap.Mapping.ThemeGridUniqueItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeGridUniqueItem)
        {
            this.Text = item.Caption;
            // Name copies Text so that key-based node lookups match the item's caption.
            this.Name = this.Text;
            this.m_themeGridUniqueItem = item;
        }

        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                this.m_themeGridUniqueItem.Caption = caption;
                // The displayed text comes from the item after the write. If the write throws,
                // Text and Name are untouched and the method returns false.
                this.Text = this.m_themeGridUniqueItem.Caption;
                this.Name = this.Text;
                result = true;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return result;
        }

        /// <summary>
        /// 父子节点实现相同接口的函数，且功能不同,需要子节点实现复写
        /// </summary>
        protected override void BuildImage()
        {
            try
            {
                // The bitmap size comes from IMAGEWIDTH, but the polygon below uses fixed
                // coordinates.
                this.m_image = new System.Drawing.Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
                System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(this.m_image);

                //画色块
                System.Drawing.Brush colr = new System.Drawing.SolidBrush(this.m_themeGridUniqueItem.Color);

                // The coordinates reach 15, so the shape exactly spans the bitmap only when
                // IMAGEWIDTH is 16. A smaller width crops the shape, and a larger one leaves an
                // empty margin at the right and bottom.
                graph.FillPolygon(colr,
                                  new Point[]{   new Point(1, 15),
                                                 new Point(1, 7),
                                                 new Point(10, 1),
                                                 new Point(14, 7),
                                                 new Point(15, 15)
                                              });
                graph.Dispose();
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 设置节点可见性位图
        /// </summary>
        /// <returns></returns>
        internal override Image GetVisibleBitmap()
        {
            // The visibility icon is derived from the item's IsVisible each time it is requested.
            return this.GetDefaultVisibleBitmap(this.m_themeGridUniqueItem.IsVisible);
        }

        /// <summary>
        /// 是否可见的设置
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                //多选
                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;
                // Membership in the selection decides the scope: a selected node toggles the whole
                // selection, and an unselected node toggles only itself.
                if (tree.SelectedNodesList.Contains(this))
                {
                    // A single target state is taken from this node before the loop. For example,
                    // if this node is shown, every selected node becomes hidden, including any
                    // that were already hidden.
                    bool visible = !this.m_themeGridUniqueItem.IsVisible;
                    List<TreeNode> nodes = new List<TreeNode>();
                    nodes.AddRange(tree.SelectedNodesList.ToArray());

                    // Every node in the snapshot must be a LayersTreeNodeGridUniqueThemeItem. Any
                    // other type makes the cast null, and the catch then ends the update early.
                    foreach (TreeNode node in nodes)
                    {
                        (node as LayersTreeNodeGridUniqueThemeItem).ThemeGridUniqueItem.IsVisible = visible;
                        Rectangle RectNo = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // Widening by IMAGEWIDTH times the icon count makes the invalidated
                            // rectangle cover the icon strip as well as the label.
                            RectNo.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        this.TreeView.Invalidate(RectNo);
                    }
                }
                else
                {
                    this.m_themeGridUniqueItem.IsVisible = !this.m_themeGridUniqueItem.IsVisible;
                    Rectangle rect = this.Bounds;
                    rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                    this.TreeView.Invalidate(rect);
                }
                //更新显示视图
                LayersTree layerTree = this.TreeView as LayersTree;
                if (null != layerTree)
                {
                    // A 2D host refreshes its map; a 3D host updates its layer in the branch below.
                    layerTree.Map.Refresh();
                }
                else
                {
                    // In a 3D tree, the grandparent node is expected to be a
                    // Layer3DsTreeNodeLayer3DMap, whose Layer3D is told to update its data.
                    Layer3DsTree layerTreeRealspace = this.TreeView as Layer3DsTree;
                    if (null != layerTreeRealspace)
                    {
                        (this.Parent.Parent as Layer3DsTreeNodeLayer3DMap).Layer3D.UpdateData();
                    }
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Releases only the cached icon; the wrapped theme item is left alone. Setting m_image to
        /// null makes a repeated call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_image != null)
            {
                m_image.Dispose();
                m_image = null;
            }
        }
        #endregion
    }
}
