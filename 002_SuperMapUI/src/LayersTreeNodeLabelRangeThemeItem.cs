/*
 * Shows one item of a label range theme as a node in a layers tree. It exposes the item's caption
 * and visibility, plus a swatch built from the item's label style colours and the layer's symbol
 * library. Caption edits and visibility clicks write straight into the ThemeLabelRangeItem. Then
 * the affected node area is repainted, and either the map is refreshed or the owning 3D layer is
 * updated. Exceptions are reported through TraceMessage.Show rather than escaping.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    internal class LayersTreeNodeLabelRangeThemeItem : LayersTreeNodeThemeItem
    {
        private ThemeLabelRangeItem m_themeLabelRangeItem;

        internal LayersTreeNodeLabelRangeThemeItem(SuperMap.Mapping.Map map, SuperMap.Mapping.Layer layer, ThemeLabelRangeItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeLabelRangeItem)
        {
            Text = item.Caption;
            Name = Text;
            m_themeLabelRangeItem = item;
        }

        public override object GetData()
        {
            return ThemeLabelItem;
        }

        public ThemeLabelRangeItem ThemeLabelItem
        {
            get
            {
                return m_themeLabelRangeItem;
            }
        }

        /// <summary>
        /// Text is read back from the item after the assignment, so the node shows whatever the
        /// item stored. The method returns false only when the assignment or the read-back throws.
        /// </summary>
        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                m_themeLabelRangeItem.Caption = caption;
                Text = m_themeLabelRangeItem.Caption;
                Name = Text;
                result = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        protected override void BuildImage()
        {
            try
            {
                // Dataset dimension 0, 1 or 2 selects the marker, line or fill library. The map's
                // own resources are preferred, and the workspace resources are used when the map
                // has none or lacks that library. Any other dimension leaves the library null.
                int dimension = ObjectsToolkit.GetDatasetDimension(Layer.Dataset.Type);
                SymbolLibrary library = null;
                switch (dimension)
                {
                    case 0:
                        if (Map.Resources != null && Map.Resources.MarkerLibrary != null)
                        {
                            library = Map.Resources.MarkerLibrary;
                        }
                        else
                        {
                            library = Map.Workspace.Resources.MarkerLibrary;
                        }
                        break;
                    case 1:
                        if (Map.Resources != null && Map.Resources.LineLibrary != null)
                        {
                            library = Map.Resources.LineLibrary;
                        }
                        else
                        {
                            library = Map.Workspace.Resources.LineLibrary;
                        }
                        break;
                    case 2:
                        if (Map.Resources != null && Map.Resources.FillLibrary != null)
                        {
                            library = Map.Resources.FillLibrary;
                        }
                        else
                        {
                            library = Map.Workspace.Resources.FillLibrary;
                        }
                        break;
                }
                // The label text style supplies the swatch colours: its back colour, back opacity
                // and fore colour become the fill settings of a fresh GeoStyle.
                GeoStyle style = new GeoStyle();
                style.FillBackColor = ThemeLabelItem.Style.BackColor;
                style.FillBackOpaque = ThemeLabelItem.Style.BackOpaque;
                style.FillForeColor = ThemeLabelItem.Style.ForeColor;
                // The swatch is drawn on the tree's background colour. If anything above throws,
                // m_image keeps its previous value.
                m_image = ImageBuilder.BuildImage(Layer.Dataset.Type, library, style, TreeView.BackColor);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override System.Drawing.Image GetVisibleBitmap()
        {
            return GetDefaultVisibleBitmap(ThemeLabelItem.IsVisible);
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                LayersTree layersTree = TreeView as LayersTree;
                // When this node is among the selected nodes, every selected node takes the
                // opposite of this node's current state instead of each toggling its own. For
                // example, clicking a visible item hides every selected item, even ones already
                // hidden.
                if (layersTree != null && layersTree.SelectedNodesList.Contains(this))
                {
                    bool visible = !m_themeLabelRangeItem.IsVisible;
                    foreach (TreeNode node in layersTree.SelectedNodes)
                    {
                        (node as LayersTreeNodeLabelRangeThemeItem).ThemeLabelItem.IsVisible = visible;
                        System.Drawing.Rectangle nodeBounds = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // The repaint area is widened by one image width per icon so the icons
                            // drawn beside the text are redrawn too. With two icons it grows by 2
                            // × IMAGEWIDTH.
                            nodeBounds.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        TreeView.Invalidate(nodeBounds);
                    }
                }
                else
                {
                    m_themeLabelRangeItem.IsVisible = !m_themeLabelRangeItem.IsVisible;
                    System.Drawing.Rectangle bounds = Bounds;
                    bounds.Width += ImageBuilder.IMAGEWIDTH * GetIcons().Length;
                    TreeView.Invalidate(bounds);
                }

                // A 2D layers tree refreshes its whole map. In a 3D layers tree, the grandparent
                // node's Layer3D is updated instead.
                LayersTree tree = TreeView as LayersTree;
                if (tree != null)
                {
                    tree.Map.Refresh();
                }
                else
                {
                    Layer3DsTree layer3DsTree = TreeView as Layer3DsTree;
                    if (layer3DsTree != null)
                    {
                        (Parent.Parent as Layer3DsTreeNodeLayer3DMap).Layer3D.UpdateData();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
    }
}
