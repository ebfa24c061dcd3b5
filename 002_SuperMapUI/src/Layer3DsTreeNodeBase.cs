/*
 * Owner-draws a 3D-layer tree node as a row of small icons followed by its text, and maps clicks
 * on that row to per-icon actions. Initialize registers two delegate tables keyed by icon type:
 * one builds each icon's image and one runs its click action, and subclasses change both by
 * overriding the virtual Get*Bitmap and OnClick*Bitmap methods. ParseIconType turns the flag set
 * from GetIconType into a fixed-order list. DrawNode (through GetIcons) and HitTest both read that
 * list, so the icon drawn at slot i is the one a click in slot i triggers. A handled click also
 * refreshes the owning tree's Scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Realspace;
using System.Runtime.InteropServices;

namespace SuperMap.UI
{
    /// <summary>
    /// Layer3DTreeNodeBase
    /// </summary>
    public class Layer3DsTreeNodeBase : TreeNodeBase
    {
        #region constantfield
        /// <summary>
        /// Win32 entry points from user32.dll. SendMessage with TVM_GETEDITCTRL returns the handle
        /// of a TreeView's label edit box, IsWindow tests whether such a handle is still a window,
        /// and MoveWindow repositions and resizes one.
        /// </summary>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// TVM_GETEDITCTRL TreeView获取TreeNode编辑文本框句柄的消息
        /// </summary>
        internal static int TVM_GETEDITCTRL = 0x110F;
        #endregion

        #region delegate
        /// <summary>
        /// GetBitmap produces the image for one icon slot, and OnCickBitmap performs the action for
        /// a click on that slot.
        /// </summary>
        internal delegate Image GetBitmap();
        internal delegate void OnCickBitmap();
        #endregion
        
        #region Field

        //Layer3dsTree内部树节点的类型，树节点各自的图标不尽相同！
        protected Layer3DsTreeNodeDataType m_type;
        /// <summary>
        /// Backing field for Image; while it is null the getter substitutes a default resource
        /// image.
        /// </summary>
        private Image m_Image;

        //是否参与TRUE：参与； false:不参与
        private bool m_IsCheckable;
        /// <summary>
        /// Backing field for ObjectVisible, set to true by Initialize; DrawNode tests
        /// TreeNode.IsVisible, not this flag.
        /// </summary>
        private bool m_IsVisible;

        /// <summary>
        /// Keyed by TreeIconTypes and filled by Initialize with exactly the four single icon types;
        /// GetIcons looks up this table, and MouseClickXPosition looks up m_onClickBitmapFuncs,
        /// using keys taken from ParseIconType.
        /// </summary>
        internal Dictionary<TreeIconTypes, GetBitmap> m_getBitmapFuncs;
        internal Dictionary<TreeIconTypes, OnCickBitmap> m_onClickBitmapFuncs;

        #endregion
        

        #region 构造函数


        /// <summary>
        /// Shared setup for both constructors; it binds the virtual methods into the two tables, so
        /// overrides in a subclass are the ones invoked later.
        /// </summary>
        private void Initialize(Layer3DsTreeNodeDataType type, bool isCheckable)
        {
            m_type = type;
            m_IsCheckable = isCheckable;
            m_IsVisible = true;

            //注册通过可见性图标被绘制时所需要调用的方法
            m_getBitmapFuncs = new Dictionary<TreeIconTypes, GetBitmap>();
            m_getBitmapFuncs.Add(TreeIconTypes.Visible, new GetBitmap(GetVisibleBitmap));
            m_getBitmapFuncs.Add(TreeIconTypes.Selectable, new GetBitmap(GetSelectableBitmap));
            m_getBitmapFuncs.Add(TreeIconTypes.Editable, new GetBitmap(GetEditableBitmap));
            m_getBitmapFuncs.Add(TreeIconTypes.TypeIcon, new GetBitmap(GetTypeBitmap));

            //注册当点击到某个图标后触发的动作的方法
            m_onClickBitmapFuncs = new Dictionary<TreeIconTypes, OnCickBitmap>();
            m_onClickBitmapFuncs.Add(TreeIconTypes.Visible, new OnCickBitmap(OnClickVisibleBitmap));
            m_onClickBitmapFuncs.Add(TreeIconTypes.Selectable, new OnCickBitmap(OnClickSelectableBitmap));
            m_onClickBitmapFuncs.Add(TreeIconTypes.Editable, new OnCickBitmap(OnClickEditableBitmap));
            m_onClickBitmapFuncs.Add(TreeIconTypes.TypeIcon, new OnCickBitmap(OnClickTypeBitmap));
        }


        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="type">节点类型</param>
        protected Layer3DsTreeNodeBase(Layer3DsTreeNodeDataType type)
        {
            // The one-argument constructor always makes the node checkable.
            Initialize(type, true);
        }


        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="type">节点类型</param>
        /// <param name="isCheckable">是否参与功能</param>
        protected Layer3DsTreeNodeBase(Layer3DsTreeNodeDataType type, bool isCheckable)
        {
            Initialize(type, isCheckable);
        }


        #endregion


        #region 属性

        // 图像， 构造函数传递的时候，子类应当有相对应的默认图片
        /// <summary>
        /// 当前节点的图片
        /// </summary>
        protected Image Image
        {
            get
            {
                if (m_Image == null)
                {
                    // The fallback is stored in m_Image, so later reads return the same image
                    // instance.
                    m_Image = SuperMap.UI.Properties.ControlsResources.Image_Dataset_Unknown_Normal;
                }
                return m_Image;
            }

            set
            {
                m_Image = value;
            }
        }

        /// <summary>
        /// 当前节点是否可以添加到Layer3DTreeNode的CheckedLayer3DTreeNodes集合中，如果是返回true，反之为false
        /// </summary>
        protected bool IsCheckable
        {
            get
            {
                return m_IsCheckable;
            }

            set
            {
                m_IsCheckable = value;
            }
        }

        /// <summary>
        /// 当前节点是否可见
        /// </summary>
        internal bool ObjectVisible
        {
            get
            {
                return m_IsVisible;
            }
            set
            {
                m_IsVisible = value;
            }
        }

        internal override void DrawNode(Graphics dc, Rectangle bounds)
        {
            try
            {
                // IsVisible is TreeNode's "shown in the view" state, not ObjectVisible; nothing is
                // drawn while the label is being edited.
                if (this.IsVisible && !IsEditing)
                {
                    //获取图标
                    Image[] icons = GetIcons();

                    //图标表示的长度
                    int iconLength = ImageBuilder.IMAGEWIDTH * icons.Length;
                    //文字字体
                    Font nodeFont = GetTextFont();

                    // The off-screen bitmap is exactly as wide as the measured text plus one
                    // IMAGEWIDTH slot per icon; for three icons the text begins at x = 3 *
                    // IMAGEWIDTH.
                    SizeF textSize = dc.MeasureString(Text, nodeFont);

                    //绘图区域
                    Rectangle drawRegion = new Rectangle(0, 0, (int)textSize.Width + iconLength, bounds.Height);
                    // Everything is composed on this bitmap first and copied to dc in a single
                    // DrawImage call further down.
                    Bitmap bitmap = new Bitmap(drawRegion.Width, drawRegion.Height);

                    Graphics g = Graphics.FromImage(bitmap);
                    Color foreTextColor = ((Layer3DsTree)this.TreeView).ForeColor;

                    Color backNodeColor = this.BackColor;
                    // Only a node BackColor of Yellow survives; any other node colour is replaced
                    // by the tree's own BackColor.
                    if (backNodeColor != Color.Yellow)
                    {
                        backNodeColor = this.TreeView.BackColor;
                    }

                    Color selectIconColor = Color.Empty;


                    //绘制选中节点背景颜色
                    if (((Layer3DsTree)this.TreeView) != null && ((Layer3DsTree)this.TreeView).SelectedNodesList.Contains(this))
                    {
                        if (this.TreeView.Focused)
                        {
                            foreTextColor = System.Drawing.SystemColors.HighlightText; 
                            backNodeColor = System.Drawing.SystemColors.Highlight;
                        }
                        else
                        {
                            foreTextColor = Color.Black;
                            backNodeColor = Color.FromArgb(240, 240, 240);
                        }
                        // Set only for selected nodes, so the icon strip is repainted in the
                        // tree's background and the highlight covers just the text area.
                        selectIconColor = this.TreeView.BackColor;
                    }

                    g.FillRectangle(new SolidBrush(backNodeColor), drawRegion);

                    if (!selectIconColor.IsEmpty)
                    {
                        g.FillRectangle(new SolidBrush(selectIconColor), new Rectangle(0, 0, iconLength, bounds.Height));
                    }

                    //绘制图标
                    for (int i = 0; i < icons.Length; i++)
                    {
                        //获取图片和绘图区域
                        g.DrawImage(icons[i], i * ImageBuilder.IMAGEWIDTH, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);
                    }

                    //绘制文本
                    g.DrawString(this.Text, nodeFont, new SolidBrush(foreTextColor), new Point(iconLength, 2));
                    g.Dispose();

                    // The bitmap is copied at the node's bounds origin and may be wider than
                    // bounds, because its width comes from the text and icons.
                    dc.DrawImage(bitmap, bounds.X, bounds.Y);
                    bitmap.Dispose();
                }
            }
            catch (Exception ex)
            {
                // On failure a bold error message plus the exception text is painted over the
                // tree's Bounds rectangle with Y forced to 3, and the temporary bold font is
                // disposed.
                TraceMessage.Show(ex);
                // 出现异常的时候，取得当前treeView控件的范围，
                // 提供一个错误提示，并打印异常信息。
                Rectangle pwRect = this.TreeView.Bounds;
                pwRect.Y = 3;
                //默认继承TreeView的字体状态
                Font nodeFont = new Font(GetTextFont(), FontStyle.Bold);
                dc.FillRectangle(Brushes.White, pwRect);
                dc.DrawString(String.Format("{0}\r\n{1}{2}", SuperMap.UI.Properties.StringResources.String_LayersControlGetAnError, SuperMap.UI.Properties.StringResources.String_ErrorMessage, ex.Message), nodeFont, Brushes.Black, pwRect);
                nodeFont.Dispose();
            }
        }

        /// <summary>
        /// Fallback chain: the node's own NodeFont, then the TreeView's Font, then the system
        /// message-box font.
        /// </summary>
        private Font GetTextFont()
        {
            //绘制文本
            Font nodeFont = this.NodeFont;
            if (nodeFont == null)
            {
                if (this.TreeView.Font != null)
                {
                    nodeFont = this.TreeView.Font;
                }
                else
                {
                    nodeFont = System.Drawing.SystemFonts.MessageBoxFont;
                }
            }
            return nodeFont;
        }

        internal override Image[] GetIcons()
        {
            Image[] images = null;
            try
            {
                // The same ordered list HitTest uses, so images[i] matches click slot i.
                TreeIconTypes[] types = ParseIconType();

                images = new Image[types.Length];

                for (int i = 0; i < types.Length; i++)
                {
                    images[i] = new Bitmap(ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);

                    // ParseIconType yields only the four keys registered in Initialize, so this
                    // lookup finds a delegate for each of them.
                    images[i] = m_getBitmapFuncs[types[i]]();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // The result is null when an exception was caught, and an empty array when no icon
            // flags are set.
            return images;
        }

        /// <summary>
        /// Walks from this node up through its ancestors and returns the first Tag that is a
        /// Layer3D. The walk stops with null at a parent that is not a Layer3DsTreeNodeBase, or at
        /// the root.
        /// </summary>
        internal Layer3D GetLayer3D()
        {
            Layer3D layer3d = null;
            try
            {
                Layer3DsTreeNodeBase node = this;

                while (layer3d == null && node != null)
                {
                    layer3d = node.Tag as Layer3D;

                    node = node.Parent as Layer3DsTreeNodeBase;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return layer3d;
        }





        /// <summary>
        /// The base node cannot be renamed or deleted; Rename, Delete and CanDelete are no-ops or
        /// false until a subclass overrides them.
        /// </summary>
        internal virtual bool CanRename()
        {
            return false;
        }

        internal virtual void Rename(string strName)
        {

        }

        internal virtual void Delete(bool showWarning)
        {

        }

        /// <summary>
        /// The parameterless overload passes true for showWarning.
        /// </summary>
        internal void Delete()
        {
            Delete(true);
        }

        internal virtual bool CanDelete
        {
            get
            {
                return false;
            }
        }

        #endregion


        /// <summary>
        /// No-op hook for subclasses.
        /// </summary>
        internal virtual void UpdateChildNode()
        {

        }


        //判断是否点击了图标，如果是则执行对应的动作
        internal override bool MouseClickXPosition(int X)
        {
            bool isBitmapClicked = false;
            try
            {
                // Any X outside the icon strip gives None, so clicks on the text do nothing here
                // and the method returns false.
                TreeIconTypes type = HitTest(X);

                if (type != TreeIconTypes.None)
                {
                    // Runs the action registered for that icon, then refreshes the owning tree's
                    // Scene so the 3D view reflects the change; the method returns true only when
                    // an icon was hit and no exception occurred.
                    m_onClickBitmapFuncs[type]();

                    isBitmapClicked = true;

                    ((Layer3DsTree)this.TreeView).Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return isBitmapClicked;
        }

        internal override TreeIconTypes HitTest(int X)
        {
            TreeIconTypes types = TreeIconTypes.None;
            try
            {
                TreeIconTypes[] iconsType = ParseIconType();

                // Converts X to an offset from the left edge of the node's bounds, the same origin
                // DrawNode draws the icons from.
                X -= this.Bounds.X;
                int index;
                if (X > 0)
                {
                    // Integer division picks the slot. For example, an offset of 2 * IMAGEWIDTH +
                    // 3 gives index 2, the third icon in ParseIconType order.
                    index = X / ImageBuilder.IMAGEWIDTH;

                    // Offsets past the last icon fall in the text area and leave the result as
                    // None, as does an offset of 0 or less.
                    if (index >= 0 && index <= iconsType.Length - 1)
                    {
                        types = iconsType[index];
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return types;
        }


        internal TreeIconTypes[] ParseIconType()
        {
            // GetIconType returns a flag combination, and each single flag tested below becomes
            // one slot.
            TreeIconTypes iconType = this.GetIconType();

            List<TreeIconTypes> icons = new List<TreeIconTypes>();
            try
            {
                // The slot order is fixed as Visible, Selectable, Editable, TypeIcon, whatever the
                // flag values. For example, Icons = Visible | TypeIcon gives [Visible, TypeIcon].
                if ((iconType & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons.Add(TreeIconTypes.Visible);
                }

                if ((iconType & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    icons.Add(TreeIconTypes.Selectable);
                }

                if ((iconType & TreeIconTypes.Editable) == TreeIconTypes.Editable)
                {
                    icons.Add(TreeIconTypes.Editable);
                }

                if ((iconType & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons.Add(TreeIconTypes.TypeIcon);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return icons.ToArray();
        }

        /// <summary>
        /// By default every node shows the icon set configured on its Layer3DsTree; subclasses may
        /// override this per node.
        /// </summary>
        internal virtual TreeIconTypes GetIconType()
        {
            return ((Layer3DsTree)this.TreeView).Icons;
        }

        /// <summary>
        /// The base offset is 0; subclasses may override it.
        /// </summary>
        internal virtual int ImageOffset
        {
            get
            {
                return 0;
            }
        }

        //在管理可见性，可选中性，可编辑图标的时候，
        //可见性图标不需要响应TreeNode的CheckState的功能，
        //所以，直接返回Bitmap，而非由TreeNode的父类来返回Bitmap
        internal virtual Image GetVisibleBitmap()
        {
            // A new Bitmap of this size is a blank, fully transparent placeholder; subclasses
            // override these methods to supply real state images.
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


        internal virtual Image GetTypeBitmap()
        {
            // Goes through the Image property, so a node without an image shows the default
            // resource image.
            return Image;
        }
        
        /// <summary>
        /// Click actions are empty in the base class; a click on the icon still counts as handled
        /// and refreshes the scene.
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

        internal virtual void OnClickTypeBitmap()
        {

        }

        /// <summary>
        /// The node kind given to the constructor; it cannot be changed afterwards.
        /// </summary>
        internal Layer3DsTreeNodeDataType Type
        {
            get
            {
                return m_type;
            }
        }
    }
}
