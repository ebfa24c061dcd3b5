/*
 * Virtual-mode ListView that shows symbol entries. It keeps its own SymbolListViewItem list and
 * hands items to the control in OnRetrieveVirtualItem. Each item's picture comes from its
 * SymbolInfo in one of three sizes; three ImageLists hold these pictures, and m_imageList points
 * at the one for the current view, which ChangeView rebuilds. Refresh clears and re-adds the
 * items, reselecting any entry whose ID and LibraryKey match the saved m_selectedSymbolInfos;
 * OnSelectedIndexChanged otherwise rebuilds that saved list from the live selection. An optional
 * find mode buffers typed characters with a short timer and adds them to a FindControl. SymbolInfo
 * and SymbolListViewItem are the data holders behind each row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号列表视图类,主要用于服务符号库符号显示等。
    /// </summary>
    internal class SymbolsListView : ListView
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public SymbolsListView()
        {
            //初始化成员
            this.m_listViewItems = new List<SymbolListViewItem>();
            // The saved selection is kept apart from the control's own SelectedIndices so it can
            // be reapplied after the items are rebuilt.
            this.m_selectedSymbolInfos = new List<SymbolInfo>();

            this.m_imageListLarge = new ImageList();
            // Each view has its own list of square images at a fixed size (48, 40 and 32 pixels)
            // with 24-bit color depth.
            this.m_imageListLarge.ImageSize = new Size(LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE);
            this.m_imageListLarge.ColorDepth = ColorDepth.Depth24Bit;

            this.m_imageListList = new ImageList();
            this.m_imageListList.ImageSize = new Size(LIST_IMAGE_SIZE, LIST_IMAGE_SIZE);
            this.m_imageListList.ColorDepth = ColorDepth.Depth24Bit;

            this.m_imageListDetail = new ImageList();
            this.m_imageListDetail.ImageSize = new Size(DETAIL_IMAGE_SIZE, DETAIL_IMAGE_SIZE);
            this.m_imageListDetail.ColorDepth = ColorDepth.Depth24Bit;

            // SetImageList at the end of the constructor assigns m_imageList; it is null until
            // then.
            this.m_imageList = null;
            this.m_isUseFindFunction = false;
            this.m_findControl = null;
            this._curFindText = string.Empty;
            // Find-mode state stays empty until IsUseFindFunction is first set to true.
            this._timer = null;


            //----属性设置
            this.FullRowSelect = true;
            this.ShowItemToolTips = true;
            // In virtual mode the control holds no items itself; it asks OnRetrieveVirtualItem for
            // each index below VirtualListSize.
            this.VirtualMode = true;

            //避免对象失效空背景显示灰色带把图片覆盖
            this.HideSelection = true;

            //----排版模式设置
            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            // Starts in LargeIcon, matching the SetImageList call at the end of the constructor.
            this.View = View.LargeIcon;

            //用于搜索模式
            this.Columns.Add(SuperMap.UI.Properties.StringResources.String_Name, 200, HorizontalAlignment.Left);
            // The columns line up with the item text and the two sub-items added in AddSymbolItem:
            // the name, the ID, and then Path under the third column.
            this.Columns.Add(SuperMap.UI.Properties.StringResources.String_SymbolID, 100, HorizontalAlignment.Left);
            this.Columns.Add(SuperMap.UI.Properties.StringResources.String_BelongToSymbolGroup, 100, HorizontalAlignment.Left);

            // Binds the 48-pixel list as LargeImageList and makes it m_imageList.
            this.SetImageList(View);
        }

        #endregion

        #region 公开的属性
        /// <summary>
        /// 控件上选中的符号
        /// </summary>
        public List<SymbolInfo> SelectedSymbolInfos
        {
            get
            {
                // Returns the live list, not a copy; OnSelectedIndexChanged clears and refills
                // this same instance.
                return m_selectedSymbolInfos;
            }
            set
            {
                // The assigned list is used directly, so later selection changes clear and refill
                // the caller's list.
                m_selectedSymbolInfos = value;
            }
        }
        #endregion

        #region 公开的方法
        /// <summary>
        /// 向列表控件中添加一个符号。
        /// </summary>
        /// <param name="symbolInfo">要添加的符号。</param>
        public void AddSymbolItem(SymbolInfo symbolInfo)
        {
            SymbolListViewItem item = new SymbolListViewItem();
            // Text holds the name; the ID and Path sub-items feed the Details columns.
            item.Text = symbolInfo.Name;
            item.SymbolInfo = symbolInfo;

            //供Details模式排序使用
            item.SubItems.Add(symbolInfo.ID.ToString());
            item.SubItems.Add(symbolInfo.Path);

            // The image for the current view is appended, so an item's ImageIndex equals its
            // image's position. For example, the tenth item added gets index 9.
            m_imageList.Images.Add(GetSymbolImage(symbolInfo, View));
            item.ImageIndex = m_imageList.Images.Count - 1;

            // The item is stored before the selection check, so Count - 1 below is this item's
            // index.
            m_listViewItems.Add(item);

            //判断是否将当前选中项显示
            foreach (var info in m_selectedSymbolInfos)
            {
                // A symbol counts as previously selected only when both ID and LibraryKey match,
                // so equal IDs in different libraries are not confused.
                if (info.ID == symbolInfo.ID && info.LibraryKey == symbolInfo.LibraryKey)
                {
                    // The flag stops OnSelectedIndexChanged from clearing m_selectedSymbolInfos
                    // during this reselection, so later matches in the same Refresh can still be
                    // found.
                    m_isRestoringSelection = true;
                    try
                    {
                        // The virtual size must already include the new index before that index
                        // can be selected. For example, for the fourth item VirtualListSize
                        // becomes 4 and index 3 is selected.
                        this.VirtualListSize = m_listViewItems.Count;
                        this.SelectedIndices.Add(m_listViewItems.Count - 1);
                    }
                    finally
                    {
                        // Reset in finally so an exception while selecting cannot leave later user
                        // selections unrecorded.
                        m_isRestoringSelection = false;
                    }
                    // Stops at the first match, since one saved entry is enough to select this
                    // item.
                    break;
                }
            }
        }
        /// <summary>
        /// 重置控件项
        /// </summary>
        /// <param name="listSymbolInfo">所需添加的符号信息集合</param>
        public void Refresh(List<SymbolInfo> listSymbolInfo)
        {
            // Empties the items, the image lists and the virtual size first, so item and image
            // indices restart at 0.
            this.ClearAll();

            foreach (SymbolInfo symbolInfo in listSymbolInfo)
            {
                this.AddSymbolItem(symbolInfo);
            }

            //通知控件更新界面
            this.VirtualListSize = m_listViewItems.Count;

            // Applies only when a saved entry was restored: focus goes to the first selected item
            // and the view scrolls to the last one.
            if (this.SelectedIndices.Count > 0)
            {
                this.FocusedItem = this.Items[SelectedIndices[0]];
                this.EnsureVisible(SelectedIndices[SelectedIndices.Count - 1]);
            }
        }
        /// <summary>
        /// 清除所有符号
        /// </summary>
        public void ClearAll()
        {
            //清除列表中的图标
            m_listViewItems.Clear();
            // Set to zero right after the clear so the control stops requesting items that no
            // longer exist.
            this.VirtualListSize = 0;

            //释放图标
            this.ReleaseAllImages(this.m_imageListLarge);
            // All three lists are released, not just the current one, so images from an earlier
            // view do not linger.
            this.ReleaseAllImages(this.m_imageListList);
            this.ReleaseAllImages(this.m_imageListDetail);
        }
        #endregion

        #region 受保护的方法
        /// <summary>
        /// 需要显示节点数据时触发此函数
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            // Calls base first so RetrieveVirtualItem subscribers run before the item is assigned
            // here.
            base.OnRetrieveVirtualItem(e);

            // With no items, e.Item is left unset.
            if (m_listViewItems == null || m_listViewItems.Count == 0)
                return;

            // The index maps straight into m_listViewItems, so the order of that list is the
            // display order.
            e.Item = m_listViewItems[e.ItemIndex];

            if (e.ItemIndex == m_listViewItems.Count)
            {
                //填充结束释放
                m_listViewItems = null;
            }
        }
        #endregion

        #region 内部的属性
        internal bool IsUseFindFunction
        {
            get { return m_isUseFindFunction; }
            set
            {
                m_isUseFindFunction = value;
                // Setup runs only the first time find mode is turned on. Turning it off later
                // leaves the control, the timer and the handlers in place, and each handler checks
                // the flag instead.
                if (m_isUseFindFunction && m_findControl == null)
                {
                    this.InitializeFindControl();
                    _curFindText = string.Empty;

                    //用于定时信息显示
                    _timer = new Timer();
                    // A 100 ms quiet period: keystrokes that arrive closer together are batched
                    // into a single append.
                    _timer.Interval = 100;
                    _timer.Tick += new EventHandler(_timer_Tick);

                    // KeyPress collects the characters; KeyDown filters the keys that must not
                    // reach KeyPress.
                    this.KeyPress += new KeyPressEventHandler(SymbolsListView_KeyPress);
                    this.KeyDown += new KeyEventHandler(SymbolsListView_KeyDown);
                }
            }
        }

        internal FindControl FindControl
        {
            get
            {
                // Returns null whenever find mode is off, even if a find control was created
                // earlier.
                if (m_isUseFindFunction)
                {
                    return m_findControl;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 获取所有的符号信息。
        /// </summary>
        /// <returns>所有的符号信息。</returns>
        internal SymbolInfo[] GetAllSymbolInfo()
        {
            // Follows the order of m_listViewItems, which is the display order.
            List<SymbolInfo> infos = new List<SymbolInfo>();
            foreach (SymbolListViewItem item in m_listViewItems)
            {
                infos.Add(item.SymbolInfo);
            }
            return infos.ToArray();
        }
        /// <summary>
        /// 检查指定显示模式的图片列表是否为空。
        /// </summary>
        /// <param name="view">显示模式</param>
        /// <returns>图片列表为空时返回 true</returns>
        internal bool CheckImageListIsEmpty(System.Windows.Forms.View view)
        {
            // Views other than Details, LargeIcon and List fall through and report false.
            bool isEmpty = false;
            switch (view)
            {
                case View.Details:
                    isEmpty = this.m_imageListDetail.Images.Count == 0;
                    break;
                case View.LargeIcon:
                    isEmpty = this.m_imageListLarge.Images.Count == 0;
                    break;
                case View.List:
                    isEmpty = this.m_imageListList.Images.Count == 0;
                    break;
            }
            return isEmpty;
        }

        /// <summary>
        /// 改变当前控件视图状态
        /// </summary>
        /// <param name="view">视图模式</param>
        public void ChangeView(View view)
        {
            // Does nothing when the view is unchanged. Otherwise it switches the target list,
            // refills it for every item, and only then changes View, so the bound list already
            // holds the matching images when the view switches.
            if (this.View != view)
            {
                this.SetImageList(view);

                this.BuildImageList(view);
                this.View = view;
            }
        }
        #endregion

        #region 私有的方法

        /// <summary>
        /// 根据显示模式生成符号的图片列表
        /// </summary>
        /// <param name="view">显示模式</param>
        private void BuildImageList(View view)
        {
            // Only the target list is cleared. ImageIndex values are reassigned in item order, so
            // item i points at image i.
            this.ReleaseAllImages(m_imageList);

            foreach (var item in m_listViewItems)
            {
                m_imageList.Images.Add(GetSymbolImage(item.SymbolInfo, view));
                item.ImageIndex = m_imageList.Images.Count - 1;
            }
        }

        /// <summary>
        /// 获取对应的显示模式图片
        /// </summary>
        /// <param name="symbolInfo">符号信息</param>
        /// <param name="view">显示模式</param>
        /// <returns>对应的显示模式图片</returns>
        private Image GetSymbolImage(SymbolInfo symbolInfo, View view)
        {
            Image image = null;
            // Any other view returns null.
            switch (view)
            {
                case View.Details:
                    image = symbolInfo.ImageDetails;
                    break;
                case View.LargeIcon:
                    image = symbolInfo.ImageLarge;
                    break;
                case View.List:
                    image = symbolInfo.ImageList;
                    break;
            }
            return image;
        }
        /// <summary>
        /// 根据显示模式选中对应的图片集合
        /// </summary>
        /// <param name="view">显示模式</param>
        private void SetImageList(View view)
        {
            // Details and List both bind through SmallImageList, each replacing the other. Other
            // views leave m_imageList unchanged.
            switch (view)
            {
                case View.Details:
                    m_imageList = m_imageListDetail;
                    this.SmallImageList = m_imageListDetail;
                    break;
                case View.LargeIcon:
                    m_imageList = m_imageListLarge;
                    this.LargeImageList = m_imageListLarge;
                    break;
                case View.List:
                    m_imageList = m_imageListList;
                    this.SmallImageList = m_imageListList;
                    break;
            }
        }
        /// <summary>
        /// 释放图片资源
        /// </summary>
        /// <param name="imageList">An entity class that encapsulates System.Windows.Forms.ImageList</param>
        private void ReleaseAllImages(ImageList imageList)
        {
            if (imageList != null)
            {
                // Exceptions while disposing or clearing are caught and reported through
                // TraceMessage.Show, so a failing image does not abort the caller's clear.
                try
                {
                    foreach (Image image in imageList.Images)
                    {
                        // Each image is disposed before the collection is cleared.
                        image.Dispose();
                    }
                    imageList.Images.Clear();
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }


        /// <summary>
        /// 初始化查找控件
        /// </summary>
        private void InitializeFindControl()
        {
            m_findControl = new FindControl();
            // Anchored to the bottom-left and placed 3 pixels above the list's bottom edge,
            // measured at the list's height when this runs.
            m_findControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            m_findControl.Label = SuperMap.UI.Properties.StringResources.String_LabelFind;
            m_findControl.TabIndex = 1;
            // Hidden until the first batch of typed characters is added, or until a caller shows
            // it.
            m_findControl.Visible = false;
            m_findControl.Location = new System.Drawing.Point(0, this.Height - m_findControl.Height - 3);
            this.Controls.Add(this.m_findControl);
        }

        /// <summary>
        /// 定时器Tick事件,实现查找定位功能，定时向查找文本框中填充文本
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (m_isUseFindFunction)
            {
                // The first batch of typing reveals and focuses the find box; later ticks only
                // append.
                if (!m_findControl.Focused)
                {
                    m_findControl.Visible = true;
                    m_findControl.Focus();
                }

                // Appends the whole buffer at once. For example, 'a' and then 'b' typed within 100
                // ms arrive as "ab" in one tick.
                m_findControl.Text += _curFindText;
                _curFindText = string.Empty;
                // One-shot: the timer is stopped after each flush and restarted by the next key
                // press.
                _timer.Stop();
            }
        }


        /// <summary>
        /// 主要实现查找控件开启后跳转到指定的行的操作
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        private void SymbolsListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only while the list itself has focus.
            if (m_isUseFindFunction && this.Focused)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape hides the find box and empties it.
                    m_findControl.Visible = false;
                    m_findControl.Text = string.Empty;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Return || e.Alt || e.Control)
                {
                    // Suppressing these keys prevents a KeyPress, so Backspace, Enter and Alt or
                    // Ctrl combinations never get buffered as find text.
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// 获取查找文本
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        private void SymbolsListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_isUseFindFunction)
            {
                // Stopping and then starting restarts the 100 ms countdown, so the buffer is
                // flushed only after typing pauses.
                _timer.Stop();
                _curFindText += e.KeyChar.ToString();
                _timer.Start();
                // Marked handled so the character skips default processing.
                e.Handled = true;
            }
        }

        #endregion

        #region 类成员变量

        //图标大小
        internal static readonly int LARGE_IMAGE_SIZE = 48;
        /// <summary>
        /// Pixel edges of the square images: 48 for LargeIcon, 40 for List and 32 for Details,
        /// applied in the constructor.
        /// </summary>
        internal static readonly int LIST_IMAGE_SIZE = 40;
        internal static readonly int DETAIL_IMAGE_SIZE = 32;

        /// <summary>
        /// The selection that survives Refresh; new items are matched against it by ID and
        /// LibraryKey.
        /// </summary>
        private List<SymbolInfo> m_selectedSymbolInfos;
        private FindControl m_findControl; //用于查找的控件

        private Timer _timer; //用于查找的定时器

        /// <summary>
        /// 记录查找文本
        /// </summary>
        private string _curFindText;

        /// <summary>
        /// 列表项集合
        /// </summary>
        internal List<SymbolListViewItem> m_listViewItems;

        private ImageList m_imageListLarge;
        private ImageList m_imageListList;
        private ImageList m_imageListDetail;
        /// <summary>
        /// Alias of whichever of the three lists the current view uses; it is never disposed on its
        /// own.
        /// </summary>
        private ImageList m_imageList;

        //是否使用查找功能
        private bool m_isUseFindFunction;

        //是否正在恢复已保存的选中项
        private bool m_isRestoringSelection;


        #endregion

        #region 成员方法
        #region 重载
        /// <summary>
        /// 重载释放对象
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the image references held by the saved and listed SymbolInfo objects before
            // the image lists are torn down.
            if (m_selectedSymbolInfos != null)
            {
                foreach (var info in m_selectedSymbolInfos)
                {
                    info.ImageLarge = null;
                    info.ImageList = null;
                    info.ImageDetails = null;
                }
                m_selectedSymbolInfos.Clear();
                m_selectedSymbolInfos = null;
            }

            if (m_listViewItems != null)
            {
                foreach (SymbolListViewItem item in m_listViewItems)
                {
                    item.SymbolInfo.ImageLarge = null;
                    item.SymbolInfo.ImageList = null;
                    item.SymbolInfo.ImageDetails = null;
                }
                m_listViewItems.Clear();
                m_listViewItems = null;
            }

            if (m_imageList != null)
            {
                // Only the alias is cleared; the list it points to is one of the three disposed
                // below.
                m_imageList = null;
            }

            if (m_imageListLarge != null)
            {
                // The images are disposed one by one before the ImageList itself is disposed.
                this.ReleaseAllImages(m_imageListLarge);
                m_imageListLarge.Dispose();
                m_imageListLarge = null;
            }

            if (m_imageListList != null)
            {
                this.ReleaseAllImages(m_imageListList);
                m_imageListList.Dispose();
                m_imageListList = null;
            }

            if (m_imageListDetail != null)
            {
                this.ReleaseAllImages(m_imageListDetail);
                m_imageListDetail.Dispose();
                m_imageListDetail = null;
            }


            base.Dispose(disposing);
        }
        #endregion

        #region 公开
        #endregion

        #region 受保护的
        /// <summary>
        /// 切换Item的选中状态。
        /// </summary>
        /// <param name="e">事件。</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Rebuilt from SelectedIndices so m_selectedSymbolInfos mirrors the current selection
            // before the base raises SelectedIndexChanged to subscribers.
            // While a saved selection is being restored, the saved list is kept as it is.
            if (!m_isRestoringSelection)
            {
                m_selectedSymbolInfos.Clear();
                foreach (int index in this.SelectedIndices)
                {
                    // Virtual index i corresponds to m_listViewItems[i].
                    m_selectedSymbolInfos.Add(m_listViewItems[index].SymbolInfo);
                }
            }
            base.OnSelectedIndexChanged(e);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// 符号信息类。
    /// </summary>
    internal class SymbolInfo
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public SymbolInfo()
        {
            // ID starts at -1 and the strings start empty. LibraryKey is not set here and stays
            // null until assigned.
            this.m_id = -1;
            this.m_name = string.Empty;
            this.m_path = string.Empty;
            this.m_imageLarge = null;
            this.m_imageList = null;
            this.m_imageDetails = null;
        }
        #endregion

        #region 公开的属性
        /// <summary>
        /// 符号 ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// 符号名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// 符号路径
        /// </summary>
        public string Path
        {
            get
            {
                return m_path;
            }
            set
            {
                m_path = value;
            }
        }

        /// <summary>
        /// 符号库的主键值。
        /// </summary>
        public string LibraryKey
        {
            get
            {
                return m_libraryKey;
            }
            set
            {
                m_libraryKey = value;
            }
        }

        /// <summary>
        /// 大图标
        /// </summary>
        public Image ImageLarge
        {
            get
            {
                return m_imageLarge;
            }
            set
            {
                // Images are plain references: AddSymbolItem and BuildImageList read them into the
                // ImageLists, and SymbolsListView.Dispose sets them to null.
                m_imageLarge = value;
            }
        }

        /// <summary>
        /// 小图标
        /// </summary>
        public Image ImageList
        {
            get
            {
                return m_imageList;
            }
            set
            {
                m_imageList = value;
            }
        }

        /// <summary>
        /// Details 的图标
        /// </summary>
        public Image ImageDetails
        {
            get
            {
                return m_imageDetails;
            }
            set
            {
                m_imageDetails = value;
            }
        }

        #endregion

        #region 成员变量
        private int m_id;
        private string m_name;
        private string m_path;
        private string m_libraryKey;
        private Image m_imageLarge;
        private Image m_imageList;
        private Image m_imageDetails;
        #endregion
    }

    /// <summary>
    /// 符号列表视图项类。
    /// </summary>
    internal class SymbolListViewItem : ListViewItem
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public SymbolListViewItem()
        {
            // Starts without a SymbolInfo; AddSymbolItem assigns one before the item is stored.
            m_symbolInfo = null;
        }
        #endregion

        #region 公开的属性
        /// <summary>
        /// 符号信息
        /// </summary>
        internal SymbolInfo SymbolInfo
        {
            get
            {
                return m_symbolInfo;
            }
            set
            {
                m_symbolInfo = value;
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Links the row back to its symbol; OnSelectedIndexChanged and GetAllSymbolInfo read it.
        /// </summary>
        private SymbolInfo m_symbolInfo;
        #endregion
    }
}
