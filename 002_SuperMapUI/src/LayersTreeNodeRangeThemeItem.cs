/*
 * Presents one range theme item as a layer-tree node. The node's icon is drawn from the item's
 * Style using a symbol library chosen by the dimension of the layer's dataset. The constructor and
 * SetCaption keep Text and Name equal to the item's Caption. GetVisibleBitmap reflects the item's
 * IsVisible. OnClickVisibleBitmap flips IsVisible for this node or for every selected node,
 * repaints the affected rows, and then refreshes the 2D map or updates the 3D layer of the
 * grandparent node.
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
    /// 图层树的主题分段数据节点
    /// </summary>
    internal class LayersTreeNodeRangeThemeItem : LayersTreeNodeThemeItem
    {       
        /// <summary>
        /// 所包含的主题数据
        /// </summary>
        private SuperMap.Mapping.ThemeRangeItem m_themeRangeItem;

        /// <summary>
        /// Returns the ThemeRangeItem object the node was built with, not a copy.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeRangeItem;
        }

        public SuperMap.Mapping.ThemeRangeItem ThemeRangeItem
        {
            get 
            {
                return this.m_themeRangeItem;
            }          
        }

        /// <summary>
        /// 构造和初始化主题分段数据节点
        /// </summary>
        /// <param name="map">图层树对应的地图对象</param>
        /// <param name="layer">图层</param>
        /// <param name="item">主题图层分段子项</param>
        internal LayersTreeNodeRangeThemeItem(Map map, Layer layer, SuperMap.Mapping.ThemeRangeItem item)
            : base(map, layer,LayersTreeNodeDataType.ThemeRangeItem)
        {
            this.Text = item.Caption;
            // Name follows Text so that key-based lookups in the node collection use the caption.
            this.Name = this.Text;
            this.m_themeRangeItem = item;
        }

        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                this.m_themeRangeItem.Caption = caption;
                // Text is re-read from the item after the write. A throwing write leaves the node
                // text unchanged and returns false.
                this.Text = this.m_themeRangeItem.Caption;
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
                // Both the icon's dataset type and its symbol library are derived from the layer's
                // dataset, so this requires the layer to have a Dataset.
                DatasetType datasetType = this.Layer.Dataset.Type;
                int dimension = ObjectsToolkit.GetDatasetDimension(datasetType);

                SymbolLibrary symbolLibrary = null;
                // Dimension 0 uses the marker library, 1 uses the line library, and 2 uses the
                // fill library. In each case the map's own library is preferred, with the
                // workspace's used as a fallback. For any other dimension, symbolLibrary stays
                // null and is passed on as null.
                switch (dimension)
                {
                    case 0:
                        if (this.Map.Resources != null && this.Map.Resources.MarkerLibrary != null)
                        {
                            symbolLibrary = this.Map.Resources.MarkerLibrary;
                        }
                        else
                        {
                            symbolLibrary = this.Map.Workspace.Resources.MarkerLibrary;
                        }
                        break;
                    case 1:
                        if (this.Map.Resources != null && this.Map.Resources.LineLibrary != null)
                        {
                            symbolLibrary = this.Map.Resources.LineLibrary;
                        }
                        else
                        {
                            symbolLibrary = this.Map.Workspace.Resources.LineLibrary;
                        }
                        //可以将不支持类型；只有线以及线相似的数据集才支持附加效果（如copyline,border,hatchline）
                        datasetType = CheckDatasetIsLineSimilar(datasetType);
                        break;
                    case 2:
                        if (this.Map.Resources != null && this.Map.Resources.FillLibrary != null)
                        {
                            symbolLibrary = this.Map.Resources.FillLibrary;
                        }
                        else
                        {
                            symbolLibrary = this.Map.Workspace.Resources.FillLibrary;
                        }
                        break;
                }

                // The line-similar adjustment is applied only in the dimension-1 case, so every
                // other case builds the icon with the layer's own dataset type.
                m_image = ImageBuilder.BuildImage(datasetType,
                                                  symbolLibrary,//此处最好取工作空间中符号库信息，包括REGION和FILL                   
                                                  this.ThemeRangeItem.Style,
                                                  TreeView.BackColor);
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
            // The visibility icon is chosen from the item's IsVisible on each request.
            return this.GetDefaultVisibleBitmap(this.ThemeRangeItem.IsVisible);
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                //多选
                MultiSelectableTree tree = TreeView as MultiSelectableTree;
                // Toggling this node while it is selected acts on the whole selection; otherwise
                // only this node's item is flipped.
                if (tree.SelectedNodesList.Contains(this))
                {
                    // The target state is taken once, from this node. For example, if this node is
                    // visible and another selected node is hidden, both end up hidden.
                    bool visible = !this.m_themeRangeItem.IsVisible;
                    List<TreeNode> nodes = new List<TreeNode>();
                    nodes.AddRange(tree.SelectedNodesList.ToArray());

                    // The loop walks a copied snapshot of the selection. Each entry is cast to
                    // LayersTreeNodeRangeThemeItem, so any other node type ends the loop in the
                    // catch.
                    foreach (TreeNode node in nodes)
                    {
                        (node as LayersTreeNodeRangeThemeItem).ThemeRangeItem.IsVisible = visible;
                        Rectangle RectNo = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // The rectangle grows by IMAGEWIDTH for each icon the node shows, for
                            // example 48 pixels for three icons at 16, so that the icons are
                            // repainted.
                            RectNo.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        this.TreeView.Invalidate(RectNo);
                    }
                }
                else
                {
                    this.m_themeRangeItem.IsVisible = !this.m_themeRangeItem.IsVisible;
                    Rectangle rect = this.Bounds;
                    rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                    this.TreeView.Invalidate(rect);
                }
                //更新显示视图
                LayersTree layerTree = this.TreeView as LayersTree;
                // A 2D LayersTree refreshes its Map. A Layer3DsTree instead updates the Layer3D of
                // the grandparent node, which is expected to be a Layer3DsTreeNodeLayer3DMap.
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
