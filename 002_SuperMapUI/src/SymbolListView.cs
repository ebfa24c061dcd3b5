/*
 * A Windows Forms list view, in virtual and owner-drawn mode, that shows the symbols of one symbol
 * group as square thumbnails and keeps its selection tied to the marker, line or fill symbol ID of
 * a shared GeoStyle. Setting SymbolGroup or Filter, changing the view type or typing into the find
 * box calls RefreshSymbolList, which empties the image lists and rows, rebuilds m_listViewItems
 * through FillCurGroupSymbol, sets VirtualListSize and reapplies the saved selection. Group
 * thumbnails are rendered by a background thread into per-view bitmap dictionaries keyed by the
 * symbol's hash code, and OnDrawItem or that thread's UI-thread pass copies them into the
 * ImageList for the current view. Selection changes write the chosen IDs into m_symbolIDs and the
 * GeoStyle and raise SymbolIDChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using System.Drawing.Drawing2D;
using SuperMap.UI.Properties;
using System.Text;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.UI
{
    /// <summary>
    /// Each row's Tag holds a symbol ID as an int. Selection, tooltip refresh and image assignment
    /// all find rows by that Tag, not by their position in the group.
    /// </summary>
    internal class SymbolListView : ListView
    {
        /// <summary>
        /// Thumbnail edge lengths in pixels for the three views. GetImageSize reads them on every
        /// render, but each ImageList copies its size only once, in the constructor.
        /// </summary>
        internal static int LARGE_IMAGE_SIZE = 48;
        internal static int LIST_IMAGE_SIZE = 40;
        internal static int DETAIL_IMAGE_SIZE = 32;
        /// <summary>
        /// Capacity of each recently used list. FillCurrentSelSymbol drops the oldest entry once
        /// this many are held.
        /// </summary>
        private const int nRecentlySelSymbols = 8;
        /// <summary>
        /// The recently used lists are static, so every SymbolListView in the process shares them.
        /// They are ordered newest first, and each list collects the symbol types that
        /// FillSelSymbolToRecentlyUsedList maps to it.
        /// </summary>
        public static List<int> g_listRecentlySelMarkerSymbolID = new List<int>();
        public static List<int> g_listRecentlySelLineSymbolID = new List<int>();
        public static List<int> g_listRecentlySelFillSymbolID = new List<int>();

        /// <summary>
        /// Each value pairs a thumbnail size with one ImageList and one bitmap dictionary.
        /// GetProperImageType picks the value from the current View.
        /// </summary>
        internal enum ImageType { LargeImage, DetailImage, ListImage };
        private ImageList m_imageListLarge;
        private ImageList m_imageListList;
        private ImageList m_imageListDetail;
        /// <summary>
        /// Rendered thumbnails per view, keyed by Symbol.GetHashCode(). Every access takes a lock
        /// on the dictionary, because the drawing thread and the UI thread both read and write
        /// them. They survive RefreshSymbolList and are emptied only by ReleaseAllDicImages.
        /// </summary>
        private Dictionary<int, Bitmap> m_dicImagesViewLarge;
        private Dictionary<int, Bitmap> m_dicImagesViewList;
        private Dictionary<int, Bitmap> m_dicImagesViewDetail;

        /// <summary>
        /// Rows backing the virtual list. Their order is the display order: system symbols come
        /// first, then the group symbols that passed the filter. VirtualListSize is set from this
        /// Count.
        /// </summary>
        internal List<ListViewItem> m_listViewItems;
        /// <summary>
        /// While true, a changed SymbolID collapses m_symbolIDs to that single ID.
        /// OnSelectedIndexChanged sets it to false while it stores a multi-selection, so that its
        /// own SymbolID assignment keeps the other IDs.
        /// </summary>
        private bool m_isNeedReset;
        /// <summary>
        /// Created on the first GotFocus, started again on each later GotFocus and stopped on
        /// LostFocus.
        /// </summary>
        private InteractionHook m_interactionHook;
        private bool m_isSystemSymbolShown;
        /// <summary>
        /// Raised by the SymbolID setter, and only when the stored ID really changes.
        /// </summary>
        public event SymbolIDChangedEventHandler SymbolIDChanged;

        /// <summary>
        /// Holds the current selection in its MarkerSymbolID, LineSymbolID or FillSymbolID,
        /// depending on m_symbolType. Thumbnail rendering works on copies of it.
        /// </summary>
        private GeoStyle m_geoStyle;

        private SymbolGroup m_curSymbolGroup;
        private string m_filter;
        private Resources m_resources;
        private SymbolType m_symbolType;
        private bool m_displaySymbolName;

        /// <summary>
        /// int.MinValue marks "no current selection". RefreshSelection then falls back to
        /// m_OriginSelID.
        /// </summary>
        private int m_curSelSymbolID;
        private int m_OriginSelID;

        /// <summary>
        /// IDs of the selected rows. RefreshSelection reselects every row whose Tag is in this list
        /// after a rebuild.
        /// </summary>
        private List<int> m_symbolIDs = new List<int>();

        private bool m_isSymbolSelector;
        private StyleType m_styleType;

        /// <summary>
        /// 查找定时器
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// 查找文本框中的文本
        /// </summary>
        private string _curFindText;
        /// <summary>
        /// 查找文本框
        /// </summary>
        private FindControl m_findControl;
        /// <summary>
        /// shift键是否按下
        /// </summary>
        private bool _isShiftKeyDown;
        /// <summary>
        /// The newest thumbnail worker. ThreadDraw compares itself with this field to tell whether
        /// a newer rebuild has replaced it.
        /// </summary>
        private System.Threading.Thread m_thread;
        public SymbolListView()
        {
            // Every setup step runs inside one try, so an exception is traced and the remaining
            // steps after it are skipped.
            try
            {
                m_curSymbolGroup = null;
                m_filter = string.Empty;

                // Starts true, so SymbolID changes made outside a selection event reset
                // m_symbolIDs.
                m_isNeedReset = true;
                // 建立图象列表
                m_symbolType = SymbolType.Marker;
                m_dicImagesViewLarge = new Dictionary<int, Bitmap>();
                m_dicImagesViewList = new Dictionary<int, Bitmap>();
                m_dicImagesViewDetail = new Dictionary<int, Bitmap>();

                // One ImageList per view, sized 48, 40 and 32 pixels with 24-bit colour.
                // GetImageList hands them out by ImageType, and ChangeViewType attaches them to
                // the control.
                m_imageListLarge = new ImageList();
                m_imageListLarge.ImageSize = new Size(LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE);
                m_imageListLarge.ColorDepth = ColorDepth.Depth24Bit;
                m_imageListList = new ImageList();
                m_imageListList.ImageSize = new Size(LIST_IMAGE_SIZE, LIST_IMAGE_SIZE);
                m_imageListList.ColorDepth = ColorDepth.Depth24Bit;
                m_imageListDetail = new ImageList();
                m_imageListDetail.ImageSize = new Size(DETAIL_IMAGE_SIZE, DETAIL_IMAGE_SIZE);
                m_imageListDetail.ColorDepth = ColorDepth.Depth24Bit;

                // The List and Details views share the SmallImageList slot. ChangeViewType swaps
                // m_imageListList and m_imageListDetail into it.
                LargeImageList = m_imageListLarge;
                SmallImageList = m_imageListList;

                this.MultiSelect = true;
                this.LabelEdit = false;
                this.HideSelection = true;
                this.Alignment = ListViewAlignment.Top;
                this.View = View.LargeIcon;
                this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                // These three columns show in Details view. Each row adds the symbol ID and group
                // name as sub-items to match the second and third column.
                Columns.Add(StringResources.String_Name, 200, HorizontalAlignment.Left);
                Columns.Add(StringResources.String_SymbolID, 100, HorizontalAlignment.Left);
                Columns.Add(StringResources.String_BelongToSymbolGroup, 100, HorizontalAlignment.Left);
                // The find box is positioned from the control's height at this point and anchored
                // to the bottom left, so it follows later resizes.
                InitializeFindControl();

                m_resources = null;
                m_curSelSymbolID = int.MinValue;
                m_geoStyle = ObjectsToolkit.DefaultGeoStyle;
                // In virtual mode the row count comes from VirtualListSize, which
                // RefreshSymbolList sets from m_listViewItems.
                VirtualMode = true;
                m_listViewItems = new List<ListViewItem>();
                m_displaySymbolName = true;
                // Each time the window handle is created, the selection is reset to m_OriginSelID.
                this.HandleCreated += new EventHandler(SymbolListView_HandleCreated);
                FullRowSelect = true;
                ShowItemToolTips = true;
                this.GotFocus += new EventHandler(SymbolListView_GotFocus);
                this.LostFocus += new EventHandler(SymbolListView_LostFocus);
                this.KeyPress += new KeyPressEventHandler(SymbolListView_KeyPress);
                this.KeyDown += new KeyEventHandler(SymbolListView_KeyDown);
                _curFindText = string.Empty;
                // The 100 ms timer gathers quickly typed characters into one update of the find
                // box.
                _timer = new Timer();
                _timer.Interval = 100;
                _timer.Tick += new EventHandler(_timer_Tick);

                // Owner drawing routes every item through OnDrawItem. There, rows still without an
                // image get their thumbnail just before they are painted.
                OwnerDraw = true;
                // All display flags start on, so 2D, 3D and both kinds of system symbols pass the
                // checks in FillCurGroupSymbol and the system drawers.
                DisplaySymbolType = SuperMap.UI.DisplaySymbolType.SymbolAll;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 符号列表的快捷键处理
        /// </summary>
        private void SymbolListView_KeyDown(object sender, KeyEventArgs e)
        {
            // The list handles keys only while it has focus itself, not while the find box does.
            if (this.Focused)
            {
                // Escape clears any filter through the Filter setter, which rebuilds the list only
                // when the filter was not already empty. It then hides and empties the find box
                // and keeps the key from reaching KeyPress.
                if (e.KeyCode == Keys.Escape)
                {
                    if (!string.IsNullOrEmpty(Filter))
                    {
                        Filter = string.Empty;
                    }
                    this.m_findControl.Visible = false;
                    this.m_findControl.Text = string.Empty;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Return || e.Alt || e.Control)
                {
                    // Backspace, Enter and any Alt or Ctrl combination are kept away from
                    // KeyPress, so they never enter the quick-find buffer.
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// 符号列表的快捷查找处理
        /// </summary>
        private void SymbolListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each keystroke restarts the timer, so a burst of typing ends in a single tick. For
            // example, "a" then "b" within 100 ms appends "ab" to the find box once. Handled keeps
            // the list's own type-ahead from acting.
            this._timer.Stop();
            this._curFindText += e.KeyChar.ToString();
            this._timer.Start();
            e.Handled = true;
        }

        /// <summary>
        /// 定时器响应函数
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // The find box is shown and focused before its text changes. m_findControl_TextChanged
            // rebuilds the list only while the box is focused.
            if (!this.m_findControl.Focused)
            {
                this.m_findControl.Visible = true;
                this.m_findControl.Focus();
            }
            // Appending the buffered characters fires m_findControl_TextChanged, which takes the
            // new text as the filter and rebuilds.
            this.m_findControl.Text += this._curFindText;
            this._curFindText = string.Empty;
            this._timer.Stop();
        }

        /// <summary>
        /// 初始化查找空象
        /// </summary>
        private void InitializeFindControl()
        {
            this.m_findControl = new FindControl();
            this.m_findControl.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.m_findControl.Label = StringResources.String_LabelFind;
            this.m_findControl.TabIndex = 1;
            this.m_findControl.Visible = false;
            // Sits 3 pixels above the bottom edge of the list.
            this.m_findControl.Location = new Point(0, this.Height - this.m_findControl.Height - 3);
            this.Controls.Add(this.m_findControl);
            this.m_findControl.TextChanged += new EventHandler(m_findControl_TextChanged);
        }

        /// <summary>
        /// 查找文本改变方法
        /// </summary>
        private void m_findControl_TextChanged(object sender, EventArgs e)
        {
            // m_filter follows the box text on every change. Only a change made while the box is
            // focused, as from typing or the timer, rebuilds the list, so text set in code while
            // the box is unfocused just updates the field.
            m_filter = this.m_findControl.Text;
            if (this.m_findControl.Focused)
            {
                this.RefreshSymbolList();
                if (this.VirtualListSize > 0)
                {
                    // After a rebuild with rows, the first row is selected if nothing was
                    // reselected, and the view scrolls to the last selected row.
                    if (this.SelectedIndices.Count == 0)
                    {
                        this.SelectedIndices.Add(0);
                    }
                    this.EnsureVisible(this.SelectedIndices[this.SelectedIndices.Count - 1]);
                }
            }
        }

        private void m_interactionHook_KeyDown(object sender, KeyEventArgs e)
        {
            // Records whether the hooked key is the left or right Shift key. The key is marked
            // handled only when it is Shift and the list is focused.
            this._isShiftKeyDown = e.KeyValue == (int)Keys.LShiftKey || e.KeyValue == (int)Keys.RShiftKey;
            e.Handled = this._isShiftKeyDown && this.Focused;
        }

        private void SymbolListView_LostFocus(object sender, EventArgs e)
        {
            if (m_interactionHook != null)
            {
                m_interactionHook.Stop();
            }
        }

        private void SymbolListView_GotFocus(object sender, EventArgs e)
        {
            // The first focus creates the hook and subscribes to its KeyDown. Later focuses
            // restart the same hook instead of creating another.
            if (m_interactionHook != null)
            {
                m_interactionHook.Start(false, true);
            }
            else
            {
                m_interactionHook = new InteractionHook(false, true);
                m_interactionHook.KeyDown += new KeyEventHandler(m_interactionHook_KeyDown);
            }
        }

        public void FillSelSymbolToRecentlyUsedList(int symbolID)
        {
            // Picks the shared recently used list from m_symbolType. Types outside the three
            // families are ignored.
            switch (m_symbolType)
            {
                case SymbolType.Marker:
                case SymbolType.Pie3D:
                case SymbolType.Bar3D:
                    FillCurrentSelSymbol(g_listRecentlySelMarkerSymbolID, symbolID);
                    break;
                case SymbolType.Line:
                case SymbolType.LinePattern:
                case SymbolType.LineSpecial3D:
                    FillCurrentSelSymbol(g_listRecentlySelLineSymbolID, symbolID);
                    break;
                case SymbolType.Fill:
                case SymbolType.FillGradient:
                    FillCurrentSelSymbol(g_listRecentlySelFillSymbolID, symbolID);
                    break;
                default:
                    break;
            }
        }

        public void UpdateSymbolImage()
        {
            try
            {
                // The group index is used only to fetch the Symbol. The list row is then found by
                // ID below.
                int ID = this.SymbolGroup.IndexOf(this.SymbolID);
                Symbol curSymbol = this.SymbolGroup[ID];
                // System symbols shown first, filters and type exclusions can leave the group
                // index behind the list, so the list position is looked up by the symbol ID held
                // in Tag.
                ID = FindListItemIndex(this.SymbolID);
                // -1 when the symbol has no row, or when its row has no image yet.
                int imageIndex = ID > -1 ? this.m_listViewItems[ID].ImageIndex : -1;
                Bitmap bitmapTemp;
                Dictionary<int, Bitmap> dic;
                // Each of the three views is refreshed only if its ImageList currently holds
                // images. A cached bitmap is replaced only when the dictionary already has an
                // entry for the symbol, so this method never adds cache entries.
                if (this.m_imageListLarge.Images.Count > 0)
                {
                    bitmapTemp = SymbolToBitmap(curSymbol,
                        m_geoStyle,
                        SymbolListView.ImageType.LargeImage, m_resources);
                    dic = m_dicImagesViewLarge;
                    lock (dic)
                    {
                        if (m_dicImagesViewLarge.ContainsKey(curSymbol.GetHashCode()))
                        {
                            m_dicImagesViewLarge[curSymbol.GetHashCode()] = bitmapTemp;
                        }
                    }
                    // The list item showing the symbol supplies the image slot to overwrite, when
                    // it already has an ImageIndex.
                    if (imageIndex > -1)
                    {
                        this.m_imageListLarge.Images[imageIndex] = bitmapTemp;
                    }
                }
                if (this.m_imageListList.Images.Count > 0)
                {
                    bitmapTemp = SymbolToBitmap(curSymbol,
                        m_geoStyle,
                        SymbolListView.ImageType.ListImage, m_resources);
                    dic = m_dicImagesViewList;
                    lock (dic)
                    {
                        if (m_dicImagesViewList.ContainsKey(curSymbol.GetHashCode()))
                        {
                            m_dicImagesViewList[curSymbol.GetHashCode()] = bitmapTemp;
                        }
                    }
                    if (imageIndex > -1)
                    {
                        this.m_imageListList.Images[imageIndex] = bitmapTemp;
                    }
                }
                if (this.m_imageListDetail.Images.Count > 0)
                {
                    bitmapTemp = SymbolToBitmap(curSymbol,
                        m_geoStyle,
                        SymbolListView.ImageType.DetailImage, m_resources);
                    dic = m_dicImagesViewDetail;
                    lock (dic)
                    {
                        if (m_dicImagesViewDetail.ContainsKey(curSymbol.GetHashCode()))
                        {
                            m_dicImagesViewDetail[curSymbol.GetHashCode()] = bitmapTemp;
                        }
                    }
                    if (imageIndex > -1)
                    {
                        this.m_imageListDetail.Images[imageIndex] = bitmapTemp;
                    }
                }
                // The tooltip refresh uses ID as an index into m_listViewItems, so it is guarded
                // by Count.
                if (ID > -1 && this.m_listViewItems.Count > ID)
                {
                    this.RefreshItemToolTip(ID, curSymbol);
                }
                // Repaints the control so the new thumbnails show.
                this.Invalidate();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 刷新某个对象的ToolTips
        /// </summary>
        /// <param name="id">要刷新ToolTips对象的ID</param>
        /// <remarks>经过修改ID获取方式，改成从GroupSymbol获取符号，这样可以使SymbolLibrary不再是某个符号库，可以是个组</remarks>
        public void RefreshItemToolTip(int id)
        {
            // id is a symbol ID. It is mapped to a group index to get the Symbol, and separately
            // to a list row through FindListItemIndex. Nothing happens when either lookup fails.
            int index = this.SymbolGroup.IndexOf(id);
            if (index > -1)
            {
                Symbol symbolTemp = this.SymbolGroup[index];
                int listIndex = FindListItemIndex(id);
                if (listIndex > -1)
                {
                    RefreshItemToolTip(listIndex, symbolTemp);
                }
            }
        }

        /// <summary>
        /// index is a row in m_listViewItems. The row's text is set to the symbol name whatever
        /// DisplaySymbolName says, and its Tag is rewritten with the symbol's ID.
        /// </summary>
        private void RefreshItemToolTip(int index, Symbol symbol)
        {
            m_listViewItems[index].Text = symbol.Name;
            m_listViewItems[index].ToolTipText = GetToolTipTextOfItem(symbol.ID, symbol.Name);
            m_listViewItems[index].Tag = symbol.ID;
        }

        private int FindListItemIndex(int symbolID)
        {
            // The group's rows follow the system symbols, whose IDs a group symbol may share.
            return m_listViewItems.FindLastIndex(delegate(ListViewItem item)
            {
                // Rows whose Tag is not an int never match. The result is -1 when no row matches.
                return item.Tag is int && (int)item.Tag == symbolID;
            });
        }

        public void RefreshSymbolList()
        {
            // Rebuilds with the stored group and filter, at the thumbnail size that belongs to the
            // current View.
            RefreshSymbolList(m_curSymbolGroup, m_filter, GetProperImageType(this.View));
        }

        public void ChangeViewType(View view)
        {
            // Each supported view attaches its own ImageList and rebuilds, because thumbnails are
            // sized per view. SmallIcon and any other view leave the control unchanged.
            switch (view)
            {
                case View.LargeIcon:
                    View = view;
                    this.LargeImageList = m_imageListLarge;
                    this.RefreshSymbolList();
                    break;
                case View.List:
                    View = view;
                    this.SmallImageList = m_imageListList;
                    RefreshSymbolList();
                    break;
                case View.Details:
                    View = view;
                    this.SmallImageList = m_imageListDetail;
                    RefreshSymbolList();
                    break;
                case View.SmallIcon:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns 0 for an ImageType outside the three cases. For example, ListImage gives 40, so
        /// a list thumbnail is 40×40.
        /// </summary>
        public static int GetImageSize(ImageType imageType)
        {
            int imageSize = 0;
            switch (imageType)
            {
                case ImageType.LargeImage:
                    imageSize = SymbolListView.LARGE_IMAGE_SIZE;
                    break;
                case ImageType.ListImage:
                    imageSize = SymbolListView.LIST_IMAGE_SIZE;
                    break;
                case ImageType.DetailImage:
                    imageSize = SymbolListView.DETAIL_IMAGE_SIZE;
                    break;
            }
            return imageSize;
        }

        /// <summary>
        /// Disposes and clears the images of all three ImageLists. The bitmap dictionaries are left
        /// as they are.
        /// </summary>
        public void ReleaseAllImages()
        {
            ReleaseAllImages(m_imageListLarge);
            ReleaseAllImages(m_imageListList);
            ReleaseAllImages(m_imageListDetail);
        }

        /// <summary>
        /// 清除所有的Image缩略图
        /// </summary>
        public void ReleaseAllDicImages()
        {
            // The drawing thread writes into the dictionaries, so it is aborted before they are
            // disposed and cleared. An abort is requested only while its state is exactly Running.
            if (m_thread != null && m_thread.ThreadState == System.Threading.ThreadState.Running)
            {
                m_thread.Abort();
                m_thread = null;
            }
            // Each dictionary is emptied under its own lock, so the drawing thread cannot read or
            // write it at the same moment. Null entries, which stand for failed renders, are
            // skipped when disposing.
            lock (m_dicImagesViewLarge)
            {
                foreach (Bitmap image in m_dicImagesViewLarge.Values)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
                m_dicImagesViewLarge.Clear();
            }
            lock (m_dicImagesViewList)
            {
                foreach (Bitmap image in m_dicImagesViewList.Values)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
                m_dicImagesViewList.Clear();
            }
            lock (m_dicImagesViewDetail)
            {
                foreach (Bitmap image in m_dicImagesViewDetail.Values)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
                m_dicImagesViewDetail.Clear();
            }
        }

        public void DisposeAllImageLists()
        {
            // Disposes the three ImageLists themselves. The control keeps its references to them
            // afterwards.
            this.m_imageListLarge.Dispose();
            this.m_imageListList.Dispose();
            this.m_imageListDetail.Dispose();
        }

        // 根据符号定义, 生成位图
        public static Bitmap SymbolToBitmap(Symbol symbol, GeoStyle geoStyle,
            ImageType imageType, SuperMap.Data.Resources resource)
        {
            // Renders through ObjectsToolkit at the square size for imageType, with no vertex
            // list. A failure is traced and yields null.
            Bitmap bitmap = null;
            try
            {
                int imageSize = GetImageSize(imageType);

                bitmap = ObjectsToolkit.SymbolToBitmap(symbol, geoStyle,
                    imageSize, imageSize, resource);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return bitmap;
        }

        /// <summary>
        /// Same as SymbolToBitmapEx without resources.
        /// </summary>
        public static Bitmap SymbolToBitmap(Symbol symbol, GeoStyle geoStyle, ImageType imageType)
        {
            return SymbolToBitmapEx(symbol, geoStyle, imageType, null);
        }

        public static Bitmap SymbolToBitmapEx(Symbol symbol, GeoStyle geoStyle,
            ImageType imageType, Resources resource)
        {
            // Unlike SymbolToBitmap, this overload passes vertices from SymbolVertexs, so markers
            // sit at the centre, lines run across the middle and fills cover an inset square. It
            // has no catch, so exceptions reach the caller.
            int bitmapSize = GetImageSize(imageType);
            SymbolType symbolType = symbol.Type;
            Point2Ds vertexes = SymbolVertexs(symbolType, imageType);
            return ObjectsToolkit.SymbolToBitmap(symbol, bitmapSize, bitmapSize, vertexes, geoStyle, resource);
        }

        public GeoStyle DefaultStyle
        {
            get
            {
                return m_geoStyle;
            }
        }
        public int SymbolID
        {
            get
            {
                // -1 for a SymbolType outside the three families.
                int symbolID = -1;
                switch (m_symbolType)
                {
                    case SymbolType.Marker:
                    case SymbolType.Bar3D:
                    case SymbolType.Pie3D:
                        symbolID = m_geoStyle.MarkerSymbolID;	// 获取点符号ID
                        break;
                    case SymbolType.Line:
                    case SymbolType.LinePattern:
                    case SymbolType.LineSpecial3D:
                        symbolID = m_geoStyle.LineSymbolID;	// 获取线符号ID
                        break;
                    case SymbolType.Fill:
                    case SymbolType.FillGradient:
                        symbolID = m_geoStyle.FillSymbolID;	// 获取面符号ID
                        break;
                    default:
                        break;
                }
                return symbolID;
            }
            set
            {
                {
                    // Only the GeoStyle field that matches m_symbolType is compared and written.
                    // An equal value, or an unhandled type, raises nothing.
                    bool isValueChanged = false;
                    switch (m_symbolType)
                    {
                        case SymbolType.Marker:
                        case SymbolType.Bar3D:
                        case SymbolType.Pie3D:
                            if (m_geoStyle.MarkerSymbolID != value)
                            {
                                m_geoStyle.MarkerSymbolID = value;	// 设定点符号ID
                                isValueChanged = true;
                            }
                            break;
                        case SymbolType.Line:
                        case SymbolType.LinePattern:
                        case SymbolType.LineSpecial3D:
                            if (m_geoStyle.LineSymbolID != value)
                            {
                                m_geoStyle.LineSymbolID = value;	// 设定线符号ID
                                isValueChanged = true;
                            }
                            break;
                        case SymbolType.Fill:
                        case SymbolType.FillGradient:
                            if (m_geoStyle.FillSymbolID != value)
                            {
                                m_geoStyle.FillSymbolID = value;	// 设定面符号ID
                                isValueChanged = true;
                            }
                            break;
                        default:
                            break;
                    }
                    // When the value changed but SymbolIDChanged has no handler, m_symbolIDs is
                    // left unchanged as well.
                    if (isValueChanged && SymbolIDChanged != null)
                    {
                        // Outside OnSelectedIndexChanged, a new ID replaces the whole selection
                        // list. For example, a selection of [3, 7] becomes [12] when SymbolID is
                        // set to 12.
                        if (m_isNeedReset)
                        {
                            m_symbolIDs.Clear();
                            m_symbolIDs.Add(value);
                        }
                        SymbolIDChanged(this, new SymbolIDChangedEventArgs(value));
                    }
                }
            }
        }
        public SymbolGroup SymbolGroup
        {
            get
            {
                return m_curSymbolGroup;
            }
            set
            {
                // The find box is hidden and emptied before the list is rebuilt for the new group.
                m_curSymbolGroup = value;
                this.m_findControl.Visible = false;
                this.m_findControl.Text = string.Empty;
                this.RefreshSymbolList();
            }
        }
        public string Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                // A null value is ignored. An equal value does not rebuild. Any other value
                // becomes the filter and rebuilds.
                if (value != null && !value.Equals(m_filter))
                {
                    m_filter = value;
                    this.RefreshSymbolList();
                }
            }
        }

        /// <summary>
        /// Flags that decide which 2D, 3D, zero-ID and non-zero system symbols get rows.
        /// </summary>
        internal SuperMap.UI.DisplaySymbolType DisplaySymbolType
        { get; set; }

        public SymbolLibrary SymbolLibrary
        {
            get
            {
                // Null when no Resources are set or m_symbolType has no library. DrawSystemSymbol
                // then draws no system symbols, and FillCurrentSelSymbol hits an exception that it
                // traces.
                SymbolLibrary symbolLibrary = null;
                if (m_resources != null)
                {
                    switch (m_symbolType)
                    {
                        case SymbolType.Marker:
                        case SymbolType.Bar3D:
                        case SymbolType.Pie3D:
                            symbolLibrary = m_resources.MarkerLibrary;
                            break;
                        case SymbolType.Line:
                        case SymbolType.LinePattern:
                        case SymbolType.LineSpecial3D:
                            symbolLibrary = m_resources.LineLibrary;
                            break;
                        case SymbolType.Fill:
                        case SymbolType.FillGradient:
                            symbolLibrary = m_resources.FillLibrary;
                            break;
                        default:
                            break;
                    }
                }
                return symbolLibrary;
            }
        }
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                // Takes effect on the next render. Setting it does not rebuild the list.
                m_resources = value;
            }
        }
        public SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                // Set this before SymbolID, because it decides which GeoStyle field SymbolID reads
                // and writes. Changing it does not rebuild.
                m_symbolType = value;
            }
        }
        public bool DisplaySymbolName
        {
            get
            {
                return m_displaySymbolName;
            }
            set
            {
                // Applies only to rows named after this point, in OnDrawItem, ThreadDraw or
                // FillSymbolItemToListView. Existing row text stays.
                m_displaySymbolName = value;
            }
        }
        public int CurSelSymbolID
        {
            get
            {
                return m_curSelSymbolID;
            }
            set
            {
                m_curSelSymbolID = value;
            }
        }
        public int OriginSelID
        {
            get
            {
                return m_OriginSelID;
            }
            set
            {
                m_OriginSelID = value;
            }
        }
        public List<int> SelectedSymbolIDs
        {
            // The getter hands out the list object itself, so changes made through it change this
            // control's selection state directly.
            get { return this.m_symbolIDs; }
            set { this.m_symbolIDs = value; }
        }
        public bool SystemSymbolShown
        {
            get
            {
                return m_isSystemSymbolShown;
            }
            set
            {
                // Read at the next rebuild, and only when the group has no parent.
                m_isSystemSymbolShown = value;
            }
        }

        internal FindControl FindControl
        {
            get { return this.m_findControl; }
        }

        private void SymbolListView_HandleCreated(object sender, EventArgs e)
        {
            // Restores the starting selection so that RefreshSelection can mark its row.
            m_curSelSymbolID = m_OriginSelID; // 保留最初值
            this.m_symbolIDs.Clear();
            this.m_symbolIDs.Add(m_OriginSelID);
        }

        private void FillCurrentSelSymbol(List<int> listSymbolID, int symbolID)
        {
            try
            {
                // Only IDs found in the current library are recorded. A repeated ID is moved to
                // the front instead of being listed twice.
                Symbol symbol = this.SymbolLibrary.FindSymbol(symbolID);
                if (symbol != null)
                {
                    if (listSymbolID.Contains(symbolID))
                    {
                        listSymbolID.Remove(symbolID);
                    }
                    // With the list full, the last entry is dropped before inserting. For example,
                    // [a..h] plus x becomes [x, a..g]. If x was already present, its earlier
                    // removal leaves 7 entries, so nothing else is dropped.
                    if (listSymbolID.Count >= nRecentlySelSymbols)
                    {
                        listSymbolID.RemoveAt(nRecentlySelSymbols - 1);
                    }

                    listSymbolID.Insert(0, symbolID);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private ImageList GetImageList(ImageType imageType)
        {
            // Returns null for an ImageType outside the three cases.
            ImageList imageList = null;
            switch (imageType)
            {
                case SymbolListView.ImageType.LargeImage:
                    imageList = m_imageListLarge;
                    break;
                case SymbolListView.ImageType.ListImage:
                    imageList = m_imageListList;
                    break;
                case SymbolListView.ImageType.DetailImage:
                    imageList = m_imageListDetail;
                    break;
            }

            return imageList;
        }

        /// <summary>
        /// 根据显示类型获取字典类型
        /// </summary>
        /// <param name="imageType">显示类型</param>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<int, Bitmap> GetDicImages(ImageType imageType)
        {
            // Maps the view to its thumbnail cache. Returns null for an ImageType outside the
            // three cases.
            System.Collections.Generic.Dictionary<int, Bitmap> imageList = null;
            switch (imageType)
            {
                case SymbolListView.ImageType.LargeImage:
                    imageList = m_dicImagesViewLarge;
                    break;
                case SymbolListView.ImageType.DetailImage:
                    imageList = m_dicImagesViewDetail;
                    break;
                case SymbolListView.ImageType.ListImage:
                    imageList = m_dicImagesViewList;
                    break;
            }

            return imageList;
        }

        private void RefreshSymbolList(SymbolGroup symbolGroup, string strFilter, ImageType imageType)
        {
            try
            {
                // All three ImageLists are cleared, so image indices start again from 0. The
                // bitmap dictionaries are kept, so cached thumbnails are reused.
                m_imageListLarge.Images.Clear();
                m_imageListList.Images.Clear();
                m_imageListDetail.Images.Clear();

                m_listViewItems.Clear();
                // Dropping the virtual size to 0 before m_listViewItems is rebuilt keeps the view
                // from asking for rows that are being replaced.
                VirtualListSize = 0;

                this.m_curSymbolGroup = symbolGroup;

                FillCurGroupSymbol(m_curSymbolGroup, strFilter, imageType);

                VirtualListSize = m_listViewItems.Count;

                // Marks again the rows whose IDs were selected before the rebuild.
                this.RefreshSelection();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal void RefreshSelection()
        {
            try
            {
                // Works on a copy, because clearing SelectedIndices or setting SymbolID can run
                // OnSelectedIndexChanged and the SymbolID setter, and both can rewrite
                // m_symbolIDs.
                List<int> symbolIDs = new List<int>(this.m_symbolIDs);
                SelectedIndices.Clear();
                // With nothing saved, the current selection ID is used, or m_OriginSelID while the
                // current one is still int.MinValue.
                if (symbolIDs.Count == 0)
                {
                    if (m_curSelSymbolID != int.MinValue)
                    {
                        symbolIDs.Add(m_curSelSymbolID);
                    }
                    else
                    {
                        symbolIDs.Add(m_OriginSelID);
                    }
                }
                // Every row whose Tag is in the list is selected, so duplicate IDs from system
                // symbols and group symbols select both rows.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (symbolIDs.Contains(Convert.ToInt32(Items[i].Tag)))
                    {
                        SelectedIndices.Add(i);
                    }
                }
                // The first selected row gets focus, and its ID is written to SymbolID, which may
                // raise SymbolIDChanged. The view then scrolls to the last selected row.
                if (SelectedIndices.Count > 0)
                {
                    this.FocusedItem = Items[SelectedIndices[0]];
                    this.SymbolID = (int)(Items[SelectedIndices[0]].Tag);
                    EnsureVisible(SelectedIndices[SelectedIndices.Count - 1]);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        private static Point2Ds SymbolVertexs(SymbolType symbolType, ImageType imageType)
        {
            // Vertices in thumbnail pixel coordinates. At 48 pixels a marker is placed at (24, 24)
            // and a line runs from (0, 24) to (48, 24). A fill is a square from 2 to 45 whose
            // first point is repeated to close it. Other symbol types get null.
            Point2Ds vertexes = null;
            int imageSize = GetImageSize(imageType);
            switch (symbolType)
            {
                case SymbolType.Marker:
                case SymbolType.Bar3D:
                case SymbolType.Pie3D:
                    vertexes = new Point2Ds(new Point2D[] {
						new Point2D(imageSize / 2, imageSize / 2)});
                    break;
                case SymbolType.Line:
                case SymbolType.LinePattern:
                case SymbolType.LineSpecial3D:
                    vertexes = new Point2Ds(new Point2D[] {
						new Point2D(0, imageSize / 2),
						new Point2D(imageSize, imageSize / 2)});
                    break;
                case SymbolType.Fill:
                case SymbolType.FillGradient:
                    vertexes = new Point2Ds(new Point2D[] {
						new Point2D(2, 2),
						new Point2D(2, imageSize - 3),
						new Point2D(imageSize - 3, imageSize - 3),
						new Point2D(imageSize - 3, 2),
						new Point2D(2, 2)});
                    break;
            }
            return vertexes;
        }
        private static ImageType GetProperImageType(System.Windows.Forms.View viewType)
        {
            // Any View without its own case, such as SmallIcon, falls back to large thumbnails.
            ImageType imageType = ImageType.LargeImage;
            switch (viewType)
            {
                case View.LargeIcon:
                    imageType = ImageType.LargeImage;
                    break;
                case View.List:
                    imageType = ImageType.ListImage;
                    break;
                case View.Details:
                    imageType = ImageType.DetailImage;
                    break;
                default:
                    break;
            }

            return imageType;
        }

        public bool IsSymbolSelector
        {
            get { return this.m_isSymbolSelector; }
            set { this.m_isSymbolSelector = value; }
        }

        internal StyleType StyleType
        {
            get { return this.m_styleType; }
            set { this.m_styleType = value; }
        }

        private void FillCurGroupSymbol(SuperMap.Data.SymbolGroup symbolGroup, string strFilter, ImageType imageType)
        {
            try
            {
                // A null group leaves the list empty.
                if (symbolGroup != null)
                {
                    // A drawing thread from an earlier rebuild is aborted before new rows are
                    // made.
                    if (m_thread != null && m_thread.ThreadState == System.Threading.ThreadState.Running)
                    {
                        m_thread.Abort();
                        m_thread = null;
                    }
                    int imageSize = GetImageSize(imageType);
                    // The worker gets a copy of the GeoStyle with the marker size set to the
                    // thumbnail size, so rendering does not touch m_geoStyle.
                    GeoStyle style = new SuperMap.Data.GeoStyle(m_geoStyle);
                    style.MarkerSize = new Size2D(imageSize, imageSize);
                    // System symbols are added only for a root group, and only when
                    // SystemSymbolShown is set. Their rows come first and already carry images.
                    if (symbolGroup.Parent == null && m_isSystemSymbolShown)
                    {
                        // 绘制系统符号
                        DrawSystemSymbol(strFilter, imageType);
                    }

                    Symbol symbol = null;
                    int filterID = int.MinValue;
                    int.TryParse(strFilter, out filterID);
                    // Null entries in the group are noted during the scan and removed after it, so
                    // the loop's indices stay valid while it runs.
                    List<int> removeIndexs = new List<int>();
                    List<Symbol> curGroupSymbols = new List<Symbol>();
                    int nsymbolGroupCount = symbolGroup.Count;
                    for (int i = 0; i < nsymbolGroupCount; i++)
                    {
                        symbol = symbolGroup[i];
                        if (symbol == null)
                        {
                            removeIndexs.Add(i);
                            continue;
                        }
                        // A symbol gets a row only when all three checks pass. Marker, Line and
                        // Fill need the Symbol2D flag. Bar3D, Pie3D, LineSpecial3D, LinePattern
                        // and FillGradient need Symbol3D. A symbol selector for point styles also
                        // rejects Pie3D, LinePattern, LineSpecial3D and FillGradient. For example,
                        // with Symbol3D off a Bar3D symbol passes the first check but fails the
                        // second.
                        if (((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.Symbol2D) == SuperMap.UI.DisplaySymbolType.Symbol2D
                            || (symbol.Type != SymbolType.Marker && symbol.Type != SymbolType.Line
                            && symbol.Type != SuperMap.Data.SymbolType.Fill))
                            && ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.Symbol3D) == SuperMap.UI.DisplaySymbolType.Symbol3D
                            || (symbol.Type != SuperMap.Data.SymbolType.Bar3D && symbol.Type != SuperMap.Data.SymbolType.Pie3D
                            && symbol.Type != SuperMap.Data.SymbolType.LineSpecial3D && symbol.Type != SuperMap.Data.SymbolType.LinePattern
                            && symbol.Type != SuperMap.Data.SymbolType.FillGradient)
                            )
                            && (!this.IsSymbolSelector || this.StyleType != SuperMap.UI.StyleType.PointStyle
                                                            || (symbol.Type != SuperMap.Data.SymbolType.Pie3D && symbol.Type != SuperMap.Data.SymbolType.LinePattern
                                                                 && symbol.Type != SuperMap.Data.SymbolType.LineSpecial3D && symbol.Type != SuperMap.Data.SymbolType.FillGradient
                                                                )
                                                        )
                            )
                        {
                            // A non-empty filter keeps a symbol when its name or decimal ID
                            // contains the text, with case counting. For example, "12" keeps ID
                            // 112 and a symbol named "A12".
                            if (strFilter != null && strFilter.Length > 0)
                            {
                                if (!symbol.Name.Contains(strFilter) && !symbol.ID.ToString().Contains(strFilter))
                                {
                                    continue;
                                }

                                // New rows get no ImageIndex and no text. The drawing thread or
                                // OnDrawItem supplies both later.
                                ListViewItem listItem = new ListViewItem();
                                listItem.Tag = symbol.ID;
                                listItem.ToolTipText = GetToolTipTextOfItem(symbol.ID, symbol.Name);
                                listItem.SubItems.Add(symbol.ID.ToString());
                                listItem.SubItems.Add(symbolGroup.Name);
                                m_listViewItems.Add(listItem);
                                curGroupSymbols.Add(symbol);
                            }
                            else
                            {
                                ListViewItem listItem = new ListViewItem();
                                listItem.Tag = symbol.ID;
                                listItem.ToolTipText = GetToolTipTextOfItem(symbol.ID, symbol.Name);
                                listItem.SubItems.Add(symbol.ID.ToString());
                                listItem.SubItems.Add(symbolGroup.Name);
                                m_listViewItems.Add(listItem);
                                curGroupSymbols.Add(symbol);
                            }
                        }
                    }
                    // The thread is started only when at least one group symbol got a row. It
                    // receives the symbols, the view's ImageType and the styled copy.
                    if (curGroupSymbols.Count > 0)
                    {
                        if (m_thread != null && m_thread.ThreadState == System.Threading.ThreadState.Running)
                        {
                            m_thread.Abort();
                            m_thread = null;
                        }
                        object[] threadArgs = new object[3];
                        threadArgs[0] = curGroupSymbols;
                        threadArgs[1] = imageType;
                        threadArgs[2] = style;
                        m_thread = new System.Threading.Thread(ThreadDraw);
                        m_thread.Start(threadArgs);
                    }
                    // Removal runs from the highest index down, so each earlier recorded index
                    // still points at the same entry.
                    for (int i = removeIndexs.Count - 1; i >= 0; --i)
                    {
                        symbolGroup.RemoveItem(removeIndexs[i], 1);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // A row still without an image is rendered on demand. The symbol is found in the
            // group's library by the row's Tag, through the same cache the drawing thread fills,
            // and is appended to the current view's ImageList.
            if (e.Item.ImageIndex == -1)
            {
                try
                {
                    Symbol curSymbol = this.m_curSymbolGroup.Library.FindSymbol((int)e.Item.Tag);
                    ImageType imageType = GetProperImageType(this.View);
                    int imageSize = GetImageSize(imageType);

                    GeoStyle tempStyle = new SuperMap.Data.GeoStyle(m_geoStyle);
                    tempStyle.MarkerSize = new Size2D(imageSize, imageSize);
                    Bitmap bmpTemp = AddSingleSymbolToListView(
                        null, imageType, tempStyle, curSymbol);
                    ImageList imageList = GetImageList(imageType);
                    lock (imageList)
                    {
                        imageList.Images.Add(bmpTemp);
                        // The image was just appended, so its index is the last one in the list.
                        e.Item.ImageIndex = imageList.Images.Count - 1;
                    }
                    if (m_displaySymbolName)
                    {
                        e.Item.Text = curSymbol.Name;
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
            // With the image set, the item, column headers and sub-items are all left to the
            // default drawing.
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        /// <summary>
        /// Background worker started by FillCurGroupSymbol. It renders a thumbnail for every symbol
        /// that passed the filter into the cache for the current view type. It then assigns image
        /// indices to items that still have none. That second pass runs on the UI thread and is
        /// skipped once a newer worker has replaced this one.
        /// </summary>
        private void ThreadDraw(object threadArgs)
        {
            try
            {
                object[] curThreadArgs = (object[])threadArgs;
                List<Symbol> curSymbols = curThreadArgs[0] as List<Symbol>;
                ImageType imageType = (ImageType)curThreadArgs[1];
                GeoStyle style = curThreadArgs[2] as GeoStyle;
                Symbol symbol = null;
                // First pass, on the worker thread: renders or reuses a cached thumbnail for each
                // symbol. Only the dictionary is touched here.
                for (int i = 0; i < curSymbols.Count; i++)
                {
                    symbol = curSymbols[i];
                    this.AddSingleSymbolToListView(null, imageType, style, symbol);
                }
                // The thread is captured here so the UI pass can check whether it is still the
                // current worker.
                System.Threading.Thread worker = System.Threading.Thread.CurrentThread;
                // Invoke runs the pass on the UI thread and blocks the worker until it has
                // finished. There, ImageLists and rows may be changed safely from the control's
                // own thread.
                this.Invoke((MethodInvoker)delegate
                {
                    if (m_thread != worker)
                    {
                        return;
                    }
                    // Most rows hit the cache filled above. Each row without an image gets the
                    // next ImageList slot and, when names are shown, its symbol name.
                    foreach (ListViewItem listItem in m_listViewItems)
                    {
                        if (listItem.ImageIndex == -1)
                        {
                            symbol = m_curSymbolGroup.Library.FindSymbol((int)listItem.Tag);
                            Bitmap bitmap = AddSingleSymbolToListView(null, imageType, style,
                                symbol);
                            ImageList imagelist = GetImageList(imageType);
                            lock (imagelist)
                            {
                                imagelist.Images.Add(bitmap);
                                listItem.ImageIndex = imagelist.Images.Count - 1;
                            }
                            if (m_displaySymbolName)
                            {
                                listItem.Text = symbol.Name;
                            }
                        }
                    }
                });
            }
            catch (System.Exception ex)
            {
                // the list aborts its own drawing thread when it lets go of its images, whatever the thread is doing:
                // that is not reported, and an abort landing inside the report (the first trace line loads the
                // configuration, which wraps the abort in its own exception) does not get out of it; the abort
                // stays pending and ends the thread quietly
                try
                {
                    if ((System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) == 0)
                    {
                        TraceMessage.Show(ex);
                    }
                }
                catch (System.Exception) when ((System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
                {
                }
            }
        }

        private Bitmap AddSingleSymbolToListView(
            SymbolGroup sgroup, ImageType imageType, GeoStyle style, Symbol symbol)
        {
            Bitmap symbolImg = null;
            // sgroup does not affect the result. The bitmap comes from the cache for imageType
            // when present, or else is rendered and stored.
            Dictionary<int, Bitmap> dic = GetDicImages(imageType);
            // 绘制图片
            bool isCached;
            lock (dic)
            {
                isCached = dic.TryGetValue(symbol.GetHashCode(), out symbolImg);
            }
            if (!isCached)
            {
                // Markers, and line and fill symbols of exactly those types, are drawn through
                // this class's own drawers. Any other type goes through SymbolToBitmap. Each
                // branch first writes the symbol's ID into the caller's style, so that style is
                // changed.
                SymbolMarker symbolMarker = symbol as SymbolMarker;
                if (symbolMarker != null)
                {
                    style.MarkerSymbolID = symbol.ID;
                    symbolImg = DrawMarkerSymbol(m_resources, style, imageType,
                        symbolMarker);
                }
                else if (symbol.Type == SymbolType.Line)
                {
                    style.LineSymbolID = symbol.ID;
                    symbolImg = DrawSystemLineSymbol(m_resources, style, symbol.ID, imageType);
                }
                else if (symbol.Type == SymbolType.Fill)
                {
                    style.FillSymbolID = symbol.ID;
                    symbolImg = DrawSystemFillSymbol(m_resources, style, symbol.ID, imageType);
                }
                else
                {
                    symbolImg = SymbolToBitmap(symbol, style,
                        imageType);
                }
                if (symbolImg != null)
                {
                    // The rendered bitmap is copied into a new Bitmap and the original is
                    // disposed, so the cache keeps its own copy.
                    Bitmap bitmapTemp = new Bitmap(symbolImg);
                    symbolImg.Dispose();
                    symbolImg = bitmapTemp;
                }
                // The cache check above is released before this lock, so two threads can both
                // render the same symbol. The later write replaces the earlier bitmap without
                // disposing it.
                lock (dic)
                {
                    // A failed render stores null, so later lookups return null without trying
                    // again.
                    dic[symbol.GetHashCode()] = symbolImg;
                }
            }
            return symbolImg;
        }

        private void FillSymbolItemToListView(Bitmap bitmap, int symbolID, string symbolName,
            string groupName, ImageType imageType)
        {
            try
            {
                // Used for system symbols. The image is added at once, so OnDrawItem and the
                // drawing thread skip these rows.
                ImageList imageList = GetImageList(imageType);
                imageList.Images.Add(bitmap);
                int index = imageList.Images.Count - 1;

                ListViewItem listItem = new ListViewItem();
                if (listItem != null)
                {
                    listItem.ImageIndex = index;
                    listItem.Tag = symbolID;
                    if (m_displaySymbolName)
                    {
                        listItem.Text = symbolName;
                    }
                    listItem.ToolTipText = GetToolTipTextOfItem(symbolID, symbolName);
                    listItem.SubItems.Add(symbolID.ToString());
                    listItem.SubItems.Add(groupName);
                    m_listViewItems.Add(listItem);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        internal static string GetToolTipTextOfItem(int symbolID, string symbolName)
        {
            // Builds two lines: the number label followed by the ID, then the name label followed
            // by the name.
            StringBuilder aStrBuilder = new StringBuilder();
            aStrBuilder.Append(StringResources.String_SymbolNumber);
            aStrBuilder.Append(symbolID);
            aStrBuilder.Append(System.Environment.NewLine);
            aStrBuilder.Append(StringResources.String_SymbolName);
            aStrBuilder.Append(symbolName);

            return aStrBuilder.ToString();
        }

        private void DrawSystemSymbol(string strFilter, ImageType imageType)
        {
            // The system symbol set follows the library type of the current SymbolType. With no
            // library, no system symbols are added.
            if (SymbolLibrary is SymbolMarkerLibrary)
            {
                DrawSystemMarkerSymbol(strFilter, imageType);
            }
            else if (SymbolLibrary is SymbolLineLibrary)
            {
                DrawSystemLineSymbol(strFilter, imageType);
            }
            else if (SymbolLibrary is SymbolFillLibrary)
            {
                DrawSystemFillSymbol(strFilter, imageType);
            }
        }
        private static Bitmap DrawMarkerSymbol(Resources resources, GeoStyle geoStyle,
            ImageType imageType, SymbolMarker symbolMarker)
        {
            Bitmap bitmap = null;
            // The point sits at the marker's base point scaled to pixels. For example, base point
            // (0.5, 0.5) in a 48-pixel image gives (24, 24).
            Data.Point2D point2D = symbolMarker.BasePoint;
            int bitmapSize = GetImageSize(imageType);
            Data.GeoPoint aGeoPoint = new Data.GeoPoint(point2D.X * bitmapSize, point2D.Y * bitmapSize);
            try
            {
                // IDs of 0 or below are drawn at size 2×2. Otherwise the size is a quarter of the
                // image with integer division, so 48 gives 12, 40 gives 10 and 32 gives 8. A
                // raster marker whose first image is smaller than the thumbnail in both width and
                // height gets size 0. The size is written into the caller's geoStyle.
                if (geoStyle.MarkerSymbolID <= 0)
                {
                    geoStyle.MarkerSize = new Size2D(2, 2);
                }
                else
                {
                    SymbolMarkerType symbolMarkerType = ObjectsToolkit.GetSymbolMarkerType(symbolMarker);
                    double size = bitmapSize / 4;
                    if (symbolMarkerType == SymbolMarkerType.Raster)
                    {
                        Size imageSize = symbolMarker[0].ImageSize;
                        if (imageSize.Width < bitmapSize && imageSize.Height < bitmapSize)
                        {
                            size = 0;
                        }
                    }
                    geoStyle.MarkerSize = new Size2D(size, size);
                }
                // The point draws with a copy, taken after the size change.
                aGeoPoint.Style = new SuperMap.Data.GeoStyle(geoStyle);
                bitmap = new Bitmap(bitmapSize, bitmapSize);
                ObjectsToolkit.DrawBackground(bitmap, false);
                Toolkit.Draw(aGeoPoint, resources, bitmap);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                if (aGeoPoint != null)
                {
                    // The temporary point is released even when drawing throws. In that case null
                    // is returned.
                    aGeoPoint.Dispose();
                }
            }
            return bitmap;
        }

        private void DrawSystemMarkerSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                // With a filter set, the whole system marker block shows or hides according to
                // whether the resource text String_SymbolMarker_System0 contains it. It is not
                // tested per ID.
                bool canFltered = false;
                if (strFilter != null && strFilter.Length > 0)
                {
                    canFltered = StringResources.String_SymbolMarker_System0.Contains(strFilter);
                }
                else
                {
                    canFltered = true;
                }
                if (canFltered)
                {
                    GeoStyle style = new SuperMap.Data.GeoStyle(m_geoStyle);
                    // Only IDs -1 and 0 are drawn. SystemZero controls 0 and SystemUnZero controls
                    // -1. Names use id + 1, so -1 gets suffix 0 and 0 gets suffix 1.
                    for (int id = -1; id < 1; id++)
                    {
                        if (id == 0)
                        {
                            if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemZero) != SuperMap.UI.DisplaySymbolType.SystemZero)
                            {
                                continue;
                            }
                        }
                        else if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemUnZero) != SuperMap.UI.DisplaySymbolType.SystemUnZero)
                        {
                            continue;
                        }
                        style.MarkerSymbolID = id;
                        // Each system marker is drawn from a fresh SymbolMarker centred at base
                        // point (0.5, 0.5).
                        SymbolMarker symbolMarker = new SymbolMarker();
                        symbolMarker.BasePoint = new Data.Point2D(0.5, 0.5);
                        // 绘制图像
                        Bitmap imageBitmap = DrawMarkerSymbol(m_resources,
                            style, imageType, symbolMarker);

                        FillSymbolItemToListView(imageBitmap, id,
                            StringResources.String_SymbolMarker_System + (id + 1).ToString(), SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private static Bitmap DrawSystemLineSymbol(Resources resources,
            GeoStyle geoStyle, int lineID, ImageType imageType)
        {
            Bitmap bitmap = null;
            GeoLine geoLine = new GeoLine();
            try
            {
                // The line runs across the middle of the thumbnail, from the vertices of
                // SymbolVertexs.
                Point2Ds vertexes = new Point2Ds(SymbolVertexs(SymbolType.Line, imageType));
                geoLine.AddPart(vertexes);
                geoLine.Style = geoStyle;
                int bitmapSize = GetImageSize(imageType);
                // For ID 5 no line is drawn. The thumbnail shows String_SymbolMarker_NULL over the
                // background instead.
                if (lineID == 5)
                {
                    Rectangle eraseRect = new Rectangle(0, 0, bitmapSize, bitmapSize);
                    bitmap = new Bitmap(bitmapSize, bitmapSize);
                    ObjectsToolkit.DrawBackground(bitmap, false);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    DrawNULLText(graphics, eraseRect);
                    graphics.Dispose();
                }
                else
                {
                    // The copy carries the line ID and an opaque back fill, so the caller's style
                    // stays unchanged.
                    geoLine.Style = new SuperMap.Data.GeoStyle(geoStyle);
                    geoLine.Style.LineSymbolID = lineID;
                    geoLine.Style.FillBackOpaque = true;
                    bitmap = new Bitmap(bitmapSize, bitmapSize);
                    ObjectsToolkit.DrawBackground(bitmap, false);
                    Toolkit.Draw(geoLine, resources, bitmap);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                if (geoLine != null)
                {
                    geoLine.Dispose();
                }
            }
            return bitmap;
        }

        private void DrawSystemLineSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                Bitmap bitmap = null;
                string strTemp = string.Empty;
                // IDs run from 0 through SystemSymbolLineMaxID inclusive. SystemZero controls 0
                // and SystemUnZero controls the rest.
                for (int id = 0; id <= SuperMap.Data.SymbolLibrary.SystemSymbolLineMaxID; id++)
                {
                    if (id == 0)
                    {
                        if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemZero) != SuperMap.UI.DisplaySymbolType.SystemZero)
                        {
                            continue;
                        }
                    }
                    else if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemUnZero) != SuperMap.UI.DisplaySymbolType.SystemUnZero)
                    {
                        continue;
                    }
                    // The filter is matched against the display name, String_SymbolMarker_System
                    // followed by the ID. These names use the ID itself, unlike the marker names,
                    // which use id + 1.
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        strTemp = StringResources.String_SymbolMarker_System + id.ToString();
                        if (strTemp.Contains(strFilter))
                        {
                            bitmap = DrawSystemLineSymbol(m_resources, m_geoStyle, id, imageType);
                            FillSymbolItemToListView(bitmap, id,
                                StringResources.String_SymbolMarker_System + id.ToString(),
                                SymbolLibrary.RootGroup.Name, imageType);
                        }
                    }
                    else
                    {
                        bitmap = DrawSystemLineSymbol(m_resources, m_geoStyle, id, imageType);
                        FillSymbolItemToListView(bitmap, id,
                            StringResources.String_SymbolMarker_System + id.ToString(),
                            SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private static void DrawNULLText(Graphics graphics, Rectangle rect)
        {
            // Fills the rectangle inset by one pixel on each side, so for 48 pixels it fills 46×46
            // from (1, 1) and a one-pixel frame of background remains. The text is centred in red
            // in the dialog font.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            graphics.FillRectangle(SystemBrushes.Window, rect.Left + 1, rect.Top + 1, rect.Width - 2, rect.Height - 2);
            graphics.DrawString(StringResources.String_SymbolMarker_NULL, SystemFonts.DialogFont, Brushes.Red, rect, sf);
        }

        private static Bitmap DrawSystemFillSymbol(Resources resources, GeoStyle geoStyle,
            int fillID, ImageType imageType)
        {
            Bitmap bitmap = null;
            // The region is the closed, inset square from SymbolVertexs, drawn with a copy of the
            // caller's style.
            GeoRegion geoRegion = new GeoRegion();
            try
            {
                Point2Ds vertexes = new Point2Ds(SymbolVertexs(SymbolType.Fill, imageType));
                geoRegion.AddPart(vertexes);
                int bitmapSize = GetImageSize(imageType);
                geoRegion.Style = new SuperMap.Data.GeoStyle(geoStyle);
                // For ID 1 no fill is drawn. The thumbnail shows String_SymbolMarker_NULL over the
                // background instead.
                if (fillID == 1)
                {
                    bitmap = new Bitmap(bitmapSize, bitmapSize);
                    ObjectsToolkit.DrawBackground(bitmap, true);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    Rectangle eraseRect = new Rectangle(0, 0, bitmapSize, bitmapSize);
                    DrawNULLText(graphics, eraseRect);
                    graphics.Dispose();
                }
                else
                {
                    // The bitmap is painted in the window colour before the background call and
                    // the region drawing, and the region's outline uses line symbol 5.
                    bitmap = new Bitmap(bitmapSize, bitmapSize);
                    Graphics gTemp = Graphics.FromImage(bitmap);
                    Rectangle rectFill = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    SolidBrush sbWindow = new SolidBrush(SystemColors.Window);
                    gTemp.FillRectangle(sbWindow, rectFill);
                    ObjectsToolkit.DrawBackground(bitmap, true);
                    geoRegion.Style.FillSymbolID = fillID;
                    geoRegion.Style.LineSymbolID = 5;
                    Toolkit.Draw(geoRegion, resources, bitmap);
                    gTemp.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                if (geoRegion != null)
                {
                    geoRegion.Dispose();
                }
            }
            return bitmap;
        }

        private void DrawSystemFillSymbol(string strFilter, ImageType imageType)
        {
            try
            {
                Bitmap bitmap = null;
                string strTemp = string.Empty;
                // IDs run from 0 through SystemSymbolFillMaxID inclusive. The flag and filter
                // rules match the line version.
                for (int id = 0; id <= SymbolLibrary.SystemSymbolFillMaxID; id++)
                {
                    if (id == 0)
                    {
                        if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemZero) != SuperMap.UI.DisplaySymbolType.SystemZero)
                        {
                            continue;
                        }
                    }
                    else if ((this.DisplaySymbolType & SuperMap.UI.DisplaySymbolType.SystemUnZero) != SuperMap.UI.DisplaySymbolType.SystemUnZero)
                    {
                        continue;
                    }
                    if (strFilter != null && strFilter.Length > 0)
                    {
                        strTemp = StringResources.String_SymbolMarker_System + id.ToString();
                        if (strTemp.Contains(strFilter))
                        {
                            bitmap = DrawSystemFillSymbol(m_resources, m_geoStyle, id, imageType);
                            FillSymbolItemToListView(bitmap, id,
                                StringResources.String_SymbolMarker_System + id.ToString(),
                                SymbolLibrary.RootGroup.Name, imageType);
                        }
                    }
                    else
                    {
                        bitmap = DrawSystemFillSymbol(m_resources, m_geoStyle, id, imageType);
                        FillSymbolItemToListView(bitmap, id,
                            StringResources.String_SymbolMarker_System + id.ToString(),
                            SymbolLibrary.RootGroup.Name, imageType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            try
            {

                base.OnVirtualItemsSelectionRangeChanged(e);
                // Selecting a range in virtual mode is handed to OnSelectedIndexChanged, so
                // m_symbolIDs and SymbolID follow range selections as well. Deselecting a range
                // does not do this.
                if (e.IsSelected)
                {
                    OnSelectedIndexChanged(new EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                // The ID list is rebuilt from scratch. An empty selection leaves it empty and
                // keeps SymbolID as it is.
                this.m_symbolIDs.Clear();
                if (SelectedIndices.Count > 0)
                {
                    int iId = -1;
                    // With reset off, the SymbolID assignment below does not collapse the
                    // collected IDs. For example, rows tagged 3 and 7 give m_symbolIDs [3, 7] and
                    // SymbolID 3.
                    m_isNeedReset = false;
                    foreach (int index in SelectedIndices)
                    {
                        if (m_listViewItems[index].Tag != null)
                        {
                            iId = Convert.ToInt32(m_listViewItems[index].Tag);
                        }
                        else
                        {
                            // A row without a Tag falls back to the group symbol at the same index
                            // as the row.
                            iId = this.m_curSymbolGroup[index].ID;
                        }
                        this.m_symbolIDs.Add(iId);
                    }
                    if (m_listViewItems[SelectedIndices[0]].Tag != null)
                    {
                        SymbolID = Convert.ToInt32(m_listViewItems[SelectedIndices[0]].Tag);
                    }
                    else
                    {
                        SymbolID = this.m_curSymbolGroup[SelectedIndices[0]].ID;
                    }
                    m_isNeedReset = true;
                }
                base.OnSelectedIndexChanged(e);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        protected override void OnResize(EventArgs e)
        {
            // The whole control is repainted before the base resize handling runs.
            this.Refresh();
            base.OnResize(e);
        }

        private void ReleaseAllImages(ImageList imageList)
        {
            try
            {
                // Each image is disposed and then the list is cleared. Any exception is traced,
                // and the rest of the work is skipped.
                foreach (Image image in imageList.Images)
                {
                    image.Dispose();
                }
                imageList.Images.Clear();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
    }
}
