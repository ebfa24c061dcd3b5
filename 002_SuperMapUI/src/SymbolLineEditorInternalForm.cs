/*
 * Implements a modal dialog that edits a line symbol. The SymbolLine setter builds a working
 * SymbolLine and hands it to the children tree, the solid-pattern editor and the decoration
 * control. Most edits then call RefreshPreview, which draws a copy with the unchecked children
 * removed. Tree and solid-pattern editor events are relayed to each other: tree positions are
 * converted through ExchangeIndex, and moves are passed in mirrored form. OK checks the ID
 * textbox, may ask before reusing an ID already in the line library, and stores the ID and name on
 * the working symbol. On closing, recorded marker IDs that the final symbol does not use are
 * removed from the inline marker library; if the dialog was not confirmed with OK, all of them are
 * removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 子节点类型更改事件参数。
    /// </summary>
    internal class SymbolItemTypeChangedEventArgs
    {
        /// <summary>
        /// Position of the child whose type changed, stored exactly as the raiser passed it.
        /// </summary>
        private int m_index;
        /// <summary>
        /// New type of the child, held as object so that any type value can be carried.
        /// </summary>
        private object m_type;
        /// <summary>
        /// Starts false in the constructor and can be set through Cancel; this form's handler for
        /// the event never changes it.
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// 初始化 SymbolItemTypeChangedEventArgs 类的新实例。
        /// </summary>
        public SymbolItemTypeChangedEventArgs(int index, object type)
        {
            m_index = index;
            m_type = type;
            m_cancel = false;
        }

        /// <summary>
        /// 获取索引
        /// </summary>
        public int Index
        {
            get { return m_index; }
        }
        /// <summary>
        /// 获取类型
        /// </summary>
        public object Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否取消该事件。
        /// </summary>
        public bool Cancel
        {
            get { return m_cancel; }
            set { m_cancel = value; }
        }
    }

    /// <summary>
    /// 选中状态改变事件参数。
    /// </summary>
    internal class SymbolNodeCheckedChangedEventArgs
    {
        /// <summary>
        /// Indexes of the nodes whose check state changed; the array reference is stored as passed.
        /// </summary>
        private int[] m_indexes;
        /// <summary>
        /// Check state reported for every node in Indexes; it can be changed after construction.
        /// </summary>
        private bool m_checked;

        /// <summary>
        /// 初始化 SymbolNodeCheckedChangedEventArgs 类的新实例。
        /// </summary>
        /// <param name="indexes"></param>
        /// <param name="ischecked"></param>
        public SymbolNodeCheckedChangedEventArgs(int[] indexes, bool ischecked)
        {
            m_indexes = indexes;
            m_checked = ischecked;
        }

        /// <summary>
        /// 索引数组
        /// </summary>
        public int[] Indexes
        {
            get { return m_indexes; }
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; }
        }
    }

    /// <summary>
    /// Implements ISymbolEditorForm, so callers drive it through Symbol, PreviewStyle, Resources
    /// and FormShowDialog; the line-specific SymbolLine property holds the state that every panel
    /// edits.
    /// </summary>
    internal class SymbolLineEditorInternalForm : Form, ISymbolEditorForm
    {
        /// <summary>
        /// Its values are marker IDs recorded as recently selected, and its keys are only used to
        /// reach those values. It is cleared whenever SymbolLine or Resources is set, and it is
        /// read on closing to decide which inline markers to remove.
        /// </summary>
        private Dictionary<int, int> m_dicSelectedIDs;
        /// <summary>
        /// Set on Deactivate and consumed on the next Activated, so the decoration control's
        /// picture item is refreshed once after the form regains focus.
        /// </summary>
        bool _needRefreshItem;
        /// <summary>
        /// Created in Shown and disposed in HandleDestroyed; it stays null until the form is first
        /// shown.
        /// </summary>
        BalloonTip _tooltip;
        private IContainer components;
        private SymbolChildrenControl m_symbolChildrenControl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonSave;
        private System.Windows.Forms.GroupBox groupBoxSolidPatternEditor;
        private SymbolPreviewPanel m_symbolPreviewPanel;
        private SolidPatternEditor m_solidPatternEditor;
        private NumericOnlyTextBox textBoxID;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label labelName;
        private SymbolLineDecorationControl m_symbolLineDecorationControl;

        /// <summary>
        /// 存储最近使用过的线状符号ID
        /// </summary>
        public Dictionary<int, int> RecentSelectedIDs
        {
            get
            {
                return m_dicSelectedIDs;
            }
            // Replaces the dictionary instance, so the form and the caller then share it; IDs the
            // caller adds are seen by the cleanup on closing.
            set
            {
                m_dicSelectedIDs = value;
            }
        }

        public SymbolLineEditorInternalForm()
        {
            InitializeComponent();

            // Raises the designer minimum of 1, so the textbox rejects every ID up to
            // SystemSymbolLineMaxID; OK then reports the allowed range.
            this.textBoxID.MinInt32Value = SymbolLibrary.SystemSymbolLineMaxID + 1;

            this.Text = Properties.StringResources.String_SymbolLineEditor;
            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            // Only OK and Cancel stay in use. OK takes Cancel's slot, Cancel takes Save's slot,
            // and Save is hidden, which keeps the visible buttons flush right.
            this.m_buttonOK.Location = this.m_buttonCancel.Location;
            this.m_buttonCancel.Location = this.m_buttonSave.Location;
            this.m_buttonSave.Visible = false;

            // Starts with no symbol; RefreshPreview draws nothing until SymbolLine is set.
            this.m_symbolLine = null;
            // Prompting before a changed ID overwrites one already in the library is on by
            // default.
            _isNeedMessage = true;
            // Gives RefreshPreview a style to carry the symbol even if PreviewStyle is never set.
            this.m_previewStyle = ObjectsToolkit.DefaultGeoStyle;
            m_dicSelectedIDs = new Dictionary<int, int>();
            this.HandleDestroyed += new EventHandler(SymbolLineEditorInternalForm_HandleDestroyed);

            // Tree events keep the solid-pattern editor's selection and scroll position in step,
            // and redraw the preview when children are checked or retyped.
            this.m_symbolChildrenControl.ChildrenTree.AfterSelect += new TreeViewEventHandler(ChildrenTree_AfterSelect);
            this.m_symbolChildrenControl.ChildrenTree.SymbolItemTypeChanged += new SymbolItemTypeChangedEventHandler(ChildrenTree_SymbolItemTypeChanged);
            this.m_symbolChildrenControl.ChildrenTree.SymbolNodeCheckedChanged += new SymbolNodeCheckedChangedEventHandler(ChildrenTree_SymbolNodeCheckedChanged);
            this.m_symbolChildrenControl.ChildrenTree.TopNodeChanged += new EventHandler(ChildrenTree_TopNodeChanged);
            // Structural edits from the children control are mirrored into the solid-pattern
            // editor; general changes only redraw the preview.
            this.m_symbolChildrenControl.ChildrenMoved += new EventHandler(m_symbolChildrenControl_ChildrenMoved);
            this.m_symbolChildrenControl.ChildrenChanged += new EventHandler(m_symbolChildrenControl_ChildrenChanged);
            this.m_symbolChildrenControl.PropertyChanged += new EventHandler(m_symbolChildrenControl_PropertyChanged);
            this.m_symbolChildrenControl.ChildrenAdded += new ChildrenEventHandler(m_symbolChildrenControl_ChildrenAdded);
            this.m_symbolChildrenControl.ChildDeleted += new ChildEventHandler(m_symbolChildrenControl_ChildDeleted);
            this.m_symbolChildrenControl.ChildMovedToBottom += new ChildEventHandler(m_symbolChildrenControl_ChildMovedToBottom);
            this.m_symbolChildrenControl.ChildMovedDown += new ChildEventHandler(m_symbolChildrenControl_ChildMovedDown);
            this.m_symbolChildrenControl.ChildMovedUp += new ChildEventHandler(m_symbolChildrenControl_ChildMovedUp);
            this.m_symbolChildrenControl.ChildMovedToTop += new ChildEventHandler(m_symbolChildrenControl_ChildMovedToTop);

            // Works in the reverse direction: pattern edits are written back to the symbol, and
            // the editor's selection drives the tree's selection.
            this.m_solidPatternEditor.SolidPatternChanged += new SolidPatternEditor.SolidPatternChangedEventHandle(m_solidPatternEditor_SolidPatternChanged);
            this.m_solidPatternEditor.ItemSelectedChanged += new SolidPatternEditor.ItemSelectedChangedEventHandle(m_solidPatternEditor_ItemSelectedChanged);

            // Form lifecycle hooks: a tip on first show, a refresh on reactivation, and inline
            // marker cleanup on closing.
            this.Shown += new EventHandler(SymbolLineEditorInternalForm_Shown);
            this.Activated += new EventHandler(SymbolLineEditorInternalForm_Activated);
            this.Deactivate += new EventHandler(SymbolLineEditorInternalForm_Deactivate);
            this.FormClosing += new FormClosingEventHandler(SymbolLineEditorInternalForm_FormClosing);
        }

        void SymbolLineEditorInternalForm_Deactivate(object sender, EventArgs e)
        {
            this._needRefreshItem = true;
        }

        void SymbolLineEditorInternalForm_Activated(object sender, EventArgs e)
        {
            if (this._needRefreshItem)
            {
                // Runs at most once per deactivate/activate cycle, because the flag is cleared
                // straight after.
                m_symbolLineDecorationControl.RefreshPictureItem();
                this._needRefreshItem = false;
            }
        }

        void SymbolLineEditorInternalForm_Shown(object sender, EventArgs e)
        {
            // Built on Shown and attached to the children control. It shows the add-base-line hint
            // at (12,13) inside that control, with a duration argument of 2000.
            this._tooltip = new BalloonTip();
            this._tooltip.Parent = this.m_symbolChildrenControl;
            this._tooltip.ParentForm = this;
            this._tooltip.SetBalloonTip(Properties.StringResources.String_BallonTip_AddLineBaseTitle, Properties.StringResources.String_BallonTip_AddLineBaseMessage);
            this._tooltip.Show(Properties.StringResources.String_BallonTip_AddLineBaseMessage, this.m_symbolChildrenControl, new Point(12, 13), 2000);
        }

        void SymbolLineEditorInternalForm_HandleDestroyed(object sender, EventArgs e)
        {
            // The tip is disposed together with the form's handle and the field is reset to null.
            if (this._tooltip != null)
            {
                this._tooltip.Dispose();
                this._tooltip = null;
            }
        }

        //选中项发生了改变
        void m_solidPatternEditor_ItemSelectedChanged(object sender, SolidPatternEditor.SolidPatternChangedEventArgs e)
        {
            //节点选中
            if (e.Index == -1)
            {
                // An index of -1 from the editor means no item is selected, so both the
                // multi-selection set and the single SelectedNode are cleared.
                this.m_symbolChildrenControl.ChildrenTree.ClearSelectedNodes();
                this.m_symbolChildrenControl.ChildrenTree.SelectedNode = null;
            }
            else
            {
                // The editor's index goes to ChangeSelection directly, without ExchangeIndex
                // conversion.
                this.m_symbolChildrenControl.ChildrenTree.ChangeSelection(e.Index);
            }
        }

        //实心部分发生了改变
        void m_solidPatternEditor_SolidPatternChanged(object sender, SolidPatternEditor.SolidPatternChangedEventArgs e)
        {
            // The sender is the edited SolidPatternItem, not the editor; its pattern and
            // start-with-solid flag are copied into the matching child.
            SolidPatternItem solidpatternitem = sender as SolidPatternItem;
            // ExchangeIndex maps the editor position to the child's index in m_symbolLine before
            // the child is written.
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_symbolLine[index].SolidPattern = solidpatternitem.GetSolidPattern();
            this.m_symbolLine[index].IsStartWithSolid = solidpatternitem.IsStartSolid;
            RefreshPreview();
        }

        //子项移动到上面
        void m_symbolChildrenControl_ChildMovedToTop(object sender, ChildEventArgs e)
        {
            // Moves are passed to the editor in mirrored form: to top in the tree becomes
            // MovedToBottom, up becomes MovedDown, down becomes MovedUp, and to bottom becomes
            // MovedToTop.
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_solidPatternEditor.MovedToBottom(index);
        }

        //子项向上移动
        void m_symbolChildrenControl_ChildMovedUp(object sender, ChildEventArgs e)
        {
            // Mirrored: a move up in the tree is applied as MovedDown in the editor.
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_solidPatternEditor.MovedDown(index);
        }

        //子项向下移动
        void m_symbolChildrenControl_ChildMovedDown(object sender, ChildEventArgs e)
        {
            // Mirrored: a move down in the tree is applied as MovedUp in the editor.
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_solidPatternEditor.MovedUp(index);
        }

        //子项移动到最后
        void m_symbolChildrenControl_ChildMovedToBottom(object sender, ChildEventArgs e)
        {
            // Mirrored: a move to the bottom of the tree is applied as MovedToTop in the editor.
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_solidPatternEditor.MovedToTop(index);
        }

        //删除子项
        void m_symbolChildrenControl_ChildDeleted(object sender, ChildEventArgs e)
        {
            int index = this.m_symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Index);
            this.m_solidPatternEditor.Remove(index + 1);
        }

        //添加子项
        void m_symbolChildrenControl_ChildrenAdded(object sender, ChildrenEventArgs e)
        {
            // One editor item is inserted for each added child, with its pattern and start flag
            // read from the symbol that the children control holds.
            for (int i = 0; i < e.Indexes.Count; i++)
            {
                SymbolLine symbolLine = this.m_symbolChildrenControl.Symbol as SymbolLine;
                SymbolLineBase symbolLineBase = symbolLine[e.Indexes[i]];
                // Example: with 5 children after adding two at indexes 0 and 1, i=0 gives 5-0-2+0
                // = 3 and i=1 gives 5-1-2+1 = 3. Both land at editor position 3, and the second
                // insert pushes the first to position 4.
                int index = symbolLine.Count - e.Indexes[i] - e.Indexes.Count + i;
                this.m_solidPatternEditor.Insert(index, symbolLineBase.SolidPattern, symbolLineBase.IsStartWithSolid);
            }
        }

        //属性发生改变
        void m_symbolChildrenControl_PropertyChanged(object sender, EventArgs e)
        {
            // Any property edit in the children control redraws the preview from the current
            // symbol.
            RefreshPreview();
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
        /// Unchecked nodes are left out of the preview, so a change in check state only needs a
        /// redraw.
        /// </summary>
        void ChildrenTree_SymbolNodeCheckedChanged(object sender, SymbolNodeCheckedChangedEventArgs e)
        {
            RefreshPreview();
        }

        void ChildrenTree_SymbolItemTypeChanged(object sender, SymbolItemTypeChangedEventArgs e)
        {
            // A type change redraws the main preview first and then the editing preview.
            RefreshPreview();
            RefreshEditingPreview();
        }

        void ChildrenTree_TopNodeChanged(object sender, EventArgs e)
        {
            // Aligns the editor's first visible item with the tree's top node; TopNode.Index is
            // used without conversion.
            int index = this.m_symbolChildrenControl.ChildrenTree.TopNode.Index;
            this.m_solidPatternEditor.SetTopItem(index);
        }

        void ChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // When several nodes are selected, no single editor item matches, so -1 clears the
                // editor's selection.
                if (m_symbolChildrenControl.ChildrenTree.SelectedNodes.Length > 1)
                {
                    m_solidPatternEditor.SetSelectedItem(-1);
                }
                else
                {
                    // IndexOf searches only the top-level nodes and gives -1 for a node that is
                    // not among them.
                    m_solidPatternEditor.SetSelectedItem(m_symbolChildrenControl.ChildrenTree.Nodes.IndexOf(e.Node));
                }
                RefreshEditingPreview();
            }
            catch (Exception exception)
            {
                // Errors are reported through TraceMessage instead of escaping the event handler.
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// The working symbol that all panels edit; it is built in the SymbolLine setter and is
        /// null until then.
        /// </summary>
        private SymbolLine m_symbolLine;

        /// <summary>
        /// 获取或设置符号。
        /// </summary>
        public SymbolLine SymbolLine
        {
            get
            {
                return this.m_symbolLine;
            }
            set
            {
                try
                {
                    // IDs recorded for a previous symbol are forgotten, so closing will not remove
                    // them from the inline marker library.
                    this.m_dicSelectedIDs.Clear();

                    if (value != null)
                    {
                        // Edits go to this new instance built from value, not to the object the
                        // caller passed.
                        this.m_symbolLine = new SymbolLine(value);
                    }
                    else
                    {
                        this.m_symbolLine = null;
                    }
                    if (this.m_symbolChildrenControl != null)
                    {
                        // The loop below reads ChildrenTree.Nodes, so the children control
                        // receives the symbol first.
                        this.m_symbolChildrenControl.Symbol = this.m_symbolLine;
                    }
                    if (this.m_solidPatternEditor != null)
                    {
                        this.m_solidPatternEditor.Initialize(this.m_symbolLine);
                        for (int i = 0; i < this.m_symbolChildrenControl.ChildrenTree.Nodes.Count; i++)
                        {
                            // A node of unknown child type gets its editor item disabled; the tree
                            // position i is used as the editor index.
                            if (this.m_symbolChildrenControl.ChildrenTree.CheckWhetherUnknowType(this.m_symbolChildrenControl.ChildrenTree.Nodes[i]))
                            {
                                this.m_solidPatternEditor.SetItemEnabled(i, false);
                            }
                        }
                    }
                    if (this.m_symbolLineDecorationControl != null)
                    {
                        this.m_symbolLineDecorationControl.SymbolLine = this.m_symbolLine;
                    }
                    if (this.m_symbolLine != null)
                    {
                        // The ID and name boxes are filled only for a non-null symbol; with null
                        // they keep their earlier text.
                        this.textBoxID.Text = this.m_symbolLine.ID.ToString();
                        this.textBoxName.Text = this.m_symbolLine.Name;
                    }

                    // RefreshPreview does nothing for a null symbol, so the previous preview stays
                    // on screen.
                    RefreshPreview();
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
            }
        }

        /// <summary>
        /// Receives PropertyChanged from the decoration control, wired in InitializeComponent, and
        /// redraws.
        /// </summary>
        void m_symbolLineMarkerEditorControl_PropertyChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        void m_buttonOK_Click(object sender, EventArgs e)
        {
            // A symbol with no children closes the dialog as Cancel, without checking the ID.
            if (this.m_symbolLine.Count > 0)
            {
                int id = -2;
                // If the text does not parse as an integer, for example when it is empty, the ID
                // step is skipped and only the name is saved before closing with OK.
                if (int.TryParse(this.textBoxID.Text, out id))
                {
                    // Any textbox error, such as a value outside MinInt32Value..MaxInt32Value,
                    // shows the allowed range and keeps the dialog open.
                    if (this.textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                    {
                        MessageBox.Show(string.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, this.textBoxID.MinInt32Value, this.textBoxID.MaxInt32Value)
                            , Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        if (id != this.m_symbolLine.ID)
                        {
                            // Only a changed ID that already exists in the line library triggers
                            // the prompt, and only while IsNeedMessage is true.
                            if (this._isNeedMessage &&
                                Resources.LineLibrary.Contains(id))
                            {
                                string warningMessage = string.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, id);

                                // Cancel is the default button. Yes and No both go on to apply the
                                // ID and differ only in CanOverride, while Cancel restores the old
                                // ID text and keeps the dialog open.
                                DialogResult result = MessageBox.Show(warningMessage, Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        {
                                            m_canOverride = true;
                                            break;
                                        }
                                    case DialogResult.No:
                                        {
                                            m_canOverride = false;
                                            break;
                                        }
                                    case DialogResult.Cancel:
                                        {
                                            this.textBoxID.Text = this.m_symbolLine.ID.ToString();
                                            return;
                                        }
                                    default:
                                        break;
                                }
                            }
                            // Applied whenever a changed ID reaches this point, including after No
                            // and when prompting is off.
                            this.m_symbolLine.SetID(id, true);
                        }
                    }
                }
                // The name is taken from the textbox on every OK, even when the ID text did not
                // parse.
                this.m_symbolLine.Name = this.textBoxName.Text;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        void m_buttonSave_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取符号中用子符号的ID
        /// </summary>
        /// <param name="symbolLine">线符号</param>
        /// <returns></returns>
        private List<int> GetSymbolUsedIDs(SymbolLine symbolLine)
        {
            // Collects distinct positive marker IDs referenced by the symbol; the list is empty
            // for a null symbol.
            List<int> ids = new List<int>();

            if (symbolLine != null)
            {
                for (int i = 0; i < symbolLine.Count; i++)
                {
                    SymbolLineBase symbolLineBase = symbolLine[i];
                    int code = symbolLineBase.Code;

                    // Only marker and arrow children refer to a marker through Code; codes of 0 or
                    // below are ignored.
                    if (symbolLineBase.Type == SymbolLineBaseType.MarkerLine || symbolLineBase.Type == SymbolLineBaseType.ArrowLine)
                    {
                        if (code > 0 && !ids.Contains(code))
                        {
                            ids.Add(code);
                        }
                    }
                }
                // Every decoration position is checked, children first and decorations second. For
                // example, a marker child with code 5, an arrow child with code 5 and a marker
                // decoration with ID 8 give [5, 8].
                foreach (DecorationPositionType positionType in Enum.GetValues(typeof(DecorationPositionType)))
                {
                    SymbolLineDecoration decoration = symbolLine.GetDecoration(positionType);
                    int code = decoration.MarkerID;
                    if (decoration.Type == DecorationType.Marker && code > 0 && !ids.Contains(code))
                    {
                        ids.Add(code);
                    }
                }
            }

            return ids;
        }

        void SymbolLineEditorInternalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Gathers the recorded marker IDs, taken from the dictionary's values.
            List<int> usedIDs = new List<int>();
            foreach (int id in this.m_dicSelectedIDs.Keys)
            {
                usedIDs.Add(this.m_dicSelectedIDs[id]);
            }
            // There is nothing to clean up when no IDs were recorded or no symbol is loaded.
            if (usedIDs.Count > 0 && this.m_symbolLine != null)
            {
                List<int> unusedIDs = new List<int>();
                // On OK, only recorded IDs the final symbol no longer references are removed; on
                // any other result, all of them are removed. For example, with 7 and 9 recorded
                // and the symbol using 7, only 9 is removed.
                if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    List<int> currentUsedIDs = GetSymbolUsedIDs(this.m_symbolLine);
                    for (int i = 0; i < usedIDs.Count; i++)
                    {
                        if (!currentUsedIDs.Contains(usedIDs[i]))
                        {
                            unusedIDs.Add(usedIDs[i]);
                        }
                    }
                }
                else
                {
                    unusedIDs = usedIDs;
                }

                foreach (int id in unusedIDs)
                {
                    // Removal goes through the Resources property, which is the decoration
                    // control's resources.
                    this.Resources.LineLibrary.InlineMarkerLib.Remove(id);
                }
            }
        }

        #region ISymbolEditorForm 成员

        /// <summary>
        /// 获取或设置符号。
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                // Exposes the same working symbol as SymbolLine.
                return this.SymbolLine;
            }
            set
            {
                // A symbol that is not a line becomes null through the as cast, which clears the
                // editor.
                this.SymbolLine = value as SymbolLine;
            }
        }

        /// <summary>
        /// The style the preview panel draws with; RefreshPreview sets the filtered symbol on it
        /// each time it runs.
        /// </summary>
        private GeoStyle m_previewStyle;
        /// <summary>
        /// 获取或设置预览对象的样式
        /// </summary>
        public GeoStyle PreviewStyle
        {
            get
            {
                return this.m_previewStyle;
            }
            set
            {
                if (value != null)
                {
                    // Keeps a clone of value rather than value itself; null falls back to the
                    // default style.
                    this.m_previewStyle = value.Clone();
                }
                else
                {
                    this.m_previewStyle = ObjectsToolkit.DefaultGeoStyle;
                }

                RefreshPreview();
                RefreshEditingPreview();
            }
        }
        /// <summary>
        /// 获取或设置符号所包含的资源
        /// </summary>
        public Resources Resources
        {
            get
            {
                // The resources are stored by the decoration control; the form keeps no field of
                // its own.
                return this.m_symbolLineDecorationControl.Resources;
            }
            set
            {
                // Clears recorded IDs, so closing will not remove them from the new resources'
                // inline marker library.
                this.m_dicSelectedIDs.Clear();
                this.m_symbolLineDecorationControl.Resources = value;
                this.m_symbolChildrenControl.Resources = value;
                if (value != null)
                {
                    // The preview panel gets a workspace only for non-null resources; null leaves
                    // the previous workspace in place.
                    this.m_symbolPreviewPanel.Workspace = value.Workspace;
                }
            }
        }

        /// <summary>
        /// Set only by the Yes or No answer in the OK handler; it stays false until then.
        /// </summary>
        private bool m_canOverride;
        /// <summary>
        /// 符号是否允许覆盖已有ID。
        /// </summary>
        public bool CanOverride
        {
            get { return this.m_canOverride; }
        }

        /// <summary>
        /// Set to true in the constructor; false lets OK apply a colliding ID without asking.
        /// </summary>
        private bool _isNeedMessage;
        /// <summary>
        /// 符号是否需要进行ID提示。默认值为True
        /// </summary>
        public bool IsNeedMessage
        {
            get { return this._isNeedMessage; }
            set { this._isNeedMessage = value; }
        }

        /// <summary>
        /// 刷新编辑预览控件。
        /// </summary>
        public void RefreshEditingPreview()
        {

        }

        /// <summary>
        /// 刷新预览控件。
        /// </summary>
        public void RefreshPreview()
        {
            try
            {
                if (this.m_symbolLine != null)
                {
                    // Filtering works on a new instance, so unchecked children are removed from
                    // the preview only, not from the edited symbol.
                    SymbolLine symbolLine = new SymbolLine(this.m_symbolLine);

                    TreeNodeCollection nodes = m_symbolChildrenControl.ChildrenTree.Nodes;
                    foreach (TreeNode item in nodes)
                    {
                        if (!item.Checked)
                        {
                            // The tree position is converted with ExchangeIndex before the child
                            // is removed from the copy.
                            symbolLine.Remove(m_symbolChildrenControl.ChildrenTree.ExchangeIndex(item.Index));
                        }
                    }

                    this.m_previewStyle.SetSymbolLine(symbolLine);
                    // Draws a line preview with the style that now carries the filtered symbol.
                    this.m_symbolPreviewPanel.RefreshPreview(this.m_previewStyle, SymbolType.Line);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 显示窗体。
        /// </summary>
        /// <param name="owner"></param>
        /// <returns>窗口关闭时返回的状态。</returns>
        public DialogResult FormShowDialog(IWin32Window owner)
        {
            // Shows the form modally and returns the DialogResult set by the OK and Cancel
            // handlers.
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// 销毁窗体。
        /// </summary>
        public void DisposeForm()
        {
            // Calls Dispose(), which runs the override below.
            this.Dispose();
        }

        public bool IsNewSymbol
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 释放由Form 使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The preview panel and children control are disposed explicitly and set to null; the
            // other controls are released by base.Dispose.
            if(disposing)
            {
                if (this.m_symbolPreviewPanel != null)
                {
                    this.m_symbolPreviewPanel.Dispose();
                    this.m_symbolPreviewPanel = null;
                }
                if (this.m_symbolChildrenControl != null)
                {
                    this.m_symbolChildrenControl.Dispose();
                    this.m_symbolChildrenControl = null;
                }
                
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.textBoxID = new SuperMap.UI.NumericOnlyTextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxSolidPatternEditor = new System.Windows.Forms.GroupBox();
            this.m_solidPatternEditor = new SuperMap.UI.SolidPatternEditor();
            this.m_symbolChildrenControl = new SuperMap.UI.SymbolChildrenControl();
            this.m_symbolPreviewPanel = new SuperMap.UI.SymbolPreviewPanel();
            this.m_symbolLineDecorationControl = new SuperMap.UI.SymbolLineDecorationControl();
            this.labelID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxSolidPatternEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(12, 433);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(606, 1);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(378, 440);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(459, 440);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(540, 440);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 7;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // textBoxID
            // 
            this.textBoxID.AllowSpace = false;
            this.textBoxID.DecimalDigits = 0;
            this.textBoxID.Location = new System.Drawing.Point(72, 138);
            this.textBoxID.MaxInt32Value = SuperMap.UI.UIBase.MAX_SYMBOL_ID;
            this.textBoxID.MaxLength = 10;
            this.textBoxID.MinInt32Value = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.textBoxID.ShowErrorTip = true;
            this.textBoxID.Size = new System.Drawing.Size(60, 21);
            this.textBoxID.TabIndex = 11;
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(197, 138);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(60, 21);
            this.textBoxName.TabIndex = 10;
            // 
            // groupBoxSolidPatternEditor
            // 
            this.groupBoxSolidPatternEditor.Controls.Add(this.m_solidPatternEditor);
            this.groupBoxSolidPatternEditor.Location = new System.Drawing.Point(268, 168);
            this.groupBoxSolidPatternEditor.Name = "groupBoxSolidPatternEditor";
            this.groupBoxSolidPatternEditor.Size = new System.Drawing.Size(350, 258);
            this.groupBoxSolidPatternEditor.TabIndex = 8;
            this.groupBoxSolidPatternEditor.TabStop = false;
            this.groupBoxSolidPatternEditor.Text = Properties.StringResources.String_SymbolLineEditor_SolidParttern;
            // 
            // m_solidPatternEditor
            // 
            this.m_solidPatternEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_solidPatternEditor.Location = new System.Drawing.Point(3, 17);
            this.m_solidPatternEditor.Margin = new System.Windows.Forms.Padding(0);
            this.m_solidPatternEditor.Name = "m_solidPatternEditor";
            this.m_solidPatternEditor.Size = new System.Drawing.Size(344, 238);
            this.m_solidPatternEditor.TabIndex = 0;
            // 
            // m_symbolLineMarkerEditorControl
            // 
            this.m_symbolLineDecorationControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_symbolLineDecorationControl.Location = new System.Drawing.Point(268, 12);
            this.m_symbolLineDecorationControl.Name = "m_symbolLineMarkerEditorControl";
            this.m_symbolLineDecorationControl.Size = new System.Drawing.Size(350, 150);
            this.m_symbolLineDecorationControl.TabIndex = 3;
            this.m_symbolLineDecorationControl.TabStop = true;
            this.m_symbolLineDecorationControl.PropertyChanged += new System.EventHandler(this.m_symbolLineMarkerEditorControl_PropertyChanged);
            // 
            // m_symbolChildrenControl
            // 
            this.m_symbolChildrenControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_symbolChildrenControl.Location = new System.Drawing.Point(12, 169);
            this.m_symbolChildrenControl.Name = "m_symbolChildrenControl";
            this.m_symbolChildrenControl.Size = new System.Drawing.Size(247, 258);
            this.m_symbolChildrenControl.TabIndex = 1;
            // 
            // m_symbolPreviewPanel
            // 
            this.m_symbolPreviewPanel.IsVisibleTools = true;
            this.m_symbolPreviewPanel.Location = new System.Drawing.Point(12, 12);
            this.m_symbolPreviewPanel.Name = "m_symbolPreviewPanel";
            this.m_symbolPreviewPanel.Size = new System.Drawing.Size(247, 120);
            this.m_symbolPreviewPanel.TabIndex = 9;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(10, 141);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(59, 12);
            this.labelID.TabIndex = 12;
            this.labelID.Text = Properties.StringResources.String_SymbolNumber;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(136, 141);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(59, 12);
            this.labelName.TabIndex = 13;
            this.labelName.Text = Properties.StringResources.String_SymbolName;
            // 
            // SymbolLineEditorInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 475);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.m_symbolPreviewPanel);
            this.Controls.Add(this.groupBoxSolidPatternEditor);
            this.Controls.Add(this.m_symbolLineDecorationControl);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_symbolChildrenControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolLineEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolLineEditorInternalForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxSolidPatternEditor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
