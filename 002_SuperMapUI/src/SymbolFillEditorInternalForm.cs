/*
 * Runs a modal dialog that edits a layered fill symbol: it works on its own SymbolFill built from
 * the one assigned, shows the layers in the children tree, binds the selected layers to the
 * property control and redraws the preview after tree and property events. The preview is drawn
 * from a temporary SymbolFill holding only the checked layers. OK validates the ID typed in the
 * info control, may ask before reusing an ID already in the fill library, and writes the ID and
 * name back. On closing, inline markers whose IDs were recorded in RecentSelectedIDs are removed
 * from the library unless an accepted fill still uses them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal partial class SymbolFillEditorInternalForm : Form, ISymbolEditorForm
    {
        SymbolFill m_symbolFill;
        /// <summary>
        /// Answer from the overwrite prompt in the OK handler; stays false unless the user chose
        /// Yes, and it is not reset when a new symbol is assigned.
        /// </summary>
        bool m_canOverride;
        /// <summary>
        /// When false, OK skips the prompt for an ID that already exists in the fill library and
        /// simply assigns the new ID.
        /// </summary>
        bool _isNeedMessage;
        /// <summary>
        /// Style that carries the preview copy of the fill; RefreshPreview replaces its fill on
        /// every refresh, and the PreviewStyle getter hands out this same object.
        /// </summary>
        GeoStyle m_previewStyle;
        Dictionary<int, int> m_dicSelectedIDs;//最近选中过的具有父子关系的符号ID，添加取消的，以及相关的ID
        SymbolChildrenControl m_symbolChildrenControl;
        public SymbolFill SymbolFill
        {
            get
            {
                return m_symbolFill;
            }
            // Assigning clears the recorded inline-marker IDs, so IDs recorded for an earlier
            // symbol are not cleaned up at closing. The form edits a new SymbolFill constructed
            // from value rather than value itself; null clears the editor.
            set
            {
                try
                {
                    m_dicSelectedIDs.Clear();
                    if (value != null)
                    {
                        m_symbolFill = new SymbolFill(value);

                    }
                    else
                    {
                        m_symbolFill = null;
                    }
                    m_symbolInfoControl.Symbol = m_symbolFill;
                    if (m_symbolChildrenControl != null)
                    {
                        m_symbolChildrenControl.Symbol = m_symbolFill;
                    }
                    // Rebinds the property control to the layers selected in the freshly loaded
                    // tree; with nothing selected it gets an empty array.
                    m_propertyControl.SymbolFillBases = GetSymbolFillBases(m_symbolChildrenControl.ChildrenTree.SelectedNodes).ToArray();
                    RefreshPreview();

                }
                catch (Exception ex)
                {
                    // Any failure while loading the symbol is reported through TraceMessage
                    // instead of reaching the caller of the setter.
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers can record inline marker IDs in it;
        /// only its values are read when the form closes.
        /// </summary>
        public Dictionary<int, int> RecentSelectedIDs
        {
            get
            {
                return m_dicSelectedIDs;
            }
        }
        public SymbolFillEditorInternalForm()
        {
            InitializeComponent();
            InitializeResources();
            // Point is a value type, so OK takes Cancel's old spot (x 401 becomes 482) before
            // Cancel moves to Save's spot (482 becomes 563); swapping these two lines would put
            // both buttons at 563.
            m_buttonOK.Location = m_buttonCancel.Location;
            m_buttonCancel.Location = m_buttonSave.Location;
            m_buttonSave.Visible = false;
            m_canOverride = false;
            _isNeedMessage = true;
            m_symbolFill = null;
            // The default style is used until PreviewStyle is assigned.
            m_previewStyle = ObjectsToolkit.DefaultGeoStyle;
            this.m_symbolPreviewPanel.SetFillEditorTools();
            // Handlers attach to controls created by InitializeComponent, so this must run after
            // it.
            RegisterEvent();

            m_dicSelectedIDs = new Dictionary<int, int>();
            this.FormClosing += SymbolFillEditorInternalForm_FormClosing;
        }

        private void InitializeResources()
        {
            this.Text = StringResources.String_SymbolFillEditForm;
            m_buttonOK.Text = StringResources.String_Button_OK;
            m_buttonCancel.Text = StringResources.String_Button_Cancel;
        }

        private void RegisterEvent()
        {
            this.m_symbolChildrenControl.ChildrenTree.AfterSelect += ChildrenTree_AfterSelect;
            this.m_symbolChildrenControl.ChildrenTree.SymbolItemTypeChanged += ChildrenTree_SymbolItemTypeChanged;
            this.m_symbolChildrenControl.ChildrenTree.SymbolNodeCheckedChanged += ChildrenTree_SymbolNodeCheckedChanged;
            this.m_symbolChildrenControl.ChildrenMoved += m_symbolChildrenControl_ChildrenMoved;
            this.m_symbolChildrenControl.ChildrenChanged += m_symbolChildrenControl_ChildrenChanged;
            this.m_symbolChildrenControl.ChildrenAdded += m_symbolChildrenControl_ChildrenAdded;
            this.m_symbolChildrenControl.ChildDeleted += m_symbolChildrenControl_ChildDeleted;
            this.m_propertyControl.PropertyChanged += m_propertyControl_PropertyChanged;
        }

        /// <summary>
        /// Removing a layer makes the info control recompute its maximum size.
        /// </summary>
        void m_symbolChildrenControl_ChildDeleted(object sender, ChildEventArgs e)
        {
            if (m_symbolInfoControl != null)
            {
                m_symbolInfoControl.ResetMaxSize();
            }
        }

        void m_symbolChildrenControl_ChildrenAdded(object sender, ChildrenEventArgs e)
        {
            if (m_symbolInfoControl != null)
            {
                m_symbolInfoControl.ResetMaxSize();
            }
        }

        /// <summary>
        /// Property edits change the layers the preview is built from, so the preview and the info
        /// control's maximum size are both refreshed.
        /// </summary>
        void m_propertyControl_PropertyChanged(object sender, EventArgs e)
        {
            RefreshPreview();
            m_symbolInfoControl.ResetMaxSize();
        }

        void m_symbolChildrenControl_ChildrenChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        void m_symbolChildrenControl_ChildrenMoved(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Checking or unchecking a node only changes which layers RefreshPreview keeps in its
        /// temporary copy; m_symbolFill keeps every layer.
        /// </summary>
        void ChildrenTree_SymbolNodeCheckedChanged(object sender, SymbolNodeCheckedChangedEventArgs e)
        {
            RefreshPreview();
        }

        void ChildrenTree_SymbolItemTypeChanged(object sender, SymbolItemTypeChangedEventArgs e)
        {
            try
            {
                // e.Index is used as a layer index and checked against 0..Count-1; an out-of-range
                // index skips the property control update but still refreshes the previews.
                if (m_symbolFill != null && e.Index >= 0 && m_symbolFill.Count > e.Index)
                {
                    m_propertyControl.SetControlsVisible(m_symbolFill[e.Index]);
                }
                RefreshPreview();
                RefreshEditingPreview();
                m_symbolInfoControl.ResetMaxSize();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        void ChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                
                // The property control always edits the layers behind the current tree selection,
                // one entry per selected node.
                m_propertyControl.SymbolFillBases = GetSymbolFillBases(m_symbolChildrenControl.ChildrenTree.SelectedNodes).ToArray();
                RefreshEditingPreview();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Maps selected tree nodes to layers of m_symbolFill in selection order. Returns an empty
        /// list when nothing is selected, the tree reports an unknown type, or no fill is loaded;
        /// nodes whose mapped index falls outside 0..Count-1 are skipped, and an exception returns
        /// the layers gathered so far.
        /// </summary>
        private List<SymbolFillBase> GetSymbolFillBases(TreeNode[] treeNodes)
        {
            List<SymbolFillBase> fillBases = new List<SymbolFillBase>();
            try
            {
                if (treeNodes.Length > 0 && !m_symbolChildrenControl.ChildrenTree.CheckWhetherUnknowType())
                {
                    int index = 0;
                    for (int i = 0; i < treeNodes.Length; i++)
                    {
                        // A tree row index is not a layer index; ExchangeIndex converts it before
                        // m_symbolFill is indexed.
                        index = m_symbolChildrenControl.ChildrenTree.ExchangeIndex(treeNodes[i].Index);
                        if (m_symbolFill != null && m_symbolFill.Count > index && index > -1)
                        {
                            fillBases.Add(m_symbolFill[index]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return fillBases;
        }

        /// <summary>
        /// The edit is accepted only for a loaded fill with at least one layer; otherwise the
        /// dialog closes with Cancel.
        /// </summary>
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            if (m_symbolFill != null && m_symbolFill.Count > 0)
            {
                int id = this.m_symbolInfoControl.SymbolFillID;
                // A negative ID counts as invalid input: the message quotes the text box's allowed
                // range and the dialog stays open.
                if (id < 0)
                {
                    MessageBox.Show(string.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, m_symbolInfoControl.TextBoxID.MinInt32Value, m_symbolInfoControl.TextBoxID.MaxInt32Value), StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    if (m_symbolFill.ID != id)
                    {
                        // Only a changed ID that already exists in the fill library triggers the
                        // prompt, and only while IsNeedMessage is true.
                        if (_isNeedMessage == true && Resources.FillLibrary.Contains(id))
                        {
                            string key = string.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, id);
                            // Focus moves to the ID box first, so it is there when the message box
                            // closes.
                            this.ActiveControl = m_symbolInfoControl.TextBoxID;
                            // Cancel is the default button. Yes and No both go on to assign the
                            // new ID and differ only in the CanOverride value left for the caller;
                            // Cancel restores the original ID in the text box and keeps the dialog
                            // open.
                            DialogResult dr = MessageBox.Show(key, StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                            switch (dr)
                            {
                                case DialogResult.Yes:
                                    m_canOverride = true;
                                    break;
                                case DialogResult.No:
                                    m_canOverride = false;
                                    break;
                                case DialogResult.Cancel:
                                    m_symbolInfoControl.SymbolFillID = m_symbolFill.ID;
                                    return;
                            }
                        }
                        m_symbolFill.SetID(id, true);
                    }
                    m_symbolFill.Name = m_symbolInfoControl.SymbolFillName;
                    // Setting DialogResult on the modal form closes it, which raises FormClosing
                    // with this result.
                    DialogResult = DialogResult.OK;

                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        void m_buttonSave_Click(object sender, EventArgs e)
        {

        }
        // 移除库中的原先存在所有从库中获取的符号
        void SymbolFillEditorInternalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the dictionary's values are collected; the keys play no part in the cleanup.
            List<int> lstIDs = new List<int>();
            foreach (int item in m_dicSelectedIDs.Keys)
            {
                lstIDs.Add(m_dicSelectedIDs[item]);
            }
            // Nothing is removed when no IDs were recorded or no fill is loaded.
            if (lstIDs.Count > 0 && m_symbolFill != null)
            {
                List<int> lstDeleteID = new List<int>();
                // After OK, recorded IDs still used by a FillMarker layer of the accepted fill are
                // kept; e.g. recorded values 5 and 8 with one layer on marker 8 remove only 5.
                if (DialogResult == DialogResult.OK)
                {
                    List<int> lstExistMarkerIDs = new List<int>();
                    //1、获取当前符号样式下的所有的简单点符号的子父对象的ID
                    SymbolFillMarker fillMarker = null;
                    for (int i = 0; i < m_symbolFill.Count; i++)
                    {
                        if (m_symbolFill[i].Type == SymbolFillBaseType.FillMarker)
                        {
                            fillMarker = m_symbolFill[i].GetFillMarker();
                            if (fillMarker != null)
                            {
                                int markerID = fillMarker.MarkerID;
                                // Marker IDs of 0 or below are not collected, so such recorded IDs
                                // are never protected from removal.
                                if (markerID > 0 && !lstExistMarkerIDs.Contains(markerID))
                                {
                                    lstExistMarkerIDs.Add(markerID);
                                }
                            }
                        }
                    }
                    //2、筛选出需要进行移除的简单点符号的ID
                    for (int i = 0; i < lstIDs.Count; i++)
                    {
                        if (!lstExistMarkerIDs.Contains(lstIDs[i]))
                        {
                            lstDeleteID.Add(lstIDs[i]);
                        }
                    }
                }
                else
                {

                    // Any result other than OK, including closing from the title bar, removes
                    // every recorded ID.
                    lstDeleteID = lstIDs;//提交取消时移除所有所有的
                }
                foreach (int id in lstDeleteID)
                {
                    Resources.FillLibrary.InlineMarkerLib.Remove(id);
                }

            }
        }
        #region ISymbolEditorForm 成员

        /// <summary>
        /// The cast uses as, so assigning a symbol that is not a SymbolFill clears the editor just
        /// like assigning null.
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return SymbolFill;
            }
            set
            {
                SymbolFill = value as SymbolFill;
            }
        }

        public GeoStyle PreviewStyle
        {
            get
            {
                return m_previewStyle;
            }
            // Stores value.Clone() rather than value itself; null falls back to the default style.
            // Both previews are redrawn afterwards.
            set
            {
                if (value != null)
                {
                    m_previewStyle = value.Clone();
                }
                else
                {
                    m_previewStyle = ObjectsToolkit.DefaultGeoStyle;
                }
                RefreshPreview();
                RefreshEditingPreview();
            }
        }
        public Resources Resources
        {
            get
            {
                return this.m_symbolChildrenControl.Resources;
            }
            // Assigning resources clears the recorded IDs, then hands the resources to the tree
            // and property control; null leaves the preview panel's workspace unchanged.
            set
            {
                m_dicSelectedIDs.Clear();
                m_symbolChildrenControl.Resources = value;
                m_propertyControl.Resources = value;
                if (value != null)
                {
                    m_symbolPreviewPanel.Workspace = value.Workspace;
                }
            }
        }

        /// <summary>
        /// Set only by the overwrite prompt in the OK handler; meaningful to read after the dialog
        /// returns OK.
        /// </summary>
        public bool CanOverride
        {
            get { return m_canOverride; }
        }

        public bool IsNeedMessage
        {
            get
            {
                return _isNeedMessage;
            }
            set
            {
                _isNeedMessage = value;
            }
        }

        public void RefreshEditingPreview()
        {
        }

        public void SetUnvisibleIDs()
        {
        }

        /// <summary>
        /// Builds a throwaway SymbolFill from m_symbolFill, drops the layers whose tree nodes are
        /// unchecked, renders it through m_previewStyle and disposes it, so hiding layers never
        /// alters the edited fill. Does nothing while no fill is loaded.
        /// </summary>
        public void RefreshPreview()
        {
            try
            {
                if (m_symbolFill != null)
                {
                    SymbolFill symbolFill = new SymbolFill(m_symbolFill);
                    TreeNodeCollection nodes = m_symbolChildrenControl.ChildrenTree.Nodes;
                    foreach (TreeNode node in nodes)
                    {
                        if (!node.Checked)
                        {
                            // Tree rows run from the last layer down, so each removal only shifts
                            // layers whose rows were already passed.
                            symbolFill.Remove(m_symbolChildrenControl.ChildrenTree.ExchangeIndex(node.Index));
                        }
                    }
                    // The preview style is the object returned by the PreviewStyle getter, so its
                    // fill changes with every refresh.
                    m_previewStyle.SetSymbolFill(symbolFill);
                    m_symbolPreviewPanel.RefreshPreview(m_previewStyle, SymbolType.FillMarker);
                    symbolFill.Dispose();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        #endregion

        #region ISymbolForm 成员

        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        public void DisposeForm()
        {
            Dispose();
        }

        public bool IsNewSymbol { get; set; }

        /// <summary>
        /// Disposes the three composite controls explicitly and nulls their fields so the null
        /// checks elsewhere in the form see them as gone; designer components follow, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {                
                if (this.m_symbolPreviewPanel != null)
                {                    
                    this.m_symbolPreviewPanel.Dispose();
                    this.m_symbolPreviewPanel = null;
                }
                if (this.m_propertyControl != null)
                {                    
                    this.m_propertyControl.Dispose();
                    this.m_propertyControl = null;
                }
                if (this.m_symbolChildrenControl != null)
                {                    
                    this.m_symbolChildrenControl.Dispose();
                    this.m_symbolChildrenControl = null;
                }                               
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
