/*
 * Tool strip item that hosts a ComboBox whose drop-down shows a TreeView instead of a list. The
 * nested control owns a ToolStripDropDown holding the tree. Left clicks on the combo open that
 * drop-down, and the CanClose flag keeps it open until a caller sets CanClose to true. The edit
 * text holds a node's FullPath: RefreshText copies a node's path in, and pressing Enter looks the
 * typed path up and selects the matching node. The outer item forwards its properties to the
 * nested control and re-raises the nested control's DropDown, DropDownClosed and
 * SelectedNodeChangedByPath events with itself as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// Lets the designer add this item to ToolStrip, MenuStrip and ContextMenuStrip, and marks
    /// Items as the default property.
    /// </summary>
    [ToolStripItemDesignerAvailability((ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip) | ToolStripItemDesignerAvailability.ContextMenuStrip), DefaultProperty("Items")]
    internal class ToolStripComboBoxTreeView : ToolStripControlHost
    {
        #region protected class
        /// <summary>
        /// ComboBox subclass in which left clicks open its own ToolStripDropDown with a hosted
        /// TreeView in place of the native list. Its DropDown event is raised from ShowDropDown,
        /// not by the base ComboBox.
        /// </summary>
        internal class ToolStripComboBoxTreeViewControl : System.Windows.Forms.ComboBox 
        {
            #region const parameters
            /// <summary>
            /// Windows message IDs for a left-button double-click and a left-button press, checked
            /// in WndProc.
            /// </summary>
            private const int WM_LBUTTONDBLCLK = 0x203;
            private const int WM_LBUTTONDOWN = 0x0201;
            #endregion

            #region private attributes
            private ToolStripDropDown dropDown;
            private ToolStripComboBoxTreeView owner;
            private ToolStripControlHost treeViewHost;
            #endregion

            #region public events
            /// <summary>
            /// 下拉列表展开事件
            /// </summary>
            public event EventHandler DropDown;

            /// <summary>
            /// 通过TreeView路径选择节点的事件
            /// </summary>
            public event EventHandler SelectedNodeChangedByPath;
            #endregion

            public ToolStripComboBoxTreeViewControl()
                : base()
            {
                TreeView treeView = new TreeView();
                treeView.BorderStyle = BorderStyle.None;
                treeView.HideSelection = false;

                // The tree is wrapped in a ToolStripControlHost so it can be an item of the
                // ToolStripDropDown.
                this.treeViewHost = new System.Windows.Forms.ToolStripControlHost(treeView);

                this.dropDown = new System.Windows.Forms.ToolStripDropDown();
                // Sets only the initial width; each ShowDropDown resizes the hosted tree from
                // DropDownWidth and DropDownHeight.
                this.dropDown.Width = this.Width;
                this.dropDown.Items.Add(this.treeViewHost);

                // Closing vetoes closing while CanClose is false. Closed calls
                // base.OnDropDownClosed, which raises ComboBox.DropDownClosed, the event the outer
                // item relays.
                this.dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
                this.dropDown.Closing += new ToolStripDropDownClosingEventHandler(dropDown_Closing);
            }

            void dropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
            {
                // Cancels every close request, including clicks outside and calls to Close, while
                // CanClose is false.
                e.Cancel = !CanClose;
            }

            void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
            {
                base.OnDropDownClosed(e);
            }

            #region 组件设计器生成的代码

            protected override void Dispose(bool disposing)
            {
                if (disposing && (dropDown != null))
                {
                    // Nulling the field turns later ShowDropDown calls into no-ops through its
                    // null check.
                    dropDown.Dispose();
                    dropDown = null;
                }

                base.Dispose(disposing);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Only the subtree under the first root node is searched, using the whole
                        // edit text as the path. With root Maps, child World and Text Maps\World
                        // (default backslash PathSeparator), the World node is selected. An empty
                        // tree makes Nodes[0] throw, and the catch below passes that to
                        // TraceMessage.Show.
                        TreeNode selctedNode = GetTreeNodeByPathName(TreeView.Nodes[0],Text);
                        if (selctedNode != null)
                        {
                            TreeView.SelectedNode = selctedNode;
                            // Fires only when a matching node was found and selected; a path with
                            // no match leaves the selection unchanged.
                            if (this.SelectedNodeChangedByPath != null)
                            {
                                this.SelectedNodeChangedByPath(this, new EventArgs());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                // The base handler runs for every key, Enter included, after the lookup.
                base.OnKeyDown(e);
            }
            /// <summary>
            /// 根据节点全路径获取TreeNode
            /// </summary>
            /// <param name="startNode">TreeView起始节点</param>
            /// <param name="fullPath">需要获取节点的全路径</param>
            /// <returns></returns>
            internal TreeNode GetTreeNodeByPathName(TreeNode startNode, string fullPath)
            {
                TreeNode selctedNode=null;
                try
                {
                    // String.Equals is an ordinal, case-sensitive comparison, so the path must
                    // match FullPath exactly, separators included.
                    if (startNode.FullPath.Equals(fullPath))
                    {
                        selctedNode = startNode;
                    }
                    else
                    {
                        // Searches depth-first in pre-order: the first descendant whose path
                        // matches ends the loop, and null is returned when none does.
                        for (int i = 0; i < startNode.Nodes.Count; i++)
                        {
                            selctedNode = GetTreeNodeByPathName(startNode.Nodes[i],fullPath);
                            if (selctedNode!=null)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Each recursive call has its own catch, so an exception inside one child is
                    // reported there, that child counts as no match, and the search goes on with
                    // its siblings.
                    TraceMessage.Show(ex);
                }
                return selctedNode;
            }

            internal void ShowDropDown()
            {
                if (dropDown != null)
                {
                    // The tree host takes DropDownWidth minus 2 by DropDownHeight; with
                    // DropDownWidth 200 and DropDownHeight 106 the tree is 198 by 106 pixels.
                    treeViewHost.Size = new Size(DropDownWidth - 2, DropDownHeight);
                    // Opens at (0, Height) in this control's coordinates, directly under the edit
                    // box.
                    dropDown.Show(this, 0, Height);
                    // From here on the Closing handler refuses every close, so the tree stays open
                    // until some caller sets CanClose to true.
                    CanClose = false;
                    TreeView.Focus();
                    if (this.DropDown != null)
                    {
                        DropDown(this, new EventArgs());
                    }   
                }
            }

            internal void ChangeText()
            {
                try
                {
                    // With no selected node this access throws; the catch reports it through
                    // TraceMessage.Show and Text stays as it was.
                    this.Text = TreeView.SelectedNode.FullPath;
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }

            internal void ChangeText(TreeNode specifiedNode)
            {
                // Unlike the overload above there is no catch, so a null node throws to the
                // caller.
                this.Text = specifiedNode.FullPath;
            }
            /// <summary>
            /// 下拉列表关闭
            /// </summary>
            public void Close()
            {
                // Closes only when CanClose is true; otherwise the Closing handler cancels the
                // request.
                dropDown.Close();
            }
            #endregion

            protected override void WndProc(ref Message m)
            {
                // Left-button press and double-click messages open the tree drop-down and are not
                // passed to base.WndProc, so the ComboBox never handles them itself. All other
                // messages go through normally.
                if (m.Msg == ToolStripComboBoxTreeViewControl.WM_LBUTTONDBLCLK || m.Msg == ToolStripComboBoxTreeViewControl.WM_LBUTTONDOWN)
                {
                    ShowDropDown();
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// 包含该控件的控件
            /// </summary>
            public ToolStripComboBoxTreeView Owner 
            {
                get
                {
                    return owner;
                }
                set 
                {
                    owner = value;
                }
            }



            public TreeView TreeView
            {
                get
                {
                    // The TreeView created in the constructor, recovered from its host.
                    return this.treeViewHost.Control as TreeView;
                }
            }
            
            /// <summary>
            /// Starts true, so the drop-down may close until ShowDropDown sets it false.
            /// </summary>
            private bool m_canClose = true;
            public bool CanClose
            {
                get { return m_canClose; }
                set
                {
                    // The field is written before Close is called, so the Closing handler already
                    // sees true and lets the drop-down close; setting false only changes the flag.
                    m_canClose = value;
                    if (m_canClose)
                    {
                        this.dropDown.Close();
                    }
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The base constructor needs the hosted control before this body runs, so a static factory
        /// creates it. The body then links the control back to this item and subscribes to its
        /// three events.
        /// </summary>
        public ToolStripComboBoxTreeView()
            : base(CreateControlInstance())
        {
            ToolStripComboBoxTreeViewControl control = this.Control as ToolStripComboBoxTreeViewControl;
            control.Owner = this;
            control.DropDownClosed += new EventHandler(control_DropDownClosed);
            control.DropDown += new EventHandler(control_DropDown);
            control.SelectedNodeChangedByPath += new EventHandler(control_SelectedNodeChangedByPath);
        }

        /// <summary>
        /// 通过路径选择TreeNode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_SelectedNodeChangedByPath(object sender, EventArgs e)
        {
            // Re-raised with this item as sender, so subscribers see the ToolStripComboBoxTreeView
            // and not the inner combo.
            if (this.SelectedNodeChangedByPath != null)
            {
                SelectedNodeChangedByPath(this, e);
            }
        }

        /// <summary>
        /// 展开下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_DropDown(object sender, EventArgs e)
        {
            if (this.DropDown != null)
            {
                this.DropDown(this, e);
            }
        }

        private static Control CreateControlInstance()
        {
            return new ToolStripComboBoxTreeViewControl();
        }

        /// <summary>
        /// 下拉列表关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_DropDownClosed(object sender, EventArgs e)
        {
            if (this.DropDownClosed != null)
            {
                this.DropDownClosed(this, e);
            }
        }
        #endregion

        #region 方法

        #region 刷新方法

        /// <summary>
        /// 根据TreeView的当前选择节点刷新编辑框内容
        /// </summary>
        internal void RefreshText()
        {
            ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
            // Fills the edit text from TreeView.SelectedNode; when nothing is selected it only
            // reports the exception.
            thisControl.ChangeText();
        }

        /// <summary>
        /// 根据指定节点刷新编辑框内容
        /// </summary>
        internal void RefreshText(TreeNode specifiedNode)
        {
            ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
            thisControl.ChangeText(specifiedNode);
        }

        internal TreeNode GetTreeNodeByCurrentPathName(TreeNode startNode)
        {
            ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
            // Matches against the current edit text, returning the node under startNode whose
            // FullPath equals what was typed, or null.
            return thisControl.GetTreeNodeByPathName(startNode, thisControl.Text);
        }

        #endregion

        /// <summary>
        /// 选择编辑框指定部分文字
        /// </summary>
        /// <param name="start"></param>
        /// <param name="length"></param>
        public void Select(int start, int length)
        {
            // Selects characters in the edit text, not nodes in the tree.
            this.ComboBoxTreeView.Select(start, length);
        }

        /// <summary>
        /// 全选编辑框文字
        /// </summary>
        public void SelectAll()
        {
            this.ComboBoxTreeView.SelectAll();
        }
        #endregion

        #region 属性

        /// <summary>
        /// The designer persists the collection's contents and edits them with the
        /// string-collection editor named here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)] 
        [Localizable(true)] 
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get
            {
                return this.ComboBoxTreeView.AutoCompleteCustomSource;
            }
            set
            {
                this.ComboBoxTreeView.AutoCompleteCustomSource = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripComboBoxTreeViewControl ComboBoxTreeView
        {
            get
            {
                return this.Control as ToolStripComboBoxTreeViewControl;
            }
        }

        /// <summary>
        /// Besides the ComboBox setting, ShowDropDown reads this as the height of the hosted tree.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(106)]
        public int DropDownHeight
        {
            get
            {
                return ComboBoxTreeView.DropDownHeight;
            }
            set
            {
                ComboBoxTreeView.DropDownHeight = value;
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(ComboBoxStyle.DropDown)]
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return ComboBoxTreeView.DropDownStyle;
            }
            set
            {
                ComboBoxTreeView.DropDownStyle = value;
            }
        }

        /// <summary>
        /// ShowDropDown reads this minus 2 as the width of the hosted tree.
        /// </summary>
        public int DropDownWidth
        {
            get
            {
                return ComboBoxTreeView.DropDownWidth;
            }
            set
            {
                ComboBoxTreeView.DropDownWidth = value;
            }
        }
        /// <summary>
        /// 下拉框最大长度
        /// </summary>
        [Description("下拉框最大长度"), Localizable(true), DefaultValue(0)]
        public int MaxLength
        {
            get
            {
                return ComboBoxTreeView.MaxLength;
            }
            set
            {
                ComboBoxTreeView.MaxLength = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return ComboBoxTreeView.SelectionLength;
            }
            set
            {
                ComboBoxTreeView.SelectionLength = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                return ComboBoxTreeView.SelectionStart;
            }
            set
            {
                ComboBoxTreeView.SelectionStart = value;
            }
        }

        [Browsable(true)]
        public TreeView TreeView
        {
            get
            {
                ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
                return thisControl.TreeView;
            }
        }
        #endregion

        /// <summary>
        /// 打开下拉列表
        /// </summary>
        public void ShowDropDown()
        {
            ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
            thisControl.ShowDropDown();
        }

        /// <summary>
        /// 是否运行关闭下拉列表
        /// </summary>
        public bool CanClose
        {
            get
            {
                ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
                return thisControl.CanClose;
            }
            // Setting true closes an open drop-down at once; setting false keeps it open through
            // clicks elsewhere.
            set
            {
                ToolStripComboBoxTreeViewControl thisControl = this.Control as ToolStripComboBoxTreeViewControl;
                thisControl.CanClose = value;
            }
        }

        #region Event
        /// <summary>
        /// 下拉列表打开事件处理
        /// </summary>
        public event EventHandler DropDown;

        /// <summary>
        /// 下拉列表关闭事件处理
        /// </summary>
        public event EventHandler DropDownClosed;

        /// <summary>
        /// 通过TreeView路径选择节点的事件
        /// </summary>
        public event EventHandler SelectedNodeChangedByPath;
        #endregion
    }
}
