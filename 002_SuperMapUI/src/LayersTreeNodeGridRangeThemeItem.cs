/*
 * Presents one grid range theme item as a layer-tree node with a coloured icon and a visibility
 * toggle. The constructor and SetCaption keep the node's Text and Name equal to the item's
 * Caption. BuildImage paints a five-point shape in the item's Color onto a square bitmap.
 * GetVisibleBitmap reads the item's IsVisible, and OnClickVisibleBitmap flips it for this node or
 * for the whole selection. After a toggle, the node rows are repainted, and then either the 2D map
 * or the 3D layer is updated, depending on the kind of hosting tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// 图层树的栅格型分段数据栅格型子项节点
    /// </summary>
    internal class LayersTreeNodeGridRangeThemeItem : LayersTreeNodeThemeItem
    {
        /// <summary>
        /// 主题数据
        /// </summary>
        private SuperMap.Mapping.ThemeGridRangeItem m_themeGridRangeItem;

        /// <summary>
        /// Returns the wrapped ThemeGridRangeItem reference itself rather than a copy.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeGridRangeItem;
        }

        public SuperMap.Mapping.ThemeGridRangeItem ThemeGridRangeItem
        {
            get
            {
                return this.m_themeGridRangeItem;
            }
        }

        /// <summary>
        /// 初始化栅格型分段数据子项节点
        /// </summary>
        /// <param name="map">图层树对应的显示地图</param>
        /// <param name="layer">图层</param>
        /// <param name="item">图层主题数据对象</param>
        internal LayersTreeNodeGridRangeThemeItem(SuperMap.Mapping.Map map,
            SuperMap.Mapping.Layer layer, SuperMap.Mapping.ThemeGridRangeItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeGridRangeItem)
        {
            this.Text = item.Caption;
            // Name mirrors Text, so a lookup of tree nodes by key uses the item's caption.
            this.Name = this.Text;
            this.m_themeGridRangeItem = item;
        }

        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                this.m_themeGridRangeItem.Caption = caption;
                // Text is re-read from the item after assignment. On an exception, the node keeps
                // its old text and false is returned.
                this.Text = this.m_themeGridRangeItem.Caption;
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

                // The icon is a square bitmap IMAGEWIDTH pixels on each side, replacing whatever
                // m_image referenced before.
                this.m_image = new System.Drawing.Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
                System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(this.m_image);

                //画色块
                System.Drawing.Brush colr = new System.Drawing.SolidBrush(this.m_themeGridRangeItem.Color);

                // The points are derived from IMAGEWIDTH using integer division. With a width of
                // 16 they are (1,15), (1,7), (10,1), (14,7) and (15,15), because 16/3*2 is 5*2 =
                // 10, not 10.67. This gives a pentagon with its peak left of centre.
                graph.FillPolygon(colr,
                                  new Point[]{   new Point(1, ImageBuilder.IMAGEWIDTH-1),
                                                 new Point(1, ImageBuilder.IMAGEWIDTH/2-1),
                                                 new Point(ImageBuilder.IMAGEWIDTH/3*2,1),
                                                 new Point(ImageBuilder.IMAGEWIDTH-2, ImageBuilder.IMAGEWIDTH/2-1),
                                                 new Point(ImageBuilder.IMAGEWIDTH-1,ImageBuilder.IMAGEWIDTH-1)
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
            // The checked or unchecked bitmap is chosen from the item's IsVisible, so the icon
            // always reflects the item's state and not a flag stored on the node.
            return this.GetDefaultVisibleBitmap(this.m_themeGridRangeItem.IsVisible);
        }

        /// <summary>
        /// 是否可见的设置
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
               //节点处于多选状态
                MultiSelectableTree tree = TreeView as MultiSelectableTree;
                // A click on a node that is part of the selection applies to every selected node.
                // Otherwise only this node is flipped.
                if (tree.SelectedNodesList.Contains(this))
                {
                    // The new state is computed once, from this node, and applied to all selected
                    // nodes. As a result, a mixed selection ends up uniformly shown or hidden. For
                    // example, if this node is hidden and another selected node is shown, both
                    // become shown.
                    bool visible = !this.m_themeGridRangeItem.IsVisible;
                    List<TreeNode> nodes = new List<TreeNode>();
                    // The loop runs over a snapshot copy of the selection list, not over the
                    // tree's own list.
                    nodes.AddRange(tree.SelectedNodesList.ToArray());

                    // Each selected node is expected to be a LayersTreeNodeGridRangeThemeItem. A
                    // node of any other type yields null from the cast, the exception lands in the
                    // catch, and the remaining nodes are skipped.
                    foreach (TreeNode node in nodes)
                    {
                        (node as LayersTreeNodeGridRangeThemeItem).ThemeGridRangeItem.IsVisible = visible;
                        Rectangle RectNo = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // The repaint area is the node's bounds widened by one IMAGEWIDTH per
                            // icon it shows. For example, two icons at 16 pixels add 32 pixels, so
                            // the icon strip is redrawn along with the text.
                            RectNo.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        this.TreeView.Invalidate(RectNo);
                    }
                }
                //节点未处于选中状态
                else
                {
                    this.m_themeGridRangeItem.IsVisible = !this.m_themeGridRangeItem.IsVisible;
                    Rectangle rect = this.Bounds;
                    rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                    this.TreeView.Invalidate(rect);
                }

                //更新显示视图
                LayersTree layerTree = this.TreeView as LayersTree;
                // A LayersTree host refreshes its 2D map. A Layer3DsTree host instead updates the
                // Layer3D of this node's grandparent, which is expected to be a
                // Layer3DsTreeNodeLayer3DMap.
                if (null != layerTree)
                {
                    layerTree.Map.Refresh();
                }
                else
                {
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
    }
}
