using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// The part of the symbol library control that binds it to a library: the group tree, the
    /// selection of a group and of a symbol, renaming, dragging and the library-wide file
    /// commands.
    /// </summary>
    internal partial class SymbolLibraryControl : UserControl
    {
        /// <summary>
        /// 当前符号类型所在的符号库；没有资源时为 null。
        /// </summary>
        internal SymbolLibrary SymbolLibrary
        {
            get
            {
                SymbolLibrary symbolLibrary = null;
                if (m_resources != null)
                {
                    // Every symbol type maps to one of the three libraries of the resources.
                    switch (GetLibrarySymbolType(m_symbolType))
                    {
                        case SymbolType.Marker:
                            symbolLibrary = m_resources.MarkerLibrary;
                            break;
                        case SymbolType.Line:
                            symbolLibrary = m_resources.LineLibrary;
                            break;
                        case SymbolType.Fill:
                            symbolLibrary = m_resources.FillLibrary;
                            break;
                    }
                }
                return symbolLibrary;
            }
        }

        /// <summary>
        /// The control's own library, which stays the same while an external library is browsed.
        /// </summary>
        internal SymbolLibrary SymbolLibraryOwn
        {
            get { return m_symbolExternalLibrary.OwnLibrary; }
        }

        /// <summary>
        /// Turns the edit command off until a symbol is picked again.
        /// </summary>
        protected void DisableEdit()
        {
            m_toolBarMenuItemEditSymbol.Enabled = false;
        }

        /// <summary>
        /// The kind of library a symbol type is kept in, as the symbol list knows them: Marker,
        /// Line or Fill.
        /// </summary>
        private static SymbolType GetLibrarySymbolType(SymbolType type)
        {
            // Any type not listed here, including the marker types, is kept in the marker library.
            switch (type)
            {
                case SymbolType.Line:
                case SymbolType.Line3D:
                case SymbolType.RibbonTrail:
                case SymbolType.LinePoint:
                case SymbolType.LineExtend:
                    return SymbolType.Line;
                case SymbolType.Fill:
                case SymbolType.Fill3D:
                case SymbolType.SolidSymbolFill:
                case SymbolType.FillGradient:
                    return SymbolType.Fill;
                default:
                    return SymbolType.Marker;
            }
        }

        /// <summary>
        /// Binds the list and the external-library bar to the library of the current type, builds
        /// the group tree and opens the group that holds the symbol to select.
        /// </summary>
        protected virtual void Initialize()
        {
            try
            {
                m_listViewSymbol.Resources = m_resources;
                m_listViewSymbol.SymbolType = GetLibrarySymbolType(m_symbolType);
                m_symbolExternalLibrary.SymbolType = m_symbolType;
                // While an external library is browsed, the control's own library stays what it was.
                if (m_symbolExternalLibrary.SelectedLibrary == null || m_symbolExternalLibrary.SelectedLibrary == m_symbolExternalLibrary.OwnLibrary)
                {
                    m_symbolExternalLibrary.OwnLibrary = this.SymbolLibrary;
                }
                RefreshGroupTreeView();
                // Nodes exist only when SymbolLibrary and its root group were non-null, so
                // SymbolLibrary can be used below.
                if (m_treeViewSymbolGroup.Nodes.Count > 0)
                {
                    TreeNode node = m_treeViewSymbolGroup.Nodes[0];
                    SymbolGroup group = this.SymbolLibrary.FindGroup(m_listViewSymbol.OriginSelID);
                    if (group != null)
                    {
                        // If the group of the symbol to select has no node, the root group is
                        // shown instead.
                        node = GetCurrentTreeNodeBySymbolGroup(node, group) ?? node;
                    }
                    m_treeViewSymbolGroup_DoSelect(node);
                    MakeFirstHestoryRecord();
                }
                UpdateButtonState();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Called with the ID of the symbol picked in the list: it becomes the current symbol.
        /// </summary>
        protected virtual void DoSymbolIDChanged(int id)
        {
            m_listViewSymbol.CurSelSymbolID = id;
        }

        /// <summary>
        /// Shows the symbols of the selected group in the list.
        /// </summary>
        protected virtual void RefreshListAndGroupTree()
        {
            RefreshSymbolListPanel();
        }

        /// <summary>
        /// Rebuilds the group tree from the library's root group; each node is keyed and captioned
        /// by its group's name and holds the group in its Tag.
        /// </summary>
        internal void RefreshGroupTreeView()
        {
            // BeginUpdate and EndUpdate keep the tree from repainting for every node added.
            m_treeViewSymbolGroup.BeginUpdate();
            m_treeViewSymbolGroup.Nodes.Clear();
            // The old nodes have left the tree. Clearing this makes the next click on any node
            // count as a new selection.
            m_treeNodeCurSel = null;
            SymbolLibrary library = this.SymbolLibrary;
            if (library != null && library.RootGroup != null)
            {
                // Each node's key is its group's name. RefreshTreeNodeTag and the drop code find
                // child nodes and groups by that name.
                TreeNode root = m_treeViewSymbolGroup.Nodes.Add(library.RootGroup.Name, library.RootGroup.Name);
                root.Tag = library.RootGroup;
                // The root takes the class menu, and every group below it takes the item menu.
                root.ContextMenuStrip = m_menuStripGroupClass;
                AddGroupNodes(root, library.RootGroup);
                root.Expand();
            }
            m_treeViewSymbolGroup.EndUpdate();
        }

        private void AddGroupNodes(TreeNode parentNode, SymbolGroup parentGroup)
        {
            foreach (SymbolGroup group in parentGroup.ChildGroups)
            {
                TreeNode node = parentNode.Nodes.Add(group.Name, group.Name);
                node.Tag = group;
                node.ContextMenuStrip = m_menuStripGroupItem;
                AddGroupNodes(node, group);
            }
        }

        /// <summary>
        /// Points every node's Tag at the group of the same name under the given group again,
        /// after groups were removed and the library handed out new group objects.
        /// </summary>
        private void RefreshTreeNodesTag(TreeView treeView, SymbolGroup rootGroup)
        {
            if (treeView.Nodes.Count > 0)
            {
                RefreshTreeNodeTag(treeView.Nodes[0], rootGroup);
            }
        }

        private void RefreshTreeNodeTag(TreeNode node, SymbolGroup group)
        {
            node.Tag = group;
            foreach (TreeNode childNode in node.Nodes)
            {
                // A node whose name finds no group keeps its old Tag, and its subtree is left as
                // it is.
                SymbolGroup childGroup = group.ChildGroups[childNode.Name];
                if (childGroup != null)
                {
                    RefreshTreeNodeTag(childNode, childGroup);
                }
            }
        }

        /// <summary>
        /// Makes a group node the selected one: the list shows its symbols and the visit goes into
        /// the history.
        /// </summary>
        protected void m_treeViewSymbolGroup_DoSelect(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return;
            }
            try
            {
                // When search results are shown in place of the list, the search ends so that the
                // group's symbols can be shown.
                if (!m_listViewSymbol.Visible && m_searchedSymbolListView.Visible)
                {
                    StopSearchLibrary();
                }
                // The current node is kept as the previous one before it changes.
                m_preTreeNode = m_treeNodeCurSel;
                m_treeViewSymbolGroup.SelectedNode = treeNode;
                m_treeNodeCurSel = treeNode;
                RefreshListAndGroupTree();
                // The visit enters the history only while m_bRebuildHistoryItems is set.
                if (m_bRebuildHistoryItems)
                {
                    SetTreeNodeHistory(treeNode);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// True when every selected item is a system symbol, which the user may not change; an
        /// item that is no symbol of the library counts as one.
        /// </summary>
        private bool AllSelectItemsAreSystemSymbol(ListView.SelectedIndexCollection selectedIndexCollection)
        {
            // An empty selection gives false.
            bool result = selectedIndexCollection.Count > 0;
            foreach (int index in selectedIndexCollection)
            {
                object tag = m_virtualItems[index].Tag;
                // One symbol found in the library is enough for the answer to be false.
                if (tag is int && this.SymbolLibrary.FindSymbol((int)tag) != null)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Asks for a file and writes the library there. The save dialog offers to keep the
        /// file compatible with the given version; otherwise the library is written in the
        /// current format.
        /// </summary>
        private void ExportSymbolLibraryBySelectVersion(SymbolLibrary symbolLibrary, int version)
        {
            try
            {
                SaveSymbolLibrayDialog dialog = new SaveSymbolLibrayDialog();
                dialog.Filter = GetLibraryFileFilter(symbolLibrary);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // With the old-version option, the file is written for the given version;
                    // otherwise it is written in the current format.
                    bool saved = dialog.SaveAsOldVersion ? symbolLibrary.ToFile(dialog.FileName, version) : symbolLibrary.ToFile(dialog.FileName);
                    if (!saved)
                    {
                        MessageBox.Show(StringResources.String_Tips_OperationFailed, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private static string GetLibraryFileFilter(SymbolLibrary symbolLibrary)
        {
            // Line and fill libraries are checked first, and anything else gets the marker filter.
            if (symbolLibrary is SymbolLineLibrary)
            {
                return StringResources.String_LineLibrary_Filter;
            }
            if (symbolLibrary is SymbolFillLibrary)
            {
                return StringResources.String_FillLibrary_Filter;
            }
            return StringResources.String_MarkerLibrary_Filter;
        }

        /// <summary>
        /// The texts that name the kind of library: marker, line or fill.
        /// </summary>
        private void ProcessUIString()
        {
            switch (GetLibrarySymbolType(m_symbolType))
            {
                case SymbolType.Line:
                    m_toolBarMenuItemOpenLibFile.Text = StringResources.String_OpenSymbolLineLibrary;
                    m_toolBarMenuItemLoadDefaultLib.Text = StringResources.String_LoadDefaultLineLib;
                    m_toolBarMenuItemImportLibFile.Text = StringResources.String_ImportSymbolLineLibrary;
                    m_toolBarMenuItemImportSymbols.Text = StringResources.String_ImportSymbolLineFromLibary;
                    m_toolBarMenuItemExportLibFile.Text = StringResources.String_ExportSymbolLineLibrary;
                    m_toolStripMenuItemSaveOldVersion.Text = StringResources.String_ExportSymbolLineLibraryAsOldFile;
                    m_listViewMenuItemExportSymbolAsLibrary.Text = StringResources.String_ExportSymbolLineAsLibrary;
                    // Marker libraries leave this text unset; the item is hidden for them below.
                    m_toolStripMenuItemInlineMarkerLibrary.Text = StringResources.String_InlineMarkerLibrary_LineLibrary;
                    break;
                case SymbolType.Fill:
                    m_toolBarMenuItemOpenLibFile.Text = StringResources.String_OpenSymbolFillLibrary;
                    m_toolBarMenuItemLoadDefaultLib.Text = StringResources.String_LoadDefaultFillLib;
                    m_toolBarMenuItemImportLibFile.Text = StringResources.String_ImportSymbolFillLibrary;
                    m_toolBarMenuItemImportSymbols.Text = StringResources.String_ImportSymbolFillFromLibary;
                    m_toolBarMenuItemExportLibFile.Text = StringResources.String_ExportSymbolFillLibrary;
                    m_toolStripMenuItemSaveOldVersion.Text = StringResources.String_ExportSymbolFillLibraryAsOldFile;
                    m_listViewMenuItemExportSymbolAsLibrary.Text = StringResources.String_ExportSymbolFillAsLibrary;
                    m_toolStripMenuItemInlineMarkerLibrary.Text = StringResources.String_InlineMarkerLibrary_FillLibrary;
                    m_toolBarMenuItemImportSymbolFromImageFile.Text = StringResources.String_ImportImageSymbolFill;
                    m_toolBarMenuItemExportSymbolToImageFile.Text = StringResources.String_ExportImageSymbolFill;
                    break;
                default:
                    m_toolBarMenuItemOpenLibFile.Text = StringResources.String_OpenSymbolMarkerLibrary;
                    m_toolBarMenuItemLoadDefaultLib.Text = StringResources.String_LoadDefaultMarkerLib;
                    m_toolBarMenuItemImportLibFile.Text = StringResources.String_ImportSymbolMarkerLibrary;
                    m_toolBarMenuItemImportSymbols.Text = StringResources.String_ImportSymbolMarkerFromLibary;
                    m_toolBarMenuItemExportLibFile.Text = StringResources.String_ExportSymbolMarkerLibrary;
                    m_toolStripMenuItemSaveOldVersion.Text = StringResources.String_ExportSymbolMarkerLibraryAsOldFile;
                    m_listViewMenuItemExportSymbolAsLibrary.Text = StringResources.String_ExportSymbolMarkerAsLibrary;
                    m_toolBarMenuItemImportSymbolFromImageFile.Text = StringResources.String_ImportGridSymbolMarker;
                    m_toolBarMenuItemExportSymbolToImageFile.Text = StringResources.String_ExportGridSymbolMarker;
                    break;
            }
            m_toolBarMenuItemProperty.Text = StringResources.String_Property;
            m_treeViewMenuItemCombine.Text = StringResources.String_SymbolLibrayControl_CombineGroup;
            // AutoCAD drawings and SVG files become marker symbols; inline markers belong to line
            // and fill libraries.
            bool isMarker = GetLibrarySymbolType(m_symbolType) == SymbolType.Marker;
            m_toolStripMenuItemImportAutoCADFile.Visible = isMarker;
            m_toolBarMenuItemImportSymbolFromSVGFile.Visible = isMarker;
            m_toolBarMenuItemExportSymbolToSVGFile.Visible = isMarker;
            m_toolStripMenuItemInlineMarkerLibrary.Visible = !isMarker;
        }

        protected virtual void OnResourcesChanged()
        {
            m_listViewSymbol.Resources = m_resources;
            // Before the handle exists, Initialize is left to SymbolControl_HandleCreated.
            if (m_HandleIsCreated)
            {
                Initialize();
            }
        }

        protected virtual void OnSymbolTypeChanged()
        {
            // The texts change at once, even before the handle exists.
            ProcessUIString();
            m_listViewSymbol.SymbolType = GetLibrarySymbolType(m_symbolType);
            if (m_HandleIsCreated)
            {
                Initialize();
            }
        }

        /// <summary>
        /// When only an ID is to be picked, the library cannot be changed from the control.
        /// </summary>
        protected virtual void OnSelectingIDOnlyChanged()
        {
            // In ID-only mode, the file and edit menus are hidden, the context menus are disabled
            // and nothing can be renamed.
            bool editable = !m_selectingIDOnly;
            m_toolBarFileDropDownButton.Visible = editable;
            m_toolBarEditDropDownButton.Visible = editable;
            m_menuStripGroupClass.Enabled = editable;
            m_menuStripGroupItem.Enabled = editable;
            m_MenuStripSymbol.Enabled = editable;
            m_treeViewSymbolGroup.LabelEdit = editable;
            m_listViewSymbol.LabelEdit = editable;
        }

        private void SymbolControl_HandleCreated(object sender, EventArgs e)
        {
            // The flag is set first, so that later changes to the resources or symbol type run
            // Initialize again.
            m_HandleIsCreated = true;
            Initialize();
        }

        private void ControlSymbolPicker_HandleDestroyed(object sender, EventArgs e)
        {
            // Once the handle is gone, property changes no longer run Initialize, and the search
            // thread and hook stop.
            m_HandleIsCreated = false;
            StopSearchThread();
            if (m_interactionHook != null)
            {
                m_interactionHook.Stop();
            }
        }

        private void ControlSymbolPicker_Disposed(object sender, EventArgs e)
        {
            m_listViewSymbol.ReleaseAllImages();
            if (m_interactionHook != null)
            {
                m_interactionHook.Stop();
                m_interactionHook = null;
            }
        }

        #region 分组树
        private void m_treeViewSymbolGroup_MouseUp(object sender, MouseEventArgs e)
        {
            TreeNode node = m_treeViewSymbolGroup.GetNodeAt(e.Location);
            if (node != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
            {
                // Clicking the current group again does not rebuild the list or add to the
                // history.
                if (node != m_treeNodeCurSel)
                {
                    m_treeViewSymbolGroup_DoSelect(node);
                }
                if (e.Button == MouseButtons.Right)
                {
                    SetTreeViewRelateMenuStatus();
                    m_treeViewMenuItemPaste.Enabled = m_treeViewMenuItemRootPaste.Enabled = m_toolBarMenuItemPaste.Enabled;
                    // The root group (Level 0) cannot be copied or removed.
                    m_treeViewMenuItemCopy.Enabled = node.Level > 0;
                    m_treeViewMenuItemRemove.Enabled = node.Level > 0;
                }
            }
        }

        private void TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNode node = m_treeViewSymbolGroup.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                m_treeViewMenuItemRename_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && node.Level > 0)
            {
                m_treeViewMenuItemRemove_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.C && node.Level > 0)
            {
                m_treeViewMenuItemCopy_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                m_treeViewMenuItemPaste_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                // The tree moves its selection after this handler: the group is shown once it has.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // Nothing is done when the key did not move the selection, for example Up on
                    // the first node.
                    if (m_treeViewSymbolGroup.SelectedNode != m_treeNodeCurSel)
                    {
                        m_treeViewSymbolGroup_DoSelect(m_treeViewSymbolGroup.SelectedNode);
                    }
                }));
            }
        }

        /// <summary>
        /// A group takes a new name unless it is empty, holds a character a group name may not
        /// hold, or is the name of a sibling.
        /// </summary>
        private void m_treeViewSymbolGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                return;
            }
            // The edit is cancelled up front, so the tree keeps the old label on every early
            // return and on an exception. On success, the label is set by hand below.
            e.CancelEdit = true;
            try
            {
                string name = e.Label.Trim();
                SymbolGroup group = e.Node.Tag as SymbolGroup;
                if (group == null || name.Length == 0 || name.Equals(group.Name))
                {
                    return;
                }
                // These are the characters a file name may not hold; for example, "a/b" is
                // refused.
                if (name.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
                {
                    MessageBox.Show(StringResources.String_SymbolGroupNameForbiddenCharacter, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The root has no parent, so renaming it skips the sibling check.
                if (group.Parent != null && group.Parent.ChildGroups.Contains(name))
                {
                    MessageBox.Show(StringResources.String_NewGroupNameExist_Rename, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                group.Name = name;
                e.Node.Text = group.Name;
                // The node's key must follow the name, because nodes are matched to groups by
                // Name.
                e.Node.Name = group.Name;
                SetWorkspaceModifyStatus();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_treeViewSymbolGroup_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            // The root group stays where it is.
            if (node != null && node.Level > 0 && !m_selectingIDOnly)
            {
                m_treeViewSymbolGroup.DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void m_listViewSymbol_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // No drag starts in ID-only mode, with nothing selected, or when only system symbols
            // are selected.
            if (m_selectingIDOnly || m_listViewSymbol.SelectedIndices.Count == 0 || AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices))
            {
                return;
            }
            List<int> ids = GetSelectSymbolIDList();
            // The data is a List<int> of symbol IDs, the type DragOver and DragDrop look for.
            m_listViewSymbol.DoDragDrop(ids, DragDropEffects.Move | DragDropEffects.Copy);
        }

        private void m_treeViewSymbolGroup_DragEnter(object sender, DragEventArgs e)
        {
            // The effect and highlight are set on entering too, not only on the next move.
            m_treeViewSymbolGroup_DragOver(sender, e);
        }

        /// <summary>
        /// Groups and symbols are moved, or copied with Ctrl held, onto the group under the mouse.
        /// </summary>
        private void m_treeViewSymbolGroup_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(TreeNode)) || e.Data.GetDataPresent(typeof(List<int>)))
            {
                TreeNode target = m_treeViewSymbolGroup.GetNodeAt(m_treeViewSymbolGroup.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                if (target != null)
                {
                    // Bit 8 of KeyState is the Ctrl key, which turns a move into a copy.
                    e.Effect = (e.KeyState & 8) == 8 ? DragDropEffects.Copy : DragDropEffects.Move;
                    target.BackColor = System.Drawing.SystemColors.Highlight;
                    target.ForeColor = System.Drawing.SystemColors.HighlightText;
                    // Every other node loses the highlight, so only the node under the mouse keeps
                    // it.
                    ClearDropHighlight(target);
                }
            }
        }

        private void m_treeViewSymbolGroup_DragLeave(object sender, EventArgs e)
        {
            ClearDropHighlight(null);
        }

        private void ClearDropHighlight(TreeNode keep)
        {
            if (m_treeViewSymbolGroup.Nodes.Count > 0)
            {
                ClearDropHighlight(m_treeViewSymbolGroup.Nodes[0], keep);
            }
        }

        private void ClearDropHighlight(TreeNode node, TreeNode keep)
        {
            if (node != keep)
            {
                node.BackColor = m_treeViewSymbolGroup.BackColor;
                node.ForeColor = m_treeViewSymbolGroup.ForeColor;
            }
            foreach (TreeNode child in node.Nodes)
            {
                ClearDropHighlight(child, keep);
            }
        }

        private void m_treeViewSymbolGroup_DragDrop(object sender, DragEventArgs e)
        {
            // The highlight is cleared first, so it is gone even when the drop is refused.
            ClearDropHighlight(null);
            try
            {
                TreeNode target = m_treeViewSymbolGroup.GetNodeAt(m_treeViewSymbolGroup.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                SymbolGroup desGroup = target == null ? null : target.Tag as SymbolGroup;
                if (desGroup == null)
                {
                    return;
                }
                // The copy or move choice comes from the effect DragOver set.
                bool bCopy = e.Effect == DragDropEffects.Copy;
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    TreeNode srcNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                    SymbolGroup srcGroup = srcNode.Tag as SymbolGroup;
                    if (srcGroup != null && MoveSymbolGroup(desGroup, srcGroup, target, bCopy))
                    {
                        if (!bCopy)
                        {
                            // After a move, the source node goes away and the tags are renewed,
                            // because the library hands out new group objects.
                            srcNode.Remove();
                            RefreshTreeNodesTag(m_treeViewSymbolGroup, this.SymbolLibrary.RootGroup);
                        }
                        SetWorkspaceModifyStatus();
                        // Remove leaves the source node's Name intact, so the group can be found
                        // under the target by that name. The target itself is selected when it is
                        // not found.
                        m_treeViewSymbolGroup_DoSelect(GetCurrentTreeNodeBySymbolGroup(target, desGroup.ChildGroups[srcNode.Name]) ?? target);
                    }
                }
                else if (e.Data.GetDataPresent(typeof(List<int>)))
                {
                    List<int> ids = e.Data.GetData(typeof(List<int>)) as List<int>;
                    // Each ID is moved or copied on its own into the target group.
                    foreach (int id in ids)
                    {
                        MoveSymbol(desGroup, id, bCopy);
                    }
                    SetWorkspaceModifyStatus();
                    m_listViewSymbol.RefreshSymbolList();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        #endregion

        #region 符号列表
        private void m_listViewSymbol_SymbolIDChanged(object sender, SymbolIDChangedEventArgs e)
        {
            DoSymbolIDChanged(e.SymbolID);
        }

        /// <summary>
        /// Keeps the ID of the item next to the selected one, which is selected instead should
        /// the selected symbol be removed, and passes the change on.
        /// </summary>
        private void m_listViewSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_listViewSymbol.SelectedIndices.Count > 0)
                {
                    int index = m_listViewSymbol.SelectedIndices[0];
                    // The next item is taken, or the previous one when the selection is last. For
                    // example, with 5 items and index 4 selected, item 3 is taken.
                    int nearest = index + 1 < m_virtualItems.Count ? index + 1 : index - 1;
                    // -1 means there is no neighbour, or the neighbour is not a library symbol.
                    m_selectedNearestItemID = nearest >= 0 && m_virtualItems[nearest].Tag is int ? (int)m_virtualItems[nearest].Tag : -1;
                }
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_listViewSymbol_VisibleChanged(object sender, EventArgs e)
        {
            if (m_listViewSymbol.Visible)
            {
                UpdateButtonState();
            }
        }

        private void m_listViewSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_selectingIDOnly)
            {
                // In ID-only mode, Enter acts as OK only when double-click means OK and the
                // control sits on a form. Other keys do nothing.
                if (e.KeyCode == Keys.Enter && m_doubleClickAction == DoubleClickAction.OK && ParentForm != null)
                {
                    OnDoubleClickActionOK();
                }
                return;
            }
            if (e.KeyCode == Keys.F2 && m_listViewSymbol.FocusedItem != null)
            {
                m_listViewMenuItemRename_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                RemoveSymbolOrGroupItem();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopySymbolFromListView();
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                PasteSymbolToListView();
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                m_textBoxSymbolSearch.Focus();
            }
        }

        /// <summary>
        /// A symbol takes a new name unless it is empty or the symbol is a system one.
        /// </summary>
        private void m_listViewSymbol_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                return;
            }
            try
            {
                object tag = m_virtualItems[e.Item].Tag;
                // An item that is no symbol of the library, such as a system symbol, keeps its
                // name.
                Symbol symbol = tag is int ? this.SymbolLibrary.FindSymbol((int)tag) : null;
                string name = e.Label.Trim();
                if (symbol == null || name.Length == 0)
                {
                    e.CancelEdit = true;
                    return;
                }
                symbol.Name = name;
                // The list is virtual, so the item's text is set here as well as on the symbol.
                m_virtualItems[e.Item].Text = name;
                m_listViewSymbol.RefreshItemToolTip(symbol.ID);
                SetWorkspaceModifyStatus();
            }
            catch (Exception ex)
            {
                e.CancelEdit = true;
                TraceMessage.Show(ex);
            }
        }

        private void m_listViewSymbol_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            try
            {
                int count = m_listViewSymbol.SelectedIndices.Count;
                bool userSymbols = count > 0 && !AllSelectItemsAreSystemSymbol(m_listViewSymbol.SelectedIndices);
                m_listViewMenuItemCopy.Enabled = userSymbols;
                m_listViewMenuItemRemove.Enabled = userSymbols;
                // Renaming needs exactly one user symbol.
                m_listViewMenuItemRename.Enabled = userSymbols && count == 1;
                m_listViewMenuItemPaste.Visible = true;
                // Paste is offered when symbols or a group were copied.
                m_listViewMenuItemPaste.Enabled = m_listSymbolCopied.Count != 0 || m_symbolCopyGroup != null;
                m_listViewMenuItemIconStyle.Visible = true;
                m_listViewMenuItemImportSymbolFromImageFile.Visible = true;
                m_listViewMenuItemExportSymbolAsLibrary.Visible = userSymbols;
                m_listViewMenuItemExportSymbolAsLibrary.Enabled = userSymbols;
                m_listViewMenuItemExportSymbolToImageFile.Visible = userSymbols && count == 1;
                // Move To is offered only when the root has child groups to move into.
                bool hasChildGroups = this.SymbolLibrary.RootGroup.ChildGroups.Count != 0;
                m_listViewMenuItemMoveTo.Visible = hasChildGroups && userSymbols;
                m_listViewMenuItemMoveTo.Enabled = hasChildGroups && userSymbols;
                toolStripSeparator12.Visible = userSymbols;
                SymbolMoveToNewGroup(m_listViewMenuItemMoveTo, new EventHandler(this.MoveToEventCallBack), m_listViewSymbol.SymbolGroup);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        #endregion

        #region 文件
        private void m_toolStripMenuItemSaveNewVersion_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = GetLibraryFileFilter(this.SymbolLibrary);
                // The file is written only after OK. A failed write shows a warning rather than
                // throwing.
                if (dialog.ShowDialog() == DialogResult.OK && !this.SymbolLibrary.ToFile(dialog.FileName))
                {
                    MessageBox.Show(StringResources.String_Tips_OperationFailed, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_toolStripMenuItemSaveOldVersion_Click(object sender, EventArgs e)
        {
            this.ExportSymbolLibraryBySelectVersion(this.SymbolLibrary, this.SymbolLibrary.GetVersion());
        }

        private void m_toolStripMenuItemSaveAs6RVersion_Click(object sender, EventArgs e)
        {
            this.ExportSymbolLibraryBySelectVersion(this.SymbolLibrary, this.SymbolLibrary.GetVersion());
        }

        private void m_treeViewMenuItemRootExportLibFile_Click(object sender, EventArgs e)
        {
            m_toolStripMenuItemSaveNewVersion_Click(sender, e);
        }

        /// <summary>
        /// Each AutoCAD drawing picked is imported into a memory datasource and becomes one marker
        /// symbol, named after the file, in the selected group.
        /// </summary>
        private void m_toolStripMenuItemImportAutoCADFile_Click(object sender, EventArgs e)
        {
            Workspace workspace = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                dialog.Filter = StringResources.String_SymbolLibraryControl_AutoCADFileFilterForSymbolMarker;
                dialog.Title = StringResources.String_ImportAutoCADTitle;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                workspace = new Workspace();
                DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                // The drawings go into a datasource held in memory, which closes with the
                // workspace in the finally block.
                info.Alias = "ImportAutoCAD";
                info.Server = ":memory:";
                info.EngineType = EngineType.Memory;
                Datasource datasource = workspace.Datasources.Create(info);
                // With no group selected, symbols go to the root group. A node whose Tag is no
                // group gives null, and nothing is imported.
                SymbolGroup group = m_treeNodeCurSel == null ? this.SymbolLibrary.RootGroup : m_treeNodeCurSel.Tag as SymbolGroup;
                int imported = 0;
                if (datasource != null && group != null)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        DatasetVector dataset = ObjectsToolkit.ImportCADFileToDataset(datasource, fileName);
                        SymbolMarker marker = dataset == null ? null : ObjectsToolkit.CreateSymbol(dataset);
                        if (marker != null)
                        {
                            marker.Name = GetSymbolNameFromFileName(fileName);
                            this.SymbolLibrary.Add(marker, group);
                            imported++;
                        }
                    }
                }
                // The warning also covers a datasource that could not be created and files that
                // gave no symbol.
                if (imported > 0)
                {
                    SetWorkspaceModifyStatus();
                    m_listViewSymbol.RefreshSymbolList();
                }
                else
                {
                    MessageBox.Show(StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImageError, StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                // A cancelled dialog returns before the workspace exists, so it is null here.
                if (workspace != null)
                {
                    workspace.Close();
                    workspace.Dispose();
                }
            }
        }
        #endregion
    }
}
