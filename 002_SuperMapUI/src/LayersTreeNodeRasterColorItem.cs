/*
 * Shows one color entry of a raster layer as a tree node. Its text and name are the color key, its
 * data is the Color, and its icon is a square swatch of that color, drawn once when first needed.
 * It cannot be removed, and it shows only the type icon when the tree allows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal class LayersTreeNodeRasterColorItem : LayersTreeNodeBase
    {
        /// <summary>
        /// Inset in pixels of the swatch from the icon's top-left corner.
        /// </summary>
        private static readonly int _offset = 4;
        private Color m_color;

        public override object GetData()
        {
            return this.Color;
        }

        public Color Color
        {
            get
            {
                return m_color;
            }
        }

        internal LayersTreeNodeRasterColorItem(Map map, SuperMap.Mapping.Layer layer, Color color,string colorKey)
            : base(map, layer, LayersTreeNodeDataType.RasterColorItem)
        {
            this.Text = colorKey;
            // Name matches the key, so the node can be looked up by key in its parent's Nodes
            // collection.
            this.Name = this.Text;
            m_color = color;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes retValue = TreeIconTypes.None;
            try
            {
                // Assumes all icons while the node is outside a LayersTree; only the type icon is
                // ever kept.
                TreeIconTypes iconTypes = TreeIconTypes.AllIcon;
                LayersTree tree = this.TreeView as LayersTree;
                if (tree != null)
                {
                    iconTypes = tree.Icons;
                }

                if ((iconTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    retValue |= TreeIconTypes.TypeIcon;
                }
            }
            catch(Exception e)
            {
                TraceMessage.Show(e);
            }
            return retValue;
        }

        internal override void Remove(bool showWarning)
        {
            // Removal does nothing, consistent with CanRemove returning false.
            return;
        }

        internal override bool CanRemove
        {
            get
            {
                return false;
            }
        }

        protected override void BuildImage()
        {
            try
            {
                // The swatch is drawn only once; later calls keep the existing image.
                if (this.m_image == null)
                {
                    this.m_image = new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
                    using (System.Drawing.Graphics drawObject = Graphics.FromImage(this.m_image))
                    {
                        // Alpha is forced to 255, so even a fully transparent color entry draws as
                        // an opaque swatch.
                        Color imageColor = Color.FromArgb(255, this.m_color);
                        // The square starts at 4,4 with side IMAGEWIDTH minus 6; if IMAGEWIDTH
                        // were 16, it would span 10 pixels and leave a 2-pixel margin on the right
                        // and bottom.
                        Rectangle rect = new Rectangle(LayersTreeNodeRasterColorItem._offset, LayersTreeNodeRasterColorItem._offset, ImageBuilder.IMAGEWIDTH - LayersTreeNodeRasterColorItem._offset - 2, ImageBuilder.IMAGEWIDTH - LayersTreeNodeRasterColorItem._offset - 2);
                        drawObject.FillRectangle(new SolidBrush(imageColor), rect);
                        // The light grey outline is drawn over the fill's edge so that pale colors
                        // stay visible against the background.
                        drawObject.DrawRectangle(new Pen(Color.FromArgb(200, 200, 200)), rect);
                        drawObject.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
    }
}
