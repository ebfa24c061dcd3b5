/*
 * Lists the items of a marker, line or fill symbol as flat top-level tree nodes and paints each
 * row itself with a check image, a preview of the item's type and the type's name. Reset inserts
 * every item at position 0, so node order is the reverse of item order, and ExchangeIndex converts
 * between the two. Alongside the TreeView's single SelectedNode the control keeps its own
 * multi-selection list: mouse handlers add to it for Ctrl and Shift clicks, and OnAfterSelect
 * reconciles the list with SelectedNode. Clicking the check square of a row raises
 * SymbolNodeCheckedChanged for the selected nodes. Double-clicking a line or fill row places a
 * type combo box over the row on the parent control, and picking an entry raises
 * SymbolItemTypeChanged for each selected node. The move methods reorder the selected nodes and
 * then reassign SelectedNodes so the highlight and events follow them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI.Properties;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    /// <summary>
    /// 用于显示点线面基本图形的树图控件。
    /// </summary>
    internal class SymbolChildrenTree : TreeView
    {
        /// <summary>
        /// Created in the constructor with this tree; Render only forwards to it.
        /// </summary>
        private SymbolChildrenTreeStyleRender m_treeStyleRender;
        /// <summary>
        /// The symbol whose items are listed. Its Type decides how rows are drawn, which combo box
        /// InterCombo builds and which enum the node tags are checked against.
        /// </summary>
        private Symbol m_symbol;
        /// <summary>
        /// Passed on to the fill combo box and used as the source of FillLibrary when fill rows are
        /// drawn.
        /// </summary>
        private Resources m_resources;
        /// <summary>
        /// Built lazily by InterCombo and replaced whenever the symbol type needs a different combo
        /// class; disposed in Dispose.
        /// </summary>
        private DropExComboBox m_interCombo;
        /// <summary>
        /// True only while the SelectedNodes setter runs with more than one node. It makes
        /// ExecuteSelectedNodesChangedEvent and OnAfterSelect treat a programmatic selection like a
        /// Ctrl or Shift multi-select instead of collapsing it to one node.
        /// </summary>
        private bool multiSelectingBySelectedNodes;
        /// <summary>
        /// Sub-rectangles of the last clicked row, as computed by GetNodeItemBounds: check square,
        /// symbol, name, button. Index 0 is hit-tested for check clicks and index 1 positions the
        /// combo on a double click. The field stays null until the first click or SetType.
        /// </summary>
        private List<Rectangle> listNodeItemsBound;
        /// <summary>
        /// The control's own ordered selection. Its last element is treated as the current node,
        /// and selected nodes are shown by setting their BackColor and ForeColor rather than
        /// through the TreeView's selection.
        /// </summary>
        private List<TreeNode> m_selectedNodes = new List<TreeNode>();

        /// <summary>
        /// 所选择基本图形的索引
        /// </summary>
        public TreeNode[] SelectedNodes
        {
            // Returns a copy, so callers cannot change the internal list through the array.
            get
            {
                return m_selectedNodes.ToArray();
            }
            set
            {
                // Old nodes get their default colors back before the new set is applied.
                ClearSelectedNodes();
                if (value != null && value.Length > 0)
                {
                    foreach (TreeNode node in value)
                    {
                        // Null entries are ignored by ToggleNode, and duplicates are ignored by
                        // AddSelectedNode.
                        ToggleNode(node, true);
                    }
                    // Drops nodes that are not in this tree's Nodes collection, for example nodes
                    // that have already been removed.
                    GetFiltSelectedNodes();
                    // With several nodes, the flag makes the AfterSelect raised by assigning
                    // SelectedNode below keep the whole set instead of reducing it to that one
                    // node.
                    if (m_selectedNodes.Count == 1)
                        multiSelectingBySelectedNodes = false;
                    else
                        multiSelectingBySelectedNodes = true;
                    if (m_selectedNodes.Count > 0)
                    {
                        SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                    }
                    else
                    {
                        ChangeSelection((TreeNode)null);
                    }
                }
                else
                {
                    ChangeSelection((TreeNode)null);
                }
                // Because the flag is still set, this raises AfterSelect with the last node even
                // when SelectedNode did not change.
                ExecuteSelectedNodesChangedEvent();
                // Reset here so that later plain clicks act as single selection again.
                multiSelectingBySelectedNodes = false;
            }
        }

        /// <summary>
        /// Gives every selected node the tree's own colors back and empties the list. SelectedNode
        /// is left unchanged.
        /// </summary>
        internal void ClearSelectedNodes()
        {
            foreach (TreeNode node in m_selectedNodes)
            {
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
            m_selectedNodes.Clear();
        }

        /// <summary>
        /// Null is ignored. True adds and highlights the node; false removes it and restores its
        /// colors.
        /// </summary>
        private void ToggleNode(TreeNode node, bool selectNode)
        {
            if (node != null)
            {
                if (selectNode)
                {
                    AddSelectedNode(node);
                }
                else
                {
                    m_selectedNodes.Remove(node);
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// The highlight depends on focus: the system highlight colors when the tree is focused,
        /// otherwise a light fixed back color with the normal text color. DoSingleSelect later
        /// compares against these colors to tell which style a node got.
        /// </summary>
        private void AddSelectedNode(TreeNode node)
        {
            if (!m_selectedNodes.Contains(node))
            {
                m_selectedNodes.Add(node);
                if (this.Focused)
                {
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    node.ForeColor = this.ForeColor;
                    node.BackColor = Color.FromArgb(236, 233, 216);
                }
            }
        }

        /// <summary>
        /// 获取此时的SelectedNodes
        /// </summary>
        private void GetFiltSelectedNodes()
        {
            // Walks backwards so that removing an entry does not skip the one after it.
            // Nodes.Contains looks only at top-level nodes, which is where Reset and AddNode put
            // every node.
            for (int i = m_selectedNodes.Count - 1; i >= 0; i--)
            {
                if (!this.Nodes.Contains(m_selectedNodes[i]))
                {
                    m_selectedNodes.Remove(m_selectedNodes[i]);
                }
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Double clicks are left to OnNodeMouseDoubleClick, so a second press does not
            // reselect.
            if (e.Button == MouseButtons.Left && e.Clicks != 2)
            {
                TreeNode node = GetNodeAt(e.Location);
                if (node != null)
                {
                    MouseDownSelectNode(node, e);
                }
                else
                {
                    // A click on empty space clears the selection only when neither Control nor
                    // Shift is held.
                    if ((ModifierKeys & Keys.Control) != Keys.Control && (ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        ClearSelectedNodes();
                        ChangeSelection((TreeNode)null);
                    }
                }
                // Raises AfterSelect only when Ctrl or Shift is held. Plain clicks are reported
                // through the TreeView's own selection change.
                ExecuteSelectedNodesChangedEvent();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a node outside the selection makes it the only selected node,
                // while right-clicking a node that is already selected keeps the whole selection.
                TreeNode node = GetNodeAt(e.Location);
                if (node != null
                    && SelectedNodes != null
                    && !m_selectedNodes.Contains(node))
                {
                    DoSingleSelect(node);
                }
            }
            // This runs for every button. A hit that lands on no part of any row clears the
            // selection even when Ctrl or Shift is held.
            TreeViewHitTestInfo info = HitTest(e.Location);
            if (info.Location == TreeViewHitTestLocations.None)
            {
                ClearSelectedNodes();
                ChangeSelection((TreeNode)null);
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 执行SelectedNodesChanged事件
        /// </summary>
        private void ExecuteSelectedNodesChangedEvent()
        {
            // With modifiers held, or during a programmatic multi-select, SelectedNode may not
            // change, so AfterSelect is raised here by hand. It carries the last selected node, or
            // null when the list is empty.
            if ((ModifierKeys & Keys.Control) == Keys.Control || (ModifierKeys & Keys.Shift) == Keys.Shift
                || multiSelectingBySelectedNodes)
            {
                TreeNode node = null;
                if (m_selectedNodes.Count > 0)
                {
                    node = m_selectedNodes[m_selectedNodes.Count - 1];
                }
                OnAfterSelect(new TreeViewEventArgs(node));
            }
        }

        private void MouseDownSelectNode(TreeNode node, MouseEventArgs e)
        {
            // A plain press on an unselected node selects it alone. A plain press on a node that
            // is already selected goes to SetMouseDownMultiSelect, which does nothing without
            // modifiers, so a multi-selection survives until OnNodeMouseClick handles the click.
            if ((ModifierKeys & Keys.Control) != Keys.Control
            && (ModifierKeys & Keys.Shift) != Keys.Shift
            && !m_selectedNodes.Contains(node))
            {
                DoSingleSelect(node);
            }
            else
            {
                SetMouseDownMultiSelect(node);
            }
        }

        private void DoSingleSelect(TreeNode node)
        {
            // With zero or several selected nodes the list is cleared and their colors restored.
            // With exactly one node, the branches below compare its colors with the focused
            // highlight before emptying the list.
            if (m_selectedNodes.Count != 1)
            {
                ClearSelectedNodes();
            }
            else
            {
                if (m_selectedNodes[0].BackColor == SystemColors.Highlight
                    && m_selectedNodes[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (m_selectedNodes[0].BackColor != SystemColors.Highlight
                    && m_selectedNodes[0].ForeColor != SystemColors.HighlightText)
                {
                    m_selectedNodes.Clear();
                }
            }
            // Assigning a different node raises OnAfterSelect, whose last branch makes this node
            // the only one in the list. When the node is already SelectedNode, the else branch
            // adds it, highlights it and calls OnAfterSelect directly.
            if (this.SelectedNode != node)
            {
                SelectedNode = node;
            }
            else
            {
                m_selectedNodes.Add(node);
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
                OnAfterSelect(new TreeViewEventArgs(node));
            }
            // Repaints only this row, because OnDrawNode reads m_selectedNodes to fill the
            // selected background.
            this.Invalidate(node.Bounds);
        }

        private void SetMouseDownMultiSelect(TreeNode node)
        {
            // Ctrl toggles the clicked node. If both Ctrl and Shift are held, this branch wins.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (!m_selectedNodes.Contains(node))
                {
                    if (m_selectedNodes.Count == 0)
                    {
                        ToggleNode(node, true);
                        // A first Ctrl-click on an empty selection also makes the node the
                        // TreeView's SelectedNode.
                        ChangeSelection(node);
                    }
                    else
                    {
                        if (m_selectedNodes.Count == 1)
                        {
                            // A single earlier selection may carry the unfocused colors, so it is
                            // repainted with the focused highlight to match the node being added.
                            m_selectedNodes[0].BackColor = SystemColors.Highlight;
                            m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                        }
                        ToggleNode(node, true);
                        ChangeSelection(m_selectedNodes[m_selectedNodes.Count - 1]);
                    }
                }
                else
                {
                    // Ctrl-clicking a selected node removes it, and SelectedNode moves to the new
                    // last node, or to null when nothing is left.
                    ToggleNode(node, false);
                    if (m_selectedNodes.Count == 0)
                    {
                        ChangeSelection((TreeNode)null);
                    }
                    else
                    {
                        ChangeSelection(m_selectedNodes[m_selectedNodes.Count - 1]);
                    }
                }
            }
            else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Shift selects a range anchored at the first node in the list. With an empty list
                // the range is just the clicked node.
                if (m_selectedNodes.Count != 0)
                {
                    SelectNode(m_selectedNodes[0], node);
                }
                else
                    SelectNode(node, node);
            }
        }

        /// <summary>
        /// Clears the list, adds the anchor and then walks visible nodes toward newNode, adding
        /// each one. All nodes are top-level without children, so Index order matches visible
        /// order. Example: anchor at index 2 and click at 5 adds 2, 3, 4, 5; equal indexes add only
        /// the anchor. The anchor stays first in the list, so a later Shift click ranges from it
        /// again.
        /// </summary>
        private void SelectNode(TreeNode lastNode, TreeNode newNode)
        {
            TreeNode node = lastNode;
            TreeNode node2 = newNode;
            ClearSelectedNodes();
            ToggleNode(lastNode, true);

            if (node.Index < node2.Index)
            {
                while (node != node2)
                {
                    node = node.NextVisibleNode;
                    ToggleNode(node, true);
                }
            }
            else if (node.Index > node2.Index)
            {
                while (node != node2)
                {
                    node = node.PrevVisibleNode;
                    ToggleNode(node, true);
                }
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Node != null)
            {
                // Sets SelectedNode first. Without modifiers, a change of SelectedNode makes
                // OnAfterSelect reduce the selection to this node.
                ChangeSelection(e.Node);
                #region 单击Node时进行Check设置
                // Row rectangles are stored for the double click that may follow.
                // GetNodeItemBounds uses only the Y of the point.
                listNodeItemsBound = GetNodeItemBounds(new Point(e.Node.Bounds.X - 3, e.Node.Bounds.Y));
                if (listNodeItemsBound[0].Contains(e.Location))
                {
                    // The new state is the inverse of the clicked node's state and is applied to
                    // every selected node whose state differs. Example: selected A checked and B
                    // unchecked; clicking A's square sets check to false, unchecks A, leaves B and
                    // reports only A's index.
                    bool check = !(e.Node.Checked);
                    List<int> listCheckedIndex = new List<int>();
                    foreach (TreeNode node in m_selectedNodes)
                    {
                        if (node.Checked != check)
                        {
                            node.Checked = check;
                            listCheckedIndex.Add(node.Index);
                        }
                    }
                    if (this.SymbolNodeCheckedChanged != null)
                    {
                        // The event carries node indexes, not symbol item indexes, together with
                        // the clicked node's new state.
                        this.SymbolNodeCheckedChanged(this, new SymbolNodeCheckedChangedEventArgs(listCheckedIndex.ToArray(), e.Node.Checked));
                    }
                }
                else
                {
                    // A plain single click outside the check square makes the node the sole
                    // selection, unless it already is the only selected node.
                    if (e.Clicks != 2
                        && (ModifierKeys & Keys.Control) != Keys.Control
                        && (ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        if (!SelectedNodes.Contains(e.Node) || m_selectedNodes.Count != 1)
                        {
                            DoSingleSelect(e.Node);
                        }
                    }
                }
                #endregion
            }
            base.OnNodeMouseClick(e);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Node != null)
            {
                if (this.m_symbol != null)
                {
                    // Only line and fill symbols open the combo on double click; marker rows do
                    // not.
                    if (this.m_symbol.Type == SymbolType.Line || this.m_symbol.Type == SymbolType.Fill)
                    //双击的时候进行符号的切换
                    {
                        // Needs the rectangles stored by a preceding click or by SetType. No combo
                        // opens for a double click on the check square or when any selected node
                        // has a type outside its enum.
                        if (listNodeItemsBound != null)
                        {
                            Rectangle checkRect = listNodeItemsBound[0];
                            if (!checkRect.Contains(e.Location)
                                && !CheckWhetherUnknowType())
                            {
                                Rectangle comboRect = new Rectangle();
                                // The combo is a child of the parent, so it is placed at the
                                // tree's Location plus the symbol rectangle's offset. It stretches
                                // to the tree's right edge and is one square tall.
                                comboRect.Location = new Point(this.Location.X + listNodeItemsBound[1].Left, Location.Y + listNodeItemsBound[1].Top);
                                comboRect.Size = new Size(this.Right - listNodeItemsBound[1].Left, nodeSquareSize);
                                DropExComboBox combo = this.InterCombo;
                                combo.Bounds = comboRect;
                                if (this.m_symbol != null && this.m_symbol.Type == SymbolType.Fill)
                                {
                                    // Fill combo entries start at enum value 1, so the index is
                                    // the tag minus one; ChangeDrawFlag adds the one back. Line
                                    // combo indexes equal the enum value.
                                    combo.SelectedIndex = (int)e.Node.Tag - 1;
                                }
                                else
                                {
                                    combo.SelectedIndex = (int)e.Node.Tag;
                                }
                                // The combo is hidden again on a selection, on Escape or Enter, or
                                // when it loses focus.
                                this.Parent.Controls.Add(combo);
                                combo.Visible = true;
                                combo.BringToFront();
                                combo.Focus();
                            }
                        }
                    }
                }
            }
            base.OnNodeMouseDoubleClick(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            //判断选中多项孩子是否被删除
            if (m_selectedNodes.Count > 0
                && !Nodes.Contains(m_selectedNodes[m_selectedNodes.Count - 1]))
            {
                GetFiltSelectedNodes();
                if (m_selectedNodes.Count == 0)
                {
                    if (e.Node != null)
                    {
                        m_selectedNodes.Add(e.Node);
                        e.Node.ForeColor = SystemColors.HighlightText;
                        e.Node.BackColor = SystemColors.Highlight;
                    }
                    OnAfterSelect(new TreeViewEventArgs(e.Node));
                }
            }
            else if ((ModifierKeys & Keys.Control) == Keys.Control || (ModifierKeys & Keys.Shift) == Keys.Shift
                || multiSelectingBySelectedNodes)
            {
                if (m_selectedNodes.Count == 0)
                {
                    if (SelectedNode != null)
                    {
                        ChangeSelection((TreeNode)null);
                    }
                }
                else
                {
                    if (SelectedNode != m_selectedNodes[m_selectedNodes.Count - 1])
                    {
                        ChangeSelection(m_selectedNodes[m_selectedNodes.Count - 1]);
                    }
                }
            }
            else if (SelectedNode != null)
            {
                ClearSelectedNodes();
                m_selectedNodes.Add(SelectedNode);
                SelectedNode.ForeColor = SystemColors.HighlightText;
                SelectedNode.BackColor = SystemColors.Highlight;
                ChangeSelection(SelectedNode);
            }

            // Subscribers to AfterSelect are called only after the list has been reconciled.
            base.OnAfterSelect(e);
        }

        #region 构造方法
        /// <summary>
        /// Owner drawing of every row means OnDrawNode paints all content. Lines, plus/minus glyphs
        /// and root lines are hidden because the tree is a flat list of 35-pixel rows.
        /// </summary>
        public SymbolChildrenTree()
            : base()
        {
            this.m_treeStyleRender = new SymbolChildrenTreeStyleRender(this);
            m_interCombo = null;
            //允许拖动
            this.AllowDrop = true;
            this.FullRowSelect = true;
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            ItemHeight = 35;
            this.ShowLines = false;//不显示连线
            this.ShowPlusMinus = false;
            this.ShowRootLines = false;
            this.HotTracking = true;
        }
        #endregion

        #region 继承TreeView方法
        /// <summary>
        /// Side of the check square, height of each row sub-rectangle and item height of the combo.
        /// With ItemHeight 35, each square sits (35-32)/2 = 1 pixel below the top of its row.
        /// </summary>
        private int nodeSquareSize = 32;

        /// <summary>
        /// Raised by ChangeDrawFlag once for each selected node whose type changes, with the symbol
        /// item index. Setting Cancel keeps the node's old tag.
        /// </summary>
        [Description("修改符号类型事件"), Category("Action")]
        public event SymbolItemTypeChangedEventHandler SymbolItemTypeChanged;

        /// <summary>
        /// Raised after a check-square click, with the node indexes that changed and the new state.
        /// </summary>
        [Description("checkbox改变事件"), Category("Action")]
        public event SymbolNodeCheckedChangedEventHandler SymbolNodeCheckedChanged;

        [Browsable(false)]
        public Symbol Symbol
        {
            get
            {
                return m_symbol;
            }
            // Any assignment, even of the same symbol, rebuilds all nodes through Reset.
            set
            {
                m_symbol = value;
                Reset();
            }
        }

        /// <summary>
        /// 获取或设置用于显示线型组合子式树图控件。
        /// </summary>
        [Browsable(false)]
        public SymbolLine SymbolLine
        {
            get
            {
                // The as cast yields null when the symbol is another kind. Reset, AddNode and
                // RefreshNode use these typed getters to detect the kind.
                return m_symbol as SymbolLine;
            }
            set
            {
                Symbol = value;
            }
        }

        /// <summary>
        /// 获取或设置点型组合子式树图控件。
        /// </summary>
        [Browsable(false)]
        public SymbolMarker SymbolMarker
        {
            get
            {
                return m_symbol as SymbolMarker;
            }
            set
            {
                Symbol = value;
            }
        }

        /// <summary>
        /// 获取或设置用于显示面型组合子式树图控件。
        /// </summary>
        [Browsable(false)]
        public SymbolFill SymbolFill
        {
            get
            {
                return m_symbol as SymbolFill;
            }
            set
            {
                Symbol = value;
            }
        }
        #endregion

        [Browsable(false)]
        internal Resources Resources
        {
            get { return m_resources; }
            set
            {
                // Reassigning the same object does nothing. A new object is pushed to an existing
                // fill combo at once; combos built later receive it in InterCombo.
                if (!object.ReferenceEquals(m_resources, value))
                {
                    m_resources = value;
                    if (m_interCombo != null
                        && m_interCombo.GetType() == typeof(FillBaseComboBox))
                    {
                        (m_interCombo as FillBaseComboBox).Resources = m_resources;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the type combo for SelectedNode from code. It computes the row rectangles,
        /// simulates a double click and then drops down each DropExComboBox found on the parent.
        /// Any exception is shown through TraceMessage.Show.
        /// </summary>
        public void SetType()
        {
            try
            {
                if (SelectedNode != null)
                {
                    this.listNodeItemsBound = GetNodeItemBounds(new Point(SelectedNode.Bounds.X - 3, SelectedNode.Bounds.Y));
                    int x = SelectedNode.Bounds.X;
                    int y = SelectedNode.Bounds.Y;
                    TreeNodeMouseClickEventArgs e = new TreeNodeMouseClickEventArgs(SelectedNode, MouseButtons.Left, 2, x, y);
                    OnNodeMouseDoubleClick(e);
                    if (this.Parent != null && this.Parent.Controls.Count > 0)
                    {
                        for (int i = 0; i < this.Parent.Controls.Count; i++)
                        {
                            if (this.Parent.Controls[i] is DropExComboBox)
                            {
                                DropExComboBox combo = this.Parent.Controls[i] as DropExComboBox;
                                combo.DroppedDown = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 获取线、点、面对应的combobox，只读属性
        /// </summary>
        private DropExComboBox InterCombo
        {
            //获取线、点、面类型的combobox，只读属性
            get
            {
                #region
                // Returns a combo matching the symbol type and reuses the cached one when its
                // exact class matches. Otherwise it disposes the old combo and builds a new one
                // with the three handlers attached. OnDrawNode calls this getter on every paint to
                // look up type names, so a symbol of another type swaps the combo on the next
                // paint.
                if (this.m_symbol != null)
                {
                    switch (this.m_symbol.Type)
                    {
                        case SymbolType.Line:
                            if (m_interCombo != null && m_interCombo.GetType() == typeof(LineBaseComboBox))
                            {
                                break;
                            }
                            else
                            {
                                if (m_interCombo != null)
                                {
                                    m_interCombo.Dispose();
                                    m_interCombo = null;
                                }
                                m_interCombo = new LineBaseComboBox();
                                m_interCombo.ItemHeight = nodeSquareSize;
                                // Shows eight entries plus a 2-pixel border: 32 * 8 + 2 = 258. The
                                // marker and fill combos keep their own default drop-down height.
                                m_interCombo.DropDownHeight = m_interCombo.ItemHeight * 8 + 2;
                                m_interCombo.SelectedIndexChanged += new EventHandler(m_interCombo_SelectedIndexChanged);
                                m_interCombo.KeyPress += new KeyPressEventHandler(m_interCombo_KeyPress);
                                m_interCombo.LostFocus += new EventHandler(m_interCombo_LostFocus);
                            }
                            break;
                        case SymbolType.Marker:
                            if (m_interCombo != null && m_interCombo.GetType() == typeof(MarkerStrokeComboBox))
                            {
                                break;
                            }
                            else
                            {
                                if (m_interCombo != null)
                                {
                                    m_interCombo.Dispose();
                                    m_interCombo = null;
                                }
                                m_interCombo = new MarkerStrokeComboBox();
                                m_interCombo.ItemHeight = nodeSquareSize;
                                m_interCombo.SelectedIndexChanged += new EventHandler(m_interCombo_SelectedIndexChanged);
                                m_interCombo.KeyPress += new KeyPressEventHandler(m_interCombo_KeyPress);
                                m_interCombo.LostFocus += new EventHandler(m_interCombo_LostFocus);
                            }
                            break;
                        case SymbolType.Fill:
                            if (m_interCombo != null && m_interCombo.GetType() == typeof(FillBaseComboBox))
                            {
                                break;
                            }
                            else
                            {
                                if (m_interCombo != null)
                                {
                                    m_interCombo.Dispose();
                                    m_interCombo = null;
                                }
                                m_interCombo = new FillBaseComboBox();
                                (m_interCombo as FillBaseComboBox).Resources = m_resources;
                                m_interCombo.ItemHeight = nodeSquareSize;
                                m_interCombo.SelectedIndexChanged += new EventHandler(m_interCombo_SelectedIndexChanged);
                                m_interCombo.KeyPress += new KeyPressEventHandler(m_interCombo_KeyPress);
                                m_interCombo.LostFocus += new EventHandler(m_interCombo_LostFocus);
                            }
                            break;
                        default:
                            // Symbol types other than line, marker and fill, and a null symbol,
                            // yield no combo.
                            m_interCombo = null;
                            break;
                    }
                }
                else
                {
                    m_interCombo = null;
                }
                #endregion
                return m_interCombo;
            }
        }

        /// <summary>
        /// Every node is inserted at position 0, so item i ends at node Count-1-i. With three
        /// items, item 0 is node 2 and item 2 is node 0. Each tag holds the item's Type and every
        /// node starts checked, whatever the symbol holds. The top node, which is the last item, is
        /// selected at the end.
        /// </summary>
        internal void Reset()
        {
            try
            {
                Nodes.Clear();
                // Raises AfterSelect with null. Its first branch also drops the cleared nodes from
                // m_selectedNodes.
                ChangeSelection((TreeNode)null);

                if (m_symbol != null)
                {
                    TreeNode node = null;
                    if (SymbolMarker != null)
                    {
                        for (int i = 0, count = SymbolMarker.Count; i < count; i++)
                        {
                            node = Nodes.Insert(0, null, null);
                            node.Tag = SymbolMarker[i].Type;
                            node.Checked = true;
                        }
                    }
                    else if (SymbolLine != null)
                    {
                        for (int i = 0, count = SymbolLine.Count; i < count; i++)
                        {
                            node = Nodes.Insert(0, null, null);
                            node.Tag = SymbolLine[i].Type;
                            node.Checked = true;
                        }
                    }
                    else if (SymbolFill != null)
                    {
                        for (int i = 0, count = SymbolFill.Count; i < count; i++)
                        {
                            node = Nodes.Insert(0, null, null);
                            node.Tag = SymbolFill[i].Type;
                            node.Checked = true;
                        }
                    }
                    ExpandAll();
                    if (Nodes.Count > 0)
                    {
                        ChangeSelection(this.Nodes[0]);
                    }
                }
                this.Invalidate();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Takes a symbol item index, maps it to its node, re-reads the item's Type into the tag
        /// and repaints only that row. An index outside the node range does nothing, and exceptions
        /// are shown through TraceMessage.Show.
        /// </summary>
        internal void RefreshNode(int symbolItemIndex)
        {
            try
            {
                int nodeIndex = ExchangeIndex(symbolItemIndex);
                if (nodeIndex >= 0 && nodeIndex < this.Nodes.Count)
                {
                    if (this.m_symbol != null)
                    {
                        TreeNode node = this.Nodes[nodeIndex];
                        if (SymbolMarker != null)
                        {
                            node.Tag = SymbolMarker[symbolItemIndex].Type;
                        }
                        else if (SymbolLine != null)
                        {
                            node.Tag = SymbolLine[symbolItemIndex].Type;
                        }
                        else if (SymbolFill != null)
                        {
                            node.Tag = SymbolFill[symbolItemIndex].Type;
                        }
                        this.Invalidate(node.Bounds);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public bool Render()
        {
            return this.m_treeStyleRender.Render();
        }

        /// <summary>
        /// Expects the new item to be the last one in the symbol. Inserting its node at position 0
        /// keeps the mirrored index mapping. The new node is checked, selected and scrolled into
        /// view, and any exception is silently swallowed.
        /// </summary>
        public void AddNode()
        {
            try
            {
                TreeNode newNode = null;
                if (SymbolLine != null)
                {
                    newNode = Nodes.Insert(0, null, null);
                    newNode.Tag = SymbolLine[SymbolLine.Count - 1].Type;
                }
                else if (SymbolMarker != null)
                {
                    newNode = Nodes.Insert(0, null, null);
                    newNode.Tag = SymbolMarker[SymbolMarker.Count - 1].Type;
                }
                else if (SymbolFill != null)
                {
                    newNode = Nodes.Insert(0, null, null);
                    newNode.Tag = SymbolFill[SymbolFill.Count - 1].Type;
                }
                if (newNode != null)
                {
                    newNode.Checked = true;
                    ChangeSelection(newNode);
                    newNode.EnsureVisible();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes only the tree node; the symbol item is left to the caller. An open combo is
        /// hidden because its row may be gone. The stale entry in m_selectedNodes is filtered out
        /// the next time OnAfterSelect runs.
        /// </summary>
        public void DeleteNode(TreeNode node)
        {
            if (node != null)
            {
                node.Remove();
                if (this.m_interCombo != null && this.m_interCombo.Visible)
                {
                    this.m_interCombo.Visible = false;
                }
                if (SelectedNode != null)
                {
                    SelectedNode.EnsureVisible();
                }
            }
        }

        public bool CanDelete
        {
            get
            {
                return Nodes.Count > 0 && m_selectedNodes.Count > 0;
            }
        }

        /// <summary>
        /// Null entries are skipped. The scroll at the end keeps the remaining SelectedNode in
        /// view.
        /// </summary>
        public void DeleteNodes(TreeNode[] nodes)
        {
            if (nodes != null && nodes.Length > 0)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node != null)
                    {
                        node.Remove();
                    }
                }
                if (SelectedNode != null)
                {
                    SelectedNode.EnsureVisible();
                }
            }
        }

        public bool CanMoveUp
        {
            get
            {
                // False when the top row is among the selected nodes, because that node has no
                // previous node to move above.
                return this.m_selectedNodes.Count > 0 && !this.m_selectedNodes.Contains(this.Nodes[0]);
            }
        }

        /// <summary>
        /// Selected nodes are processed from lowest index to highest, and each is moved to its
        /// previous neighbour's index. Example: with 2 and 3 selected, 2 moves to 1 and then 3
        /// moves to 2, shifting the block up by one. CanMoveUp is the precondition, and the result
        /// is true whenever no exception occurs, because MoveNode always returns true.
        /// </summary>
        public bool MoveUpSelectedNode()
        {
            bool move = true;
            SortedList<int, TreeNode> nodes = GetSortedSelection();
            int count = nodes.Count;
            TreeNode node = null;
            for (int i = 0; i < count; i++)
            {
                node = nodes.Values[i];
                move = move && MoveNode(node, node.PrevVisibleNode.Index);
            }

            ResetSelection(nodes);
            return move;
        }

        /// <summary>
        /// Reassigns the moved nodes through SelectedNodes so their highlight is rebuilt and
        /// AfterSelect is raised. The nodes keep their top-to-bottom order, so the lowest row
        /// becomes SelectedNode.
        /// </summary>
        private void ResetSelection(SortedList<int, TreeNode> list)
        {
            int count = list.Count;
            TreeNode[] nodes = new TreeNode[count];
            for (int i = 0; i < count; i++)
            {
                nodes[i] = list.Values[i];
            }
            this.SelectedNodes = nodes;
        }

        /// <summary>
        /// Keys are the indexes at call time. They go stale once nodes move, but the values still
        /// refer to the same nodes in top-to-bottom order.
        /// </summary>
        public SortedList<int, TreeNode> GetSortedSelection()
        {
            SortedList<int, TreeNode> selectedNodes = new SortedList<int, TreeNode>();
            foreach (TreeNode node in m_selectedNodes)
            {
                selectedNodes.Add(node.Index, node);
            }
            return selectedNodes;
        }

        public bool CanMoveDown
        {
            get
            {
                return this.m_selectedNodes.Count > 0 && !this.m_selectedNodes.Contains(this.Nodes[this.Nodes.Count - 1]);
            }
        }

        /// <summary>
        /// Processes selected nodes from highest index to lowest, so each one moves past a node
        /// that is not selected. Example: with 1 and 2 selected out of 5, 2 moves to 3 and then 1
        /// moves to 2.
        /// </summary>
        public bool MoveDownSelectedNode()
        {
            bool move = true;
            SortedList<int, TreeNode> selectedNodes = GetSortedSelection();
            int count = selectedNodes.Count;
            TreeNode node = null;
            for (int i = count - 1; i >= 0; i--)
            {
                node = selectedNodes.Values[i];
                move = move && MoveNode(node, node.NextVisibleNode.Index);
            }

            ResetSelection(selectedNodes);
            return move;
        }

        /// <summary>
        /// Moving to the top also requires a contiguous selection, checked by SelectionTogether.
        /// </summary>
        public bool CanMoveToTop
        {
            get
            {
                bool canMove = this.CanMoveUp;
                if (canMove)
                {
                    canMove = this.SelectionTogether;
                }
                return canMove;
            }
        }

        /// <summary>
        /// Inserts each node at 0, starting from the highest index, so the nodes keep their
        /// relative order. Example: with 3 and 5 selected, 5 goes to the top first, and then 3 is
        /// placed above it.
        /// </summary>
        public bool MoveToTopSelectedNode()
        {
            bool move = true;
            SortedList<int, TreeNode> selectedNodes = GetSortedSelection();
            int count = selectedNodes.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                move = move && MoveNode(selectedNodes.Values[i], 0);
            }
            ResetSelection(selectedNodes);
            return move;
        }

        public bool CanMoveToBottom
        {
            get
            {
                bool canMove = CanMoveDown;
                if (canMove)
                {
                    canMove = SelectionTogether;
                }
                return canMove;
            }
        }

        /// <summary>
        /// The target Nodes.Count-1 is evaluated before MoveNode removes the node, so each insert
        /// appends at the end. Example: with 1 and 3 selected out of 0..4, the result is 0,2,4,1,3.
        /// </summary>
        public bool MoveToBottomSelectedNode()
        {
            bool move = true;
            SortedList<int, TreeNode> selectedNodes = GetSortedSelection();
            int count = selectedNodes.Count;
            for (int i = 0; i < count; i++)
            {
                move = move && MoveNode(selectedNodes.Values[i], Nodes.Count - 1);
            }
            ResetSelection(selectedNodes);
            return move;
        }

        /// <summary>
        /// Counts selected nodes in tree order up to the first unselected node after a selected
        /// run. The selection is contiguous exactly when that count equals the selection size.
        /// Example: with 1, 2 and 4 selected the scan stops at 3 with count 2, which differs from
        /// 3, so the result is false. Fewer than two selected nodes count as together.
        /// </summary>
        public bool SelectionTogether
        {
            get
            {
                bool together = this.m_selectedNodes.Count < 2;
                if (!together)
                {
                    int count = 0;
                    foreach (TreeNode node in Nodes)
                    {
                        if (m_selectedNodes.Contains(node))
                        {
                            count++;
                        }
                        else if (count > 0)
                        {
                            break;
                        }
                    }
                    together = count == this.m_selectedNodes.Count;
                }
                return together;
            }
        }

        /// <summary>
        /// The index is applied after removal, so it refers to positions in the shortened
        /// collection. This method always returns true.
        /// </summary>
        private bool MoveNode(TreeNode node, int index)
        {
            node.Remove();
            Nodes.Insert(index, node);
            return true;
        }

        /// <summary>
        /// For null, OnAfterSelect is called directly so handlers are told there is no current
        /// node.
        /// </summary>
        private void ChangeSelection(TreeNode node)
        {
            SelectedNode = node;
            if (node == null)
            {
                //update property gird
                TreeViewEventArgs args = new TreeViewEventArgs(null);
                OnAfterSelect(args);
            }
        }

        /// <summary>
        /// Takes a node index, not a symbol item index. Out of range selects nothing.
        /// </summary>
        public void ChangeSelection(int nodeIndex)
        {
            TreeNode node = null;
            if (nodeIndex >= 0 && nodeIndex < Nodes.Count)
            {
                node = Nodes[nodeIndex];
            }
            ChangeSelection(node);
        }

        /// <summary>
        /// Takes symbol item indexes and mirrors each to its node, skipping those out of range.
        /// With 4 nodes, items 0 and 3 map to nodes 3 and 0. The input order is kept, so the last
        /// valid entry becomes SelectedNode.
        /// </summary>
        public void ChangeSelection(int[] symbolItemIndexes)
        {
            List<TreeNode> list = new List<TreeNode>();
            int nodeIndex = -1;
            foreach (int symbolItemIndex in symbolItemIndexes)
            {
                nodeIndex = ExchangeIndex(symbolItemIndex);
                if (nodeIndex >= 0 && nodeIndex < Nodes.Count)
                {
                    list.Add(Nodes[nodeIndex]);
                }
            }
            this.SelectedNodes = list.ToArray();
        }

        /// <summary>
        /// Returns four rectangles in this order: check square, symbol preview, name area and
        /// button. Only location.Y is used; every x is measured from the control's left edge. When
        /// the rows are taller than the control, the name area and button move 18 pixels left.
        /// Example: at Width 300 the name width is 193 and the button x is 263, or 175 and 245 when
        /// the rows overflow.
        /// </summary>
        private List<Rectangle> GetNodeItemBounds(Point location)
        {
            List<Rectangle> valuateBounds = new List<Rectangle>();
            int height = location.Y + (ItemHeight - nodeSquareSize) / 2;
            //Check方形的大小define checkSquare的大小outlineSquare
            Rectangle checkSquare = new Rectangle();
            checkSquare.X = 0;
            checkSquare.Y = height;
            checkSquare.Width = nodeSquareSize;
            checkSquare.Height = nodeSquareSize;
            //定义符号矩形
            Rectangle outlineSquare = new Rectangle();
            outlineSquare.X = this.nodeSquareSize + 2;
            outlineSquare.Y = height;
            outlineSquare.Width = nodeSquareSize - 2;
            outlineSquare.Height = nodeSquareSize - 2;
            //定义圆角矩形
            Rectangle blankSquare = new Rectangle();
            if (this.ItemHeight * this.Nodes.Count > this.Height)
            {
                blankSquare.X = nodeSquareSize * 2 + 4;
                blankSquare.Y = height;
                blankSquare.Width = this.Width - 105 - 20;
                blankSquare.Height = nodeSquareSize;
                //定义升序降序按钮Rectangle
                Rectangle upSquare = new Rectangle();
                upSquare.X = this.Width - 35 - 20;
                upSquare.Y = height;
                upSquare.Width = nodeSquareSize;
                upSquare.Height = nodeSquareSize;
                valuateBounds.Add(checkSquare);
                valuateBounds.Add(outlineSquare);
                valuateBounds.Add(blankSquare);
                valuateBounds.Add(upSquare);
            }
            else
            {
                blankSquare.X = nodeSquareSize * 2 + 4;
                blankSquare.Y = height;
                blankSquare.Width = this.Width - 107;
                blankSquare.Height = nodeSquareSize;
                //定义升序降序按钮Rectangle
                Rectangle upSquare = new Rectangle();
                upSquare.X = this.Width - 37;
                upSquare.Y = height;
                upSquare.Width = nodeSquareSize;
                upSquare.Height = nodeSquareSize;
                valuateBounds.Add(checkSquare);
                valuateBounds.Add(outlineSquare);
                valuateBounds.Add(blankSquare);
                valuateBounds.Add(upSquare);
            }
            return valuateBounds;
        }

        /// <summary>
        /// True when any selected node holds a tag outside the enum for the symbol type. An empty
        /// selection gives false.
        /// </summary>
        internal bool CheckWhetherUnknowType()
        {
            bool bIsUnKnow = false;
            foreach (TreeNode node in SelectedNodes)
            {
                if (CheckWhetherUnknowType(node))
                {
                    bIsUnKnow = true;
                    break;
                }
            }
            return bIsUnKnow;
        }

        internal bool CheckWhetherUnknowType(TreeNode treeNode)
        {
            bool bIsUnKnow = false;
            // A null node or a null tag counts as known. m_symbol must be set whenever a tag is
            // present, and symbol types other than the three listed also count as known.
            if (treeNode != null
                && treeNode.Tag != null)
            {
                switch (this.m_symbol.Type)
                {
                    case SymbolType.Fill:
                        if (!Enum.IsDefined(typeof(SymbolFillBaseType), treeNode.Tag))
                        {
                            bIsUnKnow = true;
                        }
                        break;
                    case SymbolType.Line:
                        if (!Enum.IsDefined(typeof(SymbolLineBaseType), treeNode.Tag))
                        {
                            bIsUnKnow = true;
                        }
                        break;
                    case SymbolType.Marker:
                        if (!Enum.IsDefined(typeof(StrokeType), treeNode.Tag))
                        {
                            bIsUnKnow = true;
                        }
                        break;
                }
            }
            return bIsUnKnow;
        }
        /// <summary>
        /// Draw平滑，Draw每个Mark
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Rows with no area are skipped.
            if (e.Bounds.Width > 0 && e.Bounds.Height > 0)
            {
                Image nodeCheckImage = ControlsResources.Image_Layer_Checked;
                if (!e.Node.Checked)
                    nodeCheckImage = ControlsResources.Image_Layer_UnChecked;
                if (!e.Bounds.IsEmpty)
                {
                    List<Rectangle> nodeItemRects = this.GetNodeItemBounds(e.Bounds.Location);
                    Rectangle checkRect = new Rectangle(new System.Drawing.Point(e.Bounds.Left, e.Bounds.Top), new Size(e.Bounds.Width - 1, e.Bounds.Height - 1));
                    Rectangle allRect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                    Brush brush;
                    Pen pen;
                    // A hot-tracked row gets a blue outline and a pale fill; other rows are
                    // painted in the background color. Selected rows are then filled solid blue
                    // over this.
                    if ((e.State & TreeNodeStates.Hot) != 0)
                    {
                        pen = new Pen(new SolidBrush(Color.FromArgb(49, 106, 197)));
                        brush = new SolidBrush(Color.FromArgb(193, 210, 238));
                    }
                    else
                    {
                        brush = new SolidBrush(this.BackColor);
                        pen = new Pen(new SolidBrush(BackColor));
                    }
                    e.Graphics.DrawRectangle(pen, checkRect);
                    e.Graphics.FillRectangle(brush, allRect);
                    if (m_selectedNodes.Contains(e.Node))
                    {
                        brush = new SolidBrush(Color.FromArgb(49, 106, 197));
                        e.Graphics.FillRectangle(brush, allRect);
                    }
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    //画Check
                    int checkWidth = (nodeItemRects[0].Width - nodeCheckImage.Width) / 2;
                    Point checkPoint = new Point(nodeItemRects[0].Left + checkWidth, nodeItemRects[0].Top + checkWidth);
                    e.Graphics.DrawImage(nodeCheckImage, new Rectangle(checkPoint, ObjectsToolkit.GetHighDPISize(new Size(nodeCheckImage.Width, nodeCheckImage.Height))));
                    string typeName = string.Empty;

                    switch (this.m_symbol.Type)
                    {
                        case SymbolType.Line:
                            SymbolLineBaseType lineType = (SymbolLineBaseType)e.Node.Tag;
                            // Line rows draw the preview and the name across the union of the
                            // symbol and name rectangles, using the type stored in the tag.
                            SymbolLineModel.DrawLineBaseWithName(
                                e.Graphics,
                                Rectangle.Union(nodeItemRects[1], nodeItemRects[2]),
                                lineType,
                                (this.InterCombo as LineBaseComboBox).GetBaseTypeName(lineType));
                            break;
                        case SymbolType.Marker:
                            StrokeType markerType = (StrokeType)e.Node.Tag;
                            typeName = (InterCombo as MarkerStrokeComboBox).GetStrokeTypeName(markerType);
                            //draw符号
                            DrawStroke(markerType, nodeItemRects[1], e.Graphics);
                            SizeF markerStringSize = e.Graphics.MeasureString(typeName, new Font("Arial", 9));
                            e.Graphics.DrawString(typeName, new Font(StringResources.String_SystemDefaultFontName, 9), Brushes.Black, nodeItemRects[2].X + 10, nodeItemRects[2].Y + (nodeItemRects[2].Height - markerStringSize.Height) / 2);
                            break;
                        case SymbolType.Fill:
                            // Fill rows read the symbol item through the mirrored index instead of
                            // the tag. The marker ID is passed only for marker fills, otherwise
                            // -1.
                            SymbolFillBase fillBase = this.SymbolFill[ExchangeIndex(e.Node.Index)];
                            int markerId = -1;
                            if (fillBase.Type == SymbolFillBaseType.Marker)
                            {
                                markerId = fillBase.GetFillMarker().MarkerID;
                            }
                            SymbolFillModel.DrawFillBaseWithName(
                                e.Graphics,
                                nodeItemRects[1],//符号矩形
                                nodeItemRects[2],//圆角矩形
                                fillBase.Type,
                                this.m_resources.FillLibrary,
                                markerId,
                                (this.InterCombo as FillBaseComboBox).GetBaseTypeName(fillBase.Type)
                                );
                            break;
                    }
                }
            }
        }

        //用于画标号马克
        private void DrawStroke(StrokeType baseType, Rectangle strokeRect, System.Drawing.Graphics g)
        {
            // Draws a small black glyph for each StrokeType inside an 18x18 box, 6 pixels in from
            // the symbol rectangle's corner. Types without a case draw nothing, and drawing errors
            // are ignored.
            try
            {
                //define一个黑色的画刷
                using (Brush graphicsBrush = new SolidBrush(Color.Black))
                {
                    using (Pen graphicsPen = new Pen(new SolidBrush(Color.Black)))
                    {
                        //符号矩形：用于绘制图形化的OutlineType
                        Rectangle baseRect = new Rectangle(strokeRect.Left + 6, strokeRect.Top + 6, 18, 18);
                        switch (baseType)
                        {
                            //箭头 
                            case StrokeType.Arrow:
                                g.DrawArc(graphicsPen, new Rectangle(baseRect.Left, baseRect.Top + 2, 18, 16), 0, 225);
                                break;
                            case StrokeType.MILImage:
                                g.DrawImage(ControlsResources.Image_SymbolMarkerEditor_Image, new Rectangle(baseRect.Left - 1, baseRect.Top - 1, 20, 20));
                                break;
                            case StrokeType.Cap:
                                // A 150-degree arc of a 20-pixel circle, closed by its chord and
                                // filled.
                                GraphicsPath path = new GraphicsPath();
                                baseRect.X = baseRect.X - 1;
                                baseRect.Y = baseRect.Y + 4;
                                int radiusSmbCap = 10;
                                path.AddArc(baseRect.X, baseRect.Y, radiusSmbCap * 2, radiusSmbCap * 2, 195, 150);
                                path.CloseFigure();
                                g.FillPath(graphicsBrush, path);
                                path.Dispose();
                                break;
                            case StrokeType.Hoop:
                                //椭圆
                                g.FillEllipse(graphicsBrush, new Rectangle(baseRect.Left, baseRect.Top + 4, 18, 10));
                                break;
                            case StrokeType.Picture:
                                g.DrawImage(ControlsResources.Image_SymbolMarkerEditor_Image, new Rectangle(baseRect.Left - 1, baseRect.Top - 1, 20, 20));
                                break;
                            case StrokeType.Pie:
                                //扇形SmbFanShapedPie
                                g.FillPie(graphicsBrush, new Rectangle(baseRect.Left - 8, baseRect.Top + 4, 24, 24), 270, 90);
                                break;
                            case StrokeType.Point:
                                //圆点SmbRoundDotXPNT
                                Rectangle pointRect = new Rectangle(strokeRect.Left + 12, strokeRect.Top + 12, 6, 6);
                                g.FillEllipse(graphicsBrush, pointRect);//用一个极小的圆圈代替一个点
                                break;
                            case StrokeType.Rectangle:
                                //多边形SmbPolygonXPNT
                                Point[] polypoints = new Point[5] { new Point(baseRect.Left, baseRect.Bottom - 2), new Point(baseRect.Right, baseRect.Bottom - 2), new Point(baseRect.Right, baseRect.Top + 10), new Point(baseRect.Left + 9, baseRect.Top + 3), new Point(baseRect.Left, baseRect.Top + 8) };
                                g.FillPolygon(graphicsBrush, polypoints);
                                break;
                            case StrokeType.Triangle:
                                //三角形SmbTriangleXPNT
                                Point[] polypoints3 = new Point[4] { new Point(baseRect.Left, baseRect.Top + 16), new Point(baseRect.Left + 6, baseRect.Top + 2), new Point(baseRect.Left + 12, baseRect.Top + 16), new Point(baseRect.Left + 18, baseRect.Top + 2) };
                                g.DrawLines(graphicsPen, polypoints3);
                                break;
                            case StrokeType.Font:
                                //文字
                                g.DrawString("Tt", new Font(StringResources.String_SystemDefaultFontName, 12), graphicsBrush, new Point(baseRect.Left, baseRect.Top + 2));
                                break;
                            case StrokeType.Rect:
                                //矩形
                                g.FillRectangle(graphicsBrush, baseRect.Left, baseRect.Top + 4, 18, 10);
                                break;
                            case StrokeType.RoundedRectangle:
                                // Builds a filled 18x10 rectangle with corners of radius 3 from
                                // four arcs joined by straight edges.
                                GraphicsPath path3 = new GraphicsPath();
                                baseRect.Y = baseRect.Y + 4;
                                baseRect.Height = 10;
                                int radius = 3;
                                path3.AddArc(baseRect.X, baseRect.Y, radius * 2, radius * 2, 180, 90);
                                path3.AddLine(baseRect.X + radius, baseRect.Y, baseRect.Right - radius * 2, baseRect.Y);
                                path3.AddArc(baseRect.X + baseRect.Width - radius * 2, baseRect.Y, radius * 2, radius * 2, 270, 90);
                                path3.AddLine(baseRect.Right, baseRect.Y + radius * 2, baseRect.Right, (baseRect.Y + baseRect.Height) - radius * 2);
                                path3.AddArc(baseRect.X + baseRect.Width - radius * 2, baseRect.Y + baseRect.Height - radius * 2, radius * 2, radius * 2, 0, 90);
                                path3.AddLine(baseRect.Right - radius * 2, baseRect.Bottom, baseRect.X + radius * 2, baseRect.Bottom);
                                path3.AddArc(baseRect.X, baseRect.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
                                path3.AddLine(baseRect.X, baseRect.Bottom - radius * 2, baseRect.X, baseRect.Y + radius * 2);
                                path3.CloseFigure();
                                g.FillPath(graphicsBrush, path3);
                                path3.Dispose();
                                break;
                            // Combines a small dot, a slanted stroke and a filled polygon.
                            case StrokeType.Pentagram:
                                //椭圆
                                Rectangle RMarker = new Rectangle(strokeRect.Left + 4, strokeRect.Top + 6, 4, 4);
                                g.FillEllipse(graphicsBrush, RMarker);
                                Point[] polypoints2 = new Point[2] { new Point(baseRect.Left + 6, baseRect.Top), new Point(baseRect.Left + 1, baseRect.Bottom) };
                                g.DrawLines(graphicsPen, polypoints2);
                                Point[] polypoints4 = new Point[5] { new Point(baseRect.Left + 6, baseRect.Bottom - 2), new Point(baseRect.Right, baseRect.Bottom - 2), new Point(baseRect.Right, baseRect.Top + 10), new Point(baseRect.Left + 13, baseRect.Top + 5), new Point(baseRect.Left + 6, baseRect.Top + 8) };
                                g.FillPolygon(graphicsBrush, polypoints4);
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every collapse is cancelled, so the flat rows always stay shown.
        /// </summary>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
            base.OnBeforeCollapse(e);
        }

        /// <summary>
        /// Applies the chosen entry to the selected nodes, then hides the combo.
        /// </summary>
        private void m_interCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropExComboBox combo = sender as DropExComboBox;
            this.ChangeDrawFlag(combo.SelectedIndex);
            combo.Visible = false;
        }

        private void m_interCombo_LostFocus(object sender, EventArgs e)
        {
            (sender as DropExComboBox).Visible = false;
        }

        /// <summary>
        /// Escape and Enter only hide the combo, because any pick has already been applied through
        /// SelectedIndexChanged.
        /// </summary>
        private void m_interCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)(Keys.Escape):
                    (sender as DropExComboBox).Visible = false;
                    break;
                case (char)(Keys.Return):
                    (sender as DropExComboBox).Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a combo index into a type value: line and marker use it directly, and fill adds
        /// one, so fill index 0 becomes value 1. A negative index, meaning no pick, is ignored.
        /// Each selected node whose tag differs gets an event with its symbol item index, but only
        /// when the value is defined in the enum. The tag changes unless a handler sets Cancel, and
        /// it also changes when no handler is attached.
        /// </summary>
        private void ChangeDrawFlag(int selected)
        {
            if (selected >= 0)
            {
                object baseType = null;
                bool isDefined = true;
                SymbolItemTypeChangedEventArgs e;
                switch (this.m_symbol.Type)
                {
                    case SymbolType.Line:
                        baseType = (SymbolLineBaseType)selected;
                        isDefined = Enum.IsDefined(typeof(SymbolLineBaseType), baseType);
                        break;
                    case SymbolType.Marker:
                        baseType = (StrokeType)selected;
                        isDefined = Enum.IsDefined(typeof(StrokeType), baseType);
                        break;
                    case SymbolType.Fill:
                        baseType = (SymbolFillBaseType)(selected + 1);
                        isDefined = Enum.IsDefined(typeof(SymbolFillBaseType), baseType);
                        break;
                }
                foreach (TreeNode node in m_selectedNodes)
                {
                    if (!node.Tag.Equals(baseType))
                    {
                        if (isDefined)
                        {
                            e = new SymbolItemTypeChangedEventArgs(ExchangeIndex(node.Index), baseType);
                            if (this.SymbolItemTypeChanged != null)
                            {
                                this.SymbolItemTypeChanged(this, e);
                            }
                            if (!e.Cancel)
                            {
                                node.Tag = baseType;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors an index between item order and node order and works in both directions. With 5
        /// nodes, 0 maps to 4 and 1 maps to 3. Anything outside 0..Count-1 gives -1, so the symbol
        /// and the tree must hold the same number of entries.
        /// </summary>
        internal int ExchangeIndex(int index)
        {
            int result = -1;
            if (index >= 0 && index < Nodes.Count)
            {
                result = Nodes.Count - 1 - index;
            }
            return result;
        }

        //跟踪TopNodeChanged事件
        private TreeNode _topNode;
        //重写WndProc
        protected override void WndProc(ref Message m)
        {
            // The message is handled first so TopNode already reflects the scroll. On key down,
            // vertical scroll or mouse wheel, TopNodeChanged is raised once per change of TopNode.
            // _topNode is updated only while a handler is attached.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case 256:  //WM_KEYDOWN
                case 277:  //WM_VSCROLL
                case 522:  //WM_MOUSEWHEEL
                    if (TopNodeChanged != null) //如果TopNode改变并且TopNodeChanged事件非空
                        if (_topNode != TopNode)
                        {
                            _topNode = TopNode;
                            this.TopNodeChanged(this, new EventArgs());
                        }
                    break;
            }
        }
        public event EventHandler TopNodeChanged;

        protected override void Dispose(bool disposing)
        {
            // The combo is disposed here even when it has been added to the parent's controls.
            if (this.m_interCombo != null)
            {
                this.m_interCombo.Dispose();
                this.m_interCombo = null;
            }
            base.Dispose(disposing);
        }
    }
}
