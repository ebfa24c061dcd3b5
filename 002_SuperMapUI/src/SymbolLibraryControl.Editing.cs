/*
 * Implements the editing commands of the symbol library control: creating, editing, copying,
 * pasting, moving, merging, renaming and removing symbols and symbol groups, plus a back/forward
 * history of visited group nodes. Toolbar, tree and list menu handlers pick their target from
 * focus, the selection, or whichever list view is visible, then call shared helpers. Copy handlers
 * fill one of two shared buffers, m_listSymbolCopied or m_symbolCopyGroup, which the paste
 * handlers read later, so a copy must come before a paste. Many changes end with
 * SetWorkspaceModifyStatus. Group path strings from GetGroupFullPath drive both the move-to menus
 * and the search list's group column.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
	internal partial class SymbolLibraryControl : UserControl
	{
		/// <summary>
		/// Refreshes the symbol views after a symbol was created or edited. For Edit, the list is
		/// fully rebuilt only when isOverride is set or a filter is active. Otherwise only the
		/// tooltip for oldID and the symbol images are refreshed. For New, a null editSymbol skips
		/// the selection and refresh, but the workspace is still marked as modified.
		/// </summary>
		private void AddOrEditSymbol(EditAction action, Symbol editSymbol, int oldID, bool isOverride)
		{
			switch (action)
			{
				case EditAction.Edit:
					if (isOverride)
					{
						// SymbolID is set before RefreshSymbolList so that the rebuild has the
						// edited symbol's ID.
						m_listViewSymbol.SymbolID = editSymbol.ID;						
					}
					// An override or a non-empty Filter forces the full rebuild; a null or empty
					// Filter with no override takes the lighter path below.
					if (isOverride || (m_listViewSymbol.Filter != null && m_listViewSymbol.Filter.Length > 0))
                        m_listViewSymbol.RefreshSymbolList();
                    else
                    {
                        m_listViewSymbol.RefreshItemToolTip(oldID);
                        m_listViewSymbol.UpdateSymbolImage();
                    }
                    // The search results are a separate list, so the search is run again whenever
                    // that list is on screen.
                    if (m_searchedSymbolListView.Visible)
                        StartSearchLibrary();
					SetWorkspaceModifyStatus();
					break;
				case EditAction.New:
					if (editSymbol != null)
					{
						// The search and find text are cleared before the new symbol's ID is set
						// and the list is rebuilt.
						CleanSearchAndFindText();
						m_listViewSymbol.SymbolID = editSymbol.ID;
						m_listViewSymbol.RefreshSymbolList();
					}
					SetWorkspaceModifyStatus();
					break;
			}
		}
		
		private void m_toolBarMenuItemCreateSymbol_Click(object sender, EventArgs e)
		{
		}

		private void m_toolBarMenuItemCreateSymbol2D_Click(object sender, EventArgs e)//创建二维符号
		{
			AddSymbol();
		}

		private void m_toolBarMenuItemCreateSymbol3D_Click(object sender, EventArgs e)//创建三维符号
		{
			AddSymbol3D();
		}

		private void m_toolBarMenuItemCreateSymbolRibbonTrail_Click(object sender, EventArgs e)//创建设置轨迹线
		{
			AddRibbonTrail();
		}

		private void m_toolBarMenuItemCreateSymbolPipeNode_Click(object sender, EventArgs e)//创建设置管道
		{
			AddPipeNode();
		}
        private void m_toolBarMenuItemCreateSolidSymbolFill_Click(object sender, EventArgs e)
        {
            AddSolidSymbolFill();
        }

		/// <summary>
		/// EditSelectedSymbol runs first. SymbolEdited is raised afterwards with null event args,
		/// and only when a handler is attached.
		/// </summary>
		private void m_toolBarMenuItemEditSymbol_Click(object sender, EventArgs e)//编辑符号
		{
			EditSelectedSymbol();
			if (SymbolEdited != null)
			{
				SymbolEdited(this, null);
			}
		}

		/// <summary>
		/// Virtual-mode callback that serves rows straight from m_virtualItems by index. That list
		/// must always hold at least VirtualListSize entries, which is why the remove code shrinks
		/// both together.
		/// </summary>
		private void m_listViewSymbol_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			e.Item = m_virtualItems[e.ItemIndex];
		}

	
		/// <summary>
		/// Fills the copy buffer from the active control. Tree focus copies the selected group, but
		/// only below the top level (Level &gt; 0), so copying a top-level node leaves both buffers
		/// empty. Otherwise the selected rows of the visible search list or of the main list are
		/// copied as ListViewItem references.
		/// </summary>
		private void m_toolBarMenuItemCopy_Click(object sender, EventArgs e)
		{
            // Both buffers are cleared first, so at most one of them holds data when a paste reads
            // them.
            m_symbolCopyGroup = null;
            m_listSymbolCopied.Clear();
			// ContainsFocus is also true when a child control, such as an open label editor, has
			// the focus.
			if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
			{
				if (m_treeViewSymbolGroup.SelectedNode.Level > 0)
				{
					m_symbolCopyGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
				}
			}
			else if (m_searchedSymbolListView.Visible)
			{
				CopySymbolFromListView();
			}
			else
			{
				for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
				{
					m_listSymbolCopied.Add(m_virtualItems[m_listViewSymbol.SelectedIndices[i]]);
				}
			}
		}

		/// <summary>
		/// Applies the same group-copy rule as the toolbar but without a focus test. Exceptions,
		/// for example from a null SelectedNode, are reported through TraceMessage.
		/// </summary>
		private void m_treeViewMenuItemCopy_Click(object sender, EventArgs e)
		{
            try
            {
                m_symbolCopyGroup = null;
                m_listSymbolCopied.Clear();
                if (m_treeViewSymbolGroup.SelectedNode.Level > 0)
                {
                    m_symbolCopyGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		private void m_listViewMenuItemCopy_Click(object sender, EventArgs e)
		{
			CopySymbolFromListView();
		}
		/// <summary>
		/// Copies the selected rows of whichever list is visible. Search-list indices map into
		/// m_searchedVirtualItems and main-list indices into m_virtualItems, so the two index sets
		/// must never be mixed.
		/// </summary>
		private void CopySymbolFromListView()
		{
			m_symbolCopyGroup = null;
			m_listSymbolCopied.Clear();

            if (m_searchedSymbolListView.Visible)
            {
                for (int i = 0; i < m_searchedSymbolListView.SelectedIndices.Count; i++)
                {
                    m_listSymbolCopied.Add(m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[i]]);
                }
            }
            else
            {
                for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                {
                    m_listSymbolCopied.Add(m_virtualItems[m_listViewSymbol.SelectedIndices[i]]);
                }
            }          
		}
		/// <summary>
		/// Pastes each copied row into the destination node's group according to its Tag. An Int32
		/// tag is a symbol ID and goes to MoveSymbol. A SymbolGroup tag goes to MoveSymbolGroup
		/// together with the destination tree node. Rows with any other tag are skipped.
		/// </summary>
		private void PasteItemFromSymbolCopied(TreeNode desTreeNode, ListViewItem[] viewItemArray)
		{
			ListViewItem viewItem = null;
			SymbolGroup srcGroup = null;
			SymbolGroup desGroup = desTreeNode.Tag as SymbolGroup;
			for (int i = 0; i < viewItemArray.Length; i++)
			{
				viewItem = viewItemArray[i];
				if (viewItem.Tag is Int32)
				{
					MoveSymbol(desGroup, Convert.ToInt32(viewItem.Tag), true);
				}
				else if (viewItem.Tag is SymbolGroup)
				{
					srcGroup = viewItem.Tag as SymbolGroup;
					MoveSymbolGroup(desGroup, srcGroup, desTreeNode, true);
				}
			}			
		}

		/// <summary>
		/// Pastes a copied group under desNode. When MoveSymbolGroup returns true, it selects the
		/// tree node for the destination's last child group, which the code treats as the pasted
		/// one.
		/// </summary>
		private void PasteItemFromGroupCopied(TreeNode desNode, SymbolGroup srcGroup)
        {          
            SymbolGroup desTypeGroup = desNode.Tag as SymbolGroup;
            if (MoveSymbolGroup(desTypeGroup, srcGroup, desNode, true))
            {
                //如果拖进来的第一个是结点，则导致treenode的treeview属性为null，所以需重新添加复制后的结点。
                if (m_treeNodeCurSel != null && m_treeNodeCurSel.TreeView == null)
                {
                    m_treeNodeCurSel = desNode;
                }
                SymbolGroups pasteGroups = (desNode.Tag as SymbolGroup).ChildGroups;
                // The pasted group is taken to be the last entry of ChildGroups. The node search
                // starts at desNode, so only that subtree is scanned.
                TreeNode pasteGroupNode = this.GetCurrentTreeNodeBySymbolGroup(desNode, pasteGroups[pasteGroups.Count - 1]);
                m_treeViewSymbolGroup_DoSelect(pasteGroupNode);
            }
		}
		
		/// <summary>
		/// Pastes into the current selection, or into the first top-level tree node when nothing is
		/// selected. After symbols are pasted, the list is pointed at the last symbol of the
		/// destination group, the search text is cleared and the list is rebuilt. A copied group is
		/// pasted separately; because every copy clears both buffers, normally only one of the two
		/// branches runs.
		/// </summary>
		private void m_toolBarMenuItemPaste_Click(object sender, EventArgs e)
		{
            try
            {
                TreeNode desTreeNode = null;
                if (m_treeNodeCurSel != null)
                {
                    desTreeNode = m_treeNodeCurSel;
                }
                else
                {
                    // Nodes[0] requires the tree to have at least one top-level node.
                    desTreeNode = m_treeViewSymbolGroup.Nodes[0];
                }

                if (m_listSymbolCopied.Count > 0)
                {
                    PasteItemFromSymbolCopied(desTreeNode, m_listSymbolCopied.ToArray());
                    
                    SymbolGroup tempGroup = desTreeNode.Tag as SymbolGroup;
                    // Index Count - 1 picks the last symbol of the destination group, taken as the
                    // most recently pasted one.
                    Symbol symbol = tempGroup[tempGroup.Count - 1];
                    if (symbol != null)
                    {
                        m_listViewSymbol.SymbolID = symbol.ID;
                    }

                    CleanSearchAndFindText();
                    m_listViewSymbol.RefreshSymbolList();
                }   
                if (m_symbolCopyGroup != null)
                {
                    PasteItemFromGroupCopied(desTreeNode, m_symbolCopyGroup);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		/// <summary>
		/// The tree context-menu paste always targets the selected node. The symbol list is rebuilt
		/// only when that node is m_treeNodeCurSel.
		/// </summary>
		private void m_treeViewMenuItemPaste_Click(object sender, EventArgs e)
		{
			TreeNode desTreeNode = m_treeViewSymbolGroup.SelectedNode;
			if (m_listSymbolCopied.Count > 0)
			{
				PasteItemFromSymbolCopied(desTreeNode, m_listSymbolCopied.ToArray());
			}
			if (m_symbolCopyGroup != null)
			{
				PasteItemFromGroupCopied(desTreeNode, m_symbolCopyGroup);
			}
            if (desTreeNode.Equals(m_treeNodeCurSel))
            {
                m_listViewSymbol.RefreshSymbolList();
            }
		}
        /// <summary>
        /// 粘贴后根据组名得到相应的结点
        /// </summary>
        /// <param name="parentNode">进行查找的根结点</param>
        /// <param name="symbolGroup">要查找的组名</param>
        /// <returns>返回查找到的结点</returns>
        private TreeNode GetCurrentTreeNodeBySymbolGroup(TreeNode parentNode, SymbolGroup symbolGroup)
        {
            // Depth-first search: it checks the node itself, then each child and that child's
            // subtree in order, and stops at the first match. It returns null when no node in the
            // subtree is tagged with the group. Equals is called on symbolGroup, so symbolGroup
            // must not be null.
            if (symbolGroup.Equals(parentNode.Tag as SymbolGroup))
            {
                return parentNode;
            }
            TreeNode tempTreeNode = null;
            for (int i = 0; i < parentNode.Nodes.Count; i++) 
            {
                if (symbolGroup.Equals(parentNode.Nodes[i].Tag as SymbolGroup))
                {
                    tempTreeNode = parentNode.Nodes[i];
                }
                else
                {
                    tempTreeNode = GetCurrentTreeNodeBySymbolGroup(parentNode.Nodes[i], symbolGroup);
                }
                if (tempTreeNode != null)
                {
                    break;
                }               
            }
            return tempTreeNode;
        }
		/// <summary>
		/// Unlike the toolbar paste, buffered symbols take priority here: a copied group is pasted
		/// only when no symbols are buffered. The list is rebuilt in every case.
		/// </summary>
		private void PasteSymbolToListView()
		{
			TreeNode desTreeNode = m_treeViewSymbolGroup.SelectedNode;
			if (m_listSymbolCopied.Count > 0)
			{
				PasteItemFromSymbolCopied(desTreeNode, m_listSymbolCopied.ToArray());
			}
			else if (m_symbolCopyGroup != null)
			{
				PasteItemFromGroupCopied(desTreeNode, m_symbolCopyGroup);
			}
			m_listViewSymbol.RefreshSymbolList();
		}
		private void m_listViewMenuItemPaste_Click(object sender, EventArgs e)
		{
			PasteSymbolToListView();
		}

		/// <summary>
		/// New groups go under the current selection, or under the first top-level node when none
		/// is selected.
		/// </summary>
		private void m_toolBarMenuItemNewGroup_Click(object sender, EventArgs e)//新建组
		{
			TreeNode curParentNode = null;
			if (m_treeNodeCurSel != null)
			{
				curParentNode = m_treeNodeCurSel;
			}
			else
			{
				curParentNode = m_treeViewSymbolGroup.Nodes[0];
			}
			CreateSymbolGroupAction(curParentNode);
		}

		private void m_treeViewMenuItemNewGroup_Click(object sender, EventArgs e)
		{
			CreateSymbolGroupAction(m_treeViewSymbolGroup.SelectedNode);
		}

		/// <summary>
		/// Creates a child group under currentNode's group using the first free default name. It
		/// mirrors the group as a tree node with the same image index, the group context menu and a
		/// Tag pointing at the group. It then selects the node and starts label editing so the user
		/// can rename it at once.
		/// </summary>
		private void CreateSymbolGroupAction(TreeNode currentNode)
		{
			try
			{
				SymbolGroup curParentGroup = currentNode.Tag as SymbolGroup;
				SymbolGroups childGroups = curParentGroup.ChildGroups;
				int itemCount = 0;
				// Candidate names are the resource prefix followed by a counter that starts at 0.
				string strName = Properties.StringResources.String_ChildSymbolGroup + itemCount.ToString();
				GetValidSymbolGroupname(curParentGroup, ref strName, itemCount);
				// GetValidSymbolGroupname has already moved strName past every existing child
				// name, so this test normally passes.
				if (!childGroups.Contains(strName))
				{
					SymbolGroup sbolGroup = childGroups.Create(strName);
					// Nodes.Add(key, text) uses the group name as both the node's key and its
					// label.
					TreeNode newNode = currentNode.Nodes.Add(sbolGroup.Name, sbolGroup.Name);
					newNode.Tag = sbolGroup;
					newNode.ContextMenuStrip = m_menuStripGroupItem;
					newNode.ImageIndex = currentNode.ImageIndex;
					this.m_treeViewSymbolGroup_DoSelect(newNode);
					newNode.BeginEdit();
					SetWorkspaceModifyStatus();
				}
			}
			catch (System.Exception ex)
			{
				TraceMessage.Show(ex);
			}
		}

		/// <summary>
		/// 得到现有（若存在）的最新的组名。
		/// </summary>
		/// <param name="symbolGroup">SymbolGroup</param>
		/// <param name="strName">组名</param>
		/// <param name="index">起始序号</param>
		private void GetValidSymbolGroupname(SymbolGroup symbolGroup, ref string strName, int index)
		{
			// Increments the counter until prefix + counter is not among the group's child names.
			// Example: with prefix P and existing children P0 and P1, strName goes from P0 to P1
			// to P2 and stops at P2. The result reaches the caller through ref. Because index is a
			// copy, the caller's counter is unchanged.
			SymbolGroups childGroups = symbolGroup.ChildGroups;
			while (childGroups.Contains(strName))
			{
				index++;
				strName = Properties.StringResources.String_ChildSymbolGroup + index.ToString();
			}
		}
		
		/// <summary>
		/// Dispatches by focus. For the group tree, it asks for confirmation naming the selected
		/// node and then removes that group along with its subgroups and symbols. For the symbol
		/// list, it uses RemoveSymbolOrGroupItem, which asks its own confirmation. When neither
		/// control has focus, nothing happens.
		/// </summary>
		private void m_toolBarMenuItemRemove_Click(object sender, EventArgs e)
		{
            try
            {
                string strWarning = Properties.StringResources.String_RemoveAction_Warning;
                string strTips = Properties.StringResources.String_RemoveSymbolGroup;
                if (m_treeViewSymbolGroup.ContainsFocus || m_treeViewSymbolGroup.Focused)
                {
                    strWarning += string.Format(Properties.StringResources.String_RemoveGroup_Confirm, m_treeViewSymbolGroup.SelectedNode.Text);
                    if (System.Windows.Forms.MessageBox.Show(strWarning, strTips, MessageBoxButtons.OKCancel,
                       MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        SymbolGroup symbolGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                        RemoveCurrentChildSymbolGroup(symbolGroup, m_treeViewSymbolGroup.SelectedNode);
                    }
                }
                else if (m_listViewSymbol.ContainsFocus || m_listViewSymbol.Focused)
                {
                    RemoveSymbolOrGroupItem(); 
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		/// <summary>
		/// Removes a group bottom-up: first each child group recursively, then every symbol it
		/// holds from the library by ID, and finally the group itself from its parent's ChildGroups
		/// by name. Both loops count down from the last index, so if a removal shrinks the
		/// collection, the lower indices still to be visited stay valid. Only the final removal
		/// sets the return value; results of the nested calls are ignored. Any exception is
		/// reported and yields false.
		/// </summary>
		private bool RemoveSymbolGroup(SymbolGroup symbolGroup)
		{
			bool bRet = false;
			try
			{
				string groupName = symbolGroup.Name;
				SymbolGroups childGroups = symbolGroup.ChildGroups;
				Symbol symbol = null;
				for (int i = childGroups.Count - 1; i >= 0; i--)
				{
					RemoveSymbolGroup(childGroups[i]);
				}
				for (int i = symbolGroup.Count - 1; i >= 0; i--)
				{
					symbol = symbolGroup[i];
					if (symbol != null)
					{
						SymbolLibrary.Remove(symbol.ID);
					}
				}
				bRet = symbolGroup.Parent.ChildGroups.Remove(groupName);
                this.SetWorkspaceModifyStatus();
			}
			catch (Exception ex)
			{
				TraceMessage.Show(ex);
			}
			
			return bRet;
		}

		/// <summary>
		/// The tree node is dropped only after the library removal succeeds, so a failed removal
		/// leaves the tree as it was. After that, RefreshTreeNodesTag is called with the library's
		/// root group.
		/// </summary>
		private void RemoveCurrentChildSymbolGroup(SymbolGroup symbolGroup, TreeNode curNode)
		{
            try
            {
                if (RemoveSymbolGroup(symbolGroup))
                {
                    if (curNode != null)
                    {
                        this.m_treeViewSymbolGroup.Nodes.Remove(curNode);
                    }
                    SymbolGroup parentGroup = m_listViewSymbol.SymbolLibrary.RootGroup;
                    RefreshTreeNodesTag(m_treeViewSymbolGroup, parentGroup);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
		
		/// <summary>
		/// Deletes the selected symbols from whichever list is visible, after one confirmation that
		/// names the symbol or gives the count. The main list does nothing when
		/// AllSelectItemsAreSystemSymbol reports true for the selection; the search list has no
		/// such check. IDs that FindSymbol cannot resolve are left in the list.
		/// </summary>
		private void RemoveSymbolOrGroupItem()
		{
            try
            {
                if (!m_searchedSymbolListView.Visible)
                {
                    int removedCount = m_listViewSymbol.SelectedIndices.Count;
                    if (removedCount > 0 && !this.AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices))
                    {
                        string strWarning = Properties.StringResources.String_RemoveAction_Warning;
                        // One selected row puts its name into the message; more than one puts the
                        // count on a new line.
                        if (removedCount == 1)
                        {
                            strWarning += string.Format(Properties.StringResources.String_RemoveSymbol_Confirm,
                                m_virtualItems[m_listViewSymbol.SelectedIndices[0]].Text);
                        }
                        else
                        {
                            strWarning += "\r\n" + string.Format(Properties.StringResources.String_RemoveMultiSymbol_Confirm, removedCount);
                        }
                        if (System.Windows.Forms.MessageBox.Show(strWarning, Properties.StringResources.String_Tips_RemoveConfirm, MessageBoxButtons.OKCancel,
                           MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                        {
                            int symbolId = -1;
                            int removedItemIndex = -1;
                            // The selection is walked from its last entry to its first. Provided
                            // the selection is in ascending order, removing higher rows keeps the
                            // lower selected indices valid.
                            for (int i = removedCount - 1; i >= 0; i--)
                            {
                                symbolId = Convert.ToInt32(m_virtualItems[m_listViewSymbol.SelectedIndices[i]].Tag);
                                if (SymbolLibrary.FindSymbol(symbolId) != null)
                                {
                                    SymbolLibrary.Remove(symbolId);
                                    SetWorkspaceModifyStatus();
                                    removedItemIndex = m_listViewSymbol.SelectedIndices[i];
                                    m_virtualItems.Remove(m_virtualItems[removedItemIndex]);
                                    // m_virtualItems and VirtualListSize shrink together, one
                                    // removal at a time, so RetrieveVirtualItem never indexes past
                                    // the end of the list.
                                    m_listViewSymbol.VirtualListSize -= 1;
                                    // The removed row's index now belongs to the next item. If
                                    // that index is still in range and still selected, it is
                                    // deselected.
                                    if (removedItemIndex < m_listViewSymbol.VirtualListSize && m_listViewSymbol.SelectedIndices.Contains(removedItemIndex))
                                    {
                                        m_listViewSymbol.SelectedIndices.Remove(removedItemIndex);
                                    }
                                }                               
                            }
                        }
                    }
                }
                else
                {
                    // Same flow for the search results, using m_searchedVirtualItems and the
                    // search list's VirtualListSize.
                    int removedCount = m_searchedSymbolListView.SelectedIndices.Count;
                    if (removedCount > 0)
                    {
                        string strWarning = Properties.StringResources.String_RemoveAction_Warning;
                        if (removedCount == 1)
                        {
                            strWarning += string.Format(Properties.StringResources.String_RemoveSymbol_Confirm,
                                m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[0]].Text);
                        }
                        else
                        {
                            strWarning += "\r\n" + string.Format(Properties.StringResources.String_RemoveMultiSymbol_Confirm, removedCount);
                        }
                        if (System.Windows.Forms.MessageBox.Show(strWarning, Properties.StringResources.String_Tips_RemoveConfirm, MessageBoxButtons.OKCancel,
                           MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                        {
                            int symbolId = -1;
                            int removedItemIndex = -1;
                            for (int i = removedCount - 1; i >= 0; i--)
                            {
                                symbolId = Convert.ToInt32(m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[i]].Tag);
                                if (SymbolLibrary.FindSymbol(symbolId) != null)
                                {
                                    SymbolLibrary.Remove(symbolId);
                                    SetWorkspaceModifyStatus();
                                    removedItemIndex = m_searchedSymbolListView.SelectedIndices[i];
                                    m_searchedVirtualItems.Remove(m_searchedVirtualItems[removedItemIndex]);
                                    m_searchedSymbolListView.VirtualListSize -= 1;
                                    if (removedItemIndex < m_searchedSymbolListView.VirtualListSize && m_searchedSymbolListView.SelectedIndices.Contains(removedItemIndex))
                                    {
                                        m_searchedSymbolListView.SelectedIndices.Remove(removedItemIndex);
                                    }
                                }   
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		/// <summary>
		/// 是否含有系统符号
		/// </summary>
		/// <param name="selectedIndexCollection"></param>
		/// <returns></returns>
		private bool ContainsSystemSymbol(ListView.SelectedIndexCollection selectedIndexCollection)
		{
			// A selected row counts as a system symbol when SymbolLibrary.FindSymbol cannot find
			// its Tag ID. The scan stops at the first such row, and an empty selection returns
			// false.
			bool bContains = false;
			for (int i = 0; i < selectedIndexCollection.Count; i++)
			{
				if (SymbolLibrary.FindSymbol(Convert.ToInt32(m_virtualItems[selectedIndexCollection[i]].Tag)) == null)
				{
					bContains = true;
					break;
				}
			}
			return bContains;
		}

		/// <summary>
		/// Context-menu version of group removal: it always targets the selected tree node and
		/// confirms using the node's text.
		/// </summary>
		private void m_treeViewMenuItemRemove_Click(object sender, EventArgs e)
		{
            try
            {
                string strWarning = Properties.StringResources.String_RemoveAction_Warning;
                string strTips = Properties.StringResources.String_RemoveSymbolGroup;
                TreeNode curNode = this.m_treeViewSymbolGroup.SelectedNode;
                strWarning += string.Format(Properties.StringResources.String_RemoveGroup_Confirm, curNode.Text);
                if (System.Windows.Forms.MessageBox.Show(strWarning, strTips, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    if (curNode != null)
                    {
                        RemoveCurrentChildSymbolGroup(curNode.Tag as SymbolGroup, curNode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
		
		private void m_listViewMenuItemRemove_Click(object sender, EventArgs e)
		{
			RemoveSymbolOrGroupItem();
		}

		/// <summary>
		/// For the symbol list, it enables label editing and starts editing the first selected row
		/// whose Tag is an Int32 ID found in the library; other rows cannot be renamed this way.
		/// For the group tree, it edits the selected node.
		/// </summary>
		private void m_toolBarMenuItemRename_Click(object sender, EventArgs e)//改名
		{
            try
            {
                if (m_listViewSymbol.ContainsFocus || m_listViewSymbol.Focused)
                {
                    m_listViewSymbol.LabelEdit = true;
                    ListViewItem viewItem = null;
                    for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                    {
                        viewItem = m_virtualItems[m_listViewSymbol.SelectedIndices[i]];
                        // The is-check guards the unboxing cast; tags that are not IDs yield null
                        // and are skipped.
                        Symbol symbol = viewItem.Tag is Int32 ? SymbolLibrary.FindSymbol((int)viewItem.Tag) : null;
                        if (symbol != null)
                        {
                            viewItem.BeginEdit();
                            break;
                        }
                    }
                }
                else if (m_treeViewSymbolGroup.Focused || m_treeViewSymbolGroup.ContainsFocus)
                {
                    m_treeViewSymbolGroup.LabelEdit = true;
                    m_treeViewSymbolGroup.SelectedNode.BeginEdit();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		private void m_treeViewMenuItemRename_Click(object sender, EventArgs e)
		{
			if (m_treeViewSymbolGroup.SelectedNode != null)
			{
				m_treeViewSymbolGroup.LabelEdit = true;
				m_treeViewSymbolGroup.SelectedNode.BeginEdit();
			}
		}

		/// <summary>
		/// Edits the focused row of the visible list, which may differ from the selected rows.
		/// </summary>
		private void m_listViewMenuItemRename_Click(object sender, EventArgs e)
		{
            if (m_searchedSymbolListView.Visible)
            {
                m_searchedSymbolListView.LabelEdit = true;
                m_searchedSymbolListView.FocusedItem.BeginEdit();
            }
            else
            {
                m_listViewSymbol.LabelEdit = true;
                m_listViewSymbol.FocusedItem.BeginEdit();
            }
		}
		
		/// <summary>
		/// Rebuilds a move-to submenu listing every group in the library: the root first, then a
		/// separator if the root has children, then the nested groups from OverViewSymbolGroup. The
		/// entry for currentGroup gets a marker suffix, which the click callbacks use to ignore
		/// moves onto the source group itself. Nothing is rebuilt while the parent item is
		/// disabled.
		/// </summary>
		private void SymbolMoveToNewGroup(ToolStripMenuItem listViewMenuItemParent, MulticastDelegate callBack,SymbolGroup currentGroup)
		{
            try
            {
                if (listViewMenuItemParent.Enabled)
                {
                    listViewMenuItemParent.DropDownItems.Clear();
                    ToolStripMenuItem rootToolStripMenuItem = new ToolStripMenuItem();

                    rootToolStripMenuItem.Text = SymbolLibrary.RootGroup.Name;
                    // Groups are compared by their full path strings, not by reference.
                    if (string.Equals(GetGroupFullPath(currentGroup, null), GetGroupFullPath(SymbolLibrary.RootGroup, null)))
                    {
                        rootToolStripMenuItem.Text += Properties.StringResources.String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText;
                    }
                    rootToolStripMenuItem.Tag = SymbolLibrary.RootGroup;
                    // Each item's Click forwards to callBack through DynamicInvoke, passing the
                    // item itself as sender, so the callback reads the target group from the
                    // item's Tag.
                    rootToolStripMenuItem.Click += new System.EventHandler((o, e) => { callBack.DynamicInvoke(rootToolStripMenuItem, new EventArgs()); });
                    listViewMenuItemParent.DropDownItems.Add(rootToolStripMenuItem);
                    if (SymbolLibrary.RootGroup.ChildGroups.Count > 0)
                    {
                        ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                        listViewMenuItemParent.DropDownItems.Add(toolStripSeparator);
                    }
                    this.OverViewSymbolGroup(SymbolLibrary.RootGroup, currentGroup, listViewMenuItemParent, callBack);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }			
		}

		/// <summary>
		/// Adds one menu item for each child group of startGroup and recurses into it, so the
		/// submenu nesting matches the group hierarchy. newToolStripMenuItem is declared inside the
		/// loop, so each lambda captures its own item.
		/// </summary>
		internal void OverViewSymbolGroup(SymbolGroup startGroup, SymbolGroup currentGroup, ToolStripMenuItem toolStripMenuItemParent, MulticastDelegate callBack)
		{
            try
            {
                foreach (SymbolGroup childGroup in startGroup.ChildGroups)
                {
                    ToolStripMenuItem newToolStripMenuItem = new ToolStripMenuItem();
                    newToolStripMenuItem.Text = childGroup.Name;
                    if (string.Equals(GetGroupFullPath(childGroup, null), GetGroupFullPath(currentGroup, null)))
                    {
                        newToolStripMenuItem.Text += Properties.StringResources.String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText;
                    }
                    newToolStripMenuItem.Tag = childGroup;
                    newToolStripMenuItem.Click += new EventHandler((o, e) => { callBack.DynamicInvoke(newToolStripMenuItem, new EventArgs()); });
                    toolStripMenuItemParent.DropDownItems.Add(newToolStripMenuItem);
                    this.OverViewSymbolGroup(childGroup, currentGroup, newToolStripMenuItem, callBack);
                }   
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }	
		}
		
		/// <summary>
		/// Moves the selected symbols into the group chosen from the menu; clicking the marked
		/// entry only closes the menu. From the main list, symbols leave the list's current group
		/// by their index in it, and the list is then rebuilt. From the search list, each symbol's
		/// own group is found by ID. Its row's third column is then rewritten with the new path and
		/// repainted, without a rebuild.
		/// </summary>
		private void MoveToEventCallBack(object sender, EventArgs e)
		{
            try
            {
                ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
                if (!toolStripMenuItem.Text.Contains(Properties.StringResources.String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText))
                {
                    SymbolGroup currentGroup = null;
                    if (m_listViewSymbol.ContainsFocus || m_listViewSymbol.Focused)
                    {
                        currentGroup = m_listViewSymbol.SymbolGroup;
                        for(int i = 0; i < m_listViewSymbol.SelectedSymbolIDs.Count; i++)
                        {
                            // IndexOf is resolved for each ID just before its move, because every
                            // MoveTo changes the positions within currentGroup.
                            int index = currentGroup.IndexOf(m_listViewSymbol.SelectedSymbolIDs[i]);
                            SymbolGroup newGroup = null;
                            if (toolStripMenuItem.Tag != null)
                            {
                                newGroup = toolStripMenuItem.Tag as SymbolGroup;
                            }
                            if (newGroup != null)
                            {
                                currentGroup.MoveTo(index, newGroup);
                            }
                        }
                        m_listViewSymbol.RefreshSymbolList();
                    }
                    else if (m_searchedSymbolListView.ContainsFocus || m_searchedSymbolListView.Focused)
                    {
                        SymbolGroup newGroup = null;
                        int id = -1;
                        ListViewItem temp = null;
                        for (int i = 0; i < m_searchedSymbolListView.SelectedIndices.Count; i++)
                        {
                            temp = m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[i]];
                            id = (int)temp.Tag;
                            currentGroup = SymbolLibrary.FindGroup(id);
                            int index = currentGroup.IndexOf(id);
                            newGroup = toolStripMenuItem.Tag as SymbolGroup;
                            if (newGroup != null)
                            {
                                currentGroup.MoveTo(index, newGroup);
                                // SubItems[2] is overwritten with the new group's full path, in
                                // the same format GetGroupFullPath produces.
                                temp.SubItems[2].Text = GetGroupFullPath(newGroup, null);
                                m_searchedSymbolListView.Invalidate(temp.Bounds);
                            }
                        }
                    }
                }
                // m_MenuStripSymbol is closed whether or not anything was moved.
                m_MenuStripSymbol.Close();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}

		/// <summary>
		/// Merges the selected tree group into the chosen group. Its symbols and then its child
		/// groups are moved into the target, and the emptied group is removed from its parent by
		/// name. The tree is then rebuilt and the target's node is selected. The marked entry,
		/// which is the group itself, is ignored.
		/// </summary>
		private void CombineGroupEventCallBack(object sender, EventArgs e)
		{
            try
            {

                ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
                if (!toolStripMenuItem.Text.Contains(Properties.StringResources.String_SymbolLibraryControl_SymbolMoveToNewGroup_AddText))
                {
                    TreeNode curNode = this.m_treeViewSymbolGroup.SelectedNode;
                    SymbolGroup currentGroup = curNode.Tag as SymbolGroup;
                    SymbolGroup newGroup = toolStripMenuItem.Tag as SymbolGroup;
                    if (currentGroup != null && newGroup != null)
                    {

                        // Each MoveTo(0, ...) takes away the first symbol, so the loop ends when
                        // Count reaches 0. Example: with 3 symbols, it runs three times.
                        while (currentGroup.Count > 0)
                        {
                            currentGroup.MoveTo(0, newGroup);
                        }
                        // The child count is captured first because each MoveTo(0, newGroup)
                        // shrinks ChildGroups. Example: with 2 children, index 0 is moved twice.
                        int groupCount = currentGroup.ChildGroups.Count;
                        for (int i = 0; i < groupCount; i++)
                        {
                            currentGroup.ChildGroups.MoveTo(0, newGroup);
                        }
                        SymbolGroup symbolParent = currentGroup.Parent;
                        if (symbolParent != null)
                        {
                            symbolParent.ChildGroups.Remove(currentGroup.Name);
                        }

                        this.RefreshGroupTreeView();
                        // After the rebuild, the target's node is looked up starting from the
                        // first top-level node.
                        this.m_treeViewSymbolGroup_DoSelect(GetCurrentTreeNodeBySymbolGroup(m_treeViewSymbolGroup.Nodes[0], newGroup));

                    }
                }
                this.m_menuStripGroupItem.Close();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }		
		}
        /// <summary>
        /// 获得SymbolGroup的在Symbol库中的全路径
        /// </summary>
		private string GetGroupFullPath(SymbolGroup group, StringBuilder sb)
		{
			// Builds a backslash-separated path by prepending each group's name while walking up
			// the Parent links, top group included. The recursive calls share sb, so their return
			// values are not needed. Example: groups R, A, B nested in that order give B, then
			// A\B, then R\A\B. A null group yields an empty string.
			if (sb==null)
			{
				sb = new StringBuilder();
			}
			if (group!=null)
			{
				if(group.Parent!=null)
				{
					if (sb.Length>0)
					{
						sb.Insert(0, "\\");
					}
					sb.Insert(0, group.Name);
					GetGroupFullPath(group.Parent,sb);
				}
				else
				{
					if (sb.Length>0)
					{
						sb.Insert(0, "\\");
					}
					sb.Insert(0, group.Name);
				}
				
			}
			return sb.ToString();
		}

		/// <summary>
		/// History index 0 is the newest entry. Forward is enabled when m_nHistoryKey is above 0,
		/// meaning newer entries exist. Back is enabled when older entries exist at higher indices.
		/// The history drop-down is enabled only when it holds more than one entry.
		/// </summary>
		private void SetBackOrForwardButtonStatus()
		{
            m_viewForwardButton.Enabled = m_nHistoryKey > 0;
            m_viewBackButton.Enabled = m_nHistoryKey < m_toolBarButtonHistory.DropDownItems.Count - 1;
            m_toolBarButtonHistory.Enabled = m_toolBarButtonHistory.DropDownItems.Count > 1;
		}
		
		/// <summary>
		/// Records treeNode.FullPath as the newest history entry unless it equals the current one.
		/// Entries newer than the current position, at indices below m_nHistoryKey, are dropped
		/// first from both the path list and the drop-down, which stay aligned index by index.
		/// Example: with [C, B, A] and m_nHistoryKey 1, visiting D drops C and gives [D, B, A] with
		/// key 0.
		/// </summary>
		private void SetTreeNodeHistory(TreeNode treeNode)
		{
			if (treeNode != null)
			{
                if (m_listTreeNodeHistory.Count == 0 || m_nHistoryKey == -1
                    || !treeNode.FullPath.Equals(m_listTreeNodeHistory[m_nHistoryKey]))
                {
                    ToolStripMenuItem tempToolStripMenuItem = null;
                    // The previously current entry is unchecked, so only the new entry carries the
                    // check mark.
                    if (m_toolBarButtonHistory.DropDownItems.Count != 0)
                    {
                        tempToolStripMenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                        tempToolStripMenuItem.Checked = false;
                    }
                    for(int i = 0; i < m_nHistoryKey; i++)
                    {
                        m_listTreeNodeHistory.RemoveAt(0);
                        m_toolBarButtonHistory.DropDownItems.RemoveAt(0);
                    }
                    
                    m_listTreeNodeHistory.Insert(0, treeNode.FullPath);
                    m_nHistoryKey = 0;
                    // The new checked item goes to index 0 of the drop-down, matching its position
                    // in m_listTreeNodeHistory.
                    tempToolStripMenuItem = new ToolStripMenuItem();
                    tempToolStripMenuItem.Text = treeNode.FullPath;
                    tempToolStripMenuItem.Checked = true;
                    m_toolBarButtonHistory.DropDownItems.Insert(0, tempToolStripMenuItem);
                    SetBackOrForwardButtonStatus();
                }
			}
		}

        /// <summary>
        /// Back goes to the next older entry, at index + 1. m_bRebuildHistoryItems is false while
        /// TurnToHistoryKey runs and is set back to true afterwards. The check marks and
        /// m_nHistoryKey change only when TurnToHistoryKey returns true.
        /// </summary>
        private void m_viewBackButton_Click(object sender, EventArgs e)
        {
            m_bRebuildHistoryItems = false;
            try
            {
                if (this.TurnToHistoryKey(m_nHistoryKey + 1, m_nHistoryKey))
                {
                    ToolStripMenuItem tempToolStripMenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                    tempToolStripMenuItem.Checked = false;
                    tempToolStripMenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey + 1] as ToolStripMenuItem;
                    tempToolStripMenuItem.Checked = true;
                    m_nHistoryKey = m_nHistoryKey + 1;
                    SetBackOrForwardButtonStatus();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            m_bRebuildHistoryItems = true;
        }

        /// <summary>
        /// Forward mirrors Back toward newer entries, at index - 1, with the same handling of the
        /// flag and the check marks.
        /// </summary>
        private void m_viewForwardButton_Click(object sender, EventArgs e)
        {
            m_bRebuildHistoryItems = false;
            if (this.TurnToHistoryKey(m_nHistoryKey - 1, m_nHistoryKey))
            {
                ToolStripMenuItem tempToolStripMenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey] as ToolStripMenuItem;
                tempToolStripMenuItem.Checked = false;
                tempToolStripMenuItem = m_toolBarButtonHistory.DropDownItems[m_nHistoryKey - 1] as ToolStripMenuItem;
                tempToolStripMenuItem.Checked = true;
                m_nHistoryKey = m_nHistoryKey - 1;
                SetBackOrForwardButtonStatus();
            }
            m_bRebuildHistoryItems = true;
        }

  }
}
