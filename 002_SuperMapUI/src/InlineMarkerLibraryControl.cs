/*
 * Shows the inline marker symbols embedded in a line or fill symbol library, and lets the user
 * contract and rearrange them, edit one, or add one to the owner's marker library. Setting
 * SymbolLibrary takes the inline marker library and the list of associated IDs from the line or
 * fill library, then rebuilds the list view and the status labels. Each toolbar action works on
 * these two cached fields and refreshes them afterwards. Editing opens a dialog chosen by marker
 * type (vector, raster, text or 3D) and copies the result back into the existing symbol. An ID
 * change goes through ChangeMarkerID, which swaps IDs in the associated list and passes the
 * mapping back to the owning library.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
using Environment = System.Environment;

namespace SuperMap.UI
{
    /// <summary>
    /// 这是一个用户控件。
    /// </summary>
    internal partial class InlineMarkerLibraryControl : UserControl
    {
        /// <summary>
        /// Owning library whose inline markers are shown; the toolbar actions only change anything
        /// when it is a SymbolLineLibrary or a SymbolFillLibrary.
        /// </summary>
        private SymbolLibrary m_symbolLibrary;
        /// <summary>
        /// 符号库的对象，为 SymbolLineLibrary（线符号库）SymbolFillLibrary（面符号库）
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get { return m_symbolLibrary; }
            set
            {
                m_symbolLibrary = value;
                // A null value or any other library type skips both branches, leaving the previous
                // inline library and ID list in place, but the list is still rebuilt.
                if (m_symbolLibrary is SymbolLineLibrary)
                {
                    m_inlineMarkerLibrary = (m_symbolLibrary as SymbolLineLibrary).InlineMarkerLib;
                    m_listAssociatedIDs = (m_symbolLibrary as SymbolLineLibrary).GetInlineMarkerLibAssociatedIDList();
                }
                else if (m_symbolLibrary is SymbolFillLibrary)
                {
                    m_inlineMarkerLibrary = (m_symbolLibrary as SymbolFillLibrary).InlineMarkerLib;
                    m_listAssociatedIDs = (m_symbolLibrary as SymbolFillLibrary).GetInlineMarkerLibAssociatedIDList();
                }
                // The status refresh must come after RefreshList, because the total count label
                // reads the list view's SymbolList.
                RefreshList();
                RefreshStatusLablel();
            }
        }

        /// <summary>
        /// Created in code rather than by the designer, and placed between the 30-pixel tool strip
        /// and the status strip at y 300.
        /// </summary>
        private SymbolMarkerListView m_symbolMarkerListView;

        /// <summary>
        /// Null until SymbolLibrary is set to a line or fill library; every edit and lookup goes
        /// through it.
        /// </summary>
        private SymbolMarkerLibrary m_inlineMarkerLibrary;
        /// <summary>
        /// IDs of inline markers that the owning library associates with its symbols. RefreshList
        /// hands this list object to the list view, and ChangeMarkerID edits its entries in place.
        /// </summary>
        private List<int> m_listAssociatedIDs;

        public InlineMarkerLibraryControl()
        {
            InitializeComponent();

            // The contract tooltip is a format string that receives a newline as its argument.
            toolStripButtonContractRearrange.Text = StringResources.String_InlineMarkerLibraryControl_ToolStripButtonContractText;
            toolStripButtonContractRearrange.ToolTipText = string.Format(StringResources.String_InlineMarkerLibraryControl_ToolStripButtonContractRearrangeToolTipText, Environment.NewLine);
            toolStripButtonEdit.Text = StringResources.String_InlineMarkerLibraryControl_ToolStripButtonEditText;
            toolStripButtonEdit.ToolTipText = StringResources.String_InlineMarkerLibraryControl_ToolStripButtonEditToolTipText;
            toolStripButtonSaveTo.Text = StringResources.String_InlineMarkerLibraryControl_ToolStripButtonSaveToText;
            toolStripButtonSaveTo.ToolTipText = StringResources.String_InlineMarkerLibraryControl_ToolStripButtonSaveToolTipText;
            toolStripStatusLabelHelpMessage.Text = string.Empty;

            m_symbolMarkerListView = new SymbolMarkerListView();
            m_symbolMarkerListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_symbolMarkerListView.Location = new System.Drawing.Point(0, 30);
            m_symbolMarkerListView.Margin = new Padding(0);
            m_symbolMarkerListView.Name = "m_symbolMarkerListView";
            m_symbolMarkerListView.Size = new System.Drawing.Size(480, 270);
            m_symbolMarkerListView.TabIndex = 0;
            m_symbolMarkerListView.UseCompatibleStateImageBehavior = false;
            // Requests for virtual items are answered from the list view's own ListViewItems
            // collection.
            m_symbolMarkerListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_symbolMarkerListView_RetrieveVirtualItem);
            m_symbolMarkerListView.SelectedIndexChanged += new EventHandler(m_symbolMarkerListView_SelectedIndexChanged);
            this.Controls.Add(m_symbolMarkerListView);

            this.Load += new EventHandler(InlineMarkerLibraryControl_Load);
            
            // Starts as an empty list so the status label and ChangeMarkerID have something to
            // work with before any library is set.
            m_inlineMarkerLibrary = null;
            m_listAssociatedIDs = new List<int>();
        }

        /// <summary> 
        /// 窗体的加载事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InlineMarkerLibraryControl_Load(object sender, EventArgs e)
        {
            // Contract is enabled only when there are symbols, while Edit and SaveTo wait for a
            // selection.
            toolStripButtonContractRearrange.Enabled = m_symbolMarkerListView.SymbolList.Count > 0;
            toolStripButtonEdit.Enabled = false;
            toolStripButtonSaveTo.Enabled = false;
            m_symbolMarkerListView.RefreshList();
        }

        private void m_symbolMarkerListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // e.ItemIndex must lie within ListViewItems; the list view's item count has to match
            // that collection.
            e.Item = m_symbolMarkerListView.ListViewItems[e.ItemIndex];
        }

        private void m_symbolMarkerListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected ID of zero or below disables Edit and SaveTo.
            int id = m_symbolMarkerListView.SymbolID;
            toolStripButtonEdit.Enabled = id > 0;
            toolStripButtonSaveTo.Enabled = id > 0;
            toolStripStatusLabelHelpMessage.Text = string.Empty;
        }

        private void toolStripButtonContractRearrange_Click(object sender, EventArgs e)
        {
            if (m_symbolLibrary != null)
            {
                // This number is passed only into the confirmation message: 10 for a line library
                // and 1 otherwise.
                int count = m_symbolLibrary is SymbolLineLibrary ? 10 : 1;

                // The default button is the second one (No), so pressing Enter does not contract
                // the library.
                if (MessageBox.Show(
                    this.FindForm(),
                    string.Format(StringResources.String_InlineMarkerLibraryControl_ContractRearrangeFormatText, Environment.NewLine, count, Environment.NewLine ),
                    StringResources.String_MessageBoxCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Contract runs before rearrange, and the associated IDs are read again
                    // afterwards because the cached list may no longer match the library.
                    if (m_symbolLibrary is SymbolLineLibrary)
                    {
                        (m_symbolLibrary as SymbolLineLibrary).ContractInlineMarkerLib();
                        (m_symbolLibrary as SymbolLineLibrary).RearrangeInlineMarkerLib();
                        m_listAssociatedIDs = (m_symbolLibrary as SymbolLineLibrary).GetInlineMarkerLibAssociatedIDList();
                    }
                    else if (m_symbolLibrary is SymbolFillLibrary)
                    {
                        (m_symbolLibrary as SymbolFillLibrary).ContractInlineMarkerLib();
                        (m_symbolLibrary as SymbolFillLibrary).RearrangeInlineMarkerLib();
                        m_listAssociatedIDs = (m_symbolLibrary as SymbolFillLibrary).GetInlineMarkerLibAssociatedIDList();
                    }                    
                    // RefreshList rebuilds the symbol and ID lists, and the list view's own
                    // RefreshList then redraws from them.
                    RefreshList();
                    m_symbolMarkerListView.RefreshList();
                }

                // This also runs when the user answers No, which clears the help message.
                RefreshStatusLablel();
            }            
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            if (m_inlineMarkerLibrary != null)
            {
                // A selected ID with no matching symbol does nothing.
                Symbol nowSymbol = m_inlineMarkerLibrary.FindSymbol(m_symbolMarkerListView.SymbolID);
                if (nowSymbol != null)
                {
                    // 构造迷你的Resources, 只涉及MarkerLibrary
                    Resources resources = new Resources();
                    resources.MarkerLibrary.Reset(m_inlineMarkerLibrary);
                    // The root group of the temporary marker library gets the localized root name
                    // shown in the dialogs.
                    resources.MarkerLibrary.RootGroup.Name = StringResources.String_SymbolLibrary_RootGroupName;
                    #region 编辑符号
                    if (nowSymbol.Type == SymbolType.Marker)
                    {
                        #region  编辑NodeType.Marker
                        // Only vector, raster and text markers are handled; any other marker type
                        // opens no dialog.
                        SymbolMarkerType markerType = ObjectsToolkit.GetSymbolMarkerType(nowSymbol as SymbolMarker);
                        if (markerType == SymbolMarkerType.Vector)
                        {
                            SymbolMarkerEditorInternalForm dlg = new SymbolMarkerEditorInternalForm();
                            dlg.Symbol = nowSymbol;
                            // 更新时，需要知道要以什么ID编辑出符号，如果改变成已经在符号库里经存在的ID时，就提示不能改   
                            dlg.Resources = resources;
                            dlg.IsInlineMarkerLibrary = true;                           
                            if (dlg.FormShowDialog(this.ParentForm) == DialogResult.OK)
                            {
                                // The dialog's result is copied into the existing symbol object
                                // rather than replacing it, so the library keeps the same
                                // instance.
                                SymbolMarker tempSymbol = nowSymbol as SymbolMarker;
                                // 清除数据用Count--，小心！
                                for (int i = tempSymbol.Count - 1; i >= 0; i--)
                                {
                                    tempSymbol.Remove(i);
                                }
                                SymbolMarker newSymbol = dlg.Symbol as SymbolMarker;
                                for (int i = 0; i < newSymbol.Count; i++)
                                {
                                    // The parts of the edited symbol are added one by one after
                                    // the old parts have been removed.
                                    tempSymbol.Add(newSymbol[i]);
                                }
                                tempSymbol.Name = newSymbol.Name;
                                tempSymbol.Origin = newSymbol.Origin;
                                tempSymbol.BasePoint = newSymbol.BasePoint;
                                tempSymbol.Size = newSymbol.Size;
                                // A changed ID is handled by ChangeMarkerID, which also refreshes
                                // the row under the old ID; otherwise only this row is redrawn.
                                if (tempSymbol.ID != newSymbol.ID)
                                {
                                    ChangeMarkerID(nowSymbol, newSymbol.ID, dlg.CanOverride);
                                }
                                else
                                {
                                    m_symbolMarkerListView.RefreshItem(tempSymbol.ID, nowSymbol);
                                }
                            }
                            if (dlg != null)
                            {
                                dlg.Dispose();
                                dlg = null;
                            }
                        }
                        else if (markerType == SymbolMarkerType.Raster)
                        {
                            GridMarkerForm dlg = new GridMarkerForm();
                            dlg.Symbol = nowSymbol;
                            // 更新时，需要知道要以什么ID编辑出符号，如果改变成已经在符号库里经存在的ID时，就提示不能改   
                            dlg.Resources = resources;
                            dlg.IsInlineMarkerLibrary = true;
                            if (dlg.FormShowDialog(this.ParentForm) == DialogResult.OK)
                            {
                                // For a raster marker only the name, origin, base point and size
                                // are copied back; the parts are not touched.
                                SymbolMarker tempSymbol = nowSymbol as SymbolMarker;
                                SymbolMarker newSymbol = dlg.Symbol as SymbolMarker;
                                
                                tempSymbol.Name = newSymbol.Name;
                                tempSymbol.Origin = newSymbol.Origin;
                                tempSymbol.BasePoint = newSymbol.BasePoint;
                                tempSymbol.Size = newSymbol.Size;

                                if (tempSymbol.ID != newSymbol.ID)
                                {
                                    ChangeMarkerID(nowSymbol, newSymbol.ID, dlg.CanOverride);
                                }
                                else
                                {
                                    m_symbolMarkerListView.RefreshItem(tempSymbol.ID, nowSymbol);
                                }
                            }
                            if (dlg != null)
                            {
                                dlg.Dispose();
                                dlg = null;
                            }
                        }
                        else if (markerType == SymbolMarkerType.Text)
                        {
                            TrueTypeMarkerForm dlg = new TrueTypeMarkerForm();
                            dlg.Symbol = nowSymbol;
                            // 更新时，需要知道要以什么ID编辑出符号，如果改变成已经在符号库里经存在的ID时，就提示不能改   
                            dlg.Resources = resources;
                            dlg.IsInlineMarkerLibrary = true;
                            if (dlg.FormShowDialog(this.ParentForm) == DialogResult.OK)
                            {
                                SymbolMarker tempSymbol = nowSymbol as SymbolMarker;
                                SymbolMarker newSymbol = dlg.Symbol as SymbolMarker;

                                tempSymbol.Name = newSymbol.Name;
                                tempSymbol.Origin = newSymbol.Origin;
                                tempSymbol.BasePoint = newSymbol.BasePoint;
                                tempSymbol.Size = newSymbol.Size;
                                if (tempSymbol.ID != newSymbol.ID)
                                {
                                    ChangeMarkerID(nowSymbol, newSymbol.ID, dlg.CanOverride);
                                }
                                else
                                {
                                    m_symbolMarkerListView.RefreshItem(tempSymbol.ID, nowSymbol);
                                }
                            }
                            if (dlg != null)
                            {
                                dlg.Dispose();
                                dlg = null;
                            }
                        }
                        #endregion
                    }
                    else if (nowSymbol.Type == SymbolType.Marker3D)
                    {
                        #region 编辑SymbolMarker3DEditorInternalForm
                        SymbolMarker3DEditorInternalForm dlg = new SymbolMarker3DEditorInternalForm();
                        (nowSymbol as SymbolMarker3D).GetGeoModel();
                        dlg.SymbolMarker3D = nowSymbol as SymbolMarker3D;
                        dlg.Resources = resources;
                        dlg.IsInlineMarkerLibrary = true;
                        // Unlike the 2D editors, this dialog is opened with ShowDialog.
                        if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
                        {
                            SymbolMarker3D tempSymbol = nowSymbol as SymbolMarker3D;
                            SymbolMarker3D newSymbol = dlg.SymbolMarker3D;
                            // The geometry model and the thumbnail come from the dialog itself,
                            // not from its SymbolMarker3D.
                            tempSymbol.SetGeoModel(dlg.GeoModel);
                            tempSymbol.SetThumbnail(dlg.Thumbnail);
                            tempSymbol.Name = newSymbol.Name;
                            if (tempSymbol.ID != newSymbol.ID)
                            {
                                ChangeMarkerID(nowSymbol, newSymbol.ID, dlg.CanOverride);
                            }
                            else
                            {
                                m_symbolMarkerListView.RefreshItem(tempSymbol.ID, nowSymbol);
                            }
                        }
                        if (dlg != null)
                        {
                            dlg.Dispose();
                            dlg = null;
                        }
                        #endregion
                    }
                    #endregion

                    // The labels are refreshed after any edit, including a cancelled one.
                    RefreshStatusLablel();
                }                
            }            
        }

        private void toolStripButtonSaveTo_Click(object sender, EventArgs e)
        {
            if (m_symbolMarkerListView.SymbolID > 0)
            {
                // The selected inline symbol is added to the owning library's
                // Resources.MarkerLibrary, and the help message confirms it.
                Symbol symbolToSave = m_inlineMarkerLibrary.FindSymbol(m_symbolMarkerListView.SymbolID);
                if (symbolToSave != null)
                {
                    m_symbolLibrary.Resources.MarkerLibrary.Add(symbolToSave);
                    toolStripStatusLabelHelpMessage.Text = StringResources.String_InlineMarkerLibraryControl_toolStripStatusLabelHelpMessage_Save;
                }                
            }
        }

        /// <summary>
        /// Gives nowSymbol a new ID and keeps the associations consistent by swapping IDs. Example:
        /// with associated IDs [3, 5], nowID 3 and newID 5, the mapping is {3→5, 5→3} and the list
        /// becomes [5, 3].
        /// </summary>
        private void ChangeMarkerID(Symbol nowSymbol, int newID, bool canOverride)
        {
            Dictionary<int, int> dicToRefresh = new Dictionary<int, int>();
            int nowID = nowSymbol.ID;
            if (m_inlineMarkerLibrary.Contains(newID))
            {
                // A target ID that is already associated may not be overridden, so the user is
                // told and override is turned off.
                if (canOverride && m_listAssociatedIDs.Contains(newID))
                {
                    MessageBox.Show(
                        this, 
                        string.Format(StringResources.String_InlineMarkerLibraryControl_EditIDOverrideText, Environment.NewLine),
                        StringResources.String_MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    canOverride = false;
                }
            }
            // Both indexes are taken before either entry is changed, so the swap uses the original
            // positions.
            int nowIndex = m_listAssociatedIDs.IndexOf(nowID);
            int newIndex = m_listAssociatedIDs.IndexOf(newID);

            if (nowIndex > -1)
            {
                dicToRefresh.Add(nowID, newID);
                m_listAssociatedIDs[nowIndex] = newID;
            }
            if (newIndex > -1)
            {
                dicToRefresh.Add(newID, nowID);
                m_listAssociatedIDs[newIndex] = nowID;
            }

            if (m_inlineMarkerLibrary.Contains(newID))
            {
                // When an existing marker with no association is overridden, its row is removed
                // before its ID is taken over.
                if (canOverride && newIndex == -1)
                {
                    m_symbolMarkerListView.RemoveItemByID(newID);
                }
            }
            // SetID receives the possibly cleared canOverride, and the row is then refreshed under
            // the old ID, which it still carries in the list view.
            nowSymbol.SetID(newID, canOverride);
            m_symbolMarkerListView.RefreshItem(nowID, nowSymbol);

            // The library is updated only when at least one associated ID was swapped.
            if(dicToRefresh.Count > 0)
            {
                if (m_symbolLibrary is SymbolLineLibrary)
                {
                    (m_symbolLibrary as SymbolLineLibrary).UpdateInlineMarkerLibAssociatedIDs(dicToRefresh);
                }
                else if (m_symbolLibrary is SymbolFillLibrary)
                {
                    (m_symbolLibrary as SymbolFillLibrary).UpdateInlineMarkerLibAssociatedIDs(dicToRefresh);
                }  
            }
        }

        /// <summary>
        /// Builds the symbol list in index order by mapping each index to an ID and then to a
        /// symbol; the list is empty when there is no inline library.
        /// </summary>
        private List<Symbol> GetSymbolList()
        {
            List<Symbol> list = new List<Symbol>();
            if (m_inlineMarkerLibrary != null)
            {
                int count = m_inlineMarkerLibrary.SymbolCount;
                for (int i = 0; i < count; i++)
                {
                    Symbol symbol = m_inlineMarkerLibrary.FindSymbol(m_inlineMarkerLibrary.GetID(i));
                    list.Add(symbol);
                }
            }
            return list;
        }

        private void RefreshList()
        {
            if (m_symbolMarkerListView != null)
            {
                // The previous list object is emptied before the new list replaces it.
                m_symbolMarkerListView.SymbolList.Clear();
                m_symbolMarkerListView.SymbolList = GetSymbolList();
                m_symbolMarkerListView.ListAssociatedIDs = m_listAssociatedIDs;
            }
        }

        private void RefreshStatusLablel()
        {
            if (m_symbolMarkerListView != null)
            {
                // The total comes from the list view's SymbolList and the associated count from
                // m_listAssociatedIDs, so RefreshList has to run first.
                toolStripStatusLabelTotalCount.Text = StringResources.String_InlineMarkerLibraryControl_TotalCount + m_symbolMarkerListView.SymbolList.Count.ToString();
                toolStripStatusLabelAssociatedCount.Text = StringResources.String_InlineMarkerLibraryControl_AssociatedCount + m_listAssociatedIDs.Count.ToString();
                toolStripStatusLabelHelpMessage.Text = string.Empty;
            }
        }
    }
}
