/*
 * Shows the Knot3D bases of a SymbolLine as an owner-drawn list, with the last base in the top
 * row, and lets the user add, delete, reorder and retype them. Setting SymbolLine rebuilds the
 * rows through ResetControls. Each edit calls the SymbolLine first and changes the rows only when
 * that call succeeds, using ExchangeLineBaseAndNodeIndex to turn a row index into a base index. A
 * left click selects a row and caches its item rectangles. A later double click uses those
 * rectangles to place a lazily created type combo box over the row, and picking a type raises
 * SymbolItemTypeChanged, which changes the row's Tag unless a handler cancels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;


namespace SuperMap.UI
{
    /// <summary>
    /// 三维线型基线树
    /// </summary>
    internal class SymbolLine3DBaseTree : System.Windows.Forms.TreeView
    {
        #region 字段


        /// <summary>
        /// Fill colour for the selected row in OnDrawNode; it is the same blue as the border of a
        /// hot row.
        /// </summary>
        private System.Drawing.Color colorHot = System.Drawing.Color.FromArgb(49, 106, 197);

        /// <summary>
        /// Backing delegate for SymbolItemTypeChanged, invoked only from ChangeDrawFlag.
        /// </summary>
        private SuperMap.UI.SymbolItemTypeChangedEventHandler m_symbolItemTypeChangedEvent;
        private SuperMap.Data.SymbolLine m_symbolLine = null;
        private SuperMap.Data.Resources m_resources = null;

        /// <summary>
        /// Created on demand by InterCombo when the first double click opens it, and disposed
        /// together with this control.
        /// </summary>
        private DropExComboBox m_interCombo = null;
        /// <summary>
        /// Item rectangles of the row last left-clicked; it stays null until the first click, so
        /// double clicks do nothing before then.
        /// </summary>
        private List<Rectangle> m_listNodeItemsBound = null;
        /// <summary>
        /// Size of the square icon area; with the 35-pixel ItemHeight it leaves (35 - 32) / 2 = 1
        /// pixel above each square.
        /// </summary>
        private Size m_nodeSquareSize = new Size(32, 32);
        /// <summary>
        /// Set to false while code sets the combo's index, so that change is not taken as a user
        /// pick.
        /// </summary>
        private bool m_isSendEvent = true;
        #endregion


        #region 事件

        /// <summary>
        /// Handlers receive the base index and the new type, and can set Cancel to keep the row's
        /// current type.
        /// </summary>
        public event SymbolItemTypeChangedEventHandler SymbolItemTypeChanged
        {
            add
            {
                this.m_symbolItemTypeChangedEvent += value;
            }
            remove
            {
                this.m_symbolItemTypeChangedEvent -= value;
            }
        }


        #endregion


        #region 属性

        /// <summary>
        /// 符号类对象
        /// </summary>
        public SuperMap.Data.SymbolLine SymbolLine
        {
            get
            {
                return this.m_symbolLine;
            }
            // Rebuilds all rows. Resources must be assigned before this, because ResetControls
            // uses it to tell Model rows from Marker rows.
            set
            {
                this.m_symbolLine = value;
                this.ResetControls();
            }
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_resources;
            }
            // Does not rebuild the rows, so a new value only affects rows built afterwards.
            set
            {
                this.m_resources = value;
            }
        }

        #endregion


        #region 构造函数

        /// <summary>
        /// 初始化类 SymbolLine3DBaseTree 的新实例。
        /// </summary>
        public SymbolLine3DBaseTree()
        {
            //
            // 窗体初始化
            //
            this.m_interCombo = null;
            this.m_isSendEvent = true;
            this.m_resources = null;
            this.AllowDrop = true;
            this.FullRowSelect = true;
            // OwnerDrawAll hands all row painting to OnDrawNode.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.ItemHeight = 35;
            this.ShowLines = false;
            this.ShowPlusMinus = false;
            this.ShowRootLines = false;
            // Turns on the Hot row state that OnDrawNode highlights.
            this.HotTracking = true;
        }

        #endregion


        #region 方法

        #region 菜单和类型点击事件

        /// <summary>
        /// 上移一层
        /// </summary>
        public void SelectNodeMoveUp()
        {
            TreeNode selectedNode = this.SelectedNode;
            if (selectedNode != null)
            {
                int originalIndex = this.SelectedNode.Index;
                // The row moves only if the SymbolLine call succeeds, which keeps row order and
                // base order in step; here the row goes up one place, to its index minus one.
                if (this.m_symbolLine.SendBackward(ExchangeLineBaseAndNodeIndex(originalIndex)))
                {
                    this.MoveNode(this.SelectedNode, originalIndex - 1);
                }
            }
            // Hides any open combo, since its position no longer matches the moved row.
            HideInterCombo();
        }

        /// <summary>
        /// 置前
        /// </summary>
        public void SelectNodeMoveToTop()
        {
            if (this.SelectedNode != null)
            {

                int originalIndex = this.SelectedNode.Index;
                // Same success rule as above; on success the row becomes the top row, index 0.
                if (this.m_symbolLine.SendToBack(ExchangeLineBaseAndNodeIndex(originalIndex)))
                {
                    this.MoveNode(this.SelectedNode, 0);
                }
            }
            HideInterCombo();
        }

        /// <summary>
        /// 下移一层
        /// </summary>
        public void SelectNodeMoveDown()
        {
            TreeNode selectedNode = this.SelectedNode;
            if (selectedNode != null)
            {
                int originalIndex = this.SelectedNode.Index;
                // Same success rule; on success the row goes down one place, to its index plus
                // one.
                if (this.m_symbolLine.BringForward(ExchangeLineBaseAndNodeIndex(originalIndex)))
                {
                    this.MoveNode(this.SelectedNode, originalIndex + 1);
                }
            }
            HideInterCombo();
        }

        /// <summary>
        /// 置后
        /// </summary>
        public void SelectNodeMoveToBottom()
        {
            TreeNode selectedNode = this.SelectedNode;
            if (selectedNode != null)
            {
                int originalIndex = this.SelectedNode.Index;
                // Same success rule; on success the row becomes the last row.
                if (this.m_symbolLine.BringToFront(ExchangeLineBaseAndNodeIndex(originalIndex)))
                {
                    this.MoveNode(this.SelectedNode, this.Nodes.Count - 1);
                }
            }
            HideInterCombo();
        }

        /// <summary>
        /// 增加新的节点
        /// </summary>
        public void Create()
        {
            this.HideInterCombo();
            // The new base is Knot3D, so ResetControls will list it; it starts solid, with solid
            // pattern {0, 20} and vertical length 0.
            SuperMap.Data.SymbolLineBase item = new SuperMap.Data.SymbolLineBase();
            item.IsStartWithSolid = true;
            item.SolidPattern = new int[2] { 0, 20 };
            item.Type = SuperMap.Data.SymbolLineBaseType.Knot3D;
            item.VerticalLength = 0;
            // Add returns the new base's index, which is stored as the row's Name.
            int index = this.m_symbolLine.Add(item);
            TreeNode node = new TreeNode();
            node.Checked = true;
            // A new row is tagged Marker without looking it up in the library.
            node.Tag = Line3DBaseType.Marker;
            node.Name = index.ToString();
            node.Text = Line3DBaseComboBox.GetLine3DBaseTypeName(Line3DBaseType.Marker);

            //进行视觉上的调整,将insert点调整为列表第一个节点
            int insert = 0;
            // The newest base goes in the top row, because rows are in reverse base order.
            this.Nodes.Insert(insert, node);

            if (this.Nodes.Count > 0)
            {
                this.SelectNode(this.Nodes[insert]);
            }
        }

        /// <summary>
        /// 删除已选择的节点
        /// </summary>
        public void SelectNodeDelete()
        {
            TreeNode selectedNode = this.SelectedNode;
            if (selectedNode != null)
            {
                // The row is removed only after the SymbolLine has removed the matching base.
                if (this.m_symbolLine.Remove(ExchangeLineBaseAndNodeIndex(selectedNode.Index)))
                {
                    this.Nodes.Remove(selectedNode);
                }
            }
            HideInterCombo();
        }

        /// <summary>
        /// 交换控件和 SymbolLineBase 类的下标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int ExchangeLineBaseAndNodeIndex(int index)
        {
            int newIndex = -1;
            // An index out of range gives -1. Example: with 4 rows, row 0 maps to 3 and row 3 maps
            // to 0; the mapping counts rows, not bases in the SymbolLine.
            if (index >= 0 && index < this.Nodes.Count)
            {
                newIndex = this.Nodes.Count - 1 - index;
            }
            return newIndex;
        }

        #endregion


        #region 内部方法

        #region interCombo      
        private DropExComboBox InterCombo
        {
            get
            {
                // Creates the combo and wires its handlers only the first time it is needed; with
                // no SymbolLine, the reference is dropped and null is returned.
                if (m_symbolLine != null)
                {
                    if (this.m_interCombo == null)
                    {
                        this.m_interCombo = new Line3DBaseComboBox();
                        this.m_interCombo.ItemHeight = 32;
                        this.m_interCombo.SelectedIndexChanged += new EventHandler(m_interCombo_SelectedIndexChanged);
                        this.m_interCombo.KeyPress += new KeyPressEventHandler(m_interCombo_KeyPress);
                        this.m_interCombo.LostFocus += new EventHandler(m_interCombo_LostFocus);
                    }
                }
                else
                {
                    this.m_interCombo = null;
                }
                return this.m_interCombo;
            }
        }

        #endregion

        private void ResetControls()
        {
            this.Nodes.Clear();
            TreeNode node = null;

            SymbolLineBase lineBase = null;
            Line3DBaseType type = Line3DBaseType.Marker;
            // Goes through every base. A non-Knot3D base gets no row, but each listed row still
            // keeps its base index i in Name.
            for (int i = 0; i < this.m_symbolLine.Count; i++)
            {
                lineBase = this.m_symbolLine[i];

                if (lineBase.Type == SuperMap.Data.SymbolLineBaseType.Knot3D)
                {
                    node = new TreeNode();
                    type = GetLine3DBaseType(lineBase);
                    node.Tag = type;
                    node.Name = i.ToString();
                    node.Text = Line3DBaseComboBox.GetLine3DBaseTypeName(type);
                    // Inserting at 0 reverses the order: bases 0, 1, 2 become rows 2, 1, 0.
                    this.Nodes.Insert(0, node);
                }
            }

            // Selects the top row when nothing is selected.
            if (this.SelectedNode == null)
            {
                if (this.Nodes.Count > 0)
                {
                    this.SelectNode(this.Nodes[0]);
                }
            }
        }

        /// <summary>
        /// 选中某个节点
        /// </summary>
        /// <param name="node"></param>
        private void SelectNode(TreeNode node)
        {
            this.SelectedNode = node;
        }

        private Line3DBaseType GetLine3DBaseType(SymbolLineBase lineBase)
        {
            Line3DBaseType type = Line3DBaseType.Marker;
            // The type is Model only when the base's Code is found in the inline marker library as
            // a SymbolMarker3D. With no resources, a null base or any other symbol, it is Marker.
            if (this.m_resources != null &&
                lineBase != null &&
                this.m_resources.LineLibrary.InlineMarkerLib.FindSymbol(lineBase.Code) is SuperMap.Data.SymbolMarker3D)
            {
                type = Line3DBaseType.Model;
            }
            return type;
        }

        private bool MoveNode(TreeNode node, int index)
        {
            // The node is removed and then inserted, so index counts positions in the list without
            // it. It is reselected so the highlight follows it, and the method always returns
            // true.
            node.Remove();
            this.Nodes.Insert(index, node);
            this.SelectedNode = node;
            return true;
        }

        /// <summary>
        /// deal with after select
        /// </summary>
        /// <param name="node"></param>
        private void ChangeSelection(TreeNode node)
        {
            this.SelectedNode = node;
            // For a null selection, AfterSelect is raised with a null node so listeners see that
            // no row is selected.
            if (node == null)
            {
                this.OnAfterSelect(new TreeViewEventArgs(null));
            }
        }

        private void ChangeDrawFlag(int selected)
        {
            // A negative index, meaning no combo selection, is ignored. The cast assumes the combo
            // items are in the same order as the enum values.
            if (selected >= 0)
            {
                Line3DBaseType type = (Line3DBaseType)selected;
                // Picking the row's current type raises nothing.
                if (!this.SelectedNode.Tag.Equals(type))
                {
                    //进行三维的更改
                    SymbolItemTypeChangedEventArgs args = new SymbolItemTypeChangedEventArgs(
                        this.ExchangeLineBaseAndNodeIndex(this.SelectedNode.Index), type);
                    if (this.m_symbolItemTypeChangedEvent != null)
                    {
                        this.m_symbolItemTypeChangedEvent(this, args);
                    }
                    // The Tag is updated and the list redrawn only when no handler cancelled.
                    if (!args.Cancel)
                    {
                        this.SelectedNode.Tag = type;
                        this.Invalidate();
                    }
                    
                }
                
            }
        }

        private void HideInterCombo()
        {
            if (this.m_interCombo != null)
            {
                if (this.m_interCombo.Visible == true)
                {
                    this.m_interCombo.Visible = false;
                }
            }
        }

        private List<Rectangle> GetNodeItemBounds(Point location)
        {
            List<Rectangle> listRect = new List<Rectangle>();
            // Centres the squares vertically in the row; with the defaults, top is Y + 1.
            int squareTop = location.Y + (this.ItemHeight - this.m_nodeSquareSize.Height) / 2;
            // The icon square is 30 by 30 pixels at x = 2.
            Rectangle ret1 = new Rectangle(2, squareTop, m_nodeSquareSize.Width - 2, m_nodeSquareSize.Height - 2);
            Rectangle ret2 = new Rectangle();
            Rectangle ret3 = new Rectangle();
            // When all rows together are taller than the control, the name area and right square
            // shift 18 pixels left. Example: with Width 200, the name width is 93 and the right
            // square's x is 163, or 75 and 145 when rows overflow.
            if (this.ItemHeight * this.Nodes.Count > this.Height)
            {
                ret2 = new Rectangle(m_nodeSquareSize.Width + 4, squareTop, this.Width - 125, m_nodeSquareSize.Height);
                ret3 = new Rectangle(this.Width - 55, squareTop, m_nodeSquareSize.Width, m_nodeSquareSize.Height);
            }
            else
            {
                ret2 = new Rectangle(m_nodeSquareSize.Width + 4, squareTop, this.Width - 107, m_nodeSquareSize.Height);
                ret3 = new Rectangle(this.Width - 37, squareTop, m_nodeSquareSize.Width, m_nodeSquareSize.Height);
            }
            // Callers depend on this order: index 0 is the icon, 1 the name area, 2 the right
            // square.
            listRect.Add(ret1);
            listRect.Add(ret2);
            listRect.Add(ret3);
            return listRect;
        }

        #endregion


        #region 继承

        #region 重载
        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Skips painting when the row bounds have no size.
            if (e.Bounds.Width > 0 && e.Bounds.Height > 0 && !e.Bounds.IsEmpty)
            {
                List<Rectangle> listNodeItems = this.GetNodeItemBounds(e.Bounds.Location);

                Rectangle bounds1 = new Rectangle(new Point(e.Bounds.Left, e.Bounds.Top), new Size(e.Bounds.Width - 1, e.Bounds.Height - 1));
                Rectangle bounds2 = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                Pen pen;
                Brush brush;
                // A hot row gets a blue border and a light fill; other rows are painted in
                // BackColor, which clears any earlier highlight.
                if ((e.State & TreeNodeStates.Hot) != 0)
                {
                    pen = new Pen(new SolidBrush(Color.FromArgb(49, 106, 197)));
                    brush = new SolidBrush(Color.FromArgb(193, 210, 238));
                }
                else
                {
                    brush = new SolidBrush(this.BackColor);
                    pen = new Pen(new SolidBrush(this.BackColor));
                }
                e.Graphics.DrawRectangle(pen, bounds1);
                e.Graphics.FillRectangle(brush, bounds2);
                // The selected row is painted over with colorHot.
                if (this.SelectedNode == e.Node)
                {
                    brush = new SolidBrush(colorHot);
                    e.Graphics.FillRectangle(brush, bounds2);
                }
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // Every row's Tag must hold a Line3DBaseType; Create, ResetControls and
                // ChangeDrawFlag all set it so.
                Line3DBaseType type = (Line3DBaseType)e.Node.Tag;
                SymbolLine3DModel.DrawLine3DBaseWithName(e.Graphics, listNodeItems[0], listNodeItems[1],
                                                          type, Line3DBaseComboBox.GetLine3DBaseTypeName(type));

            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Node != null)
            {
                this.ChangeSelection(e.Node);
                // Bounds are computed from a point 3 pixels left of the node and cached for the
                // double-click handler.
                this.m_listNodeItemsBound = this.GetNodeItemBounds(new Point(e.Node.Bounds.X - 3, e.Node.Bounds.Y));
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && e.Node != null)
            {
                if (this.m_symbolLine != null)
                {
                    if (this.m_listNodeItemsBound != null)
                    {
                        Rectangle rectSquare = this.m_listNodeItemsBound[0];
                        // A double click on the icon square does not open the combo.
                        if (!rectSquare.Contains(e.Location))
                        {
                            Rectangle ret = new Rectangle();
                            // The combo is placed in the parent, so its position is moved into
                            // parent coordinates by adding this control's Location; its width runs
                            // to this control's right edge.
                            ret.Location = new Point(this.Location.X + this.m_listNodeItemsBound[1].Left,
                                this.Location.Y + this.m_listNodeItemsBound[1].Top);
                            ret.Size = new Size(this.Right - this.m_listNodeItemsBound[1].Left, this.m_nodeSquareSize.Height);
                            DropExComboBox combo = this.InterCombo;
                            combo.Bounds = ret;
                            // Blocks ChangeDrawFlag while the combo is set to the row's current
                            // type.
                            this.m_isSendEvent = false;
                            // The Tag is cast to an int and used as the combo index, so combo item
                            // order must match the enum order.
                            combo.SelectedIndex = (int)e.Node.Tag;
                            this.m_isSendEvent = true;
                            // The combo is added to the parent on each double click, and
                            // BringToFront keeps it above this tree.
                            this.Parent.Controls.Add(combo);
                            combo.Visible = true;
                            combo.BringToFront();
                            combo.Focus();
                        }
                    }
                }
            }
        }

        #endregion

        #region 事件处理 客户处理
        private void m_interCombo_LostFocus(object sender, EventArgs e)
        {
            DropExComboBox curCombo = sender as DropExComboBox;
            curCombo.Visible = false;
        }

        private void m_interCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            DropExComboBox curCombo = sender as DropExComboBox;
            switch (e.KeyChar)
            {
                // Escape and Enter only hide the combo; a type is applied only through
                // SelectedIndexChanged.
                case '\x001b':
                    curCombo.Visible = false;
                    break;
                case '\x000d':
                    curCombo.Visible = false;
                    break;
            }
        }

        private void m_interCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made in code while m_isSendEvent is false.
            if (this.m_isSendEvent)
            {
                DropExComboBox curCombo = sender as DropExComboBox;
                this.ChangeDrawFlag(curCombo.SelectedIndex);
                curCombo.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The combo that this control created is disposed and dropped before the base control
            // is disposed.
            if (this.m_interCombo != null)
            {
                this.m_interCombo.Dispose();
                this.m_interCombo = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
