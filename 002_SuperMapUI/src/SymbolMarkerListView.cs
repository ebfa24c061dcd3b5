/*
 * Shows marker symbols as 48-pixel icons in a single-select ListView that runs in virtual mode.
 * Each symbol is rendered to a bitmap around one centred vertex. When its ID is in the
 * associated-ID list the bitmap gets a corner badge, and when it belongs to a group it gets a
 * source badge. The bitmap then goes into the control's image list, paired with a ListViewItem
 * whose Tag holds the symbol ID. Positions in m_listViewItems serve as the list's item indexes,
 * and VirtualListSize is set from that list's count. Set SymbolList, OriginSelID and
 * ListAssociatedIDs before calling RefreshList, because badges and the starting selection are
 * decided while the items are built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
using Environment = System.Environment;

namespace SuperMap.UI
{
    /// <summary>
    /// 内置标注符号选择器列表视图
    /// </summary>
    internal class SymbolMarkerListView : ListView
    {
        /// <summary>
        /// 大图标尺寸
        /// </summary>
        private static int LARGE_IMAGE_SIZE = 48;

        #region 字段声明
        /// <summary>
        /// 符号库中的符号集合
        /// </summary>
        private List<Symbol> m_symbols;
        /// <summary>
        /// 起始选中的符号ID
        /// </summary>
        private int m_OriginSelID = -1;
        /// <summary>
        /// 当前选中的符号ID
        /// </summary>
        private int m_selSymbolID = -1;
        /// <summary>
        /// 符号匹配的列表视图项集合
        /// </summary>
        private List<ListViewItem> m_listViewItems;
        /// <summary>
        /// 关联符号ID提示信息字符串
        /// </summary>
        private string m_toolTipTextOfNumber;
        /// <summary>
        /// 关联符号名称提示信息字符串
        /// </summary>
        private string m_toolTipTextOfName;
        /// <summary>
        /// 联关联符号的ID集合
        /// </summary>
        private List<int> m_listAssociatedIDs;
        /// <summary>
        /// 显示符号图片的图像列表对象
        /// </summary>
        private ImageList m_imageList;
        /// <summary>
        /// 选中列表项索引
        /// </summary>
        private int m_selectedItemIndex = -1;
        #endregion

        #region 事件
        /// <summary>
        /// Raised from OnSelectedIndexChanged with the newly selected symbol ID, and only when an
        /// item is selected; clearing the selection resets the ID without raising it.
        /// </summary>
        public event SymbolIDChangedEventHandler SymbolIDChanged;
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置符号列表
        /// </summary>
        public List<Symbol> SymbolList
        {
            get
            {
                return m_symbols;
            }
            set
            {
                // The current list is replaced, not cleared, so a list the caller got or passed
                // earlier keeps its contents. With null, an empty list takes its place.
                if (value != null)
                {
                    // Replacing the list does not rebuild the view; RefreshList must be called
                    // afterwards for the icons to follow.
                    m_symbols = value;
                }
                else
                {
                    m_symbols = new List<Symbol>();
                }
            }
        }

        /// <summary>
        /// 获取或设置起始选中的符号ID
        /// </summary>
        public int OriginSelID
        {
            get
            {
                return m_OriginSelID;
            }
            set
            {
                // Read by CreateListViewItem while items are built, so it must be set before
                // RefreshList to preselect that symbol; setting it alone changes nothing on
                // screen.
                m_OriginSelID = value;
            }
        }

        /// <summary>
        /// 获取选中的符号ID
        /// </summary>
        public int SymbolID
        {
            get
            {
                return m_selSymbolID;
            }
            set
            {
                // Writing this does not move the highlight, and RefreshSelection and
                // OnSelectedIndexChanged overwrite it; GetSelectedSymbol searches m_symbols with
                // this value, and -1 means nothing is selected.
                m_selSymbolID = value;
            }
        }

        /// <summary>
        /// 获取符号图片大小
        /// </summary>
        public int ImageSize
        {
            get
            {
                return LARGE_IMAGE_SIZE;
            }
        }
        /// <summary>
        /// 获取列表项集合
        /// </summary>
        internal List<ListViewItem> ListViewItems
        {
            get
            {
                // Index i in this list is the item index the ListView reports, which is why
                // RefreshSelection and OnSelectedIndexChanged index it with SelectedIndices
                // directly.
                return m_listViewItems;
            }
        }

        /// <summary>
        /// 获取或设置符号提示信息
        /// </summary>
        public string ToolTipTextOfNumber
        {
            get
            {
                return m_toolTipTextOfNumber;
            }
            set
            {
                // Null or empty values are ignored, so the prefix keeps its previous text; the
                // prefix is only read when a tooltip is built, so existing items keep the old text
                // until they are rebuilt.
                if (!string.IsNullOrEmpty(value))
                {
                    m_toolTipTextOfNumber = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置符号名称提示信息
        /// </summary>
        public string ToolTipTextOfName
        {
            get
            {
                return m_toolTipTextOfName;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    m_toolTipTextOfName = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置关联的符号ID集合
        /// </summary>
        public List<int> ListAssociatedIDs
        {
            get
            {
                return m_listAssociatedIDs;
            }
            set
            {
                // The list is stored by reference, and each icon checks it at the moment it is
                // drawn, so a change shows only on the next RefreshList, AddItem or RefreshItem.
                m_listAssociatedIDs = value;
            }
        }
        #endregion

        /// <summary>
        /// 初始化标注符号控件列表视图类的新实例
        /// </summary>
        public SymbolMarkerListView()
        {
            m_imageList = new ImageList();
            // Every bitmap is rendered at LARGE_IMAGE_SIZE, so the image list uses the same size.
            m_imageList.ImageSize = new Size(LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE);
            m_imageList.ColorDepth = ColorDepth.Depth24Bit;
            m_listViewItems = new List<ListViewItem>();
            m_symbols = new List<Symbol>();
            m_toolTipTextOfNumber = StringResources.String_SymbolNumber;
            m_toolTipTextOfName = StringResources.String_SymbolName;

            this.MultiSelect = false;
            this.LabelEdit = false;
            this.Alignment = ListViewAlignment.Top;
            this.View = View.LargeIcon;
            this.LargeImageList = m_imageList;
            this.ShowItemToolTips = true;
            // In virtual mode the items are not placed in Items; the displayed count comes from
            // VirtualListSize, which the refresh and add/remove methods keep equal to
            // m_listViewItems.Count.
            this.VirtualMode = true;
            m_OriginSelID = -1;
            m_selSymbolID = -1;
            m_selectedItemIndex = -1;
            m_listAssociatedIDs = new List<int>();
        }

        #region 方法

        /// <summary>
        /// 释放所有的图片资源
        /// </summary>
        public void ReleaseAllImages()
        {
            // Run at the start of each full refresh so image indexes restart at 0, matching the
            // Count - 1 index that CreateListViewItem gives each new item.
            foreach (Image image in m_imageList.Images)
            {
                image.Dispose();
            }
            m_imageList.Images.Clear();
        }

        /// <summary>
        /// 释放列表视图的图像列表资源
        /// </summary>
        public void DisposeImageList()
        {
            // Nothing recreates m_imageList after this, and the control's LargeImageList still
            // points to it.
            m_imageList.Dispose();
        }

        /// <summary>
        /// 根据指定的符号ID重置选中项
        /// </summary>
        /// <param name="selID">符号的ID值</param>
        public void ResetSelectedItem(int selID)
        {
            // Clearing the index first means an ID that matches no item leaves the list with
            // nothing selected after RefreshSelection.
            m_selectedItemIndex = -1;
            m_OriginSelID = selID;
            // The scan runs from the end, so with duplicate tags the last match wins: tags [3, 7,
            // 3] and selID 3 give index 2, whereas GetIndexByID scanning forward would give 0.
            for (int i = m_listViewItems.Count - 1; i >= 0; i--)
            {
                if (selID == (int)m_listViewItems[i].Tag)
                {
                    m_selectedItemIndex = i;
                    break;
                }
            }
            RefreshSelection();
        }

        /// <summary>
        /// 刷新列表；当加载的标注库中的符号集合发生改变之后，调用此方法刷新视图上的数据。
        /// </summary>
        public void RefreshList()
        {
            // The images, items, list size and selection are all reset before the rebuild, so
            // image indexes and item indexes both start again from zero.
            ReleaseAllImages();
            // CreateListViewItem sets this index when it meets OriginSelID, so it must be cleared
            // first or a stale position would survive a refresh that no longer contains that
            // symbol.
            m_selectedItemIndex = -1;
            m_listViewItems.Clear();
            this.VirtualListSize = 0;
            this.SelectedIndices.Clear();

            // With no symbols the view stays empty and no selection is applied.
            if (m_symbols.Count > 0)
            {
                foreach (Symbol symbol in m_symbols)
                {
                    AddSymbolToListView(symbol);
                }

                // The size is set once after all items exist, so the control never asks for an
                // index that has not been built yet.
                this.VirtualListSize = m_listViewItems.Count;
                RefreshSelection();
            }
        }

        /// <summary>
        /// 分组的方式刷新列表。 
        /// </summary>
        /// <param name="dicGroups">符号的类别及数量</param>
        public void RefreshList(Dictionary<MarkerResourceSource, int> dicGroups)
        {
            // Same reset as the ungrouped RefreshList, for the same reason.
            ReleaseAllImages();
            m_selectedItemIndex = -1;
            m_listViewItems.Clear();
            this.VirtualListSize = 0;
            this.SelectedIndices.Clear();

            // A null dictionary leaves the view empty, just like an empty symbol list.
            if (m_symbols.Count > 0 && dicGroups != null)
            {
                int symbolIndex = 0;
                int symbolCount = 0;
                Symbol symbol = null;

                // Each count takes a consecutive run of m_symbols, in the order the dictionary
                // yields its keys. For example, {InlineMarkerLib: 3, MarkerLibrary: 2} with four
                // symbols tags symbols 0–2 as InlineMarkerLib and symbol 3 as MarkerLibrary.
                // Symbols past the total of the counts are not shown.
                foreach (MarkerResourceSource group in dicGroups.Keys)
                {
                    symbolCount += dicGroups[group];
                    // The loop has no initializer, so it resumes where the previous group stopped;
                    // a group with count 0 adds nothing.
                    for (; symbolIndex < symbolCount; symbolIndex++)
                    {
                        // Counts that add up to more than the number of symbols are cut off here
                        // instead of indexing past the end.
                        if (symbolIndex < m_symbols.Count)
                        {
                            symbol = m_symbols[symbolIndex];
                            AddSymbolToListView(symbol, group);
                        }
                    }
                }

                this.VirtualListSize = m_listViewItems.Count;
                RefreshSelection();
            }
        }

        /// <summary>
        /// 添加符号
        /// </summary>
        public void AddItem(Symbol symbol)
        {
            // Adds the symbol without a source badge and without a source line in its tooltip.
            AddItem(symbol, MarkerResourceSource.None);
        }

        public void AddItem(Symbol symbol, MarkerResourceSource group)
        {
            // The symbol is appended even when it is null, although AddSymbolToListView then
            // creates no item for it.
            m_symbols.Add(symbol);
            AddSymbolToListView(symbol, group);
            // Only the size is updated: if the new symbol matches OriginSelID its position is
            // recorded, but RefreshSelection is not called, so it is not highlighted.
            this.VirtualListSize = this.ListViewItems.Count;
        }

        /// <summary>
        /// 根据符号ID移除列表项
        /// </summary>
        public void RemoveItemByID(int symbolID)
        {
            // GetIndexByID returns -1 for an unknown ID, in which case nothing is removed.
            int index = GetIndexByID(symbolID);
            if (index > -1)
            {
                ListViewItem item = m_listViewItems[index];
                RemoveItem(item);
            }
        }

        /// <summary>
        /// 移除列表项
        /// </summary>
        private void RemoveItem(ListViewItem item)
        {
            // Only the first symbol with this ID is removed from m_symbols; its bitmap stays in
            // the image list, so the ImageIndex of the other items stays valid.
            int symbolID = (int)item.Tag;
            foreach (Symbol symbol in m_symbols)
            {
                if (symbol.ID == symbolID)
                {
                    m_symbols.Remove(symbol);
                    // Leaving the foreach right after List.Remove is required; continuing to
                    // enumerate a modified List throws InvalidOperationException.
                    break;
                }
            }
            if (m_listViewItems.Remove(item))
            {
                // The size shrinks only when the item was actually in the list, which keeps it
                // equal to m_listViewItems.Count.
                this.VirtualListSize -= 1;
            }
        }

        /// <summary>
        /// 根据指定的符号ID和新符号对象刷新相应的列表项。
        /// </summary>
        /// <remarks>注意：如果新符号的ID与原符号的ID不相同，则列表项的Tag属性值中存储旧符号的ID。</remarks>
        /// <param name="oldSymbolID">需要刷新的列表项对应的旧符号ID</param>
        /// <param name="newSymbol">用于刷新列表项的新符号对象</param>
        public void RefreshItem(int oldSymbolID, Symbol newSymbol)
        {
            // The old ID must belong to an item; otherwise GetIndexByID returns -1 and the list
            // indexer throws.
            int index = GetIndexByID(oldSymbolID);
            ListViewItem item = m_listViewItems[index];
            // The new icon overwrites this item's existing image slot, so no other item's
            // ImageIndex shifts.
            int imageIndex = item.ImageIndex;
            Point2Ds vertexs = GetSymbolVertexs(LARGE_IMAGE_SIZE);
            Bitmap imageBitmap = ObjectsToolkit.SymbolToBitmap(newSymbol, LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE, vertexs, new GeoStyle(), null);

            if (m_listAssociatedIDs.Contains(newSymbol.ID))
            {
                DrawAssociatedMarker(imageBitmap);
            }

            m_imageList.Images[imageIndex] = imageBitmap;

            if (oldSymbolID != newSymbol.ID)
            {
                // This item is still tagged with the old ID here, so the search finds a different
                // item that already carries the new ID. Updating the tags before this search would
                // make it find this item instead.
                index = GetIndexByID(newSymbol.ID);
                if (index > -1)
                {
                    ListViewItem itemTmp = m_listViewItems[index];
                    // The two items swap IDs, so no two items share one. For example, item A
                    // tagged 5 and item B tagged 9, with RefreshItem(5, symbol 9), leave B tagged
                    // 5 and A tagged 9. B's icon and text stay as they were.
                    itemTmp.Tag = oldSymbolID;
                    itemTmp.ToolTipText = SymbolListView.GetToolTipTextOfItem(oldSymbolID, itemTmp.Text);
                }
            }
            item.Text = newSymbol.Name;
            item.Tag = newSymbol.ID;
            // The tooltip is built by SymbolListView.GetToolTipTextOfItem, which takes no group
            // argument.
            item.ToolTipText = SymbolListView.GetToolTipTextOfItem(newSymbol.ID, newSymbol.Name);
            this.Invalidate();
        }

        /// <summary>
        /// 根据给定的符号对象刷新符号集合。
        /// </summary>
        /// <param name="symbol">符号对象</param>
        public void RefreshItem(Symbol symbol)
        {
            // The symbol's own ID must already belong to an item, because the index returned by
            // GetIndexByID is used without a check.
            int itemID = symbol.ID;
            int index = GetIndexByID(symbol.ID);
            Point2Ds vertexs = GetSymbolVertexs(LARGE_IMAGE_SIZE);
            // The bitmap is re-rendered from scratch with a default GeoStyle, and the associated
            // badge is reapplied below if the ID is still in the list.
            Bitmap imageBitmap = ObjectsToolkit.SymbolToBitmap(symbol, LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE, vertexs, new GeoStyle(), null);
            if (m_listAssociatedIDs.Contains(itemID))
            {
                DrawAssociatedMarker(imageBitmap);
            }
            // The item's own ImageIndex is used, so the icon changes in place even after removals.
            m_imageList.Images[m_listViewItems[index].ImageIndex] = imageBitmap;
            m_listViewItems[index].Text = symbol.Name;
            m_listViewItems[index].Tag = itemID;
            m_listViewItems[index].ToolTipText = SymbolListView.GetToolTipTextOfItem(itemID, symbol.Name);
            this.Invalidate();
        }

        /// <summary>
        /// 根据给定的符号对象刷新符号集合的名称。
        /// </summary>
        /// <param name="symbol">符号对象</param>
        public void RefreshItemText(Symbol symbol)
        {
            // Only the name and tooltip change; the icon is left as it was, so this suits renames
            // only.
            int itemID = symbol.ID;
            int index = GetIndexByID(symbol.ID);
            m_listViewItems[index].Text = symbol.Name;
            m_listViewItems[index].Tag = itemID;
            m_listViewItems[index].ToolTipText = SymbolListView.GetToolTipTextOfItem(itemID, symbol.Name);
            this.Invalidate();
        }

        /// <summary>
        /// 获取当前选中的符号
        /// </summary>
        /// <returns>符号对象</returns>
        public Symbol GetSelectedSymbol()
        {
            Symbol selSymbol = null;
            // A negative SymbolID means nothing is selected, and null is returned without a
            // search; null is also returned when no symbol has that ID.
            if (SymbolID >= 0)
            {
                for (int i = 0; i < m_symbols.Count; i++)
                {
                    if (m_symbols[i].ID == SymbolID)
                    {
                        selSymbol = m_symbols[i];
                        break;
                    }
                }
            }

            return selSymbol;
        }

        /// <summary>
        /// 根据给定的列表项索引获取符号对象。
        /// </summary>
        /// <param name="itemIndex">列表项索引</param>
        /// <returns>符号对象</returns>
        public Symbol GetSelectedSymbolByItemIndex(int itemIndex)
        {
            Symbol symbol = null;
            // The item index is used directly as a position in m_symbols, which matches the item
            // order only when every symbol got an item, with no null skipped.
            if (itemIndex >= 0 && itemIndex < this.m_symbols.Count)
            {
                symbol = m_symbols[itemIndex];
            }
            return symbol;
        }

        /// <summary>
        /// 为列表添加符号
        /// </summary>
        /// <param name="symbol">符号对象</param>
        private void AddSymbolToListView(Symbol symbol)
        {
            AddSymbolToListView(symbol, MarkerResourceSource.None);
        }

        /// <summary>
        /// 将符号添加至列表
        /// </summary>
        /// <param name="symbol">符号对象</param>
        /// <param name="group">分组类型</param>
        private void AddSymbolToListView(Symbol symbol, MarkerResourceSource group)
        {
            Bitmap image = null;
            // A null symbol produces no bitmap and no item, so the item count can fall below
            // m_symbols.Count.
            if (symbol != null)
            {
                Point2Ds vertexs = GetSymbolVertexs(LARGE_IMAGE_SIZE);
                image = ObjectsToolkit.SymbolToBitmap(symbol, LARGE_IMAGE_SIZE, LARGE_IMAGE_SIZE, vertexs, new GeoStyle(), null);
                // The associated badge is drawn first and the source badge after it. Both sit at
                // the top-right corner, so where they overlap the source badge ends up on top.
                if (this.m_listAssociatedIDs.Contains(symbol.ID))
                {
                    DrawAssociatedMarker(image);
                }
                if (group != MarkerResourceSource.None)
                {
                    DrawSourceMarker(image, group);
                }
                CreateListViewItem(image, symbol.ID, symbol.Name, group);
            }
        }

        /// <summary>
        /// 根据符号ID获取列表项索引。
        /// </summary>
        /// <param name="symbolID">符号的ID值</param>
        private int GetIndexByID(int symbolID)
        {
            int oriSymbolID = -1;
            int tempSymbolIndex = -1;
            // Fast path: when the remembered selected index is still in range and its tag already
            // equals symbolID, that index is returned without a scan. Checking the tag makes a
            // stale index after a removal harmless.
            if (m_selectedItemIndex >= 0 && m_selectedItemIndex < m_listViewItems.Count)
            {
                oriSymbolID = (int)m_listViewItems[m_selectedItemIndex].Tag;
                tempSymbolIndex = m_selectedItemIndex;
            }
            if (oriSymbolID == -1 || oriSymbolID != symbolID)
            {
                tempSymbolIndex = -1;
                // Otherwise a forward scan returns the first item with this tag, or -1 when none
                // has it.
                for (int i = 0; i < m_listViewItems.Count; i++)
                {
                    if (symbolID == (int)m_listViewItems[i].Tag)
                    {
                        tempSymbolIndex = i;
                        break;
                    }
                }
            }
            return tempSymbolIndex;
        }

        /// <summary>
        /// 根据符号图片大小获取符号的顶点坐标。
        /// </summary>
        /// <param name="imageSize">符号图片大小</param>
        /// <returns>符号图片的顶点坐标集合</returns>
        private Point2Ds GetSymbolVertexs(int imageSize)
        {
            Point2Ds vertexs = null;
            if (imageSize > 0)
            {
                // The symbol is drawn around a single point at the bitmap's centre: 48 / 2 gives
                // (24, 24); integer division makes an odd size such as 49 also give 24.
                Point2D point = new Point2D(imageSize / 2, imageSize / 2);
                vertexs = new Point2Ds(new Point2D[] { point });
            }
            return vertexs;
        }

        /// <summary>
        /// 获取符号项的提示信息
        /// </summary>
        private string GetToolTipTextOfItem(int symbolID, string symbolName, MarkerResourceSource group)
        {
            // The text is the number prefix plus the ID, a line break, and the name prefix plus
            // the name. For example, ID 12 in MarkerLibrary produces three lines, the last naming
            // the source; None adds no third line.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.m_toolTipTextOfNumber);
            builder.Append(symbolID);
            builder.Append(Environment.NewLine);
            builder.Append(this.m_toolTipTextOfName);
            builder.Append(symbolName);
            switch (group)
            {
                case MarkerResourceSource.InlineMarkerLib:
                    builder.Append(Environment.NewLine + StringResources.String_SymbolMarkerListView_ToolTipTextOfSource_InlineMarker);
                    break;
                case MarkerResourceSource.MarkerLibrary:
                    builder.Append(Environment.NewLine + StringResources.String_SymbolMarkerListView_ToolTipTextOfSource_MarkerLibrary);
                    break;
                case MarkerResourceSource.NewAdd:
                    builder.Append(Environment.NewLine + StringResources.String_SymbolMarkerListView_ToolTipTextOfSource_OutFile);
                    break;
                case MarkerResourceSource.None:
                default:
                    break;
            }

            return builder.ToString();
        }

        /// <summary>
        /// 创建列表项
        /// </summary>
        private void CreateListViewItem(Bitmap bitmap, int symbolID, string symbolName)
        {
            CreateListViewItem(bitmap, symbolID, symbolName, MarkerResourceSource.None);
        }

        private void CreateListViewItem(Bitmap bitmap, int symbolID, string symbolName, MarkerResourceSource group)
        {
            // A null bitmap creates no item, which is how a failed render is skipped.
            if (bitmap != null)
            {
                m_imageList.Images.Add(bitmap);
                // Images are only ever appended during a build, so the last slot belongs to this
                // item.
                int imageIndex = m_imageList.Images.Count - 1;
                ListViewItem item = new ListViewItem();
                if (item != null)
                {
                    item.ImageIndex = imageIndex;
                    item.Tag = symbolID;
                    item.Text = symbolName;
                    item.ToolTipText = GetToolTipTextOfItem(symbolID, symbolName, group);
                    m_listViewItems.Add(item);
                    // Later items with the same ID overwrite the recorded index, so the last match
                    // is the one RefreshSelection highlights.
                    if (m_OriginSelID == symbolID)
                    {
                        m_selectedItemIndex = m_listViewItems.Count - 1;
                    }
                }
                // The caller's bitmap is disposed here, so callers must not use it after this
                // call.
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// 刷新选择的列表项
        /// </summary>
        private void RefreshSelection()
        {
            // Assumes m_selectedItemIndex is below the item count, which holds right after a
            // rebuild or after ResetSelectedItem has scanned the current items.
            this.SelectedIndices.Clear();
            if (m_selectedItemIndex >= 0)
            {
                this.SelectedIndices.Add(m_selectedItemIndex);
                if (this.SelectedIndices.Count > 0)
                {
                    // Focuses the item, copies its ID into SymbolID and scrolls it into view, so a
                    // preselected symbol is visible even when it is far down the list.
                    FocusedItem = m_listViewItems[this.SelectedIndices[0]];
                    SymbolID = (int)m_listViewItems[this.SelectedIndices[0]].Tag;
                    EnsureVisible(this.SelectedIndices[0]);
                }
            }
        }

        /// <summary>
        /// 引发SelectedIndexChanged 事件之前触发的时间
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // MultiSelect is off, so index 0 is the only selected item and its Tag is the symbol
            // ID.
            if (SelectedIndices.Count > 0)
            {
                m_selSymbolID = (int)m_listViewItems[SelectedIndices[0]].Tag;

                if (this.SymbolIDChanged != null)
                {
                    this.SymbolIDChanged(this, new SymbolIDChangedEventArgs(m_selSymbolID));
                }
            }
            else
            {
                m_selSymbolID = -1;
            }

            // The base call comes after the update, so SelectedIndexChanged handlers already see
            // the new SymbolID.
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// 绘制关联符号标识
        /// </summary>
        /// <param name="image">已绘制对应符号图片的图像对象</param>
        private void DrawAssociatedMarker(Image image)
        {
            if (image != null)
            {
                // The badge is drawn into the symbol bitmap itself before it enters the image
                // list, so it is part of the icon. It is anchored top-right at its natural size: a
                // 16-pixel-wide badge on a 48-pixel icon starts at x = 32.
                using (Graphics g = Graphics.FromImage(image))
                {
                    Bitmap bitmap = ControlsResources.Image_Associated;
                    g.DrawImage(bitmap, new Rectangle(image.Width - bitmap.Width, 0, bitmap.Width, bitmap.Height));
                }
            }
        }

        private void DrawSourceMarker(Image image, MarkerResourceSource group)
        {
            if (image != null)
            {
                Bitmap bitmap = null;
                // Each group picks its own badge, with InlineMarkerLib reusing the associated
                // badge image; None draws nothing.
                switch (group)
                {
                    case MarkerResourceSource.InlineMarkerLib:
                        bitmap = ControlsResources.Image_Associated;
                        break;
                    case MarkerResourceSource.MarkerLibrary:
                        bitmap = ControlsResources.Image_SymbolMarker_Normal;
                        break;
                    case MarkerResourceSource.NewAdd:
                        bitmap = ControlsResources.Image_Add;
                        break;
                    case MarkerResourceSource.None:
                    default:
                        break;
                }
                if (bitmap != null)
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        // The badge is scaled to three quarters with integer arithmetic and kept
                        // top-right: a 16-pixel badge becomes 12 pixels and starts at x = 36 on a
                        // 48-pixel icon.
                        g.DrawImage(bitmap, new Rectangle(image.Width - (bitmap.Width * 3 / 4), 0, bitmap.Width * 3 / 4, bitmap.Height * 3 / 4));
                    }
                }
            }
        }
        #endregion
    }
}
