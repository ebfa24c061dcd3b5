/*
 * Provides the shared behaviour of nodes in the layers tree: each node keeps its map, layer and
 * node kind, and draws itself as a row of state icons followed by its text. The constructor maps
 * every TreeIconTypes value to a virtual bitmap getter and a virtual click handler. ParseIconType
 * turns the node's icon flags into an ordered list, and that one order drives GetIcons,
 * CalcIconsWidth, the drawing in DrawNodeOnImage and the X-to-slot lookup in HitTest, so icons are
 * drawn and clicked in the same slots. Subclasses override the getters, click handlers, BuildImage
 * and GetIconType to supply their own icons and actions. Visibility icons can carry small lines
 * that show where the map's current scale sits against the layer's visible scale range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using System.Runtime.InteropServices;

namespace SuperMap.UI
{
    public abstract class LayersTreeNodeBase : TreeNodeBase, IDisposable
    {
        #region TreeView APIs
        /// <summary>
        /// Win32 tree-view message that asks the control for the handle of its label edit box; the
        /// user32 imports below send such messages and check or move a window.
        /// </summary>
        internal const Int32 TVM_GETEDITCTRL = 4367;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool MoveWindow(IntPtr hWnd, Int32 X, Int32 Y, Int32 nWidth, Int32 nHeight, bool bRepaint);
        #endregion

        private Map m_map;
        private Layer m_layer;

        internal Map Map
        {
            get { return m_map; }
        }

        internal Layer Layer
        {
            get { return this.m_layer; }
        }

        /// <summary>
        /// Cached type icon; null means not built yet, and the Image getter fills it through
        /// BuildImage on first read.
        /// </summary>
        protected Image m_image;

        internal Image Image
        {
            get
            {
                // Lazy build: if BuildImage leaves the field null, for example when a subclass
                // catches an error, the next read tries again.
                if (this.m_image == null)
                {
                    this.BuildImage();
                }
                return this.m_image;
            }
            set
            {
                this.m_image = value; 
            }
        }

        protected LayersTreeNodeDataType m_type;

        internal LayersTreeNodeDataType Type
        {
            get { return m_type; }
        }

        #region IDispose

        /// <summary>
        /// Releases the cached type icon, then disposes every child that is itself a
        /// LayersTreeNodeBase, so disposing a node releases its whole subtree; other TreeNode
        /// children are left alone.
        /// </summary>
        public void Dispose()
        {
            if (this.m_image != null)
            {
                this.m_image.Dispose();
                this.m_image = null;
            }

            foreach (TreeNode node in this.Nodes)
            {
                if (node is LayersTreeNodeBase)
                {
                    ((LayersTreeNodeBase)node).Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Signature of the per-slot bitmap getters stored in m_getBitmapFuncs; each returns the
        /// image for one icon slot.
        /// </summary>
        internal delegate Image GetBitmap();

        internal delegate void OnCickBitmap();

        /// <summary>
        /// Per-slot bitmap getters, keyed by the single-flag TreeIconTypes values that
        /// ParseIconType can produce; GetIcons looks up each parsed type here.
        /// </summary>
        internal Dictionary<TreeIconTypes, GetBitmap> m_getBitmapFuncs;

        /// <summary>
        /// Per-slot click handlers, run by MouseClickXPosition once HitTest has named the slot.
        /// </summary>
        internal Dictionary<TreeIconTypes, OnCickBitmap> m_onClickBitmapFuncs;

        /// <summary>
        /// Base nodes cannot be renamed, so false tells callers the caption was not applied;
        /// overrides return true on success.
        /// </summary>
        internal virtual bool SetCaption(string caption)
        {
            return false;
        }

        internal virtual bool CanRename
        {
            get { return false; }
        }

        /// <summary>
        /// Detaches the node from its tree; showWarning is ignored at this level and exists for
        /// overrides.
        /// </summary>
        internal virtual void Remove(bool showWarning)
        {
            base.Remove();
        }
        /// <summary>
        /// Shorthand that removes with showWarning set to true.
        /// </summary>
        internal void Remove()
        {
            Remove(true);
        }

        internal virtual bool CanRemove
        {
            get { return true; }
        }

        internal virtual bool CanDrag
        {
            get { return true; }
        }

        internal virtual bool CanCopy
        {
            get { return true; }
        }

        internal virtual void UpdateChildNode()
        {
            return;
        }

        /// <summary>
        /// Brush reused by every DrawNodeOnImage call; its colour is reset before each fill and
        /// before the text is drawn.
        /// </summary>
        private SolidBrush _brushDrawNode = new SolidBrush(Color.White);

        internal LayersTreeNodeBase(Map map, Layer layer, LayersTreeNodeDataType type)
            : base()
        {
            try
            {
                this.m_map = map;
                this.m_layer = layer;
                this.m_type = type;
                this.m_getBitmapFuncs = new Dictionary<TreeIconTypes, GetBitmap>();
                // The delegates bind to virtual methods on this instance, so a subclass override
                // is what runs when a slot is drawn or clicked.
                this.m_getBitmapFuncs.Add(TreeIconTypes.Visible, new GetBitmap(this.GetVisibleBitmap));
                this.m_getBitmapFuncs.Add(TreeIconTypes.Selectable, new GetBitmap(this.GetSelectableBitmap));
                this.m_getBitmapFuncs.Add(TreeIconTypes.Editable, new GetBitmap(this.GetEditableBitmap));
                this.m_getBitmapFuncs.Add(TreeIconTypes.Snapable, new GetBitmap(this.GetSnapableBitmap));
                this.m_getBitmapFuncs.Add(TreeIconTypes.TypeIcon, new GetBitmap(this.GetTypeBitmap));

                this.m_onClickBitmapFuncs = new Dictionary<TreeIconTypes, OnCickBitmap>();
                this.m_onClickBitmapFuncs.Add(TreeIconTypes.Visible, new OnCickBitmap(this.OnClickVisibleBitmap));
                this.m_onClickBitmapFuncs.Add(TreeIconTypes.Selectable, new OnCickBitmap(this.OnClickSelectableBitmap));
                this.m_onClickBitmapFuncs.Add(TreeIconTypes.Editable, new OnCickBitmap(this.OnClickEditableBitmap));
                this.m_onClickBitmapFuncs.Add(TreeIconTypes.Snapable, new OnCickBitmap(this.OnClickSnapableBitmap));
                this.m_onClickBitmapFuncs.Add(TreeIconTypes.TypeIcon, new OnCickBitmap(this.OnClickTypeBitmap));

            }
            catch (Exception e)
            {
                // Construction errors are shown through TraceMessage.Show and not rethrown.
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// Skips hidden nodes and nodes whose label is being edited, so the edit box is not painted
        /// over. The row is first drawn into an offscreen bitmap the width of icons plus text, then
        /// copied to the tree's graphics at the node's bounds origin.
        /// </summary>
        internal override void DrawNode(Graphics dc, Rectangle bounds)
        {
            try
            {
                if (IsVisible && !IsEditing)
                {
                    Rectangle rect = GetNodeDrawBounds(dc, bounds);

                    using (Bitmap picture = new Bitmap(rect.Width, rect.Height))
                    {
                        DrawNodeOnImage(picture, rect);

                        dc.DrawImage(picture, bounds.X, bounds.Y);
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the tree area from Y = 3 down is cleared to white and the error text
                // is written in bold, so the problem shows instead of a blank row.
                TraceMessage.Show(e);

                Rectangle rectangle = this.TreeView.Bounds;
                rectangle.Y = 3;

                using (Font font = new Font(this.GetTextFont(), FontStyle.Bold))
                {
                    dc.FillRectangle(Brushes.White, rectangle);
                    dc.DrawString(string.Format("{0}\r\n{1}{2}", StringResources.String_LayersControlGetAnError, StringResources.String_ErrorMessage, e.Message), font, Brushes.Black, rectangle);
                }
            }
        }

        /// <summary>
        /// Width is the icon strip plus the measured text width, height is the row's. Example:
        /// three enabled icons and text measuring 60.7 pixels give 3 × IMAGEWIDTH + 60, the text
        /// width truncated to int. The rectangle starts at 0,0 because it sizes the offscreen
        /// bitmap, not a place in the tree.
        /// </summary>
        internal Rectangle GetNodeDrawBounds(Graphics dc, Rectangle bounds)
        {
            int iconsWidth = CalcIconsWidth();
            SizeF textSize = dc.MeasureString(this.Text, this.GetTextFont());
            return new Rectangle(0, 0, (int)textSize.Width + iconsWidth, bounds.Height);
        }

        /// <summary>
        /// Paints background, icons and text into picture; passing isSelect as false draws the node
        /// unhighlighted even when it is selected.
        /// </summary>
        internal void DrawNodeOnImage(Bitmap picture, Rectangle rect, bool isSelect = true)
        {
            using (Graphics gr = Graphics.FromImage(picture))
            {
                Image[] images = GetIcons();

                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;

                Color color = tree.ForeColor;
                // A node back colour of yellow is kept; any other node colour is replaced by the
                // tree's background.
                Color backColor = this.BackColor;
                if (backColor != Color.Yellow)
                {
                    backColor = this.TreeView.BackColor;
                }
                Color treeViewBackColor = Color.Empty;

                // Selected nodes get system highlight colours while the tree has focus, and black
                // on light gray otherwise.
                if (isSelect && tree != null && tree.SelectedNodesList.Contains(this))
                {
                    if (this.TreeView.Focused)
                    {
                        color = SystemColors.HighlightText;
                        backColor = SystemColors.Highlight;
                    }
                    else
                    {
                        color = Color.Black;
                        backColor = Color.FromArgb(200, 200, 200);
                    }
                    // Remembering the tree background makes the icon strip be repainted in that
                    // colour below, so only the text part of a selected row looks highlighted.
                    treeViewBackColor = this.TreeView.BackColor;
                }
                _brushDrawNode.Color = backColor;
                gr.FillRectangle(_brushDrawNode, rect);

                if (!treeViewBackColor.IsEmpty)
                {
                    _brushDrawNode.Color = treeViewBackColor;
                    gr.FillRectangle(_brushDrawNode, new Rectangle(0, 0, CalcIconsWidth(), rect.Height));
                }

                // Icons go left to right in ParseIconType order, one IMAGEWIDTH square each;
                // HitTest relies on the same layout.
                for (int i = 0; i < images.Length; i++)
                {
                    gr.DrawImage(images[i], i * ImageBuilder.IMAGEWIDTH, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
                }

                _brushDrawNode.Color = color;
                // Text starts right after the last icon, two pixels down.
                gr.DrawString(Text, GetTextFont(), _brushDrawNode, new Point(ImageBuilder.IMAGEWIDTH * images.Length, 2));
            }
        }

        /// <summary>
        /// Uses the node's own font, then the tree's font, then the system message-box font.
        /// </summary>
        private Font GetTextFont()
        {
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

            return font;
        }

        /// <summary>
        /// Default type icon for a node whose dataset kind is not known; subclasses replace it with
        /// their own image.
        /// </summary>
        protected virtual void BuildImage()
        {
            this.m_image = ControlsResources.Image_Dataset_Unknown_Normal;
        }

        /// <summary>
        /// Turns the icon flag set into an array in a fixed order: Visible, Selectable, Editable,
        /// Snapable, TypeIcon. Flags that are not set are left out, so with Visible and TypeIcon
        /// set the result is [Visible, TypeIcon] and the type icon sits in the second slot.
        /// </summary>
        internal TreeIconTypes[] ParseIconType()
        {
            TreeIconTypes type = this.GetIconType();
            List<TreeIconTypes> list = new List<TreeIconTypes>();
            try
            {
                if ((type & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    list.Add(TreeIconTypes.Visible);
                }
                if ((type & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    list.Add(TreeIconTypes.Selectable);
                }
                if ((type & TreeIconTypes.Editable) == TreeIconTypes.Editable)
                {
                    list.Add(TreeIconTypes.Editable);
                }
                if ((type & TreeIconTypes.Snapable) == TreeIconTypes.Snapable)
                {
                    list.Add(TreeIconTypes.Snapable);
                }
                if ((type & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    list.Add(TreeIconTypes.TypeIcon);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return list.ToArray();
        }

        #region GetBitmap

        /// <summary>
        /// Default getters return a blank bitmap one slot in size, so an enabled slot still takes
        /// its width even when a node has nothing to show there.
        /// </summary>
        internal virtual Image GetVisibleBitmap()
        {
            return new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
        }

        internal virtual Image GetSelectableBitmap()
        {
            return new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
        }

        internal virtual Image GetEditableBitmap()
        {
            return new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
        }

        internal virtual Image GetSnapableBitmap()
        {
            return new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
        }

        /// <summary>
        /// The type slot shows the lazily built Image.
        /// </summary>
        internal virtual Image GetTypeBitmap()
        {
            return this.Image;
        }

        /// <summary>
        /// Clicking a slot does nothing unless a subclass overrides its handler.
        /// </summary>
        internal virtual void OnClickVisibleBitmap()
        {
        }

        internal virtual void OnClickSelectableBitmap()
        {
        }

        internal virtual void OnClickEditableBitmap()
        {
        }

        internal virtual void OnClickSnapableBitmap()
        {
        }

        internal virtual void OnClickTypeBitmap()
        {
        }
        #endregion

        /// <summary>
        /// Width of the icon strip, the number of parsed slots times IMAGEWIDTH; used both to size
        /// the row and to repaint the strip of a selected row.
        /// </summary>
        internal int CalcIconsWidth()
        {
            return this.ParseIconType().Length * ImageBuilder.IMAGEWIDTH;
        }

        /// <summary>
        /// The icon set comes from the owning LayersTree's Icons flags; the cast assumes the node
        /// sits in a LayersTree, and subclasses may override to narrow the set.
        /// </summary>
        internal virtual TreeIconTypes GetIconType()
        {
            return ((LayersTree)this.TreeView).Icons;
        }

        /// <summary>
        /// Builds one fresh image per parsed slot, in slot order, by calling the getter registered
        /// for that type. If a lookup or getter throws, the error is shown and the array is
        /// returned as filled so far, or null if it was never allocated.
        /// </summary>
        internal override Image[] GetIcons()
        {
            Image[] images = null;
            try
            {
                TreeIconTypes[] types = this.ParseIconType();
                images = new Image[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    images[i] = this.m_getBitmapFuncs[types[i]]();
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return images;
        }

        /// <summary>
        /// Returns true only when X falls on an icon slot, after running that slot's click handler;
        /// clicks on the text or left of the node return false.
        /// </summary>
        internal override bool MouseClickXPosition(int X)
        {
            bool isClickValid = false;
            try
            {
                TreeIconTypes type = this.HitTest(X);

                if (type != TreeIconTypes.None)
                {
                    this.m_onClickBitmapFuncs[type]();
                    isClickValid = true;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return isClickValid;
        }

        /// <summary>
        /// Maps a tree X coordinate to an icon slot: X is made relative to the node's left edge and
        /// divided by IMAGEWIDTH. Example: with slots [Visible, TypeIcon] and a relative X of 1.5 ×
        /// IMAGEWIDTH, the index is 1 and the result is TypeIcon; a relative X of 2 × IMAGEWIDTH or
        /// more, or of zero or less, gives None.
        /// </summary>
        internal override TreeIconTypes HitTest(int X)
        {
            TreeIconTypes type = TreeIconTypes.None;
            try
            {
                TreeIconTypes[] types = this.ParseIconType();

                X -= this.Bounds.X;

                if (X > 0)
                {
                    int index = X / ImageBuilder.IMAGEWIDTH;
                    if (index >= 0 && index <= types.Length - 1)
                    {
                        type = types[index];
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return type;
        }

        /// <summary>
        /// Horizontal image offset for the node, zero at this level and overridden by theme items.
        /// </summary>
        internal virtual int ImageOffset
        {
            get { return 0; }
        }

        /// <summary>
        /// Folds the line-like dataset types LineM, Network, Line3D and ParametricLine into Line so
        /// callers can treat them alike; any other type is returned unchanged.
        /// </summary>
        protected DatasetType CheckDatasetIsLineSimilar(DatasetType original)
        {
            DatasetType clone = original;

            switch (original)
            {
                case DatasetType.Line:
                case DatasetType.LineM:
                case DatasetType.Network:
                case DatasetType.Line3D:
                case DatasetType.ParametricLine:
                    {
                        clone = DatasetType.Line;
                        break;
                    }

            }

            return clone;
        }


        /// <summary>
        /// 获取可视性的默认位图
        /// </summary>
        /// <param name="visible"></param>
        /// <returns></returns>
        protected Image GetDefaultVisibleBitmap(bool visible)
        {
            // In simple mode a checked or unchecked box replaces the visible and hidden images.
            if ((this.TreeView as MultiSelectableTree).SimpleMode)
            {
                if (!visible)
                {
                    return ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return ControlsResources.Image_Layer_Checked;
                }
            }
            if (!visible)
            {
                return ControlsResources.Image_Layer_Unvisible;
            }
            return ControlsResources.Image_Layer_Visible;
        }

        /// <summary>
        /// 获取图层可视性对应的位图
        /// </summary>
        /// <param name="visible"></param>
        /// <returns></returns>
        protected Image GetLayerVisibleBitmap(bool visible)
        {
            // Same simple-mode choice as GetDefaultVisibleBitmap; scale lines are only drawn
            // outside simple mode.
            if ((this.TreeView as MultiSelectableTree).SimpleMode)
            {
                if (!visible)
                {
                    return ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return ControlsResources.Image_Layer_Checked;
                }
            }
            // Scale lines default to on when the node is not in a LayersTree; inside one, the
            // tree's ShowVisibleScaleSign setting decides.
            bool isSignVisibleScale = true;
            LayersTree tree = this.TreeView as LayersTree;
            if (tree != null)
            {
                isSignVisibleScale = tree.ShowVisibleScaleSign;
            }

            // Each scale is rounded to 20 fixed decimals through a string round-trip before the
            // comparisons below.
            double scale = double.Parse(this.Map.Scale.ToString("F20"));
            double minVisibleScale = double.Parse(this.Layer.MinVisibleScale.ToString("F20"));
            double maxVisibleScale = double.Parse(this.Layer.MaxVisibleScale.ToString("F20"));

            if (isSignVisibleScale && ((maxVisibleScale != 0 || minVisibleScale != 0)))  //minVisibleScale不为0代表可视比例的小值有效，maxVisibleScale不为0代表可视比例大值有效
            {
                // A new bitmap is composed: the plain visible or hidden image shifted by (2,1),
                // then a top line for the minimum bound and a bottom line for the maximum bound,
                // each drawn only when that bound is non-zero.
                Bitmap picture = new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);

                Image img = visible ? ControlsResources.Image_Layer_Visible : ControlsResources.Image_Layer_Unvisible;

                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.DrawImage(img, 2, 1, picture.Width, picture.Height);

                    Color grayColor = Color.FromArgb(188,188,188);
                    Color blueColor =  Color.FromArgb(69, 149, 229);
                    Color redColor =  Color.FromArgb(255, 64, 25);

                    // On a hidden layer both signal colours become gray, so the lines still mark
                    // the set bounds without showing in or out of range.
                    if (!visible)
                    {
                        blueColor = grayColor;
                        redColor = grayColor;
                    }

                    if (scale < minVisibleScale) //当前比例小于可见比例的小值，则提示红框
                    {
                        // With a maximum set, its bottom line is gray here; with no maximum the
                        // bottom line is not drawn at all.
                        Color compareColor = blueColor;
                        if (this.Layer.MaxVisibleScale != 0)
                        {
                            compareColor = grayColor;
                        }
                        DrawVisibleScaleLines(g, redColor, compareColor);
                    }
                    else if (scale >= minVisibleScale && scale < maxVisibleScale)  //当前比例在可视比例的小值和大值之间，则提示蓝框
                    {
                        DrawVisibleScaleLines(g, blueColor, blueColor);
                    }
                    else if (scale >= maxVisibleScale)  //当前比例大于可见比例的大值，则提示红框
                    {
                        // Example: minimum set, maximum 0, scale above the minimum. The middle
                        // branch fails because scale < 0 is false, so this branch runs and the top
                        // line is blue since there is no maximum; with both bounds set, the top
                        // line is gray and the bottom line red.
                        Color compareColor = blueColor;
                        if (this.Layer.MaxVisibleScale != 0)
                        {
                            compareColor = grayColor;
                        }
                        DrawVisibleScaleLines(g, compareColor, redColor);
                    }

                    // The node is added to the tree's VisibleScaleNodesList each time a marker is
                    // drawn for it.
                    if (tree != null && tree.ShowVisibleScaleSign)
                    {
                        tree.VisibleScaleNodesList.Add(this);
                    }
                }

                return picture;
            }

            // With no bounds set or with markers off, the plain visible or hidden image is
            // returned.
            if (!visible)
            {
                return ControlsResources.Image_Layer_Unvisible;
            }            
            return ControlsResources.Image_Layer_Visible;

        }

        /// <summary>
        /// 刷新所有的视图，如果这个treeview是LayerTree的话，因为在内存中绘制图片并不会触发视图的刷新，需要调用刷新方法，才会重新从内存从加载位图
        /// </summary>
        protected void RefreshReferenceMap(bool refreshAllMap)
        {
            // In a 2D tree refreshAllMap picks a full map redraw or only a tracking-layer redraw;
            // in a 3D tree the parent map node's Layer3D reloads its data, so the parent must be a
            // Layer3DsTreeNodeLayer3DMap.
            LayersTree layerTree = this.TreeView as LayersTree;

            if (layerTree != null)
            {
                if (refreshAllMap)
                {
                    layerTree.Map.Refresh();
                }
                else
                {
                    layerTree.Map.RefreshTrackingLayer();
                }

            }
            else
            {
                Layer3DsTree layer3DTree = this.TreeView as Layer3DsTree;
                if (layer3DTree != null)
                {
                    Layer3DsTreeNodeLayer3DMap mapNode = this.Parent as Layer3DsTreeNodeLayer3DMap;
                    mapNode.Layer3D.UpdateData();
                }
            }
        }


        /// <summary>
        /// 绘制图层的可视比例提示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="minLineyColor"></param>
        /// <param name="maxLineColor"></param>
        private void DrawVisibleScaleLines(Graphics g, Color minLineyColor, Color maxLineColor)
        {
            // Only a non-zero bound gets a line, so the colour for a zero bound is unused.
            if (this.Layer.MinVisibleScale != 0)
            {
                DrawMinVisibleScaleLine(g, minLineyColor);
            }

            if (this.Layer.MaxVisibleScale != 0)
            {
                DrawMaxVisibleScaleLine(g, maxLineColor);
            }
        }

        /// <summary>
        /// 绘制可视比例最大值的那条线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        private static void DrawMaxVisibleScaleLine(Graphics g, Color color)
        {
            // Draws an open-topped bracket along the bottom of the icon: a horizontal line at
            // scaled 14 from x = 2 to scaled 15, with short uprights from scaled 12 to 14; the
            // left x stays at 2 unscaled.
            using (Pen pen = new Pen(color))
            {
                //底边横线
                g.DrawLine(pen, 2, ObjectsToolkit.GetHighDPIValue(14), ObjectsToolkit.GetHighDPIValue(15), ObjectsToolkit.GetHighDPIValue(14));
                //左边竖线
                g.DrawLine(pen, 2, ObjectsToolkit.GetHighDPIValue(12), 2, ObjectsToolkit.GetHighDPIValue(14));
                //右边竖线
                g.DrawLine(pen, ObjectsToolkit.GetHighDPIValue(15), ObjectsToolkit.GetHighDPIValue(12), ObjectsToolkit.GetHighDPIValue(15), ObjectsToolkit.GetHighDPIValue(14));
            }
        }
        /// <summary>
        /// 绘制可视比例小值的那条线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="color"></param>
        private static void DrawMinVisibleScaleLine(Graphics g, Color color)
        {
            // Mirror bracket along the top: the horizontal at y = 1 and uprights down to y = 4,
            // with only the right edge DPI-scaled.
            using (Pen pen = new Pen(color))
            {
                //顶边横线
                g.DrawLine(pen, 2, 1, ObjectsToolkit.GetHighDPIValue(15), 1);
                //左边竖线
                g.DrawLine(pen, 2, 1, 2, 4);
                //右边竖线
                g.DrawLine(pen, ObjectsToolkit.GetHighDPIValue(15), 1, ObjectsToolkit.GetHighDPIValue(15), 4);
            }
        }


    }
}
