/*
 * Presents one unique-value theme item as a layer-tree node. The node's icon comes from the item's
 * Style and from a marker, line or fill library chosen by the dimension of the layer's dataset.
 * The constructor and SetCaption keep Text and Name tied to the item's Caption. GetVisibleBitmap
 * and OnClickVisibleBitmap read and flip the item's IsVisible, spreading a flip to every selected
 * node when this node is selected. Afterwards the 2D map is refreshed or the grandparent's Layer3D
 * is updated.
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
    /// 图层树的单值分段数据单值子项节点
    /// </summary>
    internal class LayersTreeNodeUniqueThemeItem : LayersTreeNodeThemeItem
    {
        /// <summary>
        /// 所包含的主题数据
        /// </summary>
        private SuperMap.Mapping.ThemeUniqueItem m_themeUniqueItem;

        /// <summary>
        /// Returns the wrapped ThemeUniqueItem reference as is.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeUniqueItem;
        }

        public SuperMap.Mapping.ThemeUniqueItem ThemeUniqueItem
        {
            get
            {
                return this.m_themeUniqueItem;
            }
        }

        /// <summary>
        /// 构造和初始化单值型分段数据子项节点
        /// </summary>
        /// <param name="map">图层树对应的地图对象</param>
        /// <param name="layer">图层</param>
        /// <param name="item">主题图层单值型子项</param>
        internal LayersTreeNodeUniqueThemeItem(Map map, Layer layer, SuperMap.Mapping.ThemeUniqueItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeUniqueItem)
        {
            this.Text = item.Caption;
            // Name copies Text so that a node lookup by key finds the caption.
            this.Name = this.Text;
            this.m_themeUniqueItem = item;
        }

        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                this.m_themeUniqueItem.Caption = caption;
                // The new caption is read back from the item. If the assignment throws, false is
                // returned and Text and Name keep their previous values.
                this.Text = this.m_themeUniqueItem.Caption;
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
                // The layer must have a Dataset, since both the dataset type and its dimension are
                // read from it.
                DatasetType datasetType = this.Layer.Dataset.Type;
                int dimension = ObjectsToolkit.GetDatasetDimension(this.Layer.Dataset.Type);

                SymbolLibrary symbolLibrary = null;
                // Case 0 picks markers, case 1 picks lines, and case 2 picks fills, each from the
                // map's Resources when present and from the workspace otherwise. For any other
                // dimension the library stays null.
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

                // For dimension 1, datasetType may have been replaced by CheckDatasetIsLineSimilar
                // above; for the other dimensions it is the layer's own type.
                m_image = ImageBuilder.BuildImage(datasetType,
                                                  symbolLibrary,//此处最好取工作空间中符号库信息，包括REGION和FILL                   
                                                  this.ThemeUniqueItem.Style,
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
            // The icon is derived from the item's current IsVisible rather than from a cached
            // flag.
            return this.GetDefaultVisibleBitmap(this.ThemeUniqueItem.IsVisible);
        }

        /// <summary>
        /// 是否可见的设置
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                //多选
                MultiSelectableTree tree = TreeView as MultiSelectableTree;
                // If this node belongs to the selection, every selected node is toggled; otherwise
                // only this one is.
                if (tree.SelectedNodesList.Contains(this))
                {
                    // The new value is computed once, from this node, and assigned to all selected
                    // nodes. For example, if this node is hidden and two selected nodes are shown,
                    // all three become shown.
                    bool visible = !this.m_themeUniqueItem.IsVisible;
                    List<TreeNode> nodes = new List<TreeNode>();
                    nodes.AddRange(tree.SelectedNodesList.ToArray());

                    // The loop iterates a snapshot copy of the selection. Each node is cast to
                    // LayersTreeNodeUniqueThemeItem, and a node of another type ends the loop in
                    // the catch.
                    foreach (TreeNode node in nodes)
                    {
                        (node as LayersTreeNodeUniqueThemeItem).ThemeUniqueItem.IsVisible = visible;
                        Rectangle RectNo = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // The invalidated area is widened by IMAGEWIDTH for each icon, so the
                            // redrawn region includes the icon strip as well as the label.
                            RectNo.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        this.TreeView.Invalidate(RectNo);
                    }
                }
                else
                {
                    this.m_themeUniqueItem.IsVisible = !this.m_themeUniqueItem.IsVisible;
                    Rectangle rect = this.Bounds;
                    rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                    this.TreeView.Invalidate(rect);
                }
                //更新显示视图
                LayersTree layerTree = this.TreeView as LayersTree;
                // A 2D tree refreshes its map. A 3D tree updates the Layer3D of the grandparent
                // node, which is expected to be a Layer3DsTreeNodeLayer3DMap.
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
