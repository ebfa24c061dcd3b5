/*
 * Tree node for one item of a unique-value label theme: it shows the item's caption, lets it be
 * renamed, builds its type icon from the item's label style colours, and toggles the item's
 * visibility when the visible icon is clicked. The node's text and name are set from the wrapped
 * item's caption at construction and on rename. After a visibility change the 2D map is refreshed
 * or the 3D layer reloads its data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// 标签单值专题图子项
    /// </summary>
    internal class LayersTreeNodeLabelUniqueThemeItem : LayersTreeNodeThemeItem
    {
        private ThemeLabelUniqueItem m_themeLabelUniqueItem;

        /// <summary>
        /// Hands out the wrapped theme item as the node's data.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeLabelItem;
        }

        internal LayersTreeNodeLabelUniqueThemeItem(Map map, Layer layer, ThemeLabelUniqueItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeLabelUniqueItem)
        {
            this.Text = item.Caption;
            this.Name = this.Text;
            m_themeLabelUniqueItem = item;
        }

        public ThemeLabelUniqueItem ThemeLabelItem
        {
            get { return m_themeLabelUniqueItem; }
        }

        /// <summary>
        /// Writes the caption to the item and reads it back, so the node shows what the item
        /// actually stored; if the item rejects it, the error is shown, the text stays unchanged
        /// and false is returned.
        /// </summary>
        internal override bool SetCaption(string caption)
        {
            bool isSucceed = false;
            try
            {
                m_themeLabelUniqueItem.Caption = caption;
                this.Text = m_themeLabelUniqueItem.Caption;
                this.Name = this.Text;
                isSucceed = true;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return isSucceed;
        }

        /// <summary>
        /// Picks the symbol library for the dataset's dimension, 0 point markers, 1 lines, 2 fills,
        /// preferring the map's own resources and falling back to the workspace's; any other
        /// dimension leaves it null.
        /// </summary>
        protected override void BuildImage()
        {
            try
            {
                int dimension = ObjectsToolkit.GetDatasetDimension(this.Layer.Dataset.Type);
                SymbolLibrary symbolLibrary = null;
                GeoStyle geoStyle;
                switch (dimension)
                {
                    case 0:
                        {
                            if (this.Map.Resources != null && this.Map.Resources.MarkerLibrary != null)
                                symbolLibrary = this.Map.Resources.MarkerLibrary;
                            else
                                symbolLibrary = this.Map.Workspace.Resources.MarkerLibrary;
                            break;
                        }
                    case 1:
                        {
                            if (this.Map.Resources != null && this.Map.Resources.LineLibrary != null)
                                symbolLibrary = this.Map.Resources.LineLibrary;
                            else
                                symbolLibrary = this.Map.Workspace.Resources.LineLibrary;
                            break;
                        }
                    case 2:
                        {
                            if (this.Map.Resources != null && this.Map.Resources.FillLibrary != null)
                                symbolLibrary = this.Map.Resources.FillLibrary;
                            else
                                symbolLibrary = this.Map.Workspace.Resources.FillLibrary;
                            break;
                        }
                }

                // Only the label style's back colour, back opacity and fore colour carry over into
                // the sample style.
                geoStyle = new GeoStyle();
                geoStyle.FillBackColor = this.ThemeLabelItem.Style.BackColor;
                geoStyle.FillBackOpaque = this.ThemeLabelItem.Style.BackOpaque;
                geoStyle.FillForeColor = this.ThemeLabelItem.Style.ForeColor;

                this.m_image =ImageBuilder.BuildImage(this.Layer.Dataset.Type, symbolLibrary, geoStyle, this.TreeView.BackColor);

                return;
            }
            catch (Exception e)
            {
                // If building fails, m_image stays null and the lazy Image getter calls this again
                // on the next read.
                TraceMessage.Show(e);
            }
        }

        internal override Image GetVisibleBitmap()
        {
            return this.GetDefaultVisibleBitmap(this.ThemeLabelItem.IsVisible);
        }

        /// <summary>
        /// If this node is part of the selection, every selected node is set to the opposite of
        /// this node's current state, so a mixed selection becomes uniform; otherwise only this
        /// item flips.
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                LayersTree tree = this.TreeView as LayersTree;
                if (tree != null && tree.SelectedNodesList.Contains(this))
                {
                    bool isVisible = !(m_themeLabelUniqueItem.IsVisible);
                    foreach (TreeNode node in tree.SelectedNodes)
                    {
                        (node as LayersTreeNodeLabelUniqueThemeItem).ThemeLabelItem.IsVisible = isVisible;
                        Rectangle rect = node.Bounds;
                        if (node is LayersTreeNodeBase)
                        {
                            // The row is drawn as icon strip plus text starting at the node's
                            // bounds origin, so the invalidated width grows by the strip to cover
                            // the whole drawn row.
                            rect.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                        }
                        this.TreeView.Invalidate(rect);
                    }
                }
                else
                {
                    m_themeLabelUniqueItem.IsVisible = !m_themeLabelUniqueItem.IsVisible;
                    Rectangle rect = this.Bounds;
                    rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                    this.TreeView.Invalidate(rect);
                }

                // The 2D map is redrawn in full; in a 3D tree the map node is looked up two levels
                // above this item.
                if (tree != null)
                {
                    tree.Map.Refresh();
                }
                else
                {
                    Layer3DsTree layer3DTree = this.TreeView as Layer3DsTree;
                    if (layer3DTree != null)
                    {
                        Layer3DsTreeNodeLayer3DMap mapNode = this.Parent.Parent as Layer3DsTreeNodeLayer3DMap;
                        mapNode.Layer3D.UpdateData();
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

       
    }
}
