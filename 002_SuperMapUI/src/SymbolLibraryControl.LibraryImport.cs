/*
 * Imports, loads, closes and rearranges symbol libraries for the symbol library control, and opens
 * the symbol editor. A library file or the default library is first read into a separate library.
 * The inline markers that its line or fill symbols reference are copied into the bound library's
 * inline marker library, and those references are renumbered. The group tree is then copied in
 * with AppendSymbolGroup. The fields _firstTime and _isOverride hold state for one import run: the
 * caller sets _firstTime to true beforehand, so the first ID conflict prompts the user and the Yes
 * or No answer then applies to later conflicts. Moving or copying groups recurses through
 * MoveSymbolGroup and MoveSymbol and builds matching tree nodes as it goes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using System.Text;
using System.IO;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using Environment = System.Environment;

namespace SuperMap.UI
{
    internal partial class SymbolLibraryControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 追加地物或者分组到分组。
        /// </summary>
        /// <param name="symbolGroupParent">父分组</param>
        /// <param name="symbolGroupSrc">符号库分组</param>
        private SymbolGroup AppendSymbolGroup(SymbolGroup symbolGroupParent, SymbolGroup symbolGroupSrc)
        {
            // Stays null if creating the group throws. If a later step throws, the group built so
            // far is returned, because the catch below only reports the error.
            SymbolGroup symbolGroup = null;

            try
            {
                string name = symbolGroupSrc.Name;
                // An empty source name is replaced with the standard child group name, so Create
                // never receives an empty name.
                if (name.Length == 0)
                    name = StringResources.String_ChildSymbolGroup;
                // A clashing name is rewritten in place through the ref argument before Create is
                // called, so the new group does not take the name of an existing sibling.
                if(symbolGroupParent.ChildGroups.Contains(name))
                {
					ObjectsToolkit.GetAvailableGroupName(symbolGroupParent, ref name);
                }
                symbolGroup = symbolGroupParent.ChildGroups.Create(name);

                Symbol symbol = null;
                int num, curID;
                // Walks this source group's own symbols by index. Child groups are handled only
                // after this loop, so each level's symbols are added before its subgroups are
                // created.
                for (num = 0; num < symbolGroupSrc.Count; num++)
                {
                    curID = -1;
                    symbol = symbolGroupSrc[num];
                    if (symbol != null)
                    {
                        curID = symbol.ID;

                        // The conflict check asks the destination library, not just this group,
                        // whether the source symbol's ID is already in use.
                        if (symbolGroup.Library.Contains(curID))
                        {
                            // Only the first conflict of an import run asks the user. The answer
                            // is stored in _isOverride and _firstTime is cleared, so later
                            // conflicts in this group or in the recursive calls for child groups
                            // reuse that answer.
                            if (_firstTime)
                            {
                                DialogResult dialogResult =
                                    MessageBox.Show(
                                        StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportSymbolLibrary,
                                        StringResources.String_MessageBoxCaption,
                                        MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Asterisk,
                                        MessageBoxDefaultButton.Button2);
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    // Cancel abandons this group at this point: symbols already
                                    // added stay, the remaining symbols are skipped, the child
                                    // groups are not visited, and _firstTime remains true.
                                    return null;
                                }
                                _isOverride = dialogResult == DialogResult.Yes;
                                _firstTime = false;
                            }
                            // Yes removes the existing symbol with that ID before the add below.
                            // No keeps it, and the source symbol is still added beside it.
                            if (_isOverride)
                            {
                                symbolGroup.Library.Remove(curID);
                            }
                        }
                        // The add runs for every non-null source symbol, whether or not its ID was
                        // already in use.
                        symbolGroup.Library.Add(symbolGroupSrc[num], symbolGroup);
                    }
                }

                // Each recursive call shares the same _firstTime and _isOverride state. The child
                // group it returns is not used here.
                for (int i = 0; i < symbolGroupSrc.ChildGroups.Count; i++)
                {
                    AppendSymbolGroup(symbolGroup, symbolGroupSrc.ChildGroups[i]);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported, not rethrown, so callers get a partly filled group or null
                // rather than an exception.
                TraceMessage.Show(ex);
            }
            return symbolGroup;
        }
        /// <summary>
        /// 导入符号库文件。
        /// </summary>
        /// <param name="currentGroup">当前组。</param>
        private void ImportSymbolLibrary(SymbolGroup currentGroup)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;

                // A separate Resources supplies a library of the same kind as SymbolLibrary. The
                // file is read into it away from the bound library and only merged in by the
                // append below.
                Resources resources = new Resources();
                SymbolLibrary oLibrary = null;
                if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    openFileDialog.Title = StringResources.String_ImportSymbolMarkerLibraryFile;
                    openFileDialog.Filter = StringResources.String_MarkerLibrary_Filter;
                    oLibrary = resources.MarkerLibrary;
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    openFileDialog.Title = StringResources.String_ImportSymbolLineLibraryFile;
                    openFileDialog.Filter = StringResources.String_LineLibrary_Filter;
                    oLibrary = resources.LineLibrary;
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    openFileDialog.Title = StringResources.String_ImportSymbolFillLibraryFile;
                    openFileDialog.Filter = StringResources.String_FillLibrary_Filter;
                    oLibrary = resources.FillLibrary;
                }

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FromFile reports failure by returning false, which leads to the warning box
                    // in the else branch.
                    if (oLibrary.FromFile(openFileDialog.FileName))
                    {
                        // Line and fill symbols refer to inline markers by ID within their own
                        // library. Before the groups are copied, those markers are added to
                        // m_resources' inline marker library and the references are renumbered. A
                        // new dictionary is used for each import, so each referenced marker is
                        // added once.
                        if (this.SymbolLibrary is SymbolLineLibrary)
                        {
                            CheckLineLibUsedInlineMarkers(oLibrary.RootGroup, new Dictionary<int, int>(),
                                m_resources.LineLibrary.InlineMarkerLib, ((oLibrary as SymbolLineLibrary).InlineMarkerLib));
                        }
                        else if (this.SymbolLibrary is SymbolFillLibrary)
                        {
                            CheckFillLibUsedInlineMarkers(oLibrary.RootGroup, new Dictionary<int, int>(),
                                m_resources.FillLibrary.InlineMarkerLib, ((oLibrary as SymbolFillLibrary).InlineMarkerLib));
                        }
                // 导入库文件的时候弹出提示对话框只需要弹出一次。
                        _firstTime = true;
                        // The imported root group takes the file name without its extension, so a
                        // file named Roads becomes a single new group Roads under currentGroup.
                        oLibrary.RootGroup.Name = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                        SymbolGroup symbolGroup = AppendSymbolGroup(currentGroup, oLibrary.RootGroup);

                        // The tree is rebuilt before looking up the new group, so its node exists
                        // to be found and selected. A null result from a cancelled prompt skips
                        // the selection.
                        RefreshGroupTreeView();
                        if (symbolGroup != null)
                        {
                            TreeNode treeNode = GetCurrentTreeNodeBySymbolGroup(m_treeViewSymbolGroup.Nodes[0], symbolGroup);
                            m_treeViewSymbolGroup_DoSelect(treeNode);
                        }
                    }
                    else
                    {
                        MessageBox.Show(StringResources.String_SymbolLibray_ErrorOnOpenLibray,
                            StringResources.String_SymbolLibray_OpenErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // The separate library is disposed on every path that reaches this line, whether
                // or not a file was chosen.
                resources.Dispose();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 递归检查导入的库中的线符号使用的内部点是否需要做id修正。
        /// </summary>
        internal static void CheckLineLibUsedInlineMarkers(SymbolGroup group, Dictionary<int, int> idAntitheses,
            SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
        {
            // 要考虑组和子组
            for (int i = 0; i < group.Count; i++)
            {
                // Entries that are not line symbols become null through the as cast and are
                // ignored by the callee. The same idAntitheses instance flows through every
                // recursion level, so a marker used by lines in different subgroups is copied
                // once.
                CheckLineUsedInlineMarkers(group[i] as SymbolLine, idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc);
            }
            for (int j = 0; j < group.ChildGroups.Count; j++)
            {
                CheckLineLibUsedInlineMarkers(group.ChildGroups[j], idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc);
            }
        }
        /// <summary>
        /// 检查线符号使用的内部点符号是否需要做id修正。
        /// </summary>
        internal static void CheckLineUsedInlineMarkers(SymbolLine symbolLine, Dictionary<int, int> idAntitheses,
            SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
        {
            if (symbolLine == null)
            {
                return;
            }
            // 生成预览图
            if (symbolLine.Type == SymbolType.Line3D)
            {
                try
                {
                    // Any error while building the 3D preview is swallowed, so the ID fix-up below
                    // still runs for this line.
                    symbolLine.GetThumbnail();
                }
                catch
                {
                }
            }

            // 箭头，实心箭头，短横
            Array arr = Enum.GetValues(typeof(DecorationPositionType));
            // Every decoration position is checked with the same ID map as the line points below.
            // A marker used both as a decoration and as a point therefore ends up with one
            // destination ID.
            foreach(object o in arr)
            {
                CheckDecorationUsedInlineMarker(idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc, symbolLine, (DecorationPositionType)o);
            }

            // 角点
            // 线上面的点
            for (int i = 0; i < symbolLine.Count; i++)
            {
                // Only end points, inner points and 3D inner points carry a marker ID in Code;
                // other base types are skipped. Codes of 0 or below are left unchanged.
                if (symbolLine[i].Type == SymbolLineBaseType.EndPoint
                    || symbolLine[i].Type == SymbolLineBaseType.InnerPoint || symbolLine[i].Type == SymbolLineBaseType.InnerPoint3D)
                {
                    int markerId = symbolLine[i].Code;
                    if (markerId > 0)
                    {
                        // idAntitheses maps a source marker ID to its ID in the destination inline
                        // library. An unseen ID is copied once and recorded; a source marker that
                        // cannot be found is recorded as 0.
                        if (!idAntitheses.ContainsKey(markerId))
                        {
                            Symbol oMarker = inlineNarkerLibSrc.FindSymbol(markerId);
                            // For 3D inner points, the marker's model and material are loaded from
                            // the source marker before it is handed to Add.
                            if (symbolLine[i].Type == SymbolLineBaseType.InnerPoint3D)
                            {
                                // 模型需要重新加载
                                ObjectsToolkit.LoadModelFromMarker(oMarker);
                                // 材质
                                ObjectsToolkit.LoadMaterialFromMarker(oMarker);
                            }

                            int index = 0;
                            if (oMarker != null)
                            {
                                // 此处若是id大于32767后再用就会报错。
                                index = inlineNarkerLibDes.Add(oMarker);
                                // Worked case: if Add returns 40000, which is above 32767, the
                                // marker stored at 40000 is renumbered to an available ID above
                                // nine, say 15, and 15 is recorded. A result of 57 is kept as it
                                // is.
                                if (index > 32767)
                                {
                                    int availableId = inlineNarkerLibDes.GetAvailableIDGreaterThanNine();
                                    inlineNarkerLibDes.FindSymbol(index).SetID(availableId, false);
                                    index = availableId;
                                }
                            }
                            // A recorded 0 still differs from the positive markerId, so the check
                            // below points this line point at ID 0.
                            idAntitheses.Add(markerId, index);
                        }

                        // 在后面再加载线符号的话，如果内部点id被更新了，线符号的相对应的引用也会更新
                        // 此处重新赋值重新加载一下，不会被更新了。
                        if (idAntitheses[markerId] != markerId)
                        {
                            // Example: marker 12 copied to destination ID 57 gives the map entry
                            // 12→57, so this point's Code becomes 57. A later line that also uses
                            // 12 is rewritten to 57 without another Add. If Add had returned 12,
                            // the Code would be left untouched.
                            symbolLine[i].Code = idAntitheses[markerId];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 检查线符号的箭头，实心箭头，短横中是否引用了内部点符号，并更新id。
        /// </summary>
        private static void CheckDecorationUsedInlineMarker(Dictionary<int, int> idAntitheses,
            SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc, SymbolLine symbolLine, DecorationPositionType decorationPositionType)
        {
            SymbolLineDecoration decoration = symbolLine.GetDecoration(decorationPositionType);
            // Only decorations of the marker type reference an inline marker. Absent decorations
            // and decorations of other types are skipped.
            if (decoration != null && decoration.Type == DecorationType.Maker)
            {
                int markerId = decoration.MarkerID;
                if (markerId > 0)
                {
                    if (!idAntitheses.ContainsKey(markerId))
                    {
                        Symbol oMarker = inlineNarkerLibSrc.FindSymbol(markerId);
                        // Unlike the line-point path, there is no 3D loading or 32767 renumbering
                        // here. The ID Add returns is recorded directly, or 0 when the source
                        // marker is missing.
                        int index = oMarker == null ? 0 : inlineNarkerLibDes.Add(oMarker);
                        idAntitheses.Add(markerId, index);
                    }

                    // 在后面再加载线符号的话，如果内部点id被更新了，线符号上面的点符号的相对应的引用也会更新，
                    if (idAntitheses[markerId] != markerId)
                    {
                        decoration.MarkerID = idAntitheses[markerId];
                        // The edited decoration is passed back through SetDecoration for the same
                        // position, so the line holds the new marker ID.
                        symbolLine.SetDecoration(decorationPositionType, decoration);
                    }
                }
            }
        }
        /// <summary>
        /// 递归检查导入的库中的面符号使用的内部点是否需要做id修正。
        /// </summary>
        internal static void CheckFillLibUsedInlineMarkers(SymbolGroup group, Dictionary<int, int> idAntitheses,
            SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
        {
            // 要考虑组和子组
            for (int i = 0; i < group.Count; i++)
            {
                // Entries that are not fill symbols become null through the as cast and are
                // skipped by the callee. One shared map covers the whole imported tree, so a
                // marker used by several fills is added once.
                CheckFillUsedInlineMarkers(group[i] as SymbolFill, idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc);
            }
            for (int j = 0; j < group.ChildGroups.Count; j++)
            {
                CheckFillLibUsedInlineMarkers(group.ChildGroups[j], idAntitheses, inlineNarkerLibDes, inlineNarkerLibSrc);
            }
        }
        /// <summary>
        /// 检查面符号使用的内部点符号是否需要做id修正。
        /// </summary>
        internal static void CheckFillUsedInlineMarkers(SymbolFill symbolFill, Dictionary<int, int> idAntitheses,
            SymbolMarkerLibrary inlineNarkerLibDes, SymbolMarkerLibrary inlineNarkerLibSrc)
        {
            if (symbolFill != null)
            {
                SymbolFillMarker fillMarker = null;

                for (int i = 0; i < symbolFill.Count; i++)
                {
                    // 点填充
                    if (symbolFill[i].Type == SymbolFillBaseType.FillMarker)
                    {
                        // The fill marker is read out of the layer and edited. It is written back
                        // with SetFillMarker below only when its ID changes.
                        fillMarker = symbolFill[i].GetFillMarker();
                        int markerId = fillMarker.MarkerID;
                        if (markerId > 0)
                        {
                            if (!idAntitheses.ContainsKey(markerId))
                            {
                                Symbol oMarker = inlineNarkerLibSrc.FindSymbol(markerId);
                                // A marker missing from the source library is recorded as 0, so
                                // the layer is later pointed at ID 0. Otherwise the ID Add returns
                                // becomes the mapping, for example 5→63.
                                int index = oMarker == null ? 0 : inlineNarkerLibDes.Add(oMarker);
                                idAntitheses.Add(markerId, index);
                            }

                            // 在后面再加载面符号的话，如果内部点id被更新了，面符号上面的点符号的相对应的引用也会更新，
                            if (idAntitheses[markerId] != markerId)
                            {
                                fillMarker.MarkerID = idAntitheses[markerId];
                                symbolFill[i].SetFillMarker(fillMarker);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 符号库分组和符号树视图中定义的快捷菜单。
        /// </summary>
        /// <remarks>“导入符号库文件”操作。</remarks>
        private void m_treeViewMenuItemRootImport_Click(object sender, EventArgs e)
        {
            // Context-menu path: the selected node's Tag holds its SymbolGroup, which becomes the
            // import target.
            ImportSymbolLibrary(m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup);
        }
        /// <summary>
        /// 工具条上定义的菜单。
        /// </summary>
        /// <remarks>“导入符号库文件”操作。</remarks>
        private void m_toolBarMenuItemImportLibFile_Click(object sender, EventArgs e)
        {
            // With no node selected, the import goes into the library's root group.
            if (m_treeViewSymbolGroup.SelectedNode != null)
            {
                ImportSymbolLibrary(m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup);
            }
            else
            {
                ImportSymbolLibrary(this.SymbolLibrary.RootGroup);
            }
        }
        /// <summary>
        /// 工具条上定义的菜单。
        /// </summary>
        /// <remarks>“导入缺省符号库文件”操作。</remarks>
        private void m_toolBarMenuItemImportDefaultLib_Click(object sender, EventArgs e)
        {
            // Each $ in the resource text becomes a line break for the message box. The third
            // button, Cancel, is the default.
            string strIDOrCaption = StringResources.String_SymbolLibray_LoadDefault.Replace("$", "\r\n");
            DialogResult dialogResult = MessageBox.Show(strIDOrCaption, StringResources.String_SymbolLibray_Title_LoadDefault,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            TreeNode treeNode = null;
            // Yes replaces the bound library's contents with the default library. No merges the
            // default library in as a new group. Cancel restores the cursor and returns without
            // selecting anything.
            if (dialogResult == DialogResult.Yes)
            {
                this.SymbolLibrary.LoadDefault();
                RefreshGroupTreeView();
                // If the search result list is showing instead of the normal list, the search is
                // stopped so the reloaded library is shown.
                if (!m_listViewSymbol.Visible && m_searchedSymbolListView.Visible)
                {
                    StopSearchLibrary();
                }
                treeNode = m_treeViewSymbolGroup.Nodes[0];
            }
            else if (dialogResult == DialogResult.No)
            {
                // 必须是不同主库时合并符号库。
                Resources oResources = new Resources();
                // A separate Resources supplies the default library of the matching kind. Its root
                // group is renamed to the default-library label, so after the merge it appears as
                // one named group.
                SymbolGroup group = null;
                if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    group = oResources.MarkerLibrary.RootGroup;
                    group.Name = StringResources.String_DefaultLib;
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    group = oResources.LineLibrary.RootGroup;
                    group.Name = StringResources.String_DefaultLib;
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    group = oResources.FillLibrary.RootGroup;
                    group.Name = StringResources.String_DefaultLib;
                }

                // As in a file import, inline markers referenced by the default line or fill
                // symbols are copied into m_resources' inline marker libraries, and references are
                // renumbered before the groups are appended.
                if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    CheckLineLibUsedInlineMarkers(group, new Dictionary<int, int>(),
                        m_resources.LineLibrary.InlineMarkerLib, oResources.LineLibrary.InlineMarkerLib);
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    CheckFillLibUsedInlineMarkers(group, new Dictionary<int, int>(),
                        m_resources.FillLibrary.InlineMarkerLib, oResources.FillLibrary.InlineMarkerLib);
                }

                // 导入库文件的时候弹出提示对话框只需要弹出一次。
                _firstTime = true;
                // This merge always targets the bound library's root group, not the selected
                // group.
                SymbolGroup symbolGroup = AppendSymbolGroup(this.SymbolLibrary.RootGroup, group);

                RefreshGroupTreeView();
                // The tree is rebuilt first so the node for the merged group can be found. That
                // node is selected after the branches.
                treeNode = GetCurrentTreeNodeBySymbolGroup(m_treeViewSymbolGroup.Nodes[0], symbolGroup);
            }
            else
            {
                this.Cursor = oldCursor;
                return;
            }

            m_treeViewSymbolGroup_DoSelect(treeNode);
            this.Cursor = oldCursor;
        }
        /// <summary>
        /// 设置绑定的 Resources 中的 Workspace 为 Modified 状态。
        /// </summary>
        private void SetWorkspaceModifyStatus()
        {
            // CloseSymbolLibrary calls this so the bound Resources, and its Workspace when there
            // is one, are flagged as changed.
            Workspace oWorkspace = m_resources.Workspace;
            if (oWorkspace != null && !oWorkspace.IsModified)
            {
                // Only when the workspace is not yet modified, its description is overwritten with
                // different text and then restored. The stored text is the same afterwards, but
                // two writes have been made.
                string strDescription = oWorkspace.Description;
                oWorkspace.Description = "_____________________________________";                
                oWorkspace.Description = strDescription;
            }
            // The Resources flag is set on its own, so it is raised even when no workspace is
            // attached.
            if (!m_resources.IsModified)
            {
                m_resources.IsModified = true;
            }
        }
        /// <summary>
        /// 加载符号库。
        /// </summary>
        private void LoadSymbolLibrary()
        {
            try
            {
                // The user first confirms replacing the current library. Cancel is the default
                // button, so pressing Enter aborts.
                string strIDOrCaption = StringResources.String_SymbolLibray_OpenLibraryFile.Replace("$", "\r\n");
                DialogResult dialogResult = MessageBox.Show(strIDOrCaption, StringResources.String_SymbolLibray_Title_OpenLibraryFile,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.OK)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Multiselect = false;
                    if (this.SymbolLibrary is SymbolMarkerLibrary)
                    {
                        openFileDialog.Filter = StringResources.String_MarkerLibrary_Filter;
                    }
                    else if (this.SymbolLibrary is SymbolLineLibrary)
                    {
                        openFileDialog.Filter = StringResources.String_LineLibrary_Filter;
                    }
                    else if (this.SymbolLibrary is SymbolFillLibrary)
                    {
                        openFileDialog.Filter = StringResources.String_FillLibrary_Filter;
                    }
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The old library's view state is cleared before FromFile. If loading
                        // fails, the tree stays empty rather than showing the old groups.
                        CloseSymbolLibrary();

                        if (this.SymbolLibrary.FromFile(openFileDialog.FileName))
                        {
                            // 打开库文件或者打开工作空间的时候清空符号库最近操作符号id列表
                            if (this.SymbolLibrary is SymbolMarkerLibrary)
                            {
                                // The recent-symbol lists are static on SymbolListView and kept
                                // per library kind, so only the list for this library's kind is
                                // cleared.
                                SymbolListView.g_listRecentlySelMarkerSymbolID.Clear();
                            }
                            else if (this.SymbolLibrary is SymbolLineLibrary)
                            {
                                SymbolListView.g_listRecentlySelLineSymbolID.Clear();
                            }
                            else if (this.SymbolLibrary is SymbolFillLibrary)
                            {
                                SymbolListView.g_listRecentlySelFillSymbolID.Clear();
                            }

                            RefreshGroupTreeView();

                            m_treeViewSymbolGroup_DoSelect(m_treeViewSymbolGroup.Nodes[0]);

                            // If selecting the root node leaves no symbol selected and the list
                            // has items, the first item becomes the selection and is scrolled into
                            // view.
                            if (m_listViewSymbol.SelectedIndices.Count == 0 && m_listViewSymbol.VirtualListSize > 0)
                            { 
                                // 选中默认符号
                                m_listViewSymbol.SelectedIndices.Add(0);

                                // 确保选中
                                m_listViewSymbol.EnsureVisible(0);
                            }
                        }
                        else
                        {
                            MessageBox.Show(StringResources.String_SymbolLibray_ErrorOnOpenLibray,
                                StringResources.String_SymbolLibray_OpenErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 卸载符号库。
        /// </summary>
        protected void CloseSymbolLibrary()
        {
            try
            {
                // 打开库文件或者打开工作空间的时候清空符号库最近操作符号id列表
                if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    SymbolListView.g_listRecentlySelMarkerSymbolID.Clear();
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    SymbolListView.g_listRecentlySelLineSymbolID.Clear();
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    SymbolListView.g_listRecentlySelFillSymbolID.Clear();
                }

                // Every piece of view state tied to the old library is reset: the tree, both
                // virtual lists, navigation history, search text and the current selection.
                m_treeViewSymbolGroup.Nodes.Clear();
                m_virtualItems.Clear();
                m_listViewSymbol.VirtualListSize = 0;
                m_searchedVirtualItems.Clear();
                m_searchedSymbolListView.VirtualListSize = 0;
                m_toolBarButtonHistory.DropDownItems.Clear();
                m_listTreeNodeHistory.Clear();
                // The history position goes back to -1 together with the emptied history list. The
                // back, forward and history buttons are disabled below to match.
                m_nHistoryKey = -1;

                // The copy buffer and its source group are emptied, so nothing copied from the old
                // library can be pasted afterwards.
                m_listSymbolCopied.Clear();
                m_symbolCopyGroup = null;

                m_textBoxSymbolSearch.Text = string.Empty;
                m_textBoxSymbolSearch.Enabled = true;
                m_viewBackButton.Enabled = false;
                m_viewForwardButton.Enabled = false;
                m_toolBarButtonHistory.Enabled = false;

                m_treeNodeCurSel = null;
                m_listViewSymbol.CurSelSymbolID = -1;

                // Closing counts as a change, so the workspace and Resources are flagged as
                // modified.
                SetWorkspaceModifyStatus();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 工具条上定义的菜单。
        /// </summary>
        /// <remarks>“属性”操作。</remarks>
        private void m_toolBarMenuItemProperty_Click(object sender, EventArgs e)
        {
            StringBuilder oStringBuilder = new StringBuilder();

            // Each entry is followed by AppendLine(Environment.NewLine), which adds two line
            // breaks and so leaves a blank line between entries.
            oStringBuilder.AppendFormat(StringResources.String_SymbolLibraryControl_PropertyType,
                SymbolLibraryDialogInternalForm.GetTitleByType(SymbolType));
            oStringBuilder.AppendLine(Environment.NewLine);
            int nVersion = SymbolLibrary.GetVersion();
            oStringBuilder.AppendFormat(StringResources.String_SymbolLibraryControl_PropertyVersion, nVersion);
            // For libraries whose version number is at or below 20031210, an extra tip is appended
            // to the version line.
            if (nVersion <= 20031210)
            {
                oStringBuilder.Append(StringResources.String_SymbolLibraryControl_PropertyTip);
            }
            oStringBuilder.AppendLine(Environment.NewLine);
            oStringBuilder.AppendFormat(StringResources.String_SymbolLibraryControl_PropertyCount, SymbolLibrary.SymbolCount);
            oStringBuilder.AppendLine(Environment.NewLine);
            oStringBuilder.AppendFormat(StringResources.String_SymbolLibraryControl_PropertyLocation, SymbolLibrary.GetLibPath());

            MessageBox.Show(this, oStringBuilder.ToString(), StringResources.String_SymbolLibraryControl_Property,
                MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// 移动或者复制符号。
        /// </summary>
        /// <param name="desGroup">目标分组。</param>
        /// <param name="symbolID">要移动或者复制的符号的 id。</param>
        /// <param name="bCopy">true：复制，false：移动。</param>
        private bool MoveSymbol(SymbolGroup desGroup, int symbolID, bool bCopy)
        {
            bool result = false;

            try
            {
                // The symbol is looked up in the bound library by ID. An unknown ID, or any thrown
                // error, returns false.
                Symbol symbol = this.SymbolLibrary.FindSymbol(symbolID);
                if (symbol != null)
                {
                    if (bCopy)
                    {
                        // Copying adds the symbol to desGroup's library under that group and
                        // returns the new symbol's ID, which is used below to find the copy.
                        int index = desGroup.Library.Add(symbol, desGroup);

                        // 修正内部点的id。
                        if (symbol.Type == SymbolType.Line3D)
                        {
                            SymbolLineLibrary srcLibrary = symbol.Library as SymbolLineLibrary;
                            SymbolLineLibrary desLibrary = desGroup.Library as SymbolLineLibrary;
                            SymbolLine desLine = desLibrary.FindSymbol(index) as SymbolLine;
                            PasteSymbolLine3D(desLine, srcLibrary, desLibrary);
                        }

                        result = true;
                    }
                    else
                    {
                        // Moving keeps the symbol's ID and reports MoveTo's result.
                        result = desGroup.Library.MoveTo(symbol.ID, desGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }
        /// <summary>
        /// 复制三维线符号时，将其引用的模型内部点复制到目标库的内部点库中，并修正 id。
        /// </summary>
        private void PasteSymbolLine3D(SymbolLine line, SymbolLineLibrary srcLibrary, SymbolLineLibrary desLibrary)
        {
            // Does nothing unless the line is a 3D line and both libraries are given.
            if (line != null && line.Type == SymbolType.Line3D && srcLibrary != null && desLibrary != null)
            {
                for (int i = 0; i < line.Count; i++)
                {
                    int markerId = line[i].Code;
                    // Every 3D inner point with a positive code is handled separately, with no map
                    // of markers already copied. Two points using the same marker therefore
                    // produce two copies.
                    if (line[i].Type == SymbolLineBaseType.InnerPoint3D && markerId > 0)
                    {
                        Symbol oMarker = srcLibrary.InlineMarkerLib.FindSymbol(markerId);

                        if (oMarker != null && oMarker.Type == SymbolType.Marker)
                        {
                            // The target ID is reserved before adding, for example 23. If Add
                            // stores the marker under another ID such as 40, that marker is
                            // renumbered to 23, and the point's Code becomes 23 either way.
                            int availableId = desLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
                            SymbolMarker nMarker = oMarker as SymbolMarker;
                            for (int j = 0; j < nMarker.Count; j++)
                            {
                                // 加载材质
                                nMarker[j].GetMaterial();
                            }
                            int index = desLibrary.InlineMarkerLib.Add(nMarker);
                            // 如果id不正确
                            if (index != availableId)
                            {
                                Symbol desMarker = desLibrary.InlineMarkerLib.FindSymbol(index);
                                if (desMarker != null)
                                {
                                    desMarker.SetID(availableId, false);
                                }
                            }
                            line[i].Code = availableId;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 判断源分组（含其子分组）中是否包含目标分组。
        /// </summary>
        private bool IsSrcGroupContainsDesGroup(SymbolGroup desGroup, SymbolGroup srcGroup)
        {
            // Depth-first search: the result is true if desGroup is srcGroup itself or any group
            // below it, and the loop stops at the first match. Errors are reported and the result
            // found so far is returned.
            bool bContainSameGroup = false;

            try
            {
                if (srcGroup.Equals(desGroup))
                {
                    bContainSameGroup = true;
                }

                for (int i = 0; i < srcGroup.ChildGroups.Count; i++)
                {
                    if (bContainSameGroup) break;

                    bContainSameGroup = IsSrcGroupContainsDesGroup(desGroup, srcGroup.ChildGroups[i]);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return bContainSameGroup;
        }
        /// <summary>
        /// 移动或者复制分组。
        /// </summary>
        /// <param name="desGroup">目标分组。</param>
        /// <param name="srcGroup">要移动或者复制的分组。</param>
        /// <param name="curNode">当前的树节点。</param>
        /// <param name="bCopy">true：复制，false：移动。</param>
        private bool MoveSymbolGroup(SymbolGroup desGroup, SymbolGroup srcGroup, TreeNode curNode, bool bCopy)
        {
            bool result = false;

            try
            {
                string strIDOrCaption = string.Empty;
                string strIDOrCaption2 = string.Empty;
                // 目标分组与源分组相同，而且父分组是目标分组也不行（虽然源分组是目标分组的子分组）。
                if (IsSrcGroupContainsDesGroup(desGroup, srcGroup))
                {
                    // Placing a group into itself or into one of its own descendants is refused.
                    // The message depends on copy or move and on whether the target is the group
                    // itself or a descendant.
                    if (bCopy)
                    {
                        if (desGroup.Equals(srcGroup))
                        {
                            strIDOrCaption = string.Format(StringResources.String_ErrorTip_CopySameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            strIDOrCaption = string.Format(StringResources.String_ErrorTip_CopyChildSymbolGroup, srcGroup.Name);
                        }

                        strIDOrCaption2 = StringResources.String_ErrorWhenCopySymbolGroup;
                    }
                    else
                    {
                        if (desGroup.Equals(srcGroup))
                        {
                            strIDOrCaption = string.Format(StringResources.String_ErrorTip_MoveSameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            strIDOrCaption = string.Format(StringResources.String_ErrorTip_MoveChildSymbolGroup, srcGroup.Name);
                        }

                        strIDOrCaption2 = StringResources.String_ErrorWhenMoveSymbolGroup;
                    }
                    MessageBox.Show(strIDOrCaption, strIDOrCaption2, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else // 目标分组中原来没有同名分组。
                {
                    string name = srcGroup.Name;
                    // If the target already has a child group of this name, the operation is
                    // refused with a warning and nothing is created.
                    if (!desGroup.ChildGroups.Contains(name))
                    {
                        SymbolGroup oGroup = desGroup.ChildGroups.Create(name);
                        if (oGroup != null)
                        {
                            // The new node is added under curNode with the group in its Tag,
                            // keeping the tree in step without a full refresh. Recursive calls
                            // attach their nodes under this one.
                            TreeNode treeNode = curNode.Nodes.Add(oGroup.Name, oGroup.Name);
                            treeNode.Tag = oGroup;
                            treeNode.ImageIndex = 0;
                            treeNode.EnsureVisible();
                            treeNode.ContextMenuStrip = m_menuStripGroupItem;

                            // 移动或者复制符号分组中的符号。
                            int index = 0;
                            Symbol oSymbol;
                            int symbolCount = srcGroup.Count;
                            // symbolCount is read once up front. Copying leaves the source group
                            // unchanged, so items are read at index i. Moving takes each symbol
                            // out of srcGroup, so the next one is always at index 0. With 3
                            // symbols, a copy reads 0, 1, 2 and a move reads 0 three times.
                            for (int i = 0; i < symbolCount; i++)
                            {
                                index = bCopy ? i : 0;
                                oSymbol = srcGroup[index];
                                if (oSymbol != null)
                                {
                                    MoveSymbol(oGroup, oSymbol.ID, bCopy);
                                }
                            }
                            // 移动或者复制该组下的非空子分组。
                            SymbolGroup symbolGroup = null;
                            // Child groups follow the same indexing. A moved child removes itself
                            // from srcGroup at the end of its own call, which shifts the next
                            // child to index 0.
                            for (int i = 0, groupCount = srcGroup.ChildGroups.Count; i < groupCount; i++)
                            {
                                index = bCopy ? i : 0;
                                symbolGroup = srcGroup.ChildGroups[index];
                                MoveSymbolGroup(oGroup, symbolGroup, treeNode, bCopy);
                            }
                            // A moved group, now empty, leaves its old parent.
                            if (!bCopy)
                            {
                                srcGroup.Parent.ChildGroups.Remove(name);
                            }

                            result = true;
                        }
                    }
                    else
                    {
                        strIDOrCaption = string.Format(StringResources.String_Tip_ChildGroupAlreadyExist, srcGroup.Name);
                        MessageBox.Show(strIDOrCaption, StringResources.String_Tips_OperationFailed, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return result;
        }
        /// <summary>
        /// 显示“符号构建器”对话框。
        /// </summary>
        /// <param name="action">编辑行为类型。</param>
        /// <param name="newSymbolType">新符号的类型。</param>
        /// <param name="isInnerStyleSymbol">是否是内部符号。</param>
        private void ShowSymbolBuilder(EditAction action, SymbolType newSymbolType, bool isInnerStyleSymbol)
        {
            try
            {
                Symbol symbol = null;
                SymbolEditDialog symbolEditDialog = new SymbolEditDialog();
                switch (action)
                {
                    // New symbols go into the group currently shown in the symbol list. -1 is
                    // passed as the ID because no existing symbol is being replaced.
                    case EditAction.New:
                        if (symbolEditDialog.ShowDialog(newSymbolType, m_listViewSymbol.SymbolGroup, Resources,
                            this.Font, this.ParentForm) == DialogResult.OK)
                        {
                            Symbol newSymbol = symbolEditDialog.Symbol;
                            AddOrEditSymbol(action, newSymbol, -1, symbolEditDialog.IsOverride);
                        }
                        break;
                    case EditAction.Edit:
                        // 学习自 ObjectsToolkit 中的 CurrentSelectedSymbolID。
                        if (!m_searchedSymbolListView.Visible)
                        {
                            // In the normal list, the selected ID is turned into an index within
                            // the list's group. Any lookup error is swallowed and leaves symbol
                            // null.
                            try
                            {
                                symbol = m_listViewSymbol.SymbolGroup[m_listViewSymbol.SymbolGroup.IndexOf(
                                    m_listViewSymbol.SymbolID)];
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            // In the search view, the Tag of the first selected item holds the
                            // symbol ID, which is looked up in the whole library.
                            symbol = SymbolLibrary.FindSymbol((int)m_searchedVirtualItems[m_searchedSymbolListView.SelectedIndices[0]].Tag);
                        }

                        // 使用被编辑的符号的 id，而不是从编辑结果中取得的 id。
                        int symbolId = symbol.ID;
                        symbolEditDialog.Resources = Resources;
                        symbolEditDialog.Symbol = symbol;
                        if (symbolEditDialog.ShowDialog(isInnerStyleSymbol, this.Font,
                            this.ParentForm) == DialogResult.OK)
                        {
                            AddOrEditSymbol(action, symbolEditDialog.Symbol, symbolId, symbolEditDialog.IsOverride);
                        }
                        break;
                    case EditAction.EditStyle:
                        // The style path edits the symbol returned by GetInerSymbolFromStyle and
                        // passes its ID along the same way as Edit.
                        symbol = GetInerSymbolFromStyle();
                        int uId = symbol.ID;
                        symbolEditDialog.Resources = Resources;
                        symbolEditDialog.Symbol = symbol;
                        if (symbolEditDialog.ShowDialog(isInnerStyleSymbol, this.Font,
                            this.ParentForm) == DialogResult.OK)
                        {
                            AddOrEditSymbol(action, symbolEditDialog.Symbol, uId, symbolEditDialog.IsOverride);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        #region gis控件无树控件，由继承该类的非internal类实现
        /// <summary>
        /// Returns null here. The EditStyle branch reads ID from the result, so that branch reaches
        /// the dialog only through an override that returns a symbol.
        /// </summary>
        protected virtual Symbol GetInerSymbolFromStyle()
        {
            return null;
        }
        #endregion
    }
}
