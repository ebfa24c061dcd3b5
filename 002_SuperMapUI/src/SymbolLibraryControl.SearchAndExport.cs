/*
 * Drives the navigation-history drop-down, the view-mode buttons, a background symbol search and
 * the export of selected symbols or groups into a new library file. The search runs
 * SymbolSearcher.Start on a background thread. Its events are posted to the UI thread with
 * BeginInvoke, and there results build up in m_searchedVirtualItems and m_imageList behind a
 * virtual list view laid over m_listViewSymbol. StartSearchLibrary calls StopSearchThread before
 * it subscribes, so a restarted search does not stack handlers. Export paths clear a target
 * library taken from a new Resources instance and copy symbols into it, together with the inline
 * markers that line symbols reference. Then they pass the library to
 * ExportSymbolLibraryBySelectVersion with the current library's version.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
	internal partial class SymbolLibraryControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Finds the position of the clicked entry and tries to navigate there. On success the
		/// check mark moves from the old entry to the new one and the back/forward buttons are
		/// refreshed; on failure m_nHistoryKey is put back. m_bRebuildHistoryItems is held false
		/// while this runs and set true again at the end.
		/// </summary>
		private void m_toolStripSplitButtonHistory_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			m_bRebuildHistoryItems = false;
			// The previous key is kept so its check mark can be removed, or the key restored if
			// navigation fails.
			var index = m_nHistoryKey;
			int itemCounts = m_toolBarButtonHistory.DropDownItems.Count;
            // If the clicked item is not matched, m_nHistoryKey keeps its old value and the
            // current entry is simply reselected.
            for (int k = 0; k < itemCounts; k++)
            {
                if (m_toolBarButtonHistory.DropDownItems[k].Equals(e.ClickedItem))
                {
                    m_nHistoryKey = k;
                    break;
                }
            }
			// Example: with three entries and key 2, clicking the first item gives newKey 0 and
			// oldKey 2; if that entry's path still resolves, item 2 is unchecked and item 0
			// checked.
			if (TurnToHistoryKey(m_nHistoryKey, index))
			{
			    ToolStripMenuItem menuItem =
			        m_toolBarButtonHistory.DropDownItems[index] as ToolStripMenuItem;
			    menuItem.Checked = false;
                menuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                menuItem.Checked = true;
			    SetBackOrForwardButtonStatus();
			}
			else
			{
				m_nHistoryKey = index;
			}
			m_bRebuildHistoryItems = true;
		}

		/// <summary>
		/// Returns true only when the stored path of entry newKey still resolves to a tree node,
		/// which is then selected through m_treeViewSymbolGroup_DoSelect. Otherwise it closes the
		/// drop-down, shows an error and returns false, leaving the selection unchanged.
		/// </summary>
		private bool TurnToHistoryKey(int newKey, int oldKey)
		{
			bool bRet = false;
			if (m_treeViewSymbolGroup.SelectedNode != null)
			{
                // Passing true cancels any label edit in progress before the selection moves away.
                m_treeViewSymbolGroup.SelectedNode.EndEdit(true);
			}
			TreeNode node = GetTreeNodeByFullPath(m_treeViewSymbolGroup, m_listTreeNodeHistory[newKey]);
			if (node != null)
			{
				m_treeViewSymbolGroup_DoSelect(node);
				bRet = true;
			}
			else
			{
				m_toolBarButtonHistory.HideDropDown();
				string sText = string.Format(StringResources.String_PathErrorMessage, m_listTreeNodeHistory[newKey]);
				// The message box caption is the path of the entry that was current before the
				// click.
				MessageBox.Show(sText, m_listTreeNodeHistory[oldKey], MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return bRet;
		}

		/// <summary>
		/// 获得指定树TreeNode的TreeNode
		/// </summary>
		/// <param name="tree"></param>
		/// <param name="fullPath"></param>
		/// <returns></returns>
		private TreeNode GetTreeNodeByFullPath(TreeView tree, string fullPath)
		{
			// Walks the path one segment at a time with the TreeNodeCollection string indexer,
			// which matches node Name keys rather than display text. Example: "Root\Lines\Dash"
			// looks up Root, then its child Lines, then Dash. With no top-level nodes the result
			// is null.
			TreeNode node = null;

			if (tree.Nodes.Count > 0)
			{
				// Both backslash and forward slash are accepted as separators.
				string[] paths = fullPath.Split(new char[] {'\\', '/'});

				int nCount = paths.Length;

				node = tree.Nodes[paths[0]];
                // An empty first segment, as from a path starting with a separator, falls back to
                // the first top-level node; "\Lines" resolves to the Lines child of Nodes[0].
                if (string.IsNullOrEmpty(paths[0]))
                {
                    node = tree.Nodes[0];
                }
                else
                {
                    node = tree.Nodes[paths[0]];
                }
				
				if (node != null)
				{
					for (int k = 1; k < nCount; k++)
					{
						// A missing segment ends the walk with null, so a partly matching path
						// returns null rather than the deepest ancestor found.
						node = node.Nodes[paths[k]];
						if (node == null)
						{
							break;
						}
					}
				}
			}
			//如果treeview.Nodes.Count==0返回的是null
			return node;
		}

		/// <summary>
		/// 根据给定的treenode和全路径名，查找对应的子树节点指针
		/// </summary>
		/// <param name="StartNode"></param>
		/// <param name="strPath"></param>
		/// <returns></returns>
		private TreeNode GetTreeNodeByPathName(TreeNode StartNode, string strPath)
		{
			// Depth-first, pre-order search comparing each node's FullPath (display texts joined
			// by the tree's PathSeparator) with strPath. The first match wins, and null comes back
			// when nothing in the subtree matches.
			TreeNode TargetNode = null;

			if (StartNode.FullPath.ToString().Equals(strPath)) //全路径比较
			{
				TargetNode = StartNode;
			}
			else
			{   //递归，搜索StartNode的子树  
				for (int i = 0; i < StartNode.Nodes.Count; i++)
				{
					TargetNode = GetTreeNodeByPathName(StartNode.Nodes[i], strPath);

					if (TargetNode != null)
					{
						break;
					}
				}
			}
			return TargetNode;
		}
        
		/// <summary>
		/// 更改控件每个菜单的状态
		/// </summary>
		private void UpdateButtonState()
		{
		    // Layout is suspended while the split button and both menus are synchronised with the
		    // list's current View, then resumed once at the end.
		    toolStripFile.SuspendLayout();
			View currentView = m_listViewSymbol.View;
			// In List view both toolbar items end up unchecked, since only Large and Details have
			// check items here.
			m_toolStripMenuItemLarge.Checked = currentView == View.LargeIcon;
			m_toolStripMenuItemDetails.Checked = currentView == View.Details;

			if (currentView == View.LargeIcon)
			{
				m_toolStripSplitButtonView.Image = ControlsResources.Image_arrange_Large;
				m_toolStripSplitButtonView.Text = StringResources.String_Label_IconShowStyle + StringResources.String_LargeIcon;
			}
			else if (currentView == View.List)
			{
				m_toolStripSplitButtonView.Image = ControlsResources.Image_arrange_List;
				m_toolStripSplitButtonView.Text = StringResources.String_Label_IconShowStyle + StringResources.String_List;
			}
			else if (currentView == View.Details)
			{
				m_toolStripSplitButtonView.Image = ControlsResources.Image_arrange_Detail;
				m_toolStripSplitButtonView.Text = StringResources.String_Label_IconShowStyle + StringResources.String_Details;
			}
			// The list view's context menu mirrors the toolbar check marks, so both menus show the
			// same mode.
			m_listViewMenuItemLargeIcon.Checked = m_toolStripMenuItemLarge.Checked;
			m_listViewMenuItemDetailIcon.Checked = m_toolStripMenuItemDetails.Checked;
		    toolStripFile.ResumeLayout();
		}

		/// <summary>
		/// The split button body toggles only between LargeIcon and Details; when the list is in
		/// List or any other view, a click changes nothing.
		/// </summary>
		private void m_toolStripSplitButtonView_ButtonClick(object sender, EventArgs e)
		{
			if (m_listViewSymbol.View == View.LargeIcon)
			{
				m_listViewSymbol.ChangeViewType(View.Details);
				UpdateButtonState();
			}
			else if (m_listViewSymbol.View == View.Details)
			{
				m_listViewSymbol.ChangeViewType(View.LargeIcon);
				UpdateButtonState();
			}
		}

		private void m_toolStripMenuItemLarge_Click(object sender, EventArgs e)
		{
			m_listViewSymbol.ChangeViewType(View.LargeIcon);
			UpdateButtonState();
		}

		private void m_toolStripMenuItemList_Click(object sender, EventArgs e)
		{
			m_listViewSymbol.ChangeViewType(View.List);
			UpdateButtonState();
		}

		private void m_toolStripMenuItemDetails_Click(object sender, EventArgs e)
		{
			m_listViewSymbol.ChangeViewType(View.Details);
			UpdateButtonState();
		}

        /// <summary>
        /// When the results view is hidden after a result selection moved m_listViewSymbol to
        /// another group, the tree is moved to the node of that group so tree and list agree again.
        /// The flag is then cleared. This assumes the tree has a selected node and at least one
        /// top-level node.
        /// </summary>
        private void m_searchedSymbolListView_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_searchedSymbolListView.Visible && isTreeAndListGroupNotSame)
            {
                SymbolGroup groupSelectedInTree = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                if (groupSelectedInTree != m_listViewSymbol.SymbolGroup)
                {
                    TreeNode node = GetCurrentTreeNodeBySymbolGroup(m_treeViewSymbolGroup.Nodes[0], m_listViewSymbol.SymbolGroup);
                    if (node != null)
                    {
                        m_treeViewSymbolGroup.SelectedNode = node;
                    }
                }
                isTreeAndListGroupNotSame = false;
            }
        }

        private void m_searchedSymbolListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape only leaves search mode when there is search text to discard.
            if (e.KeyCode == Keys.Escape && !string.IsNullOrEmpty(m_textBoxSymbolSearch.Text))
            {
                StopSearchLibrary();
            }
        }

        /// <summary>
        /// Only reacts while the search results are shown. Clearing the box leaves search mode. Any
        /// other edit aborts the running search, restores the search icon and sets searchAgain so
        /// the next icon click starts a new search rather than stopping.
        /// </summary>
        private void m_textBoxSymbolSearch_TextChanged(object sender, EventArgs e)
        {
            //如果listview隐藏的话，意味着该文本改变行为是从图库可视状态到搜索符号可视状态之后发生的
            if (!m_listViewSymbol.Visible && m_searchedSymbolListView.Visible)
            {
                //如果输入框没有内容的话，则返回到图库（可能关键字摘掉了）
                if (string.IsNullOrEmpty(m_textBoxSymbolSearch.Text))
                {
                    StopSearchLibrary();
                }
                else
                {
                    this.m_textBoxSymbolSearch.ImageFile = ControlsResources.Image_SearchLibrary;
                    this.m_textBoxSymbolSearch.ImageFileActive = ControlsResources.Image_SearchLibrary_Active;
                    this.StopSearchThread();
                    searchAgain = true; 
                }
            }
        }

        /// <summary>
        /// The icon works as a toggle: it starts a search when results are hidden. While they are
        /// shown it searches again if the text changed since the last search, otherwise it leaves
        /// search mode.
        /// </summary>
        private void m_textBoxSymbolSearch_IconClicked(object sender, EventArgs e)
        {
            if (!m_searchedSymbolListView.Visible)
            {
                StartSearchLibrary();
            }
            else
            {
                if (searchAgain)
                {
                    StartSearchLibrary();
                    searchAgain = false;
                }
                else
                {
                    this.StopSearchLibrary();
                }
            }
        }

        /// <summary>
        /// Enter starts or restarts the search; Escape stops it and restores the library view.
        /// </summary>
        private void m_textBoxSymbolSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                StartSearchLibrary();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                StopSearchLibrary();
            }
        }

        private void StartSearchLibrary()
        {
            //在调用开始之前，检查：无论如何线程都要首先终止
            StopSearchThread();

            //输入框无内容的话，不进行搜索；（也不必开线程调用了）
            if (string.IsNullOrEmpty(m_textBoxSymbolSearch.Text))
            {
                return;
            }

            //如果无搜索结果列表，则初始化添加
            //将这个控件都放到符号列表视图的LibraryControl上
            Control.ControlCollection controlCollection = m_listViewSymbol.Parent.Controls;
            // The results view is added lazily to the same parent as m_listViewSymbol so it can be
            // stacked over it; the Contains check keeps it from being added twice.
            if (!controlCollection.Contains(this.m_searchedSymbolListView))
            {
                controlCollection.Add(this.m_searchedSymbolListView);
            }

            //调整搜索结果列表、面包条等的可视状态
            this.m_searchedSymbolListView.Visible = true;
            // The results view is shown on top and the library list hidden; these visibility
            // states are what the TextChanged and VisibleChanged handlers test to tell search mode
            // apart.
            this.m_searchedSymbolListView.BringToFront();
            this.m_listViewSymbol.Visible = false;
            this.m_textBoxSymbolSearch.ImageFile = ControlsResources.Image_StopSearch;
            this.m_textBoxSymbolSearch.ImageFileActive = ControlsResources.Image_StopSearch_Active;

            //搜索前必须重置总项数，以便画新搜索出的符号
            this.m_searchedVirtualItems.Clear();
            this.m_searchedSymbolListView.VirtualListSize = 0;
            this.m_imageList.Images.Clear();

            //这里是搜索线程业务
            SymbolSearcher.Filter = this.m_textBoxSymbolSearch.Text;
            // Searching starts at the root group, so every group of the library is scanned.
            SymbolSearcher.SearchingGroup = SymbolLibrary.RootGroup;

            // The handlers were detached by StopSearchThread just above, so each search has
            // exactly one subscription and each result arrives once.
            SymbolSearcher.SymbolSearched += new SymbolSearchedEventHandler(this.SymbolSearcher_SymbolSearched);
            SymbolSearcher.SymbolSearchingCompleted += new EventHandler(this.SymbolSearcher_SymbolSearchingCompleted);

            // The thread is a background thread, so it does not keep the process alive.
            // SymbolSearcher raises its events on this thread, not the UI thread.
            this._searchThread = new System.Threading.Thread(new System.Threading.ThreadStart(SymbolSearcher.Start));
            this._searchThread.IsBackground = true;
            this._searchThread.Start();
        }

        /// <summary>
        /// Aborts any running search, then restores the library view and clears the search box.
        /// </summary>
        private void StopSearchLibrary()
        {
            this.StopSearchThread();
            this.ResetSearchControl();
        }

        /// <summary>
        /// Puts the control back in library mode: search icon restored, text cleared, results view
        /// hidden, and the symbol list shown on top with focus.
        /// </summary>
        private void ResetSearchControl()
        {
            this.m_textBoxSymbolSearch.ImageFile = ControlsResources.Image_SearchLibrary;
            this.m_textBoxSymbolSearch.ImageFileActive = ControlsResources.Image_SearchLibrary_Active;
            this.m_textBoxSymbolSearch.Text = String.Empty;
            this.m_searchedSymbolListView.Visible = false;
            this.m_listViewSymbol.BringToFront();
            this.m_listViewSymbol.Visible = true;
            this.m_listViewSymbol.Focus(); 
        }

        /// <summary>
        /// Runs on the UI thread, posted from SymbolSearchingCompleted. Selecting index 0 raises
        /// SelectedIndexChanged, which carries the first result over to m_listViewSymbol; the
        /// keyword then joins the box's autocomplete list.
        /// </summary>
        private void FinishSearch()
        {
            //停止搜索线程；选中搜出的第一个符号；并将关键字加入到自动提示集合中
            StopSearchThread();
            this.m_searchedSymbolListView.SelectedIndices.Clear();
            // For a virtual list Items.Count reflects VirtualListSize, so this is the number of
            // results added so far.
            if (this.m_searchedSymbolListView.Items.Count > 0)
            {
                this.m_searchedSymbolListView.SelectedIndices.Add(0);
            }
            this.m_textBoxSymbolSearch.AutoCompleteCustomSource.Add(this.m_textBoxSymbolSearch.Text);
        }

        /// <summary>
        /// Aborts the last started search thread, if any, and detaches both handlers so no further
        /// results are posted.
        /// </summary>
        private void StopSearchThread()
        {
            //终止线程；取消对符号搜索类的相关事件
            if (this._searchThread != null)
            {
                this._searchThread.Abort(); 
            }
            // A new delegate for the same method and target removes the matching subscription;
            // removing one that is not subscribed leaves the event unchanged.
            SymbolSearcher.SymbolSearched -= new SymbolSearchedEventHandler(this.SymbolSearcher_SymbolSearched);
            SymbolSearcher.SymbolSearchingCompleted -= new EventHandler(this.SymbolSearcher_SymbolSearchingCompleted);
        }

        /// <summary>
        /// Called on the search thread; BeginInvoke queues FinishSearch to the UI thread without
        /// waiting, and any failure, such as a missing window handle, is reported through
        /// TraceMessage.Show.
        /// </summary>
        private void SymbolSearcher_SymbolSearchingCompleted(object sender, EventArgs e)
        {
            try
            {
                SendToParent method = new SendToParent(this.FinishSearch);
                this.BeginInvoke(method);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Each found symbol is queued to the UI thread with BeginInvoke. The worker then sleeps 15
        /// ms, so a search yielding 200 symbols spends at least 3 seconds sleeping.
        /// </summary>
        private void SymbolSearcher_SymbolSearched(object sender, SymbolSearchedEventArgs e)
        {
            try
            {
                SymbolSearchedEventHandler SymbolSearchedSendEventHandler = new SymbolSearchedEventHandler(this.AddSearchedSymbolToListView);
                this.BeginInvoke(SymbolSearchedSendEventHandler, new object[] { sender, e });
                System.Threading.Thread.Sleep(15);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each result. It renders the symbol into m_imageList and builds
        /// a row with name, ID and the group's full path as columns. The row's Tag holds the symbol
        /// ID as an int, which the selection handler casts back. The virtual size grows with every
        /// row, so results appear while the search continues.
        /// </summary>
        private void AddSearchedSymbolToListView(object sender, SymbolSearchedEventArgs e)
        {
            try
            {
                //将搜索结果的符号添加到初始化好的集合和图像列表中
                Symbol symbol = e.SearchedSymbol;
                this.m_imageList.Images.Add(SymbolListView.SymbolToBitmap(symbol, ObjectsToolkit.DefaultGeoStyle, SymbolListView.ImageType.DetailImage,this.m_resources));
                // The image just added is last in the list, and because images and rows are
                // cleared together before each search, this index matches the row being created.
                int nImageIndex = this.m_imageList.Images.Count - 1;
                ListViewItem item = new ListViewItem();
                if (item != null)
                {
                    item.ImageIndex = nImageIndex;
                    item.Tag = symbol.ID;
                    item.Text = symbol.Name;
                    item.ToolTipText = SymbolListView.GetToolTipTextOfItem(symbol.ID, symbol.Name);

                    item.SubItems.Add(symbol.ID.ToString());
                    item.SubItems.Add(GetGroupFullPath(e.SymbolGroup, null));  //将组全路径显示于搜索结果列表项的详细信息的第三列上
                    
                    this.m_searchedVirtualItems.Add(item);
                    this.m_searchedSymbolListView.VirtualListSize = this.m_searchedVirtualItems.Count;
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Virtual mode asks for rows by index; VirtualListSize is always set to the collection's
        /// count, so each requested index exists.
        /// </summary>
        private void m_searchedSymbolListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = this.m_searchedVirtualItems[e.ItemIndex];
        }

        /// <summary>
        /// Mirrors the search selection into m_listViewSymbol. Selected IDs are cleared and the
        /// current and origin selection reset first. RefreshSelection runs even with nothing
        /// selected, so an empty search selection also clears the library selection.
        /// </summary>
        private void m_searchedSymbolListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            //清空符号集合，用以接受未来选中的符号（可能是多个）
            this.m_listViewSymbol.SelectedSymbolIDs.Clear();

            //复位当前选择符号和原始的位置
            this.m_listViewSymbol.CurSelSymbolID = -1;
            this.m_listViewSymbol.OriginSelID = 0;

            //当选中的至少有一个时
            if (this.m_searchedSymbolListView.SelectedIndices.Count > 0)
            {
                //主当前选中和参考选中符号赋值
                int nSelectedSymbolID = (int)m_searchedVirtualItems[this.m_searchedSymbolListView.SelectedIndices[0]].Tag;
                this.m_listViewSymbol.CurSelSymbolID = nSelectedSymbolID;

                // Example: a result found in a subgroup while the library list shows another group
                // switches the list to that subgroup and sets isTreeAndListGroupNotSame, so the
                // tree is realigned when the results view hides.
                SymbolGroup findOutGroup = SymbolLibrary.FindGroup(this.m_listViewSymbol.CurSelSymbolID);
                if (m_listViewSymbol.SymbolGroup != findOutGroup)
                {
                    m_listViewSymbol.SymbolGroup = findOutGroup;
                    isTreeAndListGroupNotSame = true;
                }

                //给符号集合赋值（符合这个列表视图选中了多个符号）
                foreach (int index in this.m_searchedSymbolListView.SelectedIndices)
                {
                    this.m_listViewSymbol.SelectedSymbolIDs.Add((int)this.m_searchedVirtualItems[index].Tag);
                }
            }
            this.m_listViewSymbol.RefreshSelection();
        }

        /// <summary>
        /// On right-click the selection is first re-synced, then the shared context menu is set up
        /// for search results. With nothing selected, editing items are disabled and the move and
        /// export items hidden. Rename is enabled only for exactly one selection. Move To appears
        /// only when the root group has child groups. Image export is shown for symbol types other
        /// than LinePattern, LineSpecial and MarkerSVG. Paste, icon style and image import are
        /// always hidden here.
        /// </summary>
        private void m_searchedSymbolListView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    //根据列表选中项数，决定列表右侧菜单中各项菜单是否可用，且保留某些项是否可见
                    m_searchedSymbolListView_SelectedIndexChanged(null, new EventArgs());

                    int count = m_searchedSymbolListView.SelectedIndices.Count;
                    if (count == 0)
                    {
                        m_listViewMenuItemCopy.Enabled = false;
                        m_listViewMenuItemRename.Enabled = false;
                        m_listViewMenuItemRemove.Enabled = false;
                        m_listViewMenuItemExportSymbolAsLibrary.Enabled = false;

                        m_listViewMenuItemMoveTo.Visible = false;
                        m_listViewMenuItemMoveTo.Enabled = false;
                        m_listViewMenuItemExportSymbolToImageFile.Visible = false;
                        m_listViewMenuItemExportSymbolAsLibrary.Visible = false;
                        toolStripSeparator12.Visible = false;
                    }
                    else
                    {
                        m_listViewMenuItemCopy.Enabled = true;
                        m_listViewMenuItemRename.Enabled = count == 1;
                        m_listViewMenuItemRemove.Enabled = true;
                        m_listViewMenuItemMoveTo.Visible = SymbolLibrary.RootGroup.ChildGroups.Count != 0;
                        m_listViewMenuItemMoveTo.Enabled = SymbolLibrary.RootGroup.ChildGroups.Count != 0;
                        m_listViewMenuItemExportSymbolAsLibrary.Enabled = true;
                        m_listViewMenuItemExportSymbolAsLibrary.Visible = true;
                        toolStripSeparator12.Visible = true;

                        if (SymbolType != SymbolType.LinePattern && SymbolType != SymbolType.LineSpecial
                            && SymbolType != SymbolType.MarkerSVG)
                        {
                            m_listViewMenuItemExportSymbolToImageFile.Visible = true;
                        }
                    }
                    m_listViewMenuItemPaste.Enabled = false;
                    m_listViewMenuItemPaste.Visible = false;
                    m_listViewMenuItemIconStyle.Visible = false;
                    m_listViewMenuItemImportSymbolFromImageFile.Visible = false;

                    //是否有子组决定移除到菜单的子项
                    SymbolMoveToNewGroup(m_listViewMenuItemMoveTo,
                                         new System.EventHandler(this.MoveToEventCallBack), null);
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// The keyboard hook runs only while the results list has focus, so its Shift blocking does
        /// not reach other controls.
        /// </summary>
        private void m_searchedSymbolListView_LostFocus(object sender, EventArgs e)
        {
            if (m_interactionHook != null)
            {
                m_interactionHook.Stop();
            }
        }

        /// <summary>
        /// The hook is restarted on later focus gains and created once on the first, when the
        /// KeyDown handler is attached.
        /// </summary>
        private void m_searchedSymbolListView_GotFocus(object sender, EventArgs e)
        {
            if (m_interactionHook != null)
            {
                m_interactionHook.Start(false, true);
            }
            else
            {
                m_interactionHook = new InteractionHook(false, true);

                //获得对键盘事件的处理权，屏蔽SHIFT键（保证搜索列表不是多选）
                m_interactionHook.KeyDown += new KeyEventHandler(this.m_interactionHook_KeyDown);
            }
        }

        private void m_interactionHook_KeyDown(object sender, KeyEventArgs e)
        {
            // The flag is recomputed on every key, so it is true only while the latest key is a
            // Shift key. Setting Handled swallows Shift while the results list is focused, as the
            // existing note on single selection describes.
            _isShiftKeyDown = e.KeyValue == (int)Keys.LShiftKey || e.KeyValue == (int)Keys.RShiftKey;
            e.Handled = (_isShiftKeyDown && this.m_searchedSymbolListView.Focused);

            // Ctrl+F moves focus to the search box whenever the hook is running.
            if (e.Control && e.KeyCode == Keys.F)
            {
                this.m_textBoxSymbolSearch.Focus(); 
            }
        }

        private void m_toolBarFileDropDownButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Exporting the library file is only possible when the group tree holds at least
                // one node.
                m_toolBarMenuItemExportLibFile.Enabled = m_treeViewSymbolGroup.Nodes.Count > 0;
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Edit menu rules when the group tree has focus. The root group can be renamed or given
        /// new groups but not copied or removed. Paste needs copied symbols or a copied group.
        /// Image export needs exactly one selected symbol in the list that is not a system symbol.
        /// A selected tree node is required.
        /// </summary>
        private void SetTreeViewRelateMenuStatus()
        {
            SymbolGroup curSelectGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
            bool isRootGroup = curSelectGroup == SymbolLibrary.RootGroup;
            if (isRootGroup)
            {
				m_toolBarMenuItemNewGroup.Enabled = true;
				m_toolBarMenuItemRename.Enabled = true;
                m_toolBarMenuItemCopy.Enabled = false;
                m_toolBarMenuItemRemove.Enabled = false;
            }
            else
            {
                m_toolBarMenuItemCopy.Enabled = true;
                m_toolBarMenuItemRemove.Enabled = true;
                m_toolBarMenuItemRename.Enabled = true;
                m_toolBarMenuItemNewGroup.Enabled = true;
            }
            m_toolBarMenuItemPaste.Enabled = m_listSymbolCopied.Count != 0 || m_symbolCopyGroup != null;

            m_toolBarMenuItemImportTrueTypeSymbol.Enabled = true;
            m_toolBarMenuItemImportSymbolFromImageFile.Enabled = true;
            m_toolBarMenuItemImportSymbolFromSVGFile.Enabled = true;
            m_toolBarMenuItemExportSymbolToImageFile.Enabled = m_listViewSymbol.SelectedIndices.Count == 1 &&
                                                               !AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices);
        }

        /// <summary>
        /// Edit menu rules when the symbol list has focus. No selection disables copy, remove and
        /// rename. Otherwise, when the first selected row's Tag is an int symbol ID, they are
        /// disabled only if every selected symbol is a system symbol. Rows with other tags leave
        /// these three items as they were.
        /// </summary>
        private void SetListViewRelateMenuStatus()
        {
            if (m_listViewSymbol.SelectedIndices.Count == 0)
            {
                m_toolBarMenuItemCopy.Enabled = false;
                m_toolBarMenuItemRemove.Enabled = false;
				m_toolBarMenuItemRename.Enabled = false;
            }
            else
            {
                if (m_virtualItems[m_listViewSymbol.SelectedIndices[0]].Tag is int)
                {
                    if (AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices))
                    {
                        m_toolBarMenuItemCopy.Enabled = false;
                        m_toolBarMenuItemRemove.Enabled = false;
                        m_toolBarMenuItemRename.Enabled = false;
                    }
                    else
                    {
                        m_toolBarMenuItemCopy.Enabled = true;
                        m_toolBarMenuItemRemove.Enabled = true;
                        m_toolBarMenuItemRename.Enabled = true;
                    }
                }
            }
            m_toolBarMenuItemNewGroup.Enabled = true;
            m_toolBarMenuItemPaste.Enabled = m_listSymbolCopied.Count != 0 || m_symbolCopyGroup != null;

            m_toolBarMenuItemImportTrueTypeSymbol.Enabled = true;
            m_toolBarMenuItemImportSymbolFromImageFile.Enabled = true;
            m_toolBarMenuItemImportSymbolFromSVGFile.Enabled = true;
            m_toolBarMenuItemExportSymbolToImageFile.Enabled = m_listViewSymbol.SelectedIndices.Count == 1 && 
                                                               !AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices);    
        }

        private void m_toolBarEditDropDownButton_Click(object sender, EventArgs e)
        {
            // ContainsFocus also counts a child of the tree, such as a label edit box, so editing
            // a group name still picks the tree rules.
            if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
            {
                SetTreeViewRelateMenuStatus();
            }
            else
            {
                SetListViewRelateMenuStatus();
            }
            m_toolBarMenuItemEditSymbol.Enabled = CheckSelectedSymbolIsEditable();
        }
        /// <summary>
        /// 右菜单导出符号为库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listViewMenuItemExportSymbolAsLibrary_Click(object sender, EventArgs e)
        {
            // A new Resources instance supplies the empty target library for each kind. Marker
            // symbols are copied directly. Line symbols are copied one by one with the inline
            // markers they use. Fill exports start from a copy of the current library's inline
            // markers so their fills keep those markers.
            Resources resource = new Resources();
            if (this.SymbolLibrary is SymbolMarkerLibrary)
            {
                this.ExportSelectSymbolAsLibrary(resource.MarkerLibrary);
            }
            else if (this.SymbolLibrary is SymbolLineLibrary)
            {
                // The line target's markers and symbols are cleared so the export holds only what
                // the current selection brings in.
                resource.LineLibrary.InlineMarkerLib.Clear();
                resource.LineLibrary.Clear();
                List<int> symbolList = GetSelectSymbolIDList();
                for (int i = 0; i < symbolList.Count; i++)
                {
                    SymbolLine symbolLine = SymbolLibrary.FindSymbol(symbolList[i]) as SymbolLine;
                    ExportSymbolLine(symbolLine, this.SymbolLibrary as SymbolLineLibrary, resource.LineLibrary,
                                     resource.LineLibrary.RootGroup);
                }
                // Nothing is written when none of the selected IDs resolved to a line symbol.
                if (resource.LineLibrary.RootGroup.Count > 0)
                {
                    this.ExportSymbolLibraryBySelectVersion(resource.LineLibrary, this.SymbolLibrary.GetVersion());
                }
            }
            else if (this.SymbolLibrary is SymbolFillLibrary)
            {
                resource.FillLibrary.InlineMarkerLib.Reset(((SymbolFillLibrary) this.SymbolLibrary).InlineMarkerLib);
                this.ExportSelectSymbolAsLibrary(resource.FillLibrary);
            }
        }
        /// <summary>
        /// 获取选中项的ID
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectSymbolIDList()
        {
            // Rows whose Tag is not an int are skipped; IDs come back in SelectedIndices order.
            List<int> symbolIdList = new List<int>();
            for (int i = 0; i < this.m_listViewSymbol.SelectedIndices.Count; i++)
            {
                ListViewItem item = this.m_virtualItems[this.m_listViewSymbol.SelectedIndices[i]];
                if (item.Tag is int)
                {
                    symbolIdList.Add(Convert.ToInt32(item.Tag));
                }
            }
            return symbolIdList;
        }
        /// <summary>
        /// 导出符号为线符号库、面符号库、点符号库
        /// </summary>
        /// <param name="symbolLib">目标符号库</param>
        private void ExportSelectSymbolAsLibrary(SymbolLibrary symbolLib)
        {
            // The target is cleared, every selected ID still found in the current library is
            // added, and IDs no longer found are skipped. The export dialog appears only when the
            // target's root group ends up with symbols. Errors are reported rather than thrown.
            try
            {
                Symbol symbol = null;
                symbolLib.Clear();
                List<int> symbolIds = GetSelectSymbolIDList();
                for (int j = 0; j < symbolIds.Count; j++)
                {
                    symbol = this.SymbolLibrary.FindSymbol(symbolIds[j]);
                    if (symbol != null)
                    {
                        symbolLib.Add(symbol);
                    }
                }
                if (symbolLib.RootGroup.Count > 0)
                {
                    this.ExportSymbolLibraryBySelectVersion(symbolLib, this.SymbolLibrary.GetVersion());
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        //当选择组菜单导出的情况
        private void m_treeViewMenuItemExport_Click(object sender, EventArgs e)
        {
            // Exports the group selected in the tree, with its subgroups, choosing the target kind
            // by the current library's type as the symbol export does.
            Resources resource = new Resources();
            SymbolGroup curSelGrp = this.m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
            if (this.SymbolLibrary is SymbolMarkerLibrary)
            {
                this.ExportSelectGroupAsLibrary(resource.MarkerLibrary, curSelGrp);
            }
            else if (this.SymbolLibrary is SymbolLineLibrary)
            {
                resource.LineLibrary.InlineMarkerLib.Clear();
                resource.LineLibrary.Clear();
                this.ExportSelectGroupAsLineLibrary(resource.LineLibrary.RootGroup, curSelGrp);
                this.ExportSymbolLibraryBySelectVersion(resource.LineLibrary, this.SymbolLibrary.GetVersion());
            }
            else if (this.SymbolLibrary is SymbolFillLibrary)
            {
                resource.FillLibrary.InlineMarkerLib.Reset(((SymbolFillLibrary)this.SymbolLibrary).InlineMarkerLib);
                this.ExportSelectGroupAsLibrary(resource.FillLibrary, curSelGrp);
            }
        }
        private void ExportSelectGroupAsLineLibrary(SymbolGroup desGroup, SymbolGroup curSelGroup)
        {
            try
            {
                // Recreates the source group, by name, as a child of desGroup, copies its line
                // symbols with their markers, then recurses into child groups. Example: group
                // Roads with child Main yields Root/Roads/Main. Symbols and child groups are
                // walked from last to first, and when Create returns null that whole subtree is
                // skipped.
                SymbolGroup destSymbolGroup = desGroup.ChildGroups.Create(curSelGroup.Name);
                if (destSymbolGroup != null)
                {
                    for (int i = curSelGroup.Count - 1; i >= 0; i--)
                    {
                        Symbol item = curSelGroup[i];
                        if (item != null)
                        {
                            SymbolLine symbolLine = SymbolLibrary.FindSymbol(item.ID) as SymbolLine;
                            // Markers are read from the source group's library and written to the
                            // library that owns the destination group.
                            ExportSymbolLine(symbolLine, curSelGroup.Library as SymbolLineLibrary, desGroup.Library as SymbolLineLibrary, destSymbolGroup);
                        }
                    }
                    SymbolGroup desChidGroup = null;
                    for (int j = curSelGroup.ChildGroups.Count - 1; j >= 0; j--)
                    {
                        desChidGroup = curSelGroup.ChildGroups[j];
                        this.ExportSelectGroupAsLineLibrary(destSymbolGroup, desChidGroup);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        private void AppendSelectedSymbolGroup(SymbolGroup desGroup, SymbolGroup curSelGroup)
        {
            try
            {
                // Same recursive group copy as the line version, but each symbol ID is handed to
                // MoveSymbol with the new group and true; child groups follow, last to first.
                SymbolGroup destSymbolGroup = desGroup.ChildGroups.Create(curSelGroup.Name);
                if (destSymbolGroup != null)
                {
                    for (int i = curSelGroup.Count - 1; i >= 0; i--)
                    {
                        Symbol item = curSelGroup[i];
                        if (item != null)
                        {
                            this.MoveSymbol(destSymbolGroup, item.ID, true);
                        }
                    }
                    SymbolGroup desChidGroup = null;
                    for (int j = curSelGroup.ChildGroups.Count - 1; j >= 0; j--)
                    {
                        desChidGroup = curSelGroup.ChildGroups[j];
                        this.AppendSelectedSymbolGroup(destSymbolGroup, desChidGroup);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        //右键菜单或者按钮 导出符号为某个符号库, 即导出某种符号(所有版本)到目标符号库某个版本
        /// <param name="symbolLib">目标符号库</param>
        /// <param name="curSelGroup">库导出的目标分组</param>
        private void ExportSelectGroupAsLibrary(SymbolLibrary symbolLib, SymbolGroup curSelGroup)
        {
            //清空符号库
            symbolLib.Clear();
            // The selected group becomes a child of the target's root, so the exported library
            // holds Root/<group name> and its subgroups.
            this.AppendSelectedSymbolGroup(symbolLib.RootGroup, curSelGroup);
            this.ExportSymbolLibraryBySelectVersion(symbolLib, this.SymbolLibrary.GetVersion());
        }

        /// <summary>
        /// Gathers the distinct positive marker codes used by the line's Line, BasicP and ExtendP
        /// parts and by marker decorations at every decoration position. Each marker the
        /// destination lacks is copied from the source's inline marker library, then the line is
        /// added to desGroup. Example: part codes 5, 0, 5 and a marker decoration 7 give markers
        /// [5, 7]. A null line, as when the ID is not a line symbol, is ignored.
        /// </summary>
        private void ExportSymbolLine(SymbolLine symbolLine, SymbolLineLibrary currentLibrary, SymbolLineLibrary desLibrary,
            SymbolGroup desGroup)
        {
            try
            {
                if (symbolLine != null)
                {
                    List<int> markers = new List<int>();
                    for (int i = 0; i < symbolLine.Count; i++)
                    {
                        SymbolLineBase lineBase = symbolLine[i];
                        if (lineBase.Type == SymbolLineBaseType.Line ||
                            lineBase.Type == SymbolLineBaseType.BasicP ||
                            lineBase.Type == SymbolLineBaseType.ExtendP)
                        {
                            int marker = lineBase.Code;
                            if (marker > 0 && !markers.Contains(marker))
                            {
                                markers.Add(marker);
                            }
                        }
                    }
                    foreach (DecorationPositionType decoType in Enum.GetValues(typeof (DecorationPositionType)))
                    {
                        SymbolLineDecoration deco = symbolLine.GetDecoration(decoType);
                        if (deco.Type == DecorationType.Marker)
                        {
                            int deMarker = deco.MarkerID;
                            if (deMarker > 0 && !markers.Contains(deMarker))
                            {
                                markers.Add(deMarker);
                            }
                        }
                    }

                    for (int i = 0; i < markers.Count; i++)
                    {
                        // Markers already present, for instance from an earlier line in the same
                        // export, are not added again.
                        if (!desLibrary.InlineMarkerLib.Contains(markers[i]))
                        {
                            Symbol markSymbol = currentLibrary.InlineMarkerLib.FindSymbol(markers[i]);
                            if (markSymbol != null)
                            {
                                desLibrary.InlineMarkerLib.Add(markSymbol);
                            }
                        }
                    }
                    desLibrary.Add(symbolLine, desGroup);
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
    }
}
