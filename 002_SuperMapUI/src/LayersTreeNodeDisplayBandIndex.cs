/*
 * Represents one display-band slot of an image or mosaic layer in the layers tree. The node text
 * names the band chosen for that slot, and m_bandType holds the slot letter, such as R, G, B or C.
 * The node owns a drop-down list of the dataset's bands. When the list is hosted in the TreeView
 * and the user picks an entry, the node writes the band index into
 * LayerSettingImage.DisplayBandIndexes at its own position and refreshes the map. Its type icon is
 * a pentagon filled with a colour chosen by colour space and slot letter, with the letter drawn on
 * top; index -1 means no band.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class LayersTreeNodeDisplayBandIndex : LayersTreeNodeBase
    {
        #region 字段

        /// <summary>
        /// Image display settings that own DisplayBandIndexes; the first constructor reads them
        /// from the layer, and the second receives them as a parameter.
        /// </summary>
        private LayerSettingImage m_layerSettingImage;
        /// <summary>
        /// Slot letter, which picks the icon colour and is drawn as the icon text.
        /// </summary>
        private char m_bandType;
        /// <summary>
        /// Band index for this slot, -1 when no band is shown; GetData returns it.
        /// </summary>
        private int m_index;
        /// <summary>
        /// Editor placed on the tree; this node fills it and reacts to its parent and selection
        /// changes.
        /// </summary>
        private ComboBox m_comboBox;

        #endregion 字段

        #region 属性

        internal ComboBox ComboBox
        {
            get
            {
                return m_comboBox;
            }
        }
        internal LayerSettingImage LayerSettingImage
        {
            get
            {
                return m_layerSettingImage;
            }
        }

        /// <summary>
        /// Removal does nothing here, matching CanRemove returning false.
        /// </summary>
        internal override void Remove(bool showWarning)
        {

        }

        internal override bool CanRemove
        {
            get
            {
                return false;
            }
        }


        internal override int ImageOffset
        {
            get
            {
                return 36;
            }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// Five distinct corners of a pentagon inside an IMAGEWIDTH square; the first point is
        /// repeated so DrawLines also draws the closing edge.
        /// </summary>
        internal readonly static Point[] g_fillPoints = new Point[]{
        new Point(1,ImageBuilder.IMAGEWIDTH - 2),
        new Point(1,ImageBuilder.IMAGEWIDTH / 2 - 1),
        new Point(ImageBuilder.IMAGEWIDTH / 2,0),
        new Point(ImageBuilder.IMAGEWIDTH - 1,ImageBuilder.IMAGEWIDTH / 3),
        new Point(ImageBuilder.IMAGEWIDTH - 1,ImageBuilder.IMAGEWIDTH - 2),
        new Point(1,ImageBuilder.IMAGEWIDTH - 2)};

        public override object GetData()
        {
            return m_index;
        }

        public LayersTreeNodeDisplayBandIndex(Map map, Layer layer, char type, int index)
            : base(map, layer, LayersTreeNodeDataType.DisplayBandIndex)
        {
            // -1 shows the null label; any other index uses the band name from the image dataset.
            this.Text = index == -1 ? StringResources.String_SymbolLineEditor_Null : (layer.Dataset as DatasetImage)[index];
            this.Name = this.Text;

            m_layerSettingImage = this.Layer.AdditionalSetting as LayerSettingImage;
            m_bandType = type;
            m_index = index;

            m_comboBox = new ComboBox();
            m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBox.SelectedIndexChanged += new EventHandler(m_comboBox_SelectedIndexChanged);
            m_comboBox.ParentChanged += new EventHandler(m_comboBox_ParentChanged);

            DatasetImage dataset = layer.Dataset as DatasetImage;
            for (int i = 0; i < dataset.BandCount; i++)
            {
                m_comboBox.Items.Add(dataset[i]);
            }
            m_comboBox.DropDownWidth = CalculateDropDownWidth(m_comboBox);
            m_comboBox.Size = new Size(m_comboBox.DropDownWidth, m_comboBox.PreferredHeight);
            // TreeView is still null while the node is built, so the handler writes nothing for
            // this initial selection; -1 leaves the list unselected.
            m_comboBox.SelectedIndex = index;
        }

        public LayersTreeNodeDisplayBandIndex(Map map, Layer layer, LayerSettingImage settingImage, char type, int index)
            : base(map, layer, LayersTreeNodeDataType.DisplayBandIndex)
        {
            // Mosaic bands are labelled by 1-based number, so index 0 reads band1.
            this.Text = index == -1 ? StringResources.String_SymbolLineEditor_Null : "band" + (index + 1);
            this.Name = this.Text;

            m_layerSettingImage = settingImage;
            m_bandType = type;
            m_index = index;

            m_comboBox = new ComboBox();
            m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBox.SelectedIndexChanged += new EventHandler(m_comboBox_SelectedIndexChanged);
            m_comboBox.ParentChanged += new EventHandler(m_comboBox_ParentChanged);
            // The layer must be a LayerMosaic here, because its mosaic dataset supplies the band
            // count.
            LayerMosaic layerMosaic = layer as LayerMosaic;
            DatasetMosaic dataset = layerMosaic.DatasetMosaic;
            for (int i = 0; i < dataset.BandCount; i++)
            {
                m_comboBox.Items.Add("band" + (i + 1));
            }
            m_comboBox.DropDownWidth = CalculateDropDownWidth(m_comboBox);
            m_comboBox.Size = new Size(m_comboBox.DropDownWidth, m_comboBox.PreferredHeight);
            m_comboBox.SelectedIndex = index;
        }

        #endregion 构造函数

        #region Helpers

        /// <summary>
        /// Measures each item with a temporary Label in the combo's font, keeps the widest and adds
        /// two scroll-bar widths; for example, a widest item of 80 px with a 17 px bar gives 114.
        /// </summary>
        private int CalculateDropDownWidth(ComboBox comboBox)
        {
            int maxWidth = 0;
            int nodeWidth = 0;
            Label label = new Label();
            label.Font = comboBox.Font;
            foreach (string s in comboBox.Items)
            {
                label.Text = s;
                nodeWidth = label.PreferredWidth;
                maxWidth = (nodeWidth > maxWidth) ? nodeWidth : maxWidth;
            }
            label.Dispose();
            const int cEdgeWidth = 2;
            return maxWidth + SystemInformation.VerticalScrollBarWidth * cEdgeWidth;
        }

        /// <summary>
        /// Runs whenever the combo is re-parented; the null entry is removed first so hosting it
        /// again never adds the entry twice.
        /// </summary>
        private void m_comboBox_ParentChanged(object sender, EventArgs e)
        {
            if (m_comboBox.Parent == this.TreeView)
            {
                m_comboBox.Items.Remove(StringResources.String_SymbolLineEditor_Null);
                // The null entry is offered only in Composite display mode, and always at the end
                // of the list.
                if (m_layerSettingImage.DisplayMode == ImageDisplayMode.Composite)
                {
                    m_comboBox.Items.Add(StringResources.String_SymbolLineEditor_Null);
                    if (m_index == -1)
                    {
                        // The handler is detached while the null entry is selected, so showing the
                        // current state does not write back to the layer.
                        m_comboBox.SelectedIndexChanged -= new EventHandler(m_comboBox_SelectedIndexChanged);
                        m_comboBox.SelectedIndex = m_comboBox.Items.Count - 1;
                        m_comboBox.SelectedIndexChanged += new EventHandler(m_comboBox_SelectedIndexChanged);
                    }
                }
            }
        }

        private void m_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.TreeView != null)
                {
                    // Removing the combo from the tree ends editing once a choice is made.
                    this.TreeView.Controls.Remove(m_comboBox);

                    int newIndex = m_comboBox.SelectedIndex;
                    // The null entry maps to -1; every other position equals the band index
                    // because the null entry is always last.
                    if (m_comboBox.SelectedItem.ToString() == StringResources.String_SymbolLineEditor_Null)
                    {
                        newIndex = -1;
                    }
                    int[] indexes = m_layerSettingImage.DisplayBandIndexes;
                    // The node's Index among its siblings is used as the slot position in
                    // DisplayBandIndexes.
                    indexes[this.Index] = newIndex;
                    m_index = newIndex;
                    this.Text = m_comboBox.Text;
                    this.Name = this.Text;
                    // The modified array is assigned back through the property so the setting
                    // receives the change before the map redraws.
                    m_layerSettingImage.DisplayBandIndexes = indexes;
                    this.Map.Refresh();
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        //根据Band的类型 获得波段显示的颜色（即选中后波段的颜色）
        private Color GetImageColor()
        {
            // Turquoise remains when the settings are missing or disposed, or when the letter does
            // not match the colour space.
            Color color = Color.Turquoise;
            try
            {
                if ((m_layerSettingImage == null) || m_layerSettingImage.IsDisposed)
                {
                    return color;
                }

                // RGB and RGBA slots get light red, green and blue tints, with white for alpha.
                if (m_layerSettingImage.DisplayColorSpace == ColorSpaceType.RGB || m_layerSettingImage.DisplayColorSpace == ColorSpaceType.RGBA)
                {
                    if (m_bandType == 'R')
                    {
                        color = Color.FromArgb(255, 182, 193);
                    }
                    else if (m_bandType == 'G')
                    {
                        color = Color.FromArgb(154, 220, 0);
                    }
                    else if (m_bandType == 'B')
                    {
                        color = Color.FromArgb(135, 206, 250);
                    }
                    else if (m_bandType == 'A')
                    {
                        color = Color.White;
                    }
                }
                else if (m_layerSettingImage.DisplayColorSpace == ColorSpaceType.CMY || m_layerSettingImage.DisplayColorSpace == ColorSpaceType.CMYK)
                {
                    if (m_bandType == 'C')
                    {
                        color = Color.Cyan;
                    }
                    else if (m_bandType == 'M')
                    {
                        color = Color.Magenta;
                    }
                    else if (m_bandType == 'Y')
                    {
                        color = Color.Yellow;
                    }
                    else if (m_bandType == 'K')
                    {
                        color = Color.Black;
                    }
                }
                else if (m_layerSettingImage.DisplayColorSpace == ColorSpaceType.YIQ || m_layerSettingImage.DisplayColorSpace == ColorSpaceType.YUV || m_layerSettingImage.DisplayColorSpace == ColorSpaceType.YCC)
                {
                    // In the YIQ, YUV and YCC spaces the Y slot is white and the other slots light
                    // grey.
                    if (m_bandType == 'Y')
                    {
                        color = Color.White;
                    }
                    else if (m_bandType == 'I' || m_bandType == 'Q' || m_bandType == 'U' || m_bandType == 'V' || m_bandType == 'C')
                    {
                        color = Color.FromArgb(225, 225, 225);
                    }
                }
                else
                {
                    // Any other colour space draws a white icon.
                    color = Color.White;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return color;
        }

        #endregion 方法

        #region 图标

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconType = TreeIconTypes.None;
            try
            {
                // Only the TypeIcon flag of the tree's icon setting is carried over; every other
                // flag is dropped.
                TreeIconTypes icons = (this.TreeView as LayersTree).Icons;
                if ((icons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconType |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {//有可能当传入的TreeView不是数据集浏览的对象时，提供出现异常信息。
                TraceMessage.Show(ex);
            }
            return iconType;
        }

        internal override Image GetTypeBitmap()
        {
            Bitmap bitmap = null;
            try
            {
                Color color = this.GetImageColor();
                Color textColor = SystemColors.WindowText;
                // A black fill, which the K slot uses, gets white text so the letter stays
                // readable.
                if (color == Color.Black)
                {
                    textColor = Color.White;
                }

                bitmap = BuildImage(color, textColor, m_bandType);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Null when building the image failed.
            return bitmap;
        }

        private Bitmap BuildImage(Color color, Color textColor, char type)
        {
            Bitmap bitmap = new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
            try
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                    g.FillPolygon(new SolidBrush(color), g_fillPoints, System.Drawing.Drawing2D.FillMode.Winding);
                    // White and light-grey fills get an outline in the text colour so the shape's
                    // edge stays visible.
                    if ((color == Color.White) || (color == Color.FromArgb(225, 225, 225)))
                    {
                        g.DrawLines(new Pen(textColor), g_fillPoints);
                    }
                    // The font falls back from the node font to the tree font, then to the system
                    // message-box font.
                    Font font = this.NodeFont;
                    if (font == null)
                    {
                        if (this.TreeView.Font != null)
                        {
                            font = this.TreeView.Font;
                        }
                        else
                        {
                            font = SystemFonts.MessageBoxFont;
                        }
                    }
                    // The letter is drawn at a fixed offset of 4,3 inside the icon.
                    g.DrawString(type.ToString(), font, new SolidBrush(textColor), new Point(4, 3));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return bitmap;
        }

        #endregion 图标
    }
}
