/*
 * Hosts a tree of one symbol's children (line bases, fill bases or marker strokes) under a toolbar
 * and a right-click menu, and turns their clicks into edits of that symbol. Setting Symbol builds
 * an ISymbolModel for the symbol type and shows or hides the buttons that apply to it. Each
 * handler then reads the tree's sorted selection, maps each node index through ExchangeIndex,
 * changes the model or the symbol directly, updates the tree and raises this control's events so
 * the host can redraw. Enable states are recomputed after each tree selection, when the context
 * menu opens and when SymbolMarkerStrokes is set. Copy and Paste share two private lists of copied
 * children, which are cleared when the window handle is destroyed.
 */
namespace SuperMap.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using SuperMap.Data;
    using SuperMap.UI.Properties;
    /// <summary>
    /// 符号子对象编辑控件。
    /// </summary>
    internal class SymbolChildrenControl : UserControl
    {
        //自定义事件
        public event ChildEventHandler ChildMovedUp;
        public event ChildEventHandler ChildMovedDown;
        public event ChildEventHandler ChildMovedToTop;
        public event ChildEventHandler ChildMovedToBottom;
        /// <summary>
        /// Raised once after a whole multi-selection move succeeds. It follows the per-child
        /// ChildMoved events fired inside the loop.
        /// </summary>
        public event EventHandler ChildrenMoved;
        /// <summary>
        /// Carries the symbol child indexes of items added by Create, Insert, Paste or a merge.
        /// </summary>
        public event ChildrenEventHandler ChildrenAdded;
        /// <summary>
        /// Raised once for each child the model deletes. It carries the index mapped through
        /// ExchangeIndex before the node left the tree.
        /// </summary>
        public event ChildEventHandler ChildDeleted;
        /// <summary>
        /// Raised after toolbar add and delete, and after a line merge. Moves, Insert, Paste and a
        /// marker merge do not raise it.
        /// </summary>
        public event EventHandler ChildrenChanged;
        /// <summary>
        /// Relays the PropertyChanged event of the property forms that ShowPropertySetting opens.
        /// </summary>
        public event EventHandler PropertyChanged;

        /// <summary>
        /// Owns the context menu created in InitializeComponent and is disposed in Dispose when
        /// disposing is true.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonDel;
        private ToolStripButton toolStripButtonCreate;
        /// <summary>
        /// Every handler reads this tree's selection and passes node indexes through its
        /// ExchangeIndex before touching the model or the symbol.
        /// </summary>
        private SymbolChildrenTree m_symbolChildrenTree;

        //操作子节点的菜单
        private ToolStripButton toolStripButtonTop;
        private ToolStripButton toolStripButtonUp;
        private ToolStripButton toolStripButtonDown;
        private ToolStripButton toolStripButtonBottom;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Set as the tree's ContextMenuStrip; its Opening handler refreshes the Set type, Property
        /// and Paste items just before it shows.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemTop;
        private ToolStripMenuItem toolStripMenuItemUp;
        private ToolStripMenuItem toolStripMenuItemDown;
        private ToolStripMenuItem toolStripMenuItemBottom;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The Symbol setter shows Insert only for lines. It shows Copy and Paste for lines, hides
        /// them for markers, and leaves them as they were for fills.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemInsert;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripMenuItem toolStripMenuItemDel;
        
        //符号合并
        private ToolStripButton toolStripButtonSymbolUnite;
        /// <summary>
        /// Separators 1, 3, 5, 6 and 7 are shown or hidden in the Symbol setter together with the
        /// Set type and Property items.
        /// </summary>
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem m_toolStripMenuItemProperty;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem m_toolStripMenuItemSetType;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton m_toolStripButtonSetType;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton m_toolStripButtonProperty;
        private ToolStripSeparator toolStripSeparator7;

        //符号编辑模型。
        private ISymbolModel m_symbolModel;
        //被编辑的符号
        private Symbol m_symbol;
       /// <summary>
        /// 获取或设置当前选中的样式
        /// </summary>
        public SymbolMarkerStroke[] SymbolMarkerStrokes
        {
            get
            {
                // ToArray returns a new array, so changing the returned array does not change the
                // stored list.
                return m_symbolMarkerStrokes.ToArray();
            }
            set
            {
                // A null value just empties the list, and null entries are skipped, so the list
                // never holds null.
                m_symbolMarkerStrokes.Clear();
                if (value != null)
                {
                    foreach (SymbolMarkerStroke stroke in value)
                    {
                        if (stroke != null)
                        {
                            m_symbolMarkerStrokes.Add(stroke);
                        }
                    }
                }
                // Recomputed here because the Property rules depend on the stroke types just
                // stored; unlike the AfterSelect handler, this does not also consult
                // CheckWhetherUnknowType.
                m_toolStripButtonProperty.Enabled = MenuItemPropertyIsEnable();
            }
        }

        /// <summary>
        /// 符号库中的符号对象。
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return m_symbol;
            }
            set
            {
                // Assigning the instance already held does nothing, so the model is not rebuilt
                // and visibility is not reset.
                if (!ReferenceEquals(m_symbol, value))
                {
                    m_symbol = value;
                    // The tree gets the new symbol before the model for it is created.
                    m_symbolChildrenTree.Symbol = m_symbol;
                    // Each branch creates the model for the type and sets visibility. Lines show
                    // every item; markers hide Create, Insert, Copy, Paste and Set type; fills
                    // hide merge, Insert, Set type, Property and their separators.
                    switch (m_symbol.Type)
                    {
                        case SymbolType.Line:
                            m_symbolModel = new SymbolLineModel(m_symbol as SymbolLine);
                            toolStripButtonCreate.Visible = true;
                            toolStripButtonSymbolUnite.Visible = true;


                            toolStripMenuItemPaste.Visible = true;
                            toolStripMenuItemCopy.Visible = true;
                            toolStripMenuItemInsert.Visible = true;

                            m_toolStripMenuItemSetType.Visible = true;
                            toolStripSeparator7.Visible = true;
                            m_toolStripButtonSetType.Visible = true;
                            toolStripSeparator6.Visible = true;
                            m_toolStripButtonProperty.Visible = true;
                            toolStripSeparator5.Visible = true;
                            m_toolStripMenuItemProperty.Visible = true;
                            toolStripSeparator3.Visible = true;
                            toolStripSeparator1.Visible = true;
                            break;
                        case SymbolType.Marker:
                            m_symbolModel = new SymbolMarkerModel(m_symbol as SymbolMarker);
                            toolStripButtonSymbolUnite.Visible = true;
                            toolStripButtonCreate.Visible = false;

                            toolStripMenuItemPaste.Visible = false;
                            toolStripMenuItemCopy.Visible = false;
                            toolStripMenuItemInsert.Visible = false;

                            m_toolStripMenuItemSetType.Visible = false;
                            toolStripSeparator7.Visible = false;
                            m_toolStripButtonSetType.Visible = false;
                            toolStripSeparator6.Visible = false;
                            m_toolStripButtonProperty.Visible = true;
                            toolStripSeparator5.Visible = true;
                            m_toolStripMenuItemProperty.Visible = true;
                            toolStripSeparator3.Visible = true;
                            toolStripSeparator1.Visible = true;
                            break;
                        case SymbolType.Fill:
                            m_symbolModel = new SymbolFillModel(m_symbol as SymbolFill);
                            // Only the fill model gets Resources at creation. Line and marker
                            // models receive them only when the Resources property is set
                            // afterwards.
                            m_symbolModel.Resources = m_symbolChildrenTree.Resources;
                            toolStripButtonSymbolUnite.Visible = false;

                            toolStripMenuItemInsert.Visible = false;

                            m_toolStripMenuItemSetType.Visible = false;
                            toolStripSeparator7.Visible = false;
                            m_toolStripButtonSetType.Visible = false;
                            toolStripSeparator6.Visible = false;
                            m_toolStripButtonProperty.Visible = false;
                            toolStripSeparator5.Visible = false;
                            m_toolStripMenuItemProperty.Visible = false;
                            toolStripSeparator3.Visible = false;
                            toolStripSeparator1.Visible = false;
                            break;
                        default:
                            // Any other type leaves m_symbolModel null and keeps the visibility
                            // set for the previous symbol.
                            m_symbolModel = null;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Children captured by the context-menu Copy item for Paste; the line list and the fill
        /// list are each emptied and refilled on every copy of that type.
        /// </summary>
        private List<SymbolLineBase> m_lineBaseCopies;
        private List<SymbolFillBase> m_fillBaseCopies;
        /// <summary>
        /// Strokes the host reports as selected through SymbolMarkerStrokes; they drive the
        /// Property enable rules and are what the marker property form edits.
        /// </summary>
        private List<SymbolMarkerStroke> m_symbolMarkerStrokes;

        /// <summary>
        /// 构造符号编辑控件实例。
        /// </summary>
        public SymbolChildrenControl()
        {
            // The designer creates every button and the tree first; the code below uses them at
            // once.
            InitializeComponent();

            // On handle destruction only the two copy lists are emptied.
            this.HandleDestroyed += new EventHandler(SymbolChildrenControl_HandleDestroyed);
            m_lineBaseCopies = new List<SymbolLineBase>();
            m_fillBaseCopies = new List<SymbolFillBase>();
            m_symbolMarkerStrokes = new List<SymbolMarkerStroke>();
            // These button texts are assigned only here. InitializeComponent gives text only to
            // the Set type and Property buttons and to the menu items.
            toolStripButtonCreate.Text = StringResources.String_Add;
            toolStripButtonDel.Text = StringResources.String_Remove;
            toolStripButtonTop.Text = StringResources.String_Move_First;
            toolStripButtonUp.Text = StringResources.String_MoveUp;
            toolStripButtonDown.Text = StringResources.String_MoveDown;
            toolStripButtonBottom.Text = StringResources.String_Move_Last;
            toolStripButtonSymbolUnite.Text = StringResources.String_SymbolChildrenControl_SymbolMerge;
            // The tree's type-change, key and double-click events are wired at construction, but
            // AfterSelect waits for Load.
            m_symbolChildrenTree.SymbolItemTypeChanged += new SymbolItemTypeChangedEventHandler(m_symbolChildrenTree_SymbolItemTypeChanged);
            m_symbolChildrenTree.KeyDown += new KeyEventHandler(m_symbolChildrenTree_KeyDown);
            m_symbolChildrenTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(m_symbolChildrenTree_NodeMouseDoubleClick);
            Load += new EventHandler(SymbolChildrenControl_Load);
            toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip1_ItemClicked);
            toolStrip1.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.toolStrip1.ImageScalingSize);
        }
        void SymbolChildrenControl_Load(object sender, EventArgs e)
        {
            // After subscribing, the handler is called once with null arguments. This makes the
            // enable states match the tree before any user selection; the handler never reads its
            // arguments.
            m_symbolChildrenTree.AfterSelect += new TreeViewEventHandler(m_symbolLineChildrenTree_AfterSelect);
            m_symbolLineChildrenTree_AfterSelect(null, null);
        }

        void m_symbolChildrenTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //双击事件打开属性设置面板
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Node != null && this.m_symbol != null &&
                m_symbol.Type == SymbolType.Marker && this.m_toolStripButtonProperty.Enabled)
            {
                ShowPropertySetting();
            }
        }

        /// <summary>
        /// 强制刷新节点。
        /// </summary>
        /// <param name="selectingSymbolItemIndexes">需要选中的子对象的索引。</param>
        public void ResetNodes(int[] selectingSymbolItemIndexes)
        {
            // Reset rebuilds the nodes. A null array skips the selection call, while a non-null
            // array selects those children after the rebuild.
            m_symbolChildrenTree.Reset();

            if (selectingSymbolItemIndexes != null)
            {
                m_symbolChildrenTree.ChangeSelection(selectingSymbolItemIndexes);
            }
        }

        /// <summary>
        /// 获取和设置资源管理器
        /// <value>使用点符号或线「而自身不带有资源管理器，需要使用者自已传递进来的资源。</value>
        /// </summary>
        internal Resources Resources
        {
            get
            {
                return this.m_symbolChildrenTree.Resources;
            }
            set
            {
                // The value goes to the tree and, if one exists, to the current model. A model
                // created later by the Symbol setter picks it up only in the fill branch.
                this.m_symbolChildrenTree.Resources = value;
                if (this.m_symbolModel != null)
                {
                    this.m_symbolModel.Resources = value;
                }
            }
        }

        /// <summary>
        /// 获取符号子对象树控件。
        /// </summary>
        internal SymbolChildrenTree ChildrenTree
        {
            get
            {
                return this.m_symbolChildrenTree;
            }
            // Replacing the tree does not move the handlers wired in the constructor and Load onto
            // the new instance.
            set { this.m_symbolChildrenTree = value; }
        }

        //触发 ChildrenMoved 事件
        private void OnChildrenMoved()
        {
            // Each of these raisers checks for subscribers first and skips an event with no
            // handlers. The sender is always this control.
            if (ChildrenMoved != null)
            {
                ChildrenMoved(this, new EventArgs());
            }
        }

        //触发 ChildrenAdded 事件
        private void OnChildrenAdded(List<int> newIndexes)
        {
            if (ChildrenAdded != null)
            {
                ChildrenAdded(this, new ChildrenEventArgs(newIndexes));
            }
        }

        //触发 ChildrenChanged 事件
        private void OnChildrenChanged()
        {
            if (ChildrenChanged != null)
            {
                ChildrenChanged(this, new EventArgs());
            }
        }

        //触发 PropertyChanged 事件
        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new EventArgs());
            }
        }
        void SymbolChildrenControl_HandleDestroyed(object sender, EventArgs e)
        {
            // Only the copy lists are cleared; the selected strokes are kept.
            m_lineBaseCopies.Clear();
            m_fillBaseCopies.Clear();
        }

        void m_symbolChildrenTree_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key reuses the toolbar delete handler, but only when the tree reports
            // CanDelete.
            if (e.KeyData == Keys.Delete && m_symbolChildrenTree.CanDelete)
            {
                this.toolStripButtonDel_Click(sender, e);
            }
        }

        //向上移动。
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            // isSucceed starts true and turns false at the first model failure. From then on, &&
            // short-circuits, so later children are not moved and the tree is left untouched.
            bool isSucceed = true;
            SortedList<int, TreeNode> sortedSelection = m_symbolChildrenTree.GetSortedSelection();
            int numSelecedNodes = sortedSelection.Count;
            int index = -1;

            // Walks the sorted selection from its first entry up. Each mapped index goes to the
            // model's MoveDown, and each success raises ChildMovedDown, so the Up button pairs
            // with MoveDown in the model. With two entries, the first is moved before the second.
            for (int i = 0; i < numSelecedNodes; i++)
            {
                index = m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[i].Index);
                isSucceed = isSucceed && this.m_symbolModel.MoveDown(index);
                if (isSucceed && this.ChildMovedDown != null)
                {
                    this.ChildMovedDown(this, new ChildEventArgs(index));
                }
            }
            // The tree nodes move only if every model call succeeded, followed by a single
            // ChildrenMoved.
            if (isSucceed)
            {
                this.m_symbolChildrenTree.MoveUpSelectedNode();
                OnChildrenMoved();
            }
        }

        //移动到最上层
        private void toolStripButtonTop_Click(object sender, EventArgs e)
        {
            bool isSucceed = true;
            SortedList<int, TreeNode> sortedSelection = this.m_symbolChildrenTree.GetSortedSelection();
            int numSelecedNodes = sortedSelection.Count;
            int index = -1;
            // Runs once per selected node, counting down. Each pass reads the last entry of the
            // sorted selection rather than entry i and calls the model's MoveToBottom on its
            // mapped index.
            for (int i = numSelecedNodes - 1; i >= 0; i--)
            {
                index = this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[sortedSelection.Count - 1].Index);
                isSucceed = isSucceed && this.m_symbolModel.MoveToBottom(index);
                if (isSucceed && this.ChildMovedToBottom != null)
                {
                    // For lines, the event index is mapped again after the model call. For other
                    // types, the index mapped before the call is sent.
                    if (this.m_symbol.Type == SymbolType.Line)
                    {
                        this.ChildMovedToBottom(this, new ChildEventArgs(this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[sortedSelection.Count - 1].Index)));
                    }
                    else
                    {
                        this.ChildMovedToBottom(this, new ChildEventArgs(index));
                    }
                }
            }
            if (isSucceed)
            {
                this.m_symbolChildrenTree.MoveToTopSelectedNode();
                OnChildrenMoved();
            }
        }

        //向下移动
        private void toolStripButtonDown_Click(object sender, EventArgs e)
        {
            bool isSucceed = true;
            SortedList<int, TreeNode> sortedSelection = this.m_symbolChildrenTree.GetSortedSelection();
            int numSelecedNodes = sortedSelection.Count;
            int index = -1;

            // Goes from the last sorted entry back to the first. The same node is mapped twice,
            // once for the event argument and once for the model's MoveUp.
            for (int i = numSelecedNodes - 1; i >= 0; i--)
            {
                index = this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[i].Index);
                isSucceed = isSucceed && this.m_symbolModel.MoveUp(this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[i].Index));
                if (isSucceed && this.ChildMovedUp != null)
                {
                    this.ChildMovedUp(this, new ChildEventArgs(index));
                }
            }
            if (isSucceed)
            {
                this.m_symbolChildrenTree.MoveDownSelectedNode();
                OnChildrenMoved();
            }
        }

        //移动到最下面
        private void toolStripButtonBottom_Click(object sender, EventArgs e)
        {
            bool isSucceed = true;
            SortedList<int, TreeNode> sortedSelection = this.m_symbolChildrenTree.GetSortedSelection();
            int numSelecedNodes = sortedSelection.Count;
            int index = -1;
            // Runs once per selected node, but each pass reads the first sorted entry and calls
            // MoveToTop. As with Top, a line symbol re-maps the index after the move for
            // ChildMovedToTop.
            for (int i = 0; i < numSelecedNodes; i++)
            {
                index = this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[0].Index);
                isSucceed = isSucceed && this.m_symbolModel.MoveToTop(index);
                if (isSucceed && this.ChildMovedToTop != null)
                {
                    if (this.m_symbol.Type == SymbolType.Line)
                    {
                        this.ChildMovedToTop(this, new ChildEventArgs(this.m_symbolChildrenTree.ExchangeIndex(sortedSelection.Values[0].Index)));
                    }
                    else
                    {
                        this.ChildMovedToTop(this, new ChildEventArgs(index));
                    }
                }
            }
            if (isSucceed)
            {
                this.m_symbolChildrenTree.MoveToBottomSelectedNode();
                OnChildrenMoved();
            }
        }

        //增加。
        private void toolStripButtonCreate_Click(object sender, EventArgs e)
        {
            // Only lines and fills add a child; for markers this button is hidden and the handler
            // does nothing.
            if (this.m_symbol.Type == SymbolType.Line)
            {
                // The model is asked for AddCopy(-1) and the tree gains one node. The new index is
                // read as Count - 1, for example 3 for a line that now has 4 bases. This relies on
                // the new child being appended at the end.
                m_symbolModel.AddCopy(-1);
                this.m_symbolChildrenTree.AddNode();
                List<int> newIndexes = new List<int>();
                newIndexes.Add((this.m_symbol as SymbolLine).Count - 1);
                OnChildrenAdded(newIndexes);
                OnChildrenChanged();
            }
            else if (this.m_symbol.Type == SymbolType.Fill)
            {
                m_symbolModel.AddCopy(-1);
                this.m_symbolChildrenTree.AddNode();
                List<int> newIndexes = new List<int>();
                newIndexes.Add((this.m_symbol as SymbolFill).Count - 1);
                OnChildrenAdded(newIndexes);
                OnChildrenChanged();
            }
        }

        //删除。
        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, TreeNode> sortedSelection = this.m_symbolChildrenTree.GetSortedSelection();
                int numSelecedNodes = sortedSelection.Count;
                TreeNode selectedNode = null;
                int index = -1;
                // Goes from the last sorted entry to the first. A node leaves the tree only when
                // the model's Delete returns true, and ChildDeleted carries the mapped index.
                for (int i = numSelecedNodes - 1; i >= 0; i--)
                {
                    selectedNode = sortedSelection.Values[i];
                    index = this.m_symbolChildrenTree.ExchangeIndex(selectedNode.Index);
                    if (this.m_symbolModel.Delete(index))
                    {
                        this.m_symbolChildrenTree.DeleteNode(selectedNode);
                        if (this.ChildDeleted != null)
                        {
                            this.ChildDeleted(this, new ChildEventArgs(index));
                        }
                    }
                }
                // The multi-selection is then collapsed to the tree's single SelectedNode.
                this.m_symbolChildrenTree.SelectedNodes = new TreeNode[] { this.m_symbolChildrenTree.SelectedNode };
                // Only the Delete items are refreshed here; the move buttons keep their state
                // until the next AfterSelect.
                toolStripMenuItemDel.Enabled = toolStripButtonDel.Enabled = this.m_symbolChildrenTree.CanDelete;
                // ChildrenChanged fires even when no child was actually deleted.
                OnChildrenChanged();
            }
            catch (Exception exception)
            {
                // An exception is shown through TraceMessage; deletions made before it stay in
                // effect.
                TraceMessage.Show(exception);
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking any toolbar item moves focus to the toolbar.
            toolStrip1.Focus();
        }

        private void m_symbolLineChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //删除
                toolStripMenuItemDel.Enabled = toolStripButtonDel.Enabled = toolStripMenuItemCopy.Enabled = this.m_symbolChildrenTree.CanDelete;
                toolStripMenuItemTop.Enabled = toolStripButtonTop.Enabled = this.m_symbolChildrenTree.CanMoveToTop;
                toolStripMenuItemUp.Enabled = toolStripButtonUp.Enabled = this.m_symbolChildrenTree.CanMoveUp;
                toolStripMenuItemDown.Enabled = toolStripButtonDown.Enabled = this.m_symbolChildrenTree.CanMoveDown;
                toolStripMenuItemBottom.Enabled = toolStripButtonBottom.Enabled = this.m_symbolChildrenTree.CanMoveToBottom;

                // Set type needs exactly one selected node whose type the tree does not report as
                // unknown.
                m_toolStripButtonSetType.Enabled = this.m_symbolChildrenTree.SelectedNodes.Length == 1 && !this.m_symbolChildrenTree.CheckWhetherUnknowType();
                // Property combines the stroke rules of MenuItemPropertyIsEnable with the same
                // unknown-type check.
                m_toolStripButtonProperty.Enabled = MenuItemPropertyIsEnable() && !m_symbolChildrenTree.CheckWhetherUnknowType();
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        //符号子对象的类型变更后，执行得操作。
        private void m_symbolChildrenTree_SymbolItemTypeChanged(object sender, SymbolItemTypeChangedEventArgs e)
        {
            // If the model refuses the new type, Cancel tells the tree to keep the old one; the
            // tree is repainted either way.
            if (!m_symbolModel.ChangeItemType(e.Index, e.Type))
            {
                e.Cancel = true;
            }
            m_symbolChildrenTree.Invalidate();
        }
        /// <summary>
        /// The menu items reuse the toolbar handlers, so both paths follow the same rules and raise
        /// the same events.
        /// </summary>
        private void toolStripMenuItemTop_Click(object sender, EventArgs e)
        {
            toolStripButtonTop_Click(sender, e);
        }
        private void toolStripMenuItemUp_Click(object sender, EventArgs e)
        {
            toolStripButtonUp_Click(sender, e);
        }
        private void toolStripMenuItemDown_Click(object sender, EventArgs e)
        {
            toolStripButtonDown_Click(sender, e);
        }
        private void toolStripMenuItemBottom_Click(object sender, EventArgs e)
        {
            toolStripButtonBottom_Click(sender, e);
        }
        private void toolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            toolStripButtonDel_Click(sender, e);
        }
        /// <summary>
        /// 插入符号子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
        {
            try
            {
                // The insertion point is one past the mapped index of the topmost selected node;
                // see GetCurrentChildIndexForInserting.
                int i = GetCurrentChildIndexForInserting();
                switch (this.m_symbol.Type)
                {
                    case SymbolType.Line:
                        // For lines, a new SymbolLineBase with one solid pattern is inserted
                        // straight into the symbol, not through the model.
                        SymbolLine line = this.m_symbol as SymbolLine;
                        SymbolLineBase lineBase = new SymbolLineBase();
                        lineBase.AddSolidPattern(new int[] { 40, 40 });
                        line.Insert(i, lineBase);
                        break;
                    case SymbolType.Fill:
                        break;
                }
                // The tree is rebuilt and the new child selected. Only ChildrenAdded is raised
                // here, not ChildrenChanged.
                m_symbolChildrenTree.Reset();
                int[] indexs = { i };
                m_symbolChildrenTree.ChangeSelection(indexs);
                List<int> newIndexes = new List<int>();
                newIndexes.AddRange(indexs);
                OnChildrenAdded(newIndexes);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// 复制符号子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Children are taken in SelectedNodes order, each mapped through ExchangeIndex,
                // and passed to the matching base-type constructor.
                TreeNode[] treeNodes = m_symbolChildrenTree.SelectedNodes;
                switch (this.m_symbol.Type)
                {
                    case SymbolType.Fill:
                        // Copying fills replaces any earlier fill copies; the line list is left
                        // alone, and vice versa.
                        m_fillBaseCopies.Clear();
                        SymbolFill fill = this.m_symbol as SymbolFill;
                        foreach (TreeNode treeNode in treeNodes)
                        {
                            m_fillBaseCopies.Add(new SymbolFillBase(fill[m_symbolChildrenTree.ExchangeIndex(treeNode.Index)]));
                        }
                        break;
                    case SymbolType.Line:
                        m_lineBaseCopies.Clear();
                        SymbolLine line = this.m_symbol as SymbolLine;
                        foreach (TreeNode treeNode in treeNodes)
                        {
                            m_lineBaseCopies.Add(new SymbolLineBase(line[m_symbolChildrenTree.ExchangeIndex(treeNode.Index)]));
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// 粘贴符号子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Every stored copy is inserted at the same index. The lists are not cleared, so
                // Paste can be repeated with the same entries.
                int indexToInsert = GetCurrentChildIndexForInserting();
                int childrenCountToInsert = 0;
                switch (this.m_symbol.Type)
                {
                    case SymbolType.Fill:
                        SymbolFill fill = this.m_symbol as SymbolFill;
                        foreach (SymbolFillBase childCopy in this.m_fillBaseCopies)
                        {
                            fill.Insert(indexToInsert, childCopy);
                        }
                        childrenCountToInsert = m_fillBaseCopies.Count;
                        break;
                    case SymbolType.Line:
                        SymbolLine line = this.m_symbol as SymbolLine;
                        foreach (SymbolLineBase childCopy in this.m_lineBaseCopies)
                        {
                            line.Insert(indexToInsert, childCopy);
                        }
                        childrenCountToInsert = m_lineBaseCopies.Count;
                        break;
                }
                // With nothing to paste, nothing is reset or raised. Otherwise the range starting
                // at the insert index is selected; for example, index 2 with 3 copies selects 2, 3
                // and 4.
                if (childrenCountToInsert > 0)
                {
                    this.m_symbolChildrenTree.Reset();
                    int[] indexs = new int[childrenCountToInsert];
                    for (int i = 0; i < childrenCountToInsert; i++)
                    {
                        indexs[i] = indexToInsert + i;
                    }
                    m_symbolChildrenTree.ChangeSelection(indexs);
                    List<int> newIndexes = new List<int>();
                    newIndexes.AddRange(indexs);
                    OnChildrenAdded(newIndexes);
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// Takes the smallest index among the selected nodes, maps it through ExchangeIndex and
        /// adds one. With nodes 4 and 1 selected the result is ExchangeIndex(1) + 1. With no
        /// selection, the start value Nodes.Count is mapped instead.
        /// </summary>
        private int GetCurrentChildIndexForInserting()
        {
            TreeNode[] nodes = m_symbolChildrenTree.SelectedNodes;
            int minIndex = m_symbolChildrenTree.Nodes.Count;
            foreach (TreeNode node in nodes)
            {
                if (minIndex > node.Index)
                {
                    minIndex = node.Index;
                }
            }
            minIndex = m_symbolChildrenTree.ExchangeIndex(minIndex) + 1;
            return minIndex;
        }
        /// <summary>
        /// 合并其他的符号库到编辑中。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSymbolUnite_Click(object sender, EventArgs e)
        {
            try
            {
                Resources resources = this.Resources;
                // Does nothing without Resources or a symbol; exceptions anywhere below are shown
                // through TraceMessage.
                if (resources != null && this.m_symbol != null)
                {
                    List<Symbol> symbols = null;
                    // A fresh Resources is reset from the current one for the library matching the
                    // symbol type, and that is what the selection dialog browses.
                    Resources newSymbols = new Resources();
                    switch (m_symbol.Type)
                    {
                        // Rotation symbols take the marker path and browse marker symbols.
                        case SymbolType.Marker:
                        case SymbolType.Rotation:
                            {
                                newSymbols.ResetMarkerLibrary(resources);
                                JudgeSymbolType hasVectorMarkerOnly = new JudgeSymbolType(SymbolMarkerType.Mix, SymbolMarkerType.Vector);
                                List<int> indexs = SymbolLibraryDialog.ShowDialogSelectingSymbol(this.ParentForm.Location, newSymbols, SymbolType.Marker, out symbols, hasVectorMarkerOnly, DoubleClickAction.OK);
                                // The loop count comes from the returned index list, and symbols
                                // is read by position up to that count.
                                int num = indexs.Count;
                                if (num > 0)
                                {
                                    List<int> newIndexs = new List<int>();
                                    SymbolMarker symbolMarker = null;
                                    GeoCompound selectedGeoObj = null;
                                    int newIndex = -1;
                                    for (int i = 0; i < num; i++)
                                    {
                                        symbolMarker = symbols[i] as SymbolMarker;
                                        // A chosen marker with more than one stroke is turned into
                                        // a GeoCompound over its bounds and rebuilt as one
                                        // SymbolMarker with UIBase.SymbolMarker.MARKERBOUDS. In
                                        // every case only stroke 0 of the result is considered.
                                        if (symbolMarker.Count > 1)
                                        {
                                            selectedGeoObj = symbolMarker.ToGeometry(symbolMarker.Bounds) as GeoCompound;
                                            symbolMarker = new SymbolMarker();
                                            symbolMarker.FromGeoCompound(selectedGeoObj, UIBase.SymbolMarker.MARKERBOUDS, true);
                                        }
                                        if (symbolMarker != null)
                                        {
                                            SymbolMarker symbolLib = this.m_symbol as SymbolMarker;
                                            StrokeType type = StrokeType.Point;
                                            List<int> newIndex2 = new List<int>();
                                            type = symbolMarker[0].Type;
                                            // Bitmap and Icon strokes are skipped. Any other
                                            // stroke is added to the edited marker, reported alone
                                            // through ChildrenAdded and given a tree node.
                                            if (type != StrokeType.Bitmap && type != StrokeType.Icon)
                                            {
                                                newIndex = symbolLib.Add(symbolMarker[0]);
                                                newIndexs.Add(newIndex);
                                                newIndex2.Add(newIndex);
                                                OnChildrenAdded(newIndex2);
                                                m_symbolChildrenTree.AddNode();
                                            }
                                        }
                                    }
                                    // All strokes added are selected at the end; ChildrenChanged
                                    // is not raised on the marker path.
                                    m_symbolChildrenTree.ChangeSelection(newIndexs.ToArray());
                                }
                            }
                            break;
                        case SymbolType.Line:
                            {
                                newSymbols.ResetLineLibrary(resources);
                                JudgeSymbolType judgeLineType = new JudgeSymbolType(SymbolType.Line);
                                SymbolLibraryDialog.ShowDialogSelectingSymbol(
                                    this.ParentForm.Location,
                                    newSymbols,
                                    SymbolType.Line,
                                    out symbols,
                                    judgeLineType,
                                    DoubleClickAction.OK);
                                // The dialog's returned index list is not kept here; the count
                                // comes from symbols instead.
                                int num = symbols.Count;
                                if (num > 0)
                                {
                                    List<int> newIndexs = new List<int>(); ;
                                    SymbolLine symbolLib = this.m_symbol as SymbolLine;
                                    SymbolLine symbol = null;
                                    //小线对象
                                    for (int i = 0; i < num; i++)
                                    {
                                        symbol = symbols[i] as SymbolLine;
                                        if (symbol != null)
                                        {
                                            // Every child of each chosen line is appended to the
                                            // edited line and gets its own tree node.
                                            for (int j = 0; j < symbol.Count; j++)
                                            {
                                                int newIndex = symbolLib.Add(symbol[j]);
                                                newIndexs.Add(newIndex);
                                                m_symbolChildrenTree.AddNode();
                                            }
                                        }
                                        //线端点

                                        foreach (DecorationPositionType poisType in Enum.GetValues(typeof(DecorationPositionType)))
                                        {
                                            SymbolLineDecoration otherDecoration = symbol.GetDecoration(poisType);
                                            if (otherDecoration.Type != DecorationType.None)
                                            {
                                                SymbolLineDecoration thisDecoration = symbolLib.GetDecoration(poisType);
                                                if (thisDecoration.Type == DecorationType.None)
                                                {
                                                    thisDecoration = otherDecoration;
                                                    // A marker decoration points at a marker in the
                                                    // chosen line's inline marker library. That marker
                                                    // gets an ID from GetAvailableIDGreaterThanNine when
                                                    // its own ID differs and is added to this control's
                                                    // line library's inline markers. The copied
                                                    // decoration's MarkerID is set to that ID.
                                                    if (otherDecoration.Type == DecorationType.Marker)
                                                    {
                                                        Symbol otherMarkerSymbol = (symbol.Library as SymbolLineLibrary).InlineMarkerLib.FindSymbol(otherDecoration.MarkerID);
                                                        if (otherMarkerSymbol != null)
                                                        {
                                                            int availableId = Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
                                                            if (availableId != otherMarkerSymbol.ID)
                                                            {
                                                                otherMarkerSymbol.SetID(availableId, false);
                                                            }
                                                            thisDecoration.MarkerID = availableId;
                                                            Resources.LineLibrary.InlineMarkerLib.Add(otherMarkerSymbol);
                                                        }
                                                    }
                                                    
                                                    symbolLib.SetDecoration(poisType, thisDecoration);
                                                }
                                            }
                                        }

                                    }
                                    // Selection, ChildrenAdded and ChildrenChanged happen once,
                                    // after all chosen lines are merged.
                                    this.m_symbolChildrenTree.ChangeSelection(newIndexs.ToArray());
                                    OnChildrenAdded(newIndexs);
                                    OnChildrenChanged();
                                }
                            }
                            break;
                        case SymbolType.Fill:
                            {
                                // For fills, only the library is prepared; no dialog opens and
                                // nothing is added.
                                newSymbols.ResetFillLibrary(resources);
                            }
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// 打开编辑属性设置面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemProperty_Click(object sender, EventArgs e)
        {
            ShowPropertySetting();
        }
        /// <summary>
        /// 显示属性设置窗体
        /// </summary>
        private void ShowPropertySetting()
        {
            try
            {
                // Markers need at least one selected stroke. If CheckStrokesHasTrueType reports a
                // TrueType stroke, the method returns before the form is shown.
                if (this.m_symbol.Type == SymbolType.Marker)
                {
                    if (m_symbolMarkerStrokes.Count > 0)
                    {
                        MarkerPropertySettingForm markerPropertySettingForm = new MarkerPropertySettingForm();
                        if (MarkerPropertySettingForm.CheckStrokesHasTrueType(m_symbolMarkerStrokes))
                        {
                            return;
                        }
                        // The form receives an array copy of the stroke list. Its PropertyChanged
                        // is relayed, and its Load handler places it next to this control.
                        markerPropertySettingForm.SymbolMarkerStrokes = m_symbolMarkerStrokes.ToArray();
                        markerPropertySettingForm.PropertyChanged += new EventHandler(propertySetting_PropertyChanged);
                        markerPropertySettingForm.Load += new EventHandler(markerPropertySettingForm_Load);
                        markerPropertySettingForm.ShowDialog();
                    }
                }
                else if (this.m_symbol.Type == SymbolType.Line)
                {
                    SymbolLine symbolLine = this.Symbol as SymbolLine;
                    if (symbolLine != null)
                    {
                        // Each selected node is mapped to a child index, and only indexes from 0
                        // to Count - 1 are collected; if none qualify, no form opens.
                        List<SymbolLineBase> selectedChildren = new List<SymbolLineBase>();
                        int index = -1;
                        foreach (TreeNode node in m_symbolChildrenTree.SelectedNodes)
                        {
                            index = m_symbolChildrenTree.ExchangeIndex(node.Index);
                            if ((index > -1) && (index < symbolLine.Count))
                            {
                                selectedChildren.Add(symbolLine[index]);
                            }
                        }
                        if (selectedChildren.Count > 0)
                        {
                            // RecentSelectedIDs is handed over only when the parent form is a
                            // SymbolLineEditorInternalForm. It is written back only when the
                            // dialog returns OK.
                            SymbolLineEditorInternalForm parentForm = this.ParentForm as SymbolLineEditorInternalForm;
                            SubLinePropertySettingForm htf = new SubLinePropertySettingForm();
                            htf.Resources = this.Resources;
                            htf.SymbolLineBases = selectedChildren.ToArray();
                            if (parentForm != null)
                            {
                                htf.RecentSelectedIDs = parentForm.RecentSelectedIDs;
                            }
                            htf.PropertyChanged += new EventHandler(propertySetting_PropertyChanged);
                            htf.Load += new EventHandler(subLinePropertySettingForm_Load);
                            if (htf.ShowDialog() == DialogResult.OK && parentForm != null)
                            {
                                parentForm.RecentSelectedIDs = htf.RecentSelectedIDs;
                            }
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
        /// 使弹出的设置点符号编辑属性窗体显示在 SymbolChildrenControl 的右边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subLinePropertySettingForm_Load(object sender, EventArgs e)
        {
            Form mForm = sender as Form;
            if (mForm != null)
            {
                // Location.X + Width is taken in parent coordinates and passed through this
                // control's PointToScreen. The form keeps its own Y, and Manual start keeps the
                // position. For example, Location (10, 20) and Width 200 give (210, 20) before
                // conversion.
                Point point = this.Location;
                point.X = point.X + this.Width;
                point = this.PointToScreen(point);
                point.Y = mForm.Location.Y;
                mForm.Location = point;
                mForm.StartPosition = FormStartPosition.Manual;
            }
        }

        /// <summary>
        /// 使弹出的设置点符号编辑属性窗体显示在 SymbolChildrenControl 的右边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void markerPropertySettingForm_Load(object sender, EventArgs e)
        {
            Form mForm = sender as Form;
            if (mForm != null)
            {
                // Same anchor as the line form, but shifted left by the form's width and clamped
                // at X = 0. With a screen anchor of X 500 and a form 300 wide, X becomes 200; an
                // anchor of 250 gives -50, which is clamped to 0.
                Point point = this.Location;
                point.X = point.X + this.Width;
                point = this.PointToScreen(point);
                point.X = point.X - mForm.Width;
                point.Y = mForm.Location.Y;
                if (point.X < 0)
                {
                    point.X = 0;
                }
                mForm.Location = point;
                mForm.StartPosition = FormStartPosition.Manual;
            }
        }
        /// <summary>
        /// 子属性对象修改完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertySetting_PropertyChanged(object sender, EventArgs e)
        {
            // Each property form's change is re-raised as this control's PropertyChanged, so the
            // host only subscribes here.
            OnPropertyChanged();
        }
        /// <summary>
        /// 右键菜单的各个操作项是否生效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Set type starts disabled and is enabled only for a single selection while the
                // toolbar Set type button is enabled.
                m_toolStripMenuItemSetType.Enabled = false;
                if (m_symbolChildrenTree.SelectedNodes.Length == 1 && this.m_toolStripButtonSetType.Enabled)
                {
                    m_toolStripMenuItemSetType.Enabled = true;
                }
                // The toolbar Property state already carries the unknown-type check from
                // AfterSelect, so the menu item inherits it.
                m_toolStripMenuItemProperty.Enabled = MenuItemPropertyIsEnable() && this.m_toolStripButtonProperty.Enabled;
                // Paste is enabled only when the copy list for the symbol's type has entries;
                // markers and other types can never paste.
                if (this.m_symbol.Type == SymbolType.Line)
                {
                    toolStripMenuItemPaste.Enabled = m_lineBaseCopies.Count > 0;
                }
                else if (this.m_symbol.Type == SymbolType.Fill)
                {
                    toolStripMenuItemPaste.Enabled = m_fillBaseCopies.Count > 0;
                }
                else
                {
                    toolStripMenuItemPaste.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// 属性菜单项是否生效
        /// </summary>
        /// <returns>属性菜单项是否生效</returns>
        private bool MenuItemPropertyIsEnable()
        {
            // Returns false with no selection. Several strokes give false when TrueTypeVector is
            // mixed with another type or when all are Prototype. A single stroke must not be
            // Prototype. With no strokes, as for line symbols, any selection gives true.
            bool flag = true;
            if (m_symbolChildrenTree.SelectedNodes == null || m_symbolChildrenTree.SelectedNodes.Length == 0)
            {
                flag = false;
            }
            else if (m_symbolMarkerStrokes != null)
            {
                if (m_symbolMarkerStrokes.Count > 1)
                {
                    List<StrokeType> typeList = new List<StrokeType>();
                    foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                    {
                        if (!typeList.Contains(stroke.Type))
                        {
                            typeList.Add(stroke.Type);
                        }
                    }
                    //选中了多个元素且其中有一个为TrueType矢量点符号、或者只选中了原型类型的元素
                    if (typeList.Contains(StrokeType.TrueTypeVector) && typeList.Count > 1
                        || typeList.Contains(StrokeType.Prototype) && typeList.Count == 1)
                    {
                        flag = false;
                    }
                }
                else if (m_symbolMarkerStrokes.Count == 1)
                {
                    flag = m_symbolMarkerStrokes[0].Type != StrokeType.Prototype;
                }
            }
            return flag;
        }
        /// <summary>
        /// 打开修改类型窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemSetType_Click(object sender, EventArgs e)
        {
            try
            {
                // The tree runs the type change itself; SymbolItemTypeChanged then lets the model
                // accept or cancel it.
                m_symbolChildrenTree.SetType();
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
        private void m_toolStripButtonSetType_Click(object sender, EventArgs e)
        {
            // Unlike the menu item, the toolbar path calls SetType without a catch.
            this.m_symbolChildrenTree.SetType();
        }

        private void m_toolStripButtonProperty_Click(object sender, EventArgs e)
        {
            // The toolbar Property button opens the same forms as the menu item and the
            // double-click.
            ShowPropertySetting();
        }

        #region -Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components, which include the context menu, are released only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tree is disposed and set to null whether or not disposing is true.
            if (m_symbolChildrenTree != null)
            {
                m_symbolChildrenTree.Dispose();
                m_symbolChildrenTree = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSymbolUnite = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSetType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
            this.m_symbolChildrenTree = new SuperMap.UI.SymbolChildrenTree();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemSetType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
									toolStripButtonCreate,toolStripButtonDel,toolStripSeparator4,
									toolStripButtonTop,toolStripButtonUp,toolStripButtonDown,
									toolStripButtonBottom, toolStripSeparator1,
									toolStripButtonSymbolUnite,toolStripSeparator5,
									m_toolStripButtonSetType,
									toolStripSeparator6,
									m_toolStripButtonProperty});
            this.toolStrip1.Location = new System.Drawing.Point(0,0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(200,25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonCreate
            // 
            this.toolStripButtonCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreate.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Add));
            this.toolStripButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreate.Name = "toolStripButtonCreate";
            this.toolStripButtonCreate.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonCreate.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDel.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Remove));
            this.toolStripButtonDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonDel.Click += new System.EventHandler(this.toolStripButtonDel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6,25);
            // 
            // toolStripButtonTop
            // 
            this.toolStripButtonTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTop.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveToTop));
            this.toolStripButtonTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTop.Name = "toolStripButtonTop";
            this.toolStripButtonTop.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonTop.Click += new System.EventHandler(this.toolStripButtonTop_Click);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUp.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveUp));
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDown
            // 
            this.toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDown.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveDown));
            this.toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDown.Name = "toolStripButtonDown";
            this.toolStripButtonDown.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripButtonDown_Click);
            // 
            // toolStripButtonBottom
            // 
            this.toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBottom.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveToBottom));
            this.toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBottom.Name = "toolStripButtonBottom";
            this.toolStripButtonBottom.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonBottom.Click += new System.EventHandler(this.toolStripButtonBottom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6,25);
            // 
            // toolStripButtonSymbolUnite
            // 
            this.toolStripButtonSymbolUnite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSymbolUnite.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Unit));
            this.toolStripButtonSymbolUnite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSymbolUnite.Name = "toolStripButtonSymbolUnite";
            this.toolStripButtonSymbolUnite.Size = new System.Drawing.Size(23,22);
            this.toolStripButtonSymbolUnite.Click += new System.EventHandler(this.toolStripButtonSymbolUnite_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6,25);
            // 
            // m_toolStripButtonSetType
            // 
            this.m_toolStripButtonSetType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetType.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_LineStyle));
            this.m_toolStripButtonSetType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetType.Name = "m_toolStripButtonSetType";
            this.m_toolStripButtonSetType.Size = new System.Drawing.Size(23,20);
            this.m_toolStripButtonSetType.Text = SuperMap.UI.Properties.StringResources.String_SymbolLineBase_LineType;
            this.m_toolStripButtonSetType.Click += new System.EventHandler(this.m_toolStripButtonSetType_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6,6);
            // 
            // m_toolStripButtonProperty
            // 
            this.m_toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonProperty.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_UndoSysDefault));
            this.m_toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonProperty.Name = "m_toolStripButtonProperty";
            this.m_toolStripButtonProperty.Size = new System.Drawing.Size(23,20);
            this.m_toolStripButtonProperty.Text = SuperMap.UI.Properties.StringResources.String_Property;
            this.m_toolStripButtonProperty.Click += new System.EventHandler(this.m_toolStripButtonProperty_Click);
            // 
            // m_symbolChildrenTree
            // 
            this.m_symbolChildrenTree.AllowDrop = true;
            this.m_symbolChildrenTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_symbolChildrenTree.ContextMenuStrip = this.contextMenuStrip1;
            this.m_symbolChildrenTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolChildrenTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.m_symbolChildrenTree.FullRowSelect = true;
            this.m_symbolChildrenTree.HotTracking = true;
            this.m_symbolChildrenTree.ItemHeight = 35;
            this.m_symbolChildrenTree.Location = new System.Drawing.Point(0,25);
            this.m_symbolChildrenTree.Name = "m_symbolChildrenTree";
            this.m_symbolChildrenTree.ShowLines = false;
            this.m_symbolChildrenTree.ShowPlusMinus = false;
            this.m_symbolChildrenTree.ShowRootLines = false;
            this.m_symbolChildrenTree.Size = new System.Drawing.Size(200,274);
            this.m_symbolChildrenTree.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
									toolStripMenuItemTop,toolStripMenuItemUp,
									toolStripMenuItemDown,toolStripMenuItemBottom,
									toolStripSeparator2,
									toolStripMenuItemInsert,toolStripMenuItemCopy,toolStripMenuItemPaste,
									toolStripMenuItemDel,toolStripSeparator3,
									m_toolStripMenuItemSetType,toolStripSeparator7,
									m_toolStripMenuItemProperty});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(134,242);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItemTop
            // 
            this.toolStripMenuItemTop.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveToTop));
            this.toolStripMenuItemTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemTop.Name = "toolStripMenuItemTop";
            this.toolStripMenuItemTop.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemTop.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_MoveToTop;
            this.toolStripMenuItemTop.Click += new System.EventHandler(this.toolStripMenuItemTop_Click);
            // 
            // toolStripMenuItemUp
            // 
            this.toolStripMenuItemUp.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveUp));
            this.toolStripMenuItemUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemUp.Name = "toolStripMenuItemUp";
            this.toolStripMenuItemUp.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemUp.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_MoveUp;
            this.toolStripMenuItemUp.Click += new System.EventHandler(this.toolStripMenuItemUp_Click);
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveDown));
            this.toolStripMenuItemDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemDown.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_MoveDown;
            this.toolStripMenuItemDown.Click += new System.EventHandler(this.toolStripMenuItemDown_Click);
            // 
            // toolStripMenuItemBottom
            // 
            this.toolStripMenuItemBottom.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_MoveToBottom));
            this.toolStripMenuItemBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemBottom.Name = "toolStripMenuItemBottom";
            this.toolStripMenuItemBottom.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemBottom.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_MoveToBottom;
            this.toolStripMenuItemBottom.Click += new System.EventHandler(this.toolStripMenuItemBottom_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(130,6);
            // 
            // toolStripMenuItemInsert
            // 
            this.toolStripMenuItemInsert.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Add));
            this.toolStripMenuItemInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
            this.toolStripMenuItemInsert.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemInsert.Text = SuperMap.UI.Properties.StringResources.String_Insert;
            this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Copy));
            this.toolStripMenuItemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemCopy.Text = SuperMap.UI.Properties.StringResources.String_Copy;
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Paste));
            this.toolStripMenuItemPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemPaste.Text = SuperMap.UI.Properties.StringResources.String_Paste;
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Image = ((System.Drawing.Image)(SuperMap.UI.Properties.ControlsResources.Image_Remove));
            this.toolStripMenuItemDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Size = new System.Drawing.Size(133,22);
            this.toolStripMenuItemDel.Text = SuperMap.UI.Properties.StringResources.String_Remove;
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(130,6);
            // 
            // m_toolStripMenuItemSetType
            // 
            this.m_toolStripMenuItemSetType.Name = "m_toolStripMenuItemSetType";
            this.m_toolStripMenuItemSetType.Size = new System.Drawing.Size(133,22);
            this.m_toolStripMenuItemSetType.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_SetType;
            this.m_toolStripMenuItemSetType.Click += new System.EventHandler(this.m_toolStripMenuItemSetType_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(130,6);
            // 
            // m_toolStripMenuItemProperty
            // 
            this.m_toolStripMenuItemProperty.Name = "m_toolStripMenuItemProperty";
            this.m_toolStripMenuItemProperty.Size = new System.Drawing.Size(133,22);
            this.m_toolStripMenuItemProperty.Text = SuperMap.UI.Properties.StringResources.String_SymbolChildrenControl_SetProperties;
            this.m_toolStripMenuItemProperty.Click += new System.EventHandler(this.m_toolStripMenuItemProperty_Click);
            // 
            // SymbolChildrenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_symbolChildrenTree);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SymbolChildrenControl";
            this.Size = new System.Drawing.Size(200,300);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
