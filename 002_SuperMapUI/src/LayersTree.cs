/*
 * Shows a two-dimensional map's layers as an owner-drawn tree with multi-selection, keyboard
 * navigation, renaming, deletion, drag-and-drop moves and clipboard copy and paste. Setting Map
 * unhooks the old map's layer events, hooks the new map's and rebuilds the root nodes; from then
 * on those events add, remove, move, rename and repaint nodes, finding them through the
 * layer-to-node dictionaries. SelectedNodesList is the real selection: mouse, keyboard and the
 * SelectedNodes setter edit it, paint highlight colors by hand and raise SelectionChanged. Drags
 * store a target node and a top/bottom position that OnPaint draws and DoDrop turns into layer
 * moves in the map's layer collections.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Imaging;

using SuperMap.Mapping;
using SuperMap.Data;
using System.ComponentModel;
using System.IO;

using SuperMap.UI.Properties;
using SuperMap.Realspace;



namespace SuperMap.UI
{
    /// <summary>
    /// 图层树控件
    /// </summary>
    [ToolboxBitmap(typeof(LayersTree))]
    public class LayersTree : MultiSelectableTree
    {
        /// <summary>
        /// Maps each layer to its tree node so the map event handlers can find a node to repaint,
        /// rename, refresh or remove without walking the tree. The constructor creates it empty;
        /// this class only reads it, through LayerNodeDic.
        /// </summary>
        private Dictionary<Layer, LayersTreeNodeLayer> m_layerNodeDic;
        /// <summary>
        /// Maps layer groups and snapshots to their group nodes. The add and remove handlers use it
        /// both to reuse an existing group node and to find the parent node whose Nodes collection
        /// receives or loses a child.
        /// </summary>
        private Dictionary<LayerGroup, LayersTreeNodeLayerGroup> m_groupNodeDic;

        /// <summary>
        /// 图层对应节点的字典
        /// </summary>
        internal Dictionary<Layer, LayersTreeNodeLayer> LayerNodeDic
        {
            get { return m_layerNodeDic; }
        }


        /// <summary>
        /// 图层组对应节点的字典
        /// </summary>
        internal Dictionary<LayerGroup, LayersTreeNodeLayerGroup> GroupNodeDic
        {
            get { return m_groupNodeDic; }
        }
        /// <summary>
        /// When false, OnFontChanged only forwards the change to the base control and skips both
        /// the item-height reset and the full rebuild of the tree.
        /// </summary>
        internal bool _sendFontChanged = true;

        /// <summary>
        /// Opening and closing tags of the marker, line and fill style elements in layer XML. The
        /// copy and paste helpers test whole lines against them and strip both tags, so a symbol id
        /// is found only when the element sits on one line; surrounding indentation is tolerated
        /// because int.TryParse accepts leading and trailing whitespace.
        /// </summary>
        private readonly string SYMBOLMARKER_XML_START = "<sml:MarkerStyle>";
        private readonly string SYMBOLMARKER_XML_END = "</sml:MarkerStyle>";
        private readonly string SYMBOLLINE_XML_START = "<sml:LineStyle>";
        private readonly string SYMBOLLINE_XML_END = "</sml:LineStyle>";
        private readonly string SYMBOLFILL_XML_START = "<sml:FillStyle>";
        private readonly string SYMBOLFILL_XML_END = "</sml:FillStyle>";

        /// <summary>
        /// 构造函数
        /// </summary>
        public LayersTree()
        {
            // InitializeComponent sets back color, border and size, and ItemHeight is set to the
            // icon width so each row fits one icon image. UserPaint with AllPaintingInWmPaint and
            // double buffering hands all painting to OnPaint. The dictionaries and the
            // visible-scale list are created here, before any map is attached, because the map
            // event handlers read them. Any exception is reported through TraceMessage instead of
            // failing construction.
            try
            {
                HideSelection = false;
                SelectedNode = null;
                m_MultiSelect = true;
                AfterSelect += new TreeViewEventHandler(MultiSelectTreeview_AfterSelect);
                InitializeComponent();
                LabelEdit = false;
                CheckBoxes = false;
                ItemHeight = ImageBuilder.IMAGEWIDTH;
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                NodeMouseClick += new TreeNodeMouseClickEventHandler(LayerTree_NodeMouseClick);
                DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.MouseMove += new MouseEventHandler(LayerTree_MouseMove);
                this.AllowDrop = true;
                this.DragOver += new DragEventHandler(LayerTree_DragOver);
                this.DragDrop += new DragEventHandler(LayerTree_DragDrop);
                this.QueryContinueDrag += new QueryContinueDragEventHandler(LayersTree_QueryContinueDrag);
                this.DragLeave += new EventHandler(LayersTree_DragLeave);
                this.DragEnter += new DragEventHandler(LayersTree_DragEnter);
                this.KeyUp += new KeyEventHandler(LayerTree_KeyUp);
                AfterLabelEdit += new NodeLabelEditEventHandler(LayerTree_AfterLabelEdit);
                m_contextMenus = new Dictionary<LayersTreeNodeDataType, ContextMenuStrip>();
                m_userInteractionDelegateDictionary = new Dictionary<InteractionType, MulticastDelegate>();
                // F2 and Delete are registered as replaceable interactions rather than wired
                // directly; LayerTree_KeyUp looks the delegate up on every key press, so replacing
                // an entry through Interactions changes what the key does.
                m_userInteractionDelegateDictionary.Add(InteractionType.KeyF2, new KeyEventHandler(BeginLabelEdit));
                m_userInteractionDelegateDictionary.Add(InteractionType.KeyDelete, new KeyEventHandler(DoKeyDelete));
                ShowVisibleScaleSign = true;
                m_visibleScaleNodesList = new List<LayersTreeNodeBase>();
                m_layerNodeDic = new Dictionary<Layer, LayersTreeNodeLayer>();
                m_groupNodeDic = new Dictionary<LayerGroup, LayersTreeNodeLayerGroup>();
                DragNodeEnabled = true;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 控件字体发生变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // Resetting ItemHeight keeps rows at the icon size whatever the new font is, and the
            // tree is rebuilt from the map through UpdateLayersTreeView.
            base.OnFontChanged(e);
            if (_sendFontChanged)
            {
                this.ItemHeight = ImageBuilder.IMAGEWIDTH;
                UpdateLayersTreeView();
            }
        }

        /// <summary>
        /// Drop target remembered when a drag leaves the control, so re-entering restores the
        /// indicator at the same node until DragOver computes a new target.
        /// </summary>
        private LayersTreeNodeBase m_dragLeaveNode;



        private void LayersTree_DragEnter(object sender, DragEventArgs e)
        {
            // Restores the target only when DragLeave had cleared it; a target already set by
            // DragOver is left alone.
            if (m_dragLeaveNode != null && m_dragDropTagartNode == null)
            {
                m_dragDropTagartNode = m_dragLeaveNode;
                this.Invalidate();
            }
        }

        private void LayersTree_DragLeave(object sender, EventArgs e)
        {
            // Clearing the target makes the next paint drop the indicator line or band, while the
            // old target is kept for DragEnter.
            m_dragLeaveNode = m_dragDropTagartNode;
            m_dragDropTagartNode = null;
            this.Invalidate();
        }

        private void LayersTree_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Escape cancels the whole drag and clears the target so the indicator disappears;
            // other keys let the drag continue.
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                m_dragDropTagartNode = null;
                this.Invalidate();
            }
        }



        /// <summary>
        /// 当选择变化时触发。
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// 即将点击节点图标时触发。
        /// </summary>
        [Obsolete]
        public event BeforeLayersTreeIconClickEventHandler BeforeIconClick;

        /// <summary>
        /// 即将点击节点图标时触发。
        /// </summary>
        public event BeforeTreeIconClickEventHandler BeforeTreeIconClick;

        /// <summary>
        /// 点击节点图标后触发。
        /// </summary>
        public event AfterTreeIconClickEventHandler AfterTreeIconClick;

        /// <summary>
        /// 节点上下文菜单即将显示时触发
        /// </summary>
        public event BeforeNodeContextMenuStripShowEventHandler BeforeNodeContextMenuStripShow;

        /// <summary>
        /// 二维地图对象
        /// </summary>
        private Map m_map;

        /// <summary>
        /// Key-to-handler table for F2 and Delete, exposed through Interactions. Handlers are
        /// invoked with DynamicInvoke(sender, KeyEventArgs), so a replacement delegate must take
        /// exactly those two arguments.
        /// </summary>
        Dictionary<InteractionType, MulticastDelegate> m_userInteractionDelegateDictionary;


        /// <summary>
        /// 记录拖拽时的插入位置
        /// </summary>
        private bool m_insertAtTop;

        /// <summary>
        /// 拖拽的目标节点
        /// </summary>
        private LayersTreeNodeBase m_dragDropTagartNode;

        /// <summary>
        /// True while the cursor is in the lower half of the target row, as computed by
        /// InvalidDropLine. A group target with this false receives the dropped layers inside it
        /// and is painted as a filled band; when true and the group is collapsed, the layers go
        /// beside the group and a line is painted under it.
        /// </summary>
        private bool m_isDragOnNodeButtom;

        /// <summary>
        /// 对象是否在加号或者减号 
        /// </summary>
        private bool _isMouseOnPlusMinus = false;

        /// <summary>
        /// Combo box of a band-index node that is currently hosted as a child control of the tree;
        /// OnMouseDown removes it on the next press.
        /// </summary>
        private ComboBox m_currentComboBox;

        /// <summary>
        /// Set during a left click when the click hit a node icon that MouseClickXPosition
        /// accepted; OnMouseUp then skips its single-selection step so an icon click does not
        /// narrow the selection.
        /// </summary>
        private bool m_isOnButton;

        /// <summary>
        /// 鼠标点击的位置
        /// </summary>
        private Point m_mouseDownPosition;

        /// <summary>
        /// Nodes whose visible-scale sign is on screen. m_map_Drawn empties the list whenever the
        /// map scale changes and repaints the nodes it held.
        /// </summary>
        private List<LayersTreeNodeBase> m_visibleScaleNodesList;

        /// <summary>
        /// 当前的地图比例尺
        /// </summary>
        private double m_currentScale;

        /// <summary>
        /// While true, MultiSelectTreeview_AfterSelect returns at once, so DoDrop can assign the
        /// moved nodes as the selection without the click-based reconciliation running again.
        /// </summary>
        private bool m_onlyRecordSelectNode;

        /// <summary>
        /// True only while the SelectedNodes setter runs, so AfterSelect treats the change like a
        /// Ctrl or Shift multi-selection and keeps the list the setter built instead of collapsing
        /// it to one node.
        /// </summary>
        private bool m_multiSelectWithSelectedNodes;
        /// <summary>
        /// 是否显示可见比例尺的图标
        /// </summary>
        [DefaultValue(true)]
        public bool ShowVisibleScaleSign
        {
            // The DefaultValue attribute only informs the designer; the constructor sets the
            // actual initial value to true.
            get;
            set;
        }

        /// <summary>
        /// 是否允许拖动节点
        /// </summary>
        public bool DragNodeEnabled
        {
            // Checked only in LayerTree_MouseMove: when false a left-button drag never starts from
            // this tree, but datasets and nodes dragged in from elsewhere are still accepted by
            // DragOver and DragDrop.
            get;
            set;
        }

        /// <summary>
        /// 可见性范围变更时，可见的及即将不可见的节点集合
        /// </summary>
        public List<LayersTreeNodeBase> VisibleScaleNodesList
        {
            // The setter replaces the list object itself, so m_map_Drawn clears and repaints the
            // nodes of whatever list was last assigned.
            get
            {
                return m_visibleScaleNodesList;
            }
            set
            {
                m_visibleScaleNodesList = value;
            }
        }

        #region "重载"

        #region "重载Focus相关函数"



        /// <summary>
        /// 得到焦点时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                // On focus, every selected node switches from the unfocused background to the
                // system highlight colors, mirroring what OnLostFocus undoes.
                for (int i = 0; i < SelectedNodesList.Count; i++)
                {
                    SelectedNodesList[i].ForeColor = SystemColors.HighlightText;
                    SelectedNodesList[i].BackColor = SystemColors.Highlight;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Detaches from the current map without rebuilding the tree, unlike the Map setter, so the
        /// existing nodes stay on screen until something else clears them.
        /// </summary>
        internal void SetMapNull()
        {
            UnregisterEvents();
            m_map = null;
        }


        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // Unfocused selected nodes get the same fixed background color that
                // AddSelectedNode uses for unfocused selections; with no map attached the
                // recoloring is skipped.
                if (m_map != null)
                {
                    for (int i = 0; i < SelectedNodesList.Count; i++)
                    {
                        SelectedNodesList[i].ForeColor = this.ForeColor;
                        SelectedNodesList[i].BackColor = Color.FromArgb(212, 208, 200);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

            base.OnLostFocus(e);
        }

        #endregion

        /// <summary>
        /// Navigation keys act only without Ctrl and with at least one node; each moves or extends
        /// the selection and then raises SelectionChanged whether or not anything changed. The
        /// clipboard shortcuts compare e.Modifiers for equality with Control, so Ctrl+Shift+C and
        /// similar chords do nothing here. The base handler runs last in every case.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (!e.Control)
                {
                    // Compares the whole modifier state with Shift, so Shift together with Alt
                    // does not count as extending the selection.
                    bool bShift = (Control.ModifierKeys == Keys.Shift);


                    if (Nodes.Count != 0)
                    {
                        if (e.KeyCode == Keys.Left)
                        {
                            this.Collapse();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            this.Expand();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            this.MoveUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            this.MoveDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Home)
                        {
                            this.MoveToFrist(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.End)
                        {
                            this.MoveToLast(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageUp)
                        {
                            this.PageUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageDown)
                        {
                            this.PageDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                    }
                }
                //复制，粘贴图层
                if (e.Modifiers == Keys.Control)
                {
                    if (e.KeyCode == Keys.C )
                    {
                        this.CopyLayers();
                    }
                    else if (e.KeyCode == Keys.V)
                    {
                        this.PasteLayers();
                    }
                    else if (e.KeyCode == Keys.K)
                    {
                        this.AddLayerSnapshot();
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 调用选择图层节点被更改的事件
        /// </summary>
        private void ExecuteSelectedNodesChangedEvent()
        {
            // Passes a copy of the selection list as an array, so handlers that keep it do not see
            // later changes to SelectedNodesList.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
            }
        }
        /// <summary>
        /// Reconciles SelectedNodesList with the native single SelectedNode after the base TreeView
        /// changes it. If the last listed node has left the tree the list is filtered and, when
        /// emptied, reset to the new node; during Ctrl, Shift or SelectedNodes-setter selection the
        /// native SelectedNode is pointed back at the list's last entry; otherwise the list
        /// collapses to the native SelectedNode.
        /// </summary>
        private void MultiSelectTreeview_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            if (m_onlyRecordSelectNode)
            {
                return;
            }

            // The cursor position is converted to client coordinates so the node can tell which of
            // its icons, if any, lies under the cursor.
            Point mousePoint = Control.MousePosition;
            Point screenPoint = this.PointToClient(mousePoint);
            LayersTreeNodeBase node = e.Node as LayersTreeNodeBase;
            TreeIconTypes type = node != null ? node.HitTest(screenPoint.X) : TreeIconTypes.None;

            //重命名情况下BeginEdit之前会执行MouseDown,导致SelectedNodesList.Contains(e.Node)为true,直接返回
            if (type != TreeIconTypes.None && SelectedNodesList.Contains(node))
            {
                return;
            }

            try
            {
                // The last listed node being absent from the tree means nodes were removed;
                // GetFiltSelectedNodes drops every stale entry before anything else is decided.
                if (SelectedNodesList.Count > 0 &&
                    !FindNode(SelectedNodesList[SelectedNodesList.Count - 1], Nodes))
                {
                    GetFiltSelectedNodes();
                    if (SelectedNodesList.Count == 0)
                    {
                        if (e.Node != null)
                        {
                            SelectedNodesList.Add(e.Node);
                            e.Node.ForeColor = SystemColors.HighlightText;
                            e.Node.BackColor = SystemColors.Highlight;
                        }
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(this,
                                new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                        }
                    }
                }
                else
                {
                    // Multi-select mode: the list is already right, so only the native
                    // SelectedNode is moved back to the list's last entry, which keeps keyboard
                    // focus on the most recently added node.
                    if (MultiSelect &&
                        ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
                        (Control.ModifierKeys & Keys.Shift) == Keys.Shift ||
                        this.m_multiSelectWithSelectedNodes))
                    {
                        if (SelectedNodesList.Count == 0)
                        {
                            SelectedNode = null;
                        }
                        else
                        {
                            if (SelectedNode != SelectedNodesList[SelectedNodesList.Count - 1])
                            {
                                SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
                            }
                        }
                    }
                    else
                    {
                        // Plain selection: the list becomes exactly the native SelectedNode.
                        // SelectionChanged is raised here only when MultiSelect is off, because in
                        // multi-select mode the mouse and keyboard paths raise it themselves.
                        if (SelectedNode != null)
                        {
                            this.ClearSelectedNodes();
                            SelectedNodesList.Add(SelectedNode);
                            SelectedNode.ForeColor = SystemColors.HighlightText;
                            SelectedNode.BackColor = SystemColors.Highlight;
                            if (MultiSelect == false)
                            {
                                if (SelectionChanged != null)
                                {
                                    SelectionChanged(this,
                                        new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Message 0x14 is never passed to the base window procedure, and no message at all is
            // processed while Disposing is true.
            if (m.Msg != 0x14 && !this.Disposing)
            {
                base.WndProc(ref m);
            }            
        }

        /// <summary>
        /// 是否是简单树模式。简单树模式即指节点图标非一般图层树图标，仅提供手型选中模式。
        /// </summary>
        public override bool SimpleMode
        {
            // The setter repaints immediately with Refresh so nodes are redrawn in the new mode.
            get { return m_simpleMode; }
            set
            {
                m_simpleMode = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 拖动时，线的颜色
        /// </summary>
        public Color DropLineColor
        {
            // Read only when DragLinePen first creates its pen; after the first drag paint the pen
            // is cached, so a later change does not alter the line.
            get { return m_dropLineColor; }
            set { m_dropLineColor = value; }
        }

        /// <summary>
        /// 解注册事件
        /// </summary>
        internal void UnregisterEvents()
        {
            // Removes the same thirteen handlers that RegisterEvents adds; delegate removal
            // matches by target and method, so the new delegate instances here detach the earlier
            // ones. It must run while m_map still refers to the old map, which is why the Map
            // setter calls it before assigning the new value.
            try
            {
                if (m_map != null)
                {
                    m_map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                    m_map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                    m_map.Layers.LayersCleared -= new EventHandler(Layers_LayersCleared);
                    m_map.Layers.LayerMoved -= new LayerMovedEventHandler(Layers_LayerMoved);
                    m_map.Closed -= new MapClosedEventHandler(m_map_Closed);
                    m_map.Opened -= new MapOpenedEventHandler(m_map_Opened);
                    m_map.Drawn -= new MapDrawnEventHandler(m_map_Drawn);
                    m_map.Layers.LayerCaptionChanged -= new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                    m_map.Layers.LayerEditableChanged -= new LayerEditableChangedEventHandler(Layers_LayerEditableChanged);
                    m_map.Layers.LayerSelectableChanged -= new LayerSelectableChangedEventHandler(Layers_LayerSelectableChanged);
                    m_map.Layers.LayerSnapableChanged -= new LayerSnapableChangedEventHandler(Layers_LayerSnapableChanged);
                    m_map.Layers.LayerVisibleChanged -= new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                    m_map.Layers.LayerDatasetChanged -= new LayerDatasetChangedEventHandler(Layers_LayerDatasetChanged);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 设置选中的节点集。
        /// </summary>
        [Browsable(false)]
        public override TreeNode[] SelectedNodes
        {
            get
            {
                // Returns a new array each time, so callers can change it without touching the
                // selection.
                return this.SelectedNodesList.ToArray();
            }
            set
            {
                // Rebuilds the selection from the given nodes: ToggleNode adds each through
                // AddSelectedNode, which admits only nodes sharing the first node's parent, then
                // GetFiltSelectedNodes drops any not in the tree. The last remaining node becomes
                // the native SelectedNode. Example: [A, B, C] with C in another group yields [A,
                // B] and SelectedNode B. Null or empty clears everything. SelectionChanged fires
                // only when MultiSelect is true, even when the result is empty.
                try
                {
                    this.m_multiSelectWithSelectedNodes = true;
                    ClearSelectedNodes();
                    if (value != null && value.Length > 0)
                    {
                        foreach (TreeNode node in value)
                        {
                            this.ToggleNode(node, true);
                        }
                        GetFiltSelectedNodes();
                        if (SelectedNodesList.Count > 0)
                        {
                            SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
                        }
                        else
                        {
                            SelectedNode = null;
                        }
                    }
                    else
                    {
                        SelectedNode = null;
                    }
                    if (MultiSelect && SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                    }
                    this.m_multiSelectWithSelectedNodes = false;
                }
                catch (Exception e1)
                {
                    TraceMessage.Show(e1);
                }
            }
        }

        /// <summary>
        /// 获选类型
        /// </summary>
        [DefaultValue(true)]
        public override bool MultiSelect
        {
            // Also read by AfterSelect; when false, single selections raise SelectionChanged from
            // there instead of from the mouse code.
            get { return this.m_MultiSelect; }
            set { m_MultiSelect = value; }
        }

        /// <summary>
        /// 查找图层tree对应的node
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public LayersTreeNodeBase FindNode(Layer layer)
        {
            LayersTreeNodeBase resultNode = null;
            try
            {
                foreach (TreeNode node in this.Nodes)
                {
                    resultNode = FindNodeEachLevel(node, layer);

                    if (resultNode != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }


            return resultNode;
        }


        /// <summary>
        /// 查找子节点
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        private LayersTreeNodeBase FindNodeEachLevel(TreeNode currentNode, Layer layer)
        {
            LayersTreeNodeBase resultNode = null;
            try
            {
                LayersTreeNodeBase currentLayerNode = null;
                currentLayerNode = currentNode as LayersTreeNodeBase;
                // Nodes are matched by reference on the object from GetData, so a different Layer
                // object for the same layer does not match. If reading a node fails, the catch
                // returns null for that branch and the caller continues with the next sibling.
                Layer tempLayer = currentLayerNode.GetData() as Layer;

                if (Object.ReferenceEquals(tempLayer, layer))
                {
                    resultNode = currentLayerNode;
                }
                else
                {
                    foreach (TreeNode node in currentNode.Nodes)
                    {
                        resultNode = FindNodeEachLevel(node, layer);

                        if (resultNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }


            return resultNode;
        }

        /// <summary>
        /// 根据图层名称查找节点。
        /// </summary>
        /// <param name="caption">图层名称。</param>
        /// <returns>与名称匹配的节点数组。</returns>
        public LayersTreeNodeBase[] FindNode(string caption)
        {
            List<LayersTreeNodeBase> nodes = new List<LayersTreeNodeBase>();
            try
            {
                TreeNode[] nodeArray = Nodes.Find(caption, true);
                foreach (TreeNode node in nodeArray)
                {
                    nodes.Add(node as LayersTreeNodeBase);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            return nodes.ToArray();
        }

        /// <summary>
        /// 刷新节点。
        /// </summary>
        /// <param name="node"></param>
        /// <returns>Refresh是否成功。</returns>
        public bool RefreshNode(LayersTreeNodeBase node)
        {
            // Convenience overload that also refreshes the node's children.
            return RefreshNode(node, true);
        }

        /// <summary>
        /// 由设定的配置重新刷新指定的节点。
        /// </summary>
        /// <param name="node">要刷新的节点。</param>
        /// <param name="refreshChildren">是否刷新子节点。</param>
        /// <returns>Refresh是否成功。</returns>
        public bool RefreshNode(LayersTreeNodeBase node, bool refreshChildren)
        {
            // Acts only when the node belongs to this tree and otherwise returns false. It records
            // the selection as pairs of full path and layer, resyncs a root node's caption, drops
            // the node's cached image and repaints its row, then reselects the recorded nodes.
            // Reselection is skipped when the refreshed node is the only selected one, so that
            // case keeps the selection without raising SelectionChanged.
            bool succeed = false;
            try
            {
                bool bRefreshSelection = true;
                if (Object.ReferenceEquals(this, node.TreeView))
                {

                    if (SelectedNodes.Length == 1)
                    {
                        LayersTreeNodeBase selectedNodes = SelectedNode as LayersTreeNodeBase;
                        if (selectedNodes == node)
                        {
                            bRefreshSelection = false;
                        }

                    }

                    List<string> lstFullPath = new List<string>();
                    List<Layer> lstLayer = new List<Layer>();
                    Layer data = null;
                    for (int i = 0; i < SelectedNodes.Length; i++)
                    {
                        lstFullPath.Add(SelectedNodes[i].FullPath);
                        data = SelectedNodes[i] is LayersTreeNodeBase ? (SelectedNodes[i] as LayersTreeNodeBase).Layer : null;
                        lstLayer.Add(data);
                    }

                    // Text and Name are resynced only for root-level nodes; both must track the
                    // caption, since FindNode(string) matches Name and FindNodeByFullPath compares
                    // FullPath, which is built from Text.
                    if (this.Nodes.Contains(node))
                    {
                        node.Text = node.Layer.Caption;
                        node.Name = node.Text;
                    }

                    if (node.Image != null)
                    {
                        // The cached image is disposed before the reference is cleared, releasing
                        // its resources immediately.
                        node.Image.Dispose();
                        node.Image = null;
                    }

                    if (node.Image != null)
                    {
                        if (refreshChildren)
                        {
                            node.UpdateChildNode();
                        }
                    }



                    // Bounds covers only the label area, so the width is increased by one
                    // IMAGEWIDTH per icon to include the node's icons in the repainted strip.
                    // Example: four icons add four icon widths to the rectangle.
                    Rectangle tempRect = node.Bounds;
                    if (node != null)
                    {
                        tempRect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;
                    }
                    this.Invalidate(tempRect);
                    if (bRefreshSelection)
                    {
                        var nodesToSelect = new List<TreeNode>();
                        for (int i = 0; i < lstFullPath.Count; i++)
                        {
                            // Nodes are looked up by both path and layer, because a path alone can
                            // match several siblings with the same caption.
                            TreeNode tempNode = FindNodeByFullPath(lstFullPath[i], lstLayer[i]);

                            if (tempNode != null)
                            {
                                nodesToSelect.Add(tempNode);
                            }
                        }
                        this.SelectedNodes = nodesToSelect.ToArray();
                    }

                    succeed = true;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            return succeed;
        }

        #region "复制粘贴图层辅助函数"

        /// <summary>
        /// 查找图层中引用的符号库信息
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="layerSymbolDic"></param>
        private void FindSymbolFromLayerXML(string xml, Dictionary<int, LayerSymbolData> layerSymbolDic)
        {
            StringReader strReader = new StringReader(xml);
            string strLine = string.Empty;
            string strID = string.Empty;
            // currentLine advances on every path, including each continue, so the keys stay
            // aligned with the line numbers that PasteSymbol_ChangeSymbolID counts when it reads
            // the same XML.
            int currentLine = 0;
            while (true)
            {
                LayerSymbolData symbolData = null;

                strLine = strReader.ReadLine();

                if (strLine == null)
                {
                    break;
                }

                //如果为空，则认为是使用系统库图元
                if (strLine.Contains(SYMBOLMARKER_XML_START))
                {
                    strID = strLine.Replace(SYMBOLMARKER_XML_START, string.Empty);
                    strID = strID.Replace(SYMBOLMARKER_XML_END, string.Empty);
                    symbolData = GetLayerSymbolDataByID(SymbolType.Marker, strID, currentLine);
                    if (symbolData == null)
                    {
                        currentLine++;
                        continue;
                    }

                }
                else if (strLine.Contains(SYMBOLLINE_XML_START))
                {
                    strID = strLine.Replace(SYMBOLLINE_XML_START, string.Empty);
                    strID = strID.Replace(SYMBOLLINE_XML_END, string.Empty);
                    symbolData = GetLayerSymbolDataByID(SymbolType.Line, strID, currentLine);
                    if (symbolData == null)
                    {
                        currentLine++;
                        continue;
                    }
                }
                else if (strLine.Contains(SYMBOLFILL_XML_START))
                {
                    strID = strLine.Replace(SYMBOLFILL_XML_START, string.Empty);
                    strID = strID.Replace(SYMBOLFILL_XML_END, string.Empty);
                    symbolData = GetLayerSymbolDataByID(SymbolType.Fill, strID, currentLine);
                    if (symbolData == null)
                    {
                        currentLine++;
                        continue;
                    }
                }

                if (symbolData != null)
                {
                    // Each line number is visited once, so Add never meets a duplicate key within
                    // one call; the dictionary must be empty when passed in.
                    layerSymbolDic.Add(currentLine, symbolData);
                }


                currentLine++;
            }

        }

        /// <summary>
        /// 复制符号库信息到剪切板暂用
        /// </summary>
        /// <param name="type">符号库类型</param>
        /// <param name="strID">符号ID</param>
        /// <param name="lineNum">符号在XML中的行</param>
        /// <returns></returns>
        private LayerSymbolData GetLayerSymbolDataByID(SymbolType type, string strID, int lineNum)
        {
            // Returns null when the text between the tags is not an integer (an empty element, for
            // example) or when ReadSymbolDataByID finds no data; otherwise packs the line number,
            // the type and the Base64 data.
            LayerSymbolData result = null;
            int id = -1;
            if (!int.TryParse(strID, out id))
            {
                return null;
            }

            string symbolData = ReadSymbolDataByID(type, id);

            if (!string.IsNullOrWhiteSpace(symbolData))
            {
                result = new LayerSymbolData();
                result.Line = lineNum;
                // The type is stored as an int; PasteSymbol casts it back to SymbolType to choose
                // the library.
                result.Type = (int)type;
                result.SymbolData = symbolData;
            }
            return result;
        }

        private string ReadSymbolDataByID(SymbolType type, int id)
        {
            // Looks the id up in the marker, line or fill library of the map's workspace and
            // returns the saved symbol bytes as Base64, or an empty string when the type is not
            // handled, the id is not above the per-library threshold (0, 5 and 7 as written) or no
            // symbol is found. Requires Map to be set, since it goes through Map.Workspace.
            string resultStrData = string.Empty;
            Symbol symbol = null;
            switch (type)
            {
                case SymbolType.Marker:
                case SymbolType.ModelLib:
                case SymbolType.CAD:
                    if (id > 0)
                    {
                        symbol = this.Map.Workspace.Resources.MarkerLibrary.FindSymbol(id);
                    }
                    break;
                case SymbolType.Line:
                case SymbolType.GridLine:
                case SymbolType.Special:
                    if (id > 5)
                    {
                        symbol = this.Map.Workspace.Resources.LineLibrary.FindSymbol(id);
                    }
                    break;
                case SymbolType.Fill:
                case SymbolType.GridFill:
                    if (id > 7)
                    {
                        symbol = this.Map.Workspace.Resources.FillLibrary.FindSymbol(id);
                    }
                    break;
                default:
                    break;
            }

            if (symbol != null)
            {
                // The Base64 text is what PasteSymbol compares as a string to decide whether an
                // identical symbol already exists in the target library.
                byte[] bytes = symbol.Save();
                //BASE64 编码
                resultStrData = Convert.ToBase64String(bytes);
            }
            return resultStrData;
        }

        /// <summary>  
        /// 是否可以复制图层
        /// </summary>  
        public bool CanCopy
        {
            get
            {
                // True when every selected LayersTreeNodeBase is a layer, group or snapshot node
                // whose own CanCopy allows it; any other kind of such node makes it false, while
                // selected nodes of other types are ignored. An empty selection also yields true,
                // and CopyLayers then places a clip with an empty layer list.
                bool isCanCopy = true;
                foreach (TreeNode treeNode in this.SelectedNodes)
                {
                    LayersTreeNodeBase layersTreeNodeBase = treeNode as LayersTreeNodeBase;
                    if (layersTreeNodeBase != null)
                    {
                        if ((layersTreeNodeBase.Type == LayersTreeNodeDataType.Layer ||
                            layersTreeNodeBase.Type == LayersTreeNodeDataType.LayerGroup ||
                            layersTreeNodeBase.Type == LayersTreeNodeDataType.LayerSnapShot) && layersTreeNodeBase.CanCopy)
                        {
                            //是图层节点或图层组节点
                        }
                        else
                        {
                            //不是图层节点或图层组节点
                            isCanCopy = false;
                            break;
                        }
                    }
                }
                return isCanCopy;
            }
        }
        public void CopyLayers()
        {
            // Builds one clipboard payload: each copyable selected node's layer XML keyed by its
            // sibling Index, the symbols each XML references, and the hash code of the current
            // workspace. PasteLayers compares that hash with its own workspace to decide whether
            // symbols must be added before the layers.
            if (!CanCopy)
            {
                return;
            }
            TreeNode[] sNodes = this.SelectedNodes;
            Dictionary<int, string> strLayers = new Dictionary<int, string>();
            string strLine = string.Empty;
            for (int i = 0; i < sNodes.Length; i++)
            {

                LayersTreeNodeBase layersTreeNodeBase = sNodes[i] as LayersTreeNodeBase;
                if (layersTreeNodeBase != null)
                {
                    if (layersTreeNodeBase.Type == LayersTreeNodeDataType.Layer ||
                        layersTreeNodeBase.Type == LayersTreeNodeDataType.LayerGroup ||
                        layersTreeNodeBase.Type == LayersTreeNodeDataType.LayerSnapShot)
                    {
                        //是图层节点或图层组节点
                        Layer layer = layersTreeNodeBase.GetData() as Layer;
                        // Groups and snapshots are handled by the same cast to Layer, so their
                        // whole XML, including member layers, is taken from ToXML.
                        strLine = layer.ToXML();
                        // Keying by sibling Index lets the sort below restore tree order;
                        // AddSelectedNode keeps a multi-selection among siblings, so these indexes
                        // normally come from one parent.
                        strLayers[layersTreeNodeBase.Index] = strLine;
                    }
                }
            }

            // Sorting the indexes puts the layers in tree order whatever order they were selected
            // in. Example: keys 3, 0, 2 become 0, 2, 3, so the clip lists those layers top to
            // bottom.
            int[] keys = new int[strLayers.Keys.Count];
            strLayers.Keys.CopyTo(keys, 0);
            //顺序排下，避免乱序粘贴
            Array.Sort(keys);

            List<LayerPasteData> pasteData = new List<LayerPasteData>();
            LayerPasteData itemPasteData = null;
            string strXML = string.Empty;
            foreach (int key in keys)
            {
                strXML = strLayers[key];
                itemPasteData = new LayerPasteData();
                Dictionary<int, LayerSymbolData> layerSymbolDic = new Dictionary<int, LayerSymbolData>();
                FindSymbolFromLayerXML(strXML, layerSymbolDic);
                itemPasteData.XML = strXML;
                itemPasteData.SymbolDataDic =layerSymbolDic;

                pasteData.Add(itemPasteData);
            }

            LayerClipData clipData = new LayerClipData();
            // GetHashCode of the workspace object identifies the source; PasteLayers treats an
            // equal code as the same workspace and skips symbol transfer.
            clipData.WorkspaceHashCode = Map.Workspace.GetHashCode();
            clipData.LayerPasteDataList = pasteData;

            // DataObject stores the payload under its type, which is why the class is marked
            // Serializable and why CanPaste and PasteLayers retrieve it with
            // typeof(LayerClipData). Without the copy flag, SetDataObject keeps the data on the
            // clipboard only while this application runs.
            DataObject obj = new DataObject(clipData);
            Clipboard.SetDataObject(obj);
        }

        private string PasteSymbol_ChangeSymbolID(string layerXML, Dictionary<int, LayerSymbolData> symbolDataDic)
        {
            StringReader strReader = new StringReader(layerXML);
            StringBuilder newXMLStringBuilder = new StringBuilder();
            string strLine = string.Empty;
            int id = -1;
            int currentLine = 0;
            while (true)
            {
                strLine = strReader.ReadLine();
                if (strLine == null)
                {
                    break;
                }

                if (strLine.Contains(SYMBOLMARKER_XML_START))
                {
                    //是否存在对应符号
                    if (symbolDataDic.ContainsKey(currentLine))
                    {
                        LayerSymbolData symbolData = symbolDataDic[currentLine];
                        // PasteSymbol sets NewID on the shared LayerSymbolData object, which is
                        // then read back on the next line.
                        this.PasteSymbol(symbolData);

                        id = symbolData.NewID;

                        if (id != -1)
                        {
                            strLine = SYMBOLMARKER_XML_START + id + SYMBOLMARKER_XML_END;
                        }

                    }
                    else
                    {
                        // A style line without saved data is copied as it is; the counter still
                        // advances so later keys keep matching their lines.
                        currentLine++;
                        newXMLStringBuilder.AppendLine(strLine);
                        continue;
                    }

                }
                else if (strLine.Contains(SYMBOLLINE_XML_START))
                {

                    //是否存在对应符号
                    if (symbolDataDic.ContainsKey(currentLine))
                    {
                        LayerSymbolData symbolData = symbolDataDic[currentLine];
                        this.PasteSymbol(symbolData);

                        id = symbolData.NewID;

                        if (id != -1)
                        {
                            strLine = SYMBOLLINE_XML_START + id + SYMBOLLINE_XML_END;
                        }
                    }
                    else
                    {
                        currentLine++;
                        newXMLStringBuilder.AppendLine(strLine);
                        continue;
                    }
                }
                else if (strLine.Contains(SYMBOLFILL_XML_START))
                {

                    //是否存在对应符号
                    if (symbolDataDic.ContainsKey(currentLine))
                    {
                        LayerSymbolData symbolData = symbolDataDic[currentLine];
                        this.PasteSymbol(symbolData);

                        id = symbolData.NewID;

                        if (id != -1)
                        {
                            strLine = SYMBOLFILL_XML_START + id + SYMBOLFILL_XML_END;
                        }
                    }
                    else
                    {
                        currentLine++;
                        newXMLStringBuilder.AppendLine(strLine);
                        continue;
                    }
                }

                currentLine++;
                newXMLStringBuilder.AppendLine(strLine);
            }

            // AppendLine ends every line, including the last, with Environment.NewLine, so the
            // result can differ from the input in line endings.
            string newLayerXML = newXMLStringBuilder.ToString();

            return newLayerXML;
        }

        private void PasteSymbol(LayerSymbolData symbolData)
        {
            // Rebuilds a marker, line or fill symbol from the saved data and adds it to the
            // matching library only when the symbol's own ID finds nothing in this workspace or
            // finds different data; NewID then holds the id the library returned. When an
            // identical symbol already sits at that ID, NewID stays -1 and the layer XML keeps the
            // old id, which already refers to the same symbol. Other types, and data that fails to
            // load, also leave -1.
            symbolData.NewID = -1;
            Symbol symbol = null;
            SymbolLibrary lib = null;
            SymbolType type = (SymbolType)symbolData.Type;
            switch (type)
            {
                case SymbolType.Marker:
                    symbol = new SymbolMarker();
                    lib = this.Map.Workspace.Resources.MarkerLibrary;
                    break;
                case SymbolType.Line:
                    symbol = new SymbolLine();
                    lib = this.Map.Workspace.Resources.LineLibrary;
                    break;
                case SymbolType.Fill:
                    symbol = new SymbolFill();
                    lib = this.Map.Workspace.Resources.FillLibrary;
                    break;
                default:
                    break;
            }

            if (symbol != null)
            {
                byte[] bytesData = Convert.FromBase64String(symbolData.SymbolData);
                if (symbol.Load(bytesData))
                {
                    int id = symbol.ID;

                    string strSymbolData = ReadSymbolDataByID(type, id);
                    if (string.IsNullOrWhiteSpace(strSymbolData) || string.Compare(strSymbolData, symbolData.SymbolData) != 0)
                    {
                        int newID = lib.Add(symbol);
                        symbolData.NewID = newID;
                    }


                }
            }
        }
        /// <summary>
        /// One referenced symbol: the zero-based XML line it came from, the SymbolType as an int,
        /// the Base64 symbol bytes, and after paste the id assigned in the target library or -1.
        /// </summary>
        [Serializable]
        private class LayerSymbolData
        {
            public int Line;
            public int Type;
            public string SymbolData;
            public int NewID;
        }
        /// <summary>
        /// One copied layer: its XML plus the symbols it references, keyed by XML line number.
        /// </summary>
        [Serializable]
        private class LayerPasteData
        {
            public string XML;
            public Dictionary<int, LayerSymbolData> SymbolDataDic;
        }

        /// <summary>
        /// The whole clipboard payload: the source workspace's hash code and the copied layers in
        /// tree order, top first.
        /// </summary>
        [Serializable]
        private class LayerClipData
        {
            public int WorkspaceHashCode;
            public List<LayerPasteData> LayerPasteDataList;

        }


        /// <summary>  
        /// 是否可以粘贴图层
        /// </summary>  
        public bool CanPaste
        {
            get
            {
                // True when a map is attached and the clipboard holds a LayerClipData. The source
                // workspace is not checked here, so layers can be pasted into a different
                // workspace, where PasteLayers adds their symbols first.
                bool result = false;
                if (Map != null)
                {
                    IDataObject retrievedData = Clipboard.GetDataObject();
                    LayerClipData data = retrievedData.GetData(typeof(LayerClipData)) as LayerClipData;
                    if (data != null)
                    {
                        result = true;
                    }
                }
                return result;
            }
        }
        public void PasteLayers()
        {
            if (!CanPaste)
            {
                return;
            }
            IDataObject retrievedData = Clipboard.GetDataObject();
            LayerClipData data = retrievedData.GetData(typeof(LayerClipData)) as LayerClipData;

            // The target collection depends on the selection: inside a selected group at position
            // 0, beside a selected layer in its group at that layer's index, or in the root list
            // at the selected root node's index; without a suitable selection, at the top of the
            // root list.
            int theHashCode = Map.Workspace.GetHashCode();
            int startIndex = 0;

            TreeNodeCollection tnc = Nodes;


            LayerGroup layerGroup = null;

            if (SelectedNode != null)
            {
                if (SelectedNode is LayersTreeNodeLayer || SelectedNode is LayersTreeNodeLayerGroup)
                {
                    startIndex = SelectedNode.Index;

                    LayersTreeNodeBase layersTreeNodeBase = SelectedNode as LayersTreeNodeBase;
                    LayersTreeNodeBase parentlayersTreeNodeBase = SelectedNode.Parent as LayersTreeNodeBase;
                    if (layersTreeNodeBase != null && layersTreeNodeBase.Type == LayersTreeNodeDataType.LayerGroup)
                    {
                        tnc = layersTreeNodeBase.Nodes;
                        layerGroup = layersTreeNodeBase.GetData() as LayerGroup;
                        startIndex = 0;
                    }
                    else if (parentlayersTreeNodeBase != null && parentlayersTreeNodeBase.Type == LayersTreeNodeDataType.LayerGroup)
                    {
                        tnc = parentlayersTreeNodeBase.Nodes;
                        layerGroup = parentlayersTreeNodeBase.GetData() as LayerGroup;
                    }
                }
            }
            int layerCount = 0;
            // Layers are inserted in reverse clip order at one fixed index, so each insert pushes
            // the previous ones down and the final order matches the copied order. Example: clip
            // [A, B] at index 2 inserts B at 2, then A at 2, leaving A at 2 and B at 3.
            for (int i = data.LayerPasteDataList.Count - 1; i > -1; i--)
            {
                string xml = data.LayerPasteDataList[i].XML;
                string newXML = xml;
                //处理符号信息
                if (theHashCode != data.WorkspaceHashCode)
                {
                    Dictionary<int, LayerSymbolData> symbolDataDic = data.LayerPasteDataList[i].SymbolDataDic;
                    newXML = PasteSymbol_ChangeSymbolID(xml, symbolDataDic);
                }
                Layer layer = null;
                // Only the root-level Insert result is captured, so layerCount counts root
                // inserts; it sizes the selection array below.
                if (layerGroup != null)
                {
                    layerGroup.Insert(startIndex, newXML);
                }
                else
                {
                    layer = Map.Layers.Insert(startIndex, newXML);
                }

                if (layer != null)
                {
                    layerCount++;
                }

            }


            // The new nodes are read from the target collection starting at startIndex, relying on
            // Layers_LayerAdded having placed the tree nodes at the same positions the layers were
            // inserted. Example: two layers at startIndex 2 select tnc[2] and tnc[3].
            TreeNode[] insertedNodes = new TreeNode[layerCount];

            TreeNode[] orgNodes = new TreeNode[tnc.Count];
            tnc.CopyTo(orgNodes, 0);
            Array.Copy(orgNodes, startIndex, insertedNodes, 0, insertedNodes.Length);


            this.SelectedNodes = insertedNodes;

            // The map is redrawn with the new layers and focus returns to the tree so keyboard
            // shortcuts keep working on the pasted selection.
            Map.Refresh();
            this.Focus();
            this.Invalidate();
        }
        #endregion

        /// <summary>
        /// 根据全路径查找节点
        /// </summary>
        /// <param name="fullPath">节点的全路径</param>
        /// <param name="layer">要查找的节点</param>
        /// <returns></returns>
        private TreeNode FindNodeByFullPath(string fullPath, Layer layer)
        {
            // Splits the path on PathSeparator, finds every node whose Name equals the last
            // segment anywhere in the tree, and returns the first whose FullPath and layer both
            // match, or null. Both checks are needed: Find matches only by name, and several nodes
            // can share a path when sibling captions repeat.
            TreeNode foundNode = null;
            string[] paths = fullPath.Split(new string[] { this.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);


            string nodeName = paths[paths.Length - 1];

            TreeNode[] nodes = Nodes.Find(nodeName, true);


            foreach (TreeNode node in nodes)
            {
                LayersTreeNodeBase layerTreeNode = node as LayersTreeNodeBase;


                if (layerTreeNode != null && layerTreeNode.FullPath == fullPath && layerTreeNode.Layer == layer)
                {
                    foundNode = layerTreeNode;
                    break;
                }
            }


            return foundNode;
        }


        #region "控件初始化"

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            //Sets the Backgrount color of the TreeView to SystemColors.Window value
            this.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.Size = new System.Drawing.Size(200, 300);
        }

        private void LayerTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // e.Label is null when the user cancels the edit, and then nothing is applied.
                // Otherwise the native change is cancelled and the text goes to SetCaption of the
                // selected node, so the displayed text changes only through the node's own caption
                // handling.
                if (e.Label != null)
                {
                    e.CancelEdit = true;

                    LayersTreeNodeBase lastNode = SelectedNode as LayersTreeNodeBase;

                    if (lastNode != null)
                    {
                        lastNode.SetCaption(e.Label);
                    }
                }
                // Label editing is turned off again after every edit, so an edit can start only
                // through BeginLabelEdit.
                LabelEdit = false;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }

        private void LayerTree_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifiers, so only the bare keys match: Shift+Delete or Ctrl+F2
                // do nothing here.
                Keys keyCode = e.KeyData;
                switch (keyCode)
                {
                    case Keys.Delete:
                        m_userInteractionDelegateDictionary[InteractionType.KeyDelete].DynamicInvoke(sender, e);
                        break;
                    case Keys.F2:
                        m_userInteractionDelegateDictionary[InteractionType.KeyF2].DynamicInvoke(sender, e);
                        break;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }


        private void DoKeyDelete(object sender, KeyEventArgs e)
        {
            try
            {
                // Collects the selected nodes that allow removal and decides whether the map must
                // be redrawn, asking only for visible layers and stopping once one answer is yes;
                // groups use the LayerGroup overload of NeedRemoveRefresh.
                List<LayersTreeNodeBase> removeNodeList = new List<LayersTreeNodeBase>();
                TreeNode[] selectedNodes = SelectedNodes;

                bool bNeedMapRefresh = false;

                for (int i = 0; i < selectedNodes.Length; i++)
                {
                    LayersTreeNodeBase layerTreeNode = selectedNodes[i] as LayersTreeNodeBase;
                    if (layerTreeNode != null)
                    {
                        if (layerTreeNode.CanRemove)
                        {
                            removeNodeList.Add(layerTreeNode);

                            if (!bNeedMapRefresh && layerTreeNode.Layer.IsVisible)
                            {
                                if (layerTreeNode.Layer is LayerGroup)
                                {
                                    bNeedMapRefresh = ObjectsToolkit.NeedRemoveRefresh(layerTreeNode.Layer as LayerGroup, Map);
                                }
                                else
                                {
                                    bNeedMapRefresh = ObjectsToolkit.NeedRemoveRefresh(layerTreeNode.Layer, Map);
                                }
                            }
                        }
                    }
                }

                // One node is removed directly with Remove(true); several need an OK in a
                // confirmation that shows their count, and are then removed one by one with
                // Remove(false).
                if (removeNodeList.Count == 1)
                {
                    removeNodeList[0].Remove(true);
                }
                else if (removeNodeList.Count > 1)
                {
                    string message = string.Format(StringResources.String_validateRemoveRangeMessage, removeNodeList.Count);
                    DialogResult dialogResult = MessageBox.Show(message, StringResources.String_validateRemoveRangeTitle,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

                    if (dialogResult == DialogResult.OK)
                    {
                        foreach (LayersTreeNodeBase node in removeNodeList)
                        {
                            node.Remove(false);
                        }
                    }

                }

                // The map is refreshed at most once, after all removals, when any checked layer
                // required it.
                if (Map != null)
                {
                    if (bNeedMapRefresh)
                    {
                        Map.Refresh();
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        private void BeginLabelEdit(object sender, KeyEventArgs e)
        {
            try
            {
                // LabelEdit stays false outside this method, so enabling it just before BeginEdit
                // is what lets the edit start; only the native SelectedNode is edited, and only
                // when its CanRename allows it.
                if (SelectedNodes.Length > 0)
                {
                    LayersTreeNodeBase lastNode = SelectedNode as LayersTreeNodeBase;

                    if (lastNode != null && lastNode.CanRename)
                    {
                        LabelEdit = true;
                        lastNode.BeginEdit();
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }



        private void BeginDragDrop()
        {
            try
            {
                // Starts only when the native SelectedNode is a layer or group node; then every
                // selected node whose CanDrag allows it is packed into a List of
                // LayersTreeNodeBase, the data type that DragOver and DragDrop look for.
                if (SelectedNode is LayersTreeNodeLayerGroup || SelectedNode is LayersTreeNodeLayer)
                {
                    List<LayersTreeNodeBase> treeNodeList = new List<LayersTreeNodeBase>();

                    foreach (TreeNode node in SelectedNodes)
                    {
                        LayersTreeNodeBase nodeBase = node as LayersTreeNodeBase;

                        if (nodeBase.CanDrag)
                        {
                            if (node is LayersTreeNodeLayerGroup)
                            {
                                treeNodeList.Add(node as LayersTreeNodeLayerGroup);
                            }
                            else if (node is LayersTreeNodeLayer)
                            {
                                treeNodeList.Add(node as LayersTreeNodeLayer);
                            }
                        }
                    }

                    if (treeNodeList.Count > 0)
                    {
                        // DoDragDrop runs a modal loop and returns only after the drop or
                        // cancellation, so the drag-over and drop handlers run before this call
                        // returns.
                        this.DoDragDrop(treeNodeList, DragDropEffects.Move);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        private void LayerTree_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag begins once the left-button cursor moves more than half a row height from the
            // mouse-down point. Example: ItemHeight 20 gives a threshold of 10 by integer
            // division; a move of (6, 9) has distance about 10.8 and starts the drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && DragNodeEnabled)
            {
                int xDelta, yDelta;
                double distance;
                Point currentPoint = e.Location;
                xDelta = currentPoint.X - m_mouseDownPosition.X;
                yDelta = e.Location.Y - m_mouseDownPosition.Y;
                distance = Math.Sqrt(xDelta * xDelta + yDelta * yDelta);

                if (distance > this.ItemHeight / 2 && this.SelectedNode != null)
                {
                    BeginDragDrop();
                }
            }
        }

        /// <summary>
        /// 位置节点列表中的节点是否已经包含目标节点
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool IsDragNodesContainsTargetNode(List<LayersTreeNodeBase> nodes)
        {
            // True when the current drop target lies inside any dragged node's subtree, meaning a
            // group would be dropped into itself or its descendants.
            LayersTreeNodeBase dragNode = null;
            for (int i = 0; i < nodes.Count; i++)
            {
                dragNode = nodes[i];
                if (IsDragNodeContainsTargetNode(dragNode, m_dragDropTagartNode))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsDragNodeContainsTargetNode(TreeNode dragNode, TreeNode targetNode)
        {
            // Checks direct children first and then recurses, so a target at any depth below
            // dragNode is found.
            if (dragNode.Nodes.Count > 0)
            {
                if (dragNode.Nodes.Contains(targetNode))
                {
                    return true;
                }

                for (int i = 0; i < dragNode.Nodes.Count; i++)
                {
                    if (IsDragNodeContainsTargetNode(dragNode.Nodes[i], targetNode))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 执行拖把Drop操作
        /// </summary>
        /// <param name="nodes"></param>
        private void DoDrop(List<LayersTreeNodeBase> nodes)
        {
            // Validates the drop, then picks a move helper from where the dragged layers come from
            // (the root list or a group, judged by the first node) and where the target is: null
            // meaning the top of the tree, a group row, or a layer row. Afterwards the moved nodes
            // become the selection with AfterSelect suppressed, and the map is refreshed unless
            // the first moved layer cannot show.
            try
            {
                //若拖到的节点为空，则取消操作。
                bool needCancel = false;
                // The drop is cancelled for an empty list, a target among the dragged nodes, a
                // target that is neither a layer nor a group node, or a mosaic target; the dragged
                // nodes are then reselected unchanged.
                if (nodes == null || nodes.Count < 1)
                {
                    needCancel = true;
                }
                else if (nodes.Contains(m_dragDropTagartNode))
                {
                    //不在自己身上进行拖动
                    needCancel = true;
                }
                else if (m_dragDropTagartNode != null)
                {
                    if (!(m_dragDropTagartNode is LayersTreeNodeLayerGroup) && !(m_dragDropTagartNode is LayersTreeNodeLayer))
                    {
                        needCancel = true;
                    }
                    else if (m_dragDropTagartNode is LayersTreeNodeLayerMosaic || m_dragDropTagartNode is LayersTreeNodeMosaicNormalLayer)
                    {
                        needCancel = true;
                    }
                }

                //若拖的图层组中包含目标节点，则取消操作。
                if (!needCancel && IsDragNodesContainsTargetNode(nodes))
                {
                    needCancel = true;
                }

                if (needCancel)
                {
                    this.SelectedNodes = nodes.ToArray();
                    this.Invalidate();
                    return;
                }


                List<TreeNode> resultSelectedNodes = new List<TreeNode>();


                // Only the first node decides the source group; the helpers treat all dragged
                // nodes as coming from it, which AddSelectedNode's same-parent rule normally
                // ensures.
                LayersTreeNodeBase firstNode = nodes[0];

                //movesrcgroup
                LayerGroup moveSrcGroup = null;

                if (firstNode is LayersTreeNodeLayerGroup)
                {
                    moveSrcGroup = (firstNode as LayersTreeNodeLayerGroup).LayerGroup.ParentGroup;
                }
                else
                {
                    moveSrcGroup = firstNode.Layer.ParentGroup;
                }

                // Source is the root list: the layers go into a group target, after the target
                // inside the target's parent group, or to a new position within the root list.
                if (moveSrcGroup == null)
                {
                    //将未分组的拖到图层组或图层上

                    LayersTreeNodeLayerGroup tempParentNode = null;
                    if (m_dragDropTagartNode != null && m_dragDropTagartNode.Parent != null)
                    {
                        tempParentNode = m_dragDropTagartNode.Parent as LayersTreeNodeLayerGroup;
                    }
                    // The drop goes into a group when the cursor was on the upper half of its row,
                    // or on the lower half while it is expanded, since the next row is then its
                    // first child. On the lower half of a collapsed group the layers go after it.
                    bool isDroppedInGroupNode = !m_isDragOnNodeButtom || (m_isDragOnNodeButtom && m_dragDropTagartNode.IsExpanded);
                    if (m_dragDropTagartNode is LayersTreeNodeLayerGroup && isDroppedInGroupNode == true)
                    {
                        this.MoveNodeFromLayersToGroup(nodes, m_dragDropTagartNode as LayersTreeNodeLayerGroup, 0, resultSelectedNodes);
                    }
                    else if (tempParentNode != null)
                    {
                        // One past the target's position places the dragged layers directly after
                        // it within its group.
                        int groupindex = tempParentNode.Nodes.IndexOf(m_dragDropTagartNode) + 1;
                        this.MoveNodeFromLayersToGroup(nodes, tempParentNode, groupindex, resultSelectedNodes);
                    }
                    else
                    {
                        this.ChangeIndexInLayers(nodes, resultSelectedNodes);
                    }
                }
                else
                {
                    // A null target is the insert-at-top position, so grouped layers go back to
                    // the root list.
                    if (m_dragDropTagartNode == null)
                    {
                        this.MoveBackToLayers(nodes, moveSrcGroup, resultSelectedNodes);
                    }
                    else if (m_dragDropTagartNode is LayersTreeNodeLayerGroup)
                    {
                        bool isDroppedInGroupNode = !m_isDragOnNodeButtom || (m_isDragOnNodeButtom && m_dragDropTagartNode.IsExpanded);
                        if (isDroppedInGroupNode == true)
                        {
                            LayersTreeNodeLayerGroup dragToGroupNode = m_dragDropTagartNode as LayersTreeNodeLayerGroup;
                            if (dragToGroupNode != null)
                            {
                                LayerGroup dragToLayerGroup = dragToGroupNode.LayerGroup;
                                // A different group that accepts drops receives the layers;
                                // dropping onto the source group itself, or a group whose
                                // CanDropIn is false, goes to ChangeIndexInGroup with that group
                                // instead.
                                if (dragToLayerGroup != moveSrcGroup && dragToGroupNode.CanDropIn)
                                {
                                    this.MoveToOtherGroup(nodes, m_dragDropTagartNode as LayersTreeNodeLayerGroup, resultSelectedNodes);
                                }
                                else
                                {
                                    this.ChangeIndexInGroup(nodes, (m_dragDropTagartNode as LayersTreeNodeLayerGroup), resultSelectedNodes);
                                }
                            }
                        }
                        else
                        {
                            LayersTreeNodeLayerGroup parentNode = m_dragDropTagartNode.Parent as LayersTreeNodeLayerGroup;
                            if (parentNode != null)
                            {
                                if (parentNode.LayerGroup != moveSrcGroup)
                                {
                                    // The target's parent is another group, so the layers are
                                    // moved there right after the target row.
                                    MoveToOtherGroupByIndex(nodes, moveSrcGroup, parentNode, resultSelectedNodes);
                                }
                                else
                                {
                                    this.ChangeIndexInGroup(nodes, parentNode, resultSelectedNodes);
                                }
                            }
                            else
                            {
                                this.MoveBackToLayers(nodes, moveSrcGroup, resultSelectedNodes);
                            }
                        }
                    }
                    else if (m_dragDropTagartNode is LayersTreeNodeLayer)
                    {
                        // A root-level layer target moves grouped layers back to the root list
                        // next to it.
                        if (m_dragDropTagartNode.Level == 0)
                        {
                            this.MoveBackToLayers(nodes, moveSrcGroup, resultSelectedNodes);
                        }
                        else
                        {
                            LayersTreeNodeLayerGroup parentNode = m_dragDropTagartNode.Parent as LayersTreeNodeLayerGroup;
                            if (parentNode != null)
                            {
                                if (parentNode.LayerGroup != moveSrcGroup)
                                {
                                    if (m_isDragOnNodeButtom && m_dragDropTagartNode.IsExpanded)
                                    {
                                        this.ChangeIndexInGroup(nodes, parentNode, resultSelectedNodes);
                                    }
                                    else
                                    {
                                        this.MoveToOtherGroup(nodes, parentNode, resultSelectedNodes);
                                    }
                                }
                                else
                                {
                                    this.ChangeIndexInGroup(nodes, parentNode, resultSelectedNodes);
                                }
                            }
                        }
                    }
                }



                // The target is cleared before reselection so the next paint no longer draws the
                // drop indicator.
                m_dragDropTagartNode = null;



                // AfterSelect is suppressed while the moved nodes are assigned, so the list built
                // from resultSelectedNodes is kept as it is.
                this.m_onlyRecordSelectNode = true;
                this.SelectedNodes = resultSelectedNodes.ToArray();
                this.m_onlyRecordSelectNode = false;

                this.Invalidate();


                bool needRefresh = true;
                // No refresh when the first moved layer is hidden, outside its visible scale
                // range, or both its new parent group and its source group are hidden.
                if (!firstNode.Layer.IsVisible || !firstNode.Layer.IsVisibleScale(firstNode.Map.Scale)
                    || (firstNode.Layer.ParentGroup != null && !(firstNode.Layer.ParentGroup.IsVisible)
                    && moveSrcGroup != null && !moveSrcGroup.IsVisible))
                {
                    needRefresh = false; ;
                }

                //对于是图层组的节点，忽略掉对空图层组的考虑
                if (firstNode.Type == LayersTreeNodeDataType.LayerGroup && (firstNode.Layer as LayerGroup).Count == 0)
                {

                    needRefresh = false;
                }

                if (needRefresh)
                {
                    Map.Refresh();
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }



        /// <summary>
        /// 移动到其他图层组当前对象引用的节点之后的位置，若没有则为第一个位置
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="moveSrcGroup"></param>
        /// <param name="targetNode"></param>
        /// <param name="resultNodes"></param>
        private void MoveToOtherGroupByIndex(List<LayersTreeNodeBase> nodes, LayerGroup moveSrcGroup, LayersTreeNodeLayerGroup targetNode, List<TreeNode> resultNodes)
        {
            // Inserts the layers into targetNode's group right after m_dragDropTagartNode, or at 0
            // when that node is not one of its children, capped at the child count. Layers are
            // moved last-first to one fixed index so they end in their original order, and each
            // pass records the group's child at that index as a node to select.
            LayerGroup dstLayerGroup = targetNode.LayerGroup;
            int nodeIndex = targetNode.Nodes.IndexOf(m_dragDropTagartNode);
            int targetIndex = (nodeIndex != -1) ? nodeIndex + 1 : 0;

            targetIndex = targetIndex > targetNode.Nodes.Count - 1 ? targetNode.Nodes.Count : targetIndex;


            Layer currentLayer = null;

            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                currentLayer = nodes[i].Layer;

                moveSrcGroup.Moveout(currentLayer, false);

                dstLayerGroup.Insert(targetIndex, currentLayer);

                resultNodes.Add(targetNode.Nodes[targetIndex]);
            }

        }
        /// <summary>
        /// 移动到其他图层组
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="groupNode"></param>
        /// <param name="resultNodes"></param>
        private void MoveToOtherGroup(List<LayersTreeNodeBase> nodes, LayersTreeNodeLayerGroup groupNode, List<TreeNode> resultNodes)
        {
            // Moves each layer out of its own parent group and inserts it at position 0 of the
            // destination, last node first, so the dragged block keeps its order at the top of the
            // group. DoDrop reaches this only when the first dragged node has a parent group.
            LayerGroup dstLayerGroup = groupNode.LayerGroup;
            Layer currentLayer = null;
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                currentLayer = nodes[i].Layer;

                LayerGroup srcGroup = nodes[i] is LayersTreeNodeLayerGroup
                    ? (nodes[i] as LayersTreeNodeLayerGroup).LayerGroup.ParentGroup
                    : currentLayer.ParentGroup;
                srcGroup.Moveout(currentLayer, false);

                dstLayerGroup.Insert(0, currentLayer);

                resultNodes.Add(groupNode.Nodes[0]);
            }
        }

        /// <summary>
        /// 将图层移动回级别为1的图层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="moveSrcGroup"></param>
        /// <param name="resultNodes"></param>
        private void MoveBackToLayers(List<LayersTreeNodeBase> nodes, LayerGroup moveSrcGroup, List<TreeNode> resultNodes)
        {
            // Computes one root index: the target's root position, or 0 when the target is null or
            // not a root node, plus one unless m_insertAtTop, capped at the root count. Example:
            // target at root index 1 without the top flag gives 2, and layers [A, B] are placed B
            // first, then A, both at 2, ending as A, B.
            int moveTotalIndex = Nodes.IndexOf(m_dragDropTagartNode);
            moveTotalIndex = moveTotalIndex == -1 ? 0 : moveTotalIndex;

            if (!this.m_insertAtTop)
            {
                moveTotalIndex++;
            }

            moveTotalIndex = moveTotalIndex > Nodes.Count - 1 ? Nodes.Count : moveTotalIndex;


            Layer currentLayer = null;

            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                currentLayer = nodes[i].Layer;

                moveSrcGroup.Moveout(currentLayer, false);

                // MoveBackLayerFromGroup puts a layer that has just been moved out of its group
                // into the root list at the given index.
                m_map.Layers.MoveBackLayerFromGroup(moveTotalIndex, currentLayer);

                resultNodes.Add(Nodes[moveTotalIndex]);
            }
        }

        /// <summary>
        /// 同级位置更换
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="resultNodes"></param>
        private void ChangeIndexInLayers(List<LayersTreeNodeBase> nodes, List<TreeNode> resultNodes)
        {
            // The layers leave the root list before the target's index is read, so the index
            // already reflects the shifted positions. Example: [A, B, C, D] with A dropped below
            // C: after removal [B, C, D], C sits at 1, the insert index is 2, giving [B, C, A, D].
            this.RemoveNodesFromLayers(nodes);

            int currentIndex = Nodes.IndexOf(m_dragDropTagartNode);
            currentIndex = currentIndex == -1 ? 0 : currentIndex;
            if (!m_insertAtTop)
            {
                currentIndex++;
            }

            currentIndex = currentIndex > Nodes.Count - 1 ? Nodes.Count : currentIndex;

            Layer currentLayer = null;
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                currentLayer = nodes[i].Layer;

                m_map.Layers.MoveBackLayerFromGroup(currentIndex, currentLayer);

                resultNodes.Add(Nodes[currentIndex]);
            }
        }

        /// <summary>
        /// 图层组中同级位置交换
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="resultNodes"></param>
        private void ChangeIndexInGroup(List<LayersTreeNodeBase> nodes, LayersTreeNodeLayerGroup parentGroupNode, List<TreeNode> resultNodes)
        {
            // Same order of steps as ChangeIndexInLayers but within one group: layers are moved
            // out first, the target's position is read from the group node, and they are
            // reinserted last-first one past it, or at 0 when the target is not a child of that
            // group.
            LayerGroup layerGroup = parentGroupNode.LayerGroup;

            RemoveNodesFromGroup(nodes, layerGroup);

            int nodeIndex = parentGroupNode.Nodes.IndexOf(m_dragDropTagartNode);
            int targetIndex = (nodeIndex != -1) ? nodeIndex + 1 : 0;

            targetIndex = targetIndex > parentGroupNode.Nodes.Count - 1 ? parentGroupNode.Nodes.Count : targetIndex;

            Layer currentLayer = null;

            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                currentLayer = nodes[i].Layer;

                layerGroup.Insert(targetIndex, currentLayer);

                resultNodes.Add(parentGroupNode.Nodes[targetIndex]);
            }
        }

        /// <summary>
        /// 从指定图层组中移出图层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="layerGroup"></param>
        private void RemoveNodesFromGroup(List<LayersTreeNodeBase> nodes, LayerGroup layerGroup)
        {
            // Moveout is called with false for every dragged layer, before any reinsertion.
            foreach (var node in nodes)
            {
                layerGroup.Moveout(node.Layer, false);
            }
        }

        /// <summary>
        /// 从图层移动到图层组里面
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="groupNode"></param>
        /// <param name="index"></param>
        /// <param name="resultNodes"></param>
        private void MoveNodeFromLayersToGroup(List<LayersTreeNodeBase> nodes, LayersTreeNodeLayerGroup groupNode, int index, List<TreeNode> resultNodes)
        {

            // A snapshot cannot be dropped onto a snapshot: when the target is a snapshot and any
            // dragged node is one, nothing moves and no nodes are selected.
            if (m_dragDropTagartNode is LayersTreeNodeLayerSnapshot)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i] is LayersTreeNodeLayerSnapshot)
                    {
                        return;
                    }
                }
            }


            // The layers leave the root list before the group insert, so each layer sits in only
            // one collection at a time.
            this.RemoveNodesFromLayers(nodes);

            AddLayerToGroup(nodes, groupNode, index, resultNodes);


        }


        private static void AddLayerToGroup(List<LayersTreeNodeBase> nodes, LayersTreeNodeLayerGroup groupNode, int index, List<TreeNode> resultNodes)
        {
            // A negative index becomes 0. An index past the group's count appends with Add;
            // otherwise layers are inserted last-first at the same index so they keep their order.
            // Each pass records a group child as a node to select.
            LayerGroup layerGroup = groupNode.LayerGroup;

            if (index < 0)
            {
                index = 0;
            }
            if (index > layerGroup.Count)
            {
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    layerGroup.Add(nodes[i].Layer);

                    resultNodes.Add(groupNode.Nodes[nodes.Count - 1]);
                }
                return;
            }

            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                layerGroup.Insert(index, nodes[i].Layer);

                resultNodes.Add(groupNode.Nodes[index]);
            }
        }

        /// <summary>
        /// 将组件节点从图层中移除
        /// </summary>
        /// <param name="nodes"></param>
        private void RemoveNodesFromLayers(List<LayersTreeNodeBase> nodes)
        {
            foreach (var node in nodes)
            {
                // RemoveLayerForMove takes each layer out of the root list in preparation for
                // reinsertion elsewhere.
                m_map.Layers.RemoveLayerForMove(node.Layer);
            }
        }

        /// <summary>
        /// 执行WorkspaceTree 拖动 dataset的进入操作
        /// </summary>
        /// <param name="dragData"></param>
        private void DoDrapWithDataset(WorkspaceTreeDragData dragData)
        {

            // Adds layers for datasets dragged from the workspace tree. With a target below root
            // level, layers are created with Layer.CreateLayer and inserted into the target's
            // parent group right after it; otherwise datasets go into the root list at 0 when
            // inserting at top, or after the target. A null target without the top flag gives
            // IndexOf -1, plus one, so index 0.
            if (ObjectsToolkit.IsDatasetType(dragData.DataType))
            {
                List<Dataset> datasetList = dragData.Data as List<Dataset>;
                if (datasetList != null)
                {
                    Layers layers = Map.Layers;
                    int index = -1;
                    TreeNodeCollection tnc = null;
                    if (m_dragDropTagartNode != null && m_dragDropTagartNode.Level > 0)
                    {
                        LayersTreeNodeBase parentTreeNode = m_dragDropTagartNode.Parent as LayersTreeNodeBase;
                        LayerGroup layerGroup = parentTreeNode.GetData() as LayerGroup;

                        index = parentTreeNode.Nodes.IndexOf(m_dragDropTagartNode) + 1;

                        // Inserting last-first at one index keeps the datasets in dragged order.
                        // Example: [D1, D2] at index 3 gives D1 at 3 and D2 at 4.
                        for (int i = datasetList.Count - 1; i > -1; i--)
                        {
                            Layer layer = Layer.CreateLayer(datasetList[i]);

                            layerGroup.Insert(index, layer);
                        }


                        tnc = parentTreeNode.Nodes;
                    }
                    else
                    {
                        index = Nodes.IndexOf(m_dragDropTagartNode);
                        index = m_insertAtTop ? 0 : index + 1;

                        for (int i = datasetList.Count - 1; i > -1; i--)
                        {
                            layers.Insert(index, datasetList[i]);
                        }
                        tnc = this.Nodes;
                    }

                    // The new nodes are read from the collection at index onward, relying on the
                    // layer-added handler having created them at the insertion positions.
                    TreeNode[] insertedNodes = new TreeNode[datasetList.Count];

                    TreeNode[] orgNodes = new TreeNode[tnc.Count];
                    tnc.CopyTo(orgNodes, 0);
                    Array.Copy(orgNodes, index, insertedNodes, 0, insertedNodes.Length);


                    this.SelectedNodes = insertedNodes;


                    m_dragDropTagartNode = null;
                    Map.Refresh();
                    this.Focus();
                    this.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// 结束拖拽
        /// </summary>
        /// <param name="e"></param>
        private void LayerTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //Tag中存放被拖动元素的相关信息
                if (e.Data.GetDataPresent(typeof(List<LayersTreeNodeBase>)))
                {
                    List<LayersTreeNodeBase> nodes = e.Data.GetData(typeof(List<LayersTreeNodeBase>)) as List<LayersTreeNodeBase>;
                    // Sorting by sibling Index puts the dragged nodes in tree order whatever order
                    // they were selected in, which the last-first insertion loops need to keep
                    // that order after the move.
                    nodes.Sort(new NodeBaseComparer());
                    this.DoDrop(nodes);
                }
                else if (e.Data.GetDataPresent(typeof(WorkspaceTreeDragData)))
                {
                    WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                    DoDrapWithDataset(dragData);
                }

                // Both drag fields are reset after every drop, whichever branch ran, so a stale
                // target or top flag cannot affect the next drag or paint.
                m_dragDropTagartNode = null;
                m_insertAtTop = false;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }

        private class NodeBaseComparer : IComparer<LayersTreeNodeBase>
        {
            /// <summary>
            /// Compares sibling positions only; nodes from different levels are ordered by their
            /// Index within their own parents. Index values are small nonnegative positions, so the
            /// subtraction does not overflow.
            /// </summary>
            public int Compare(LayersTreeNodeBase x, LayersTreeNodeBase y)
            {
                return x.Index - y.Index;
            }
        }

        enum LayerDropType
        {
            None,
            /// <summary>
            /// 图层拖动到图层组
            /// </summary>
            LayersToGroup,
            /// <summary>
            /// 图层组拖动到图层
            /// </summary>
            GroupToLayers,
            /// <summary>
            /// 图层组拖动到图层组中
            /// </summary>
            GroupToGroup,
            /// <summary>
            /// 图层内容器
            /// </summary>
            InnerLayers,
            /// <summary>
            /// 图层组内容器
            /// </summary>
            InnerGroup
        }

        /// <summary>
        /// 使无效的拖动线还原成有效的线
        /// </summary>
        private DragDropEffects InvalidDropLine()
        {
            // Recomputes the drop target under the cursor on each DragOver and returns the effect
            // to show. It scrolls neighbouring rows into view, opens or closes a group once when
            // the cursor reaches its plus/minus box, and decides between insert-at-top, drop on
            // the upper half and drop on the lower half. Only rows whose state changed are
            // invalidated. Returns Move over a node and None elsewhere.
            bool oldInsertAtTopValue = m_insertAtTop;
            LayersTreeNodeBase oldDragDropTargetNode = m_dragDropTagartNode;

            m_insertAtTop = false;


            DragDropEffects dragEffect = DragDropEffects.None;


            try
            {
                Point point = this.PointToClient(Cursor.Position);
                TreeViewHitTestInfo info = this.HitTest(point);
                LayersTreeNodeBase targetTreeNode = null;

                if (info.Node != null)
                {

                    // EnsureVisible on the rows before and after the hovered one scrolls the tree
                    // when the cursor nears its top or bottom edge during a drag.
                    if (info.Node.NextVisibleNode != null)
                    {
                        info.Node.NextVisibleNode.EnsureVisible();
                    }

                    if (info.Node.PrevVisibleNode != null)
                    {
                        info.Node.PrevVisibleNode.EnsureVisible();
                    }

                    targetTreeNode = info.Node as LayersTreeNodeBase;
                }

                if (targetTreeNode == null)
                {
                    return DragDropEffects.None;
                }

                // _isMouseOnPlusMinus makes the toggle happen once per entry into the box; without
                // it every DragOver event over the box would expand and collapse the group again.
                if (info.Location == TreeViewHitTestLocations.PlusMinus)
                {
                    if (_isMouseOnPlusMinus == false && targetTreeNode is LayersTreeNodeLayerGroup)
                    {
                        info.Node.Toggle();
                    }
                    _isMouseOnPlusMinus = true;
                }
                else
                {
                    _isMouseOnPlusMinus = false;
                }

                TreeNodeCollection nodes = targetTreeNode.Parent == null ? this.Nodes : targetTreeNode.Parent.Nodes;


                if (targetTreeNode != null)
                {
                    // Insert-at-top applies only to a node that is first among its siblings or
                    // whose previous sibling is not visible, and only within 5 pixels of its top
                    // edge. Example: top at y 40 and cursor at y 43 differ by 3, so the flag is
                    // set.
                    if (targetTreeNode.Index == 0 || !(nodes[targetTreeNode.Index - 1].IsVisible))
                    {
                        if (System.Math.Abs(point.Y - targetTreeNode.Bounds.Top) < 5)
                        {
                            m_insertAtTop = true;
                        }
                    }
                }

                bool needRepaint = false;

                // The target is replaced when the top flag changes or the hovered node changes.
                // With the top flag the target becomes null, which OnPaint draws as a line at y 0
                // and DoDrop treats as the top of the root list, even when the hovered node is the
                // first child of a group.
                if (m_insertAtTop != oldInsertAtTopValue || (!m_insertAtTop && targetTreeNode != null && !Object.ReferenceEquals(oldDragDropTargetNode, targetTreeNode)))
                {
                    needRepaint = true;

                    //如果插入到第一个，则将该值置为null
                    m_dragDropTagartNode = m_insertAtTop ? null : targetTreeNode;
                }

                if (m_dragDropTagartNode != null)
                {
                    bool wasDroppedInButtom = m_isDragOnNodeButtom;
                    Rectangle bounds = m_dragDropTagartNode.Bounds;
                    // The bottom half spans the full control width. Example: a row at y 60 with
                    // height 20 gives a rectangle from y 70 with height 10.
                    var bottomRectangle = new Rectangle(0, bounds.Y + (bounds.Height / 2), this.Width, bounds.Height / 2);
                    m_isDragOnNodeButtom = bottomRectangle.Contains(point);

                    if (m_isDragOnNodeButtom != wasDroppedInButtom)
                    {
                        needRepaint = true;
                    }
                }

                if (needRepaint)
                {

                    // Repaint strips are two rows tall starting at a node's top, covering its row
                    // and the row after it; with the top flag a single-row strip at the current
                    // top is added.
                    int itemHeight = this.Nodes[0].Bounds.Height;
                    Rectangle theBounds = new Rectangle(0, 0, this.Width, itemHeight * 2);

                    //重绘前一个节点

                    if (oldDragDropTargetNode != null)
                    {
                        theBounds.Y = oldDragDropTargetNode.Bounds.Y;
                        this.Invalidate(theBounds);
                    }

                    //重绘当前节点
                    if (targetTreeNode != null)
                    {
                        theBounds.Y = targetTreeNode.Bounds.Y;
                        this.Invalidate(theBounds);
                    }

                    if (m_insertAtTop)
                    {
                        theBounds.Height = itemHeight;

                        this.Invalidate(theBounds);
                    }
                }

                dragEffect = (targetTreeNode != null || m_insertAtTop) ? DragDropEffects.Move : DragDropEffects.None;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

            return dragEffect;
        }

        private void LayerTree_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Nodes dragged within this tree are accepted outright; anything else is refused
                // unless it carries workspace-tree data of a dataset type, and refused drags also
                // skip the target computation.
                bool acceptDrop = e.Data.GetDataPresent(typeof(List<LayersTreeNodeBase>));

                //在将真实的工作空间树中的节点用到由图层树控件生成的拖动数据进行判断，防止从工作空间树拖过来的类型被退回
                if (!acceptDrop)
                {
                    WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                    if (dragData != null)
                    {
                        acceptDrop = ObjectsToolkit.IsDatasetType(dragData.DataType);
                    }
                }

                if (acceptDrop)
                {
                    e.Effect = InvalidDropLine();
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }



        private void LayerTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click on an unselected node first makes it the only selection so the
                    // menu acts on it; a right click inside a multi-selection keeps that
                    // selection.
                    if (!this.SelectedNodesList.Contains(e.Node))
                    {
                        this.SelectedNodes = new TreeNode[] { e.Node };
                    }

                    LayersTreeNodeBase layersTreeNodeBase = e.Node as LayersTreeNodeBase;
                    LayersTreeNodeDataType type = LayersTreeNodeDataType.Unknown;

                    if (layersTreeNodeBase != null)
                    {
                        type = layersTreeNodeBase.Type;
                    }

                    // The menu is chosen by node type, with Unknown for nodes that are not
                    // LayersTreeNodeBase. A BeforeNodeContextMenuStripShow subscriber may swap it;
                    // a swap to null shows nothing, while no swap shows the registered menu if one
                    // exists.
                    ContextMenuStrip menuStrip = null;
                    if (m_contextMenus.ContainsKey(type))
                    {
                        menuStrip = m_contextMenus[type];
                    }

                    BeforeNodeContextMenuStripShowEventArgs args = new BeforeNodeContextMenuStripShowEventArgs(
                    layersTreeNodeBase, menuStrip);

                    if (BeforeNodeContextMenuStripShow != null)
                    {
                        BeforeNodeContextMenuStripShow(this, args);
                    }

                    if (args.IsContextMenuStripChanged)
                    {
                        if (args.ContextMenuStrip != null)
                        {

                            args.ContextMenuStrip.Show(this, e.X, e.Y);
                        }
                    }
                    else
                    {
                        if (m_contextMenus.ContainsKey(type))
                        {
                            m_contextMenus[type].Show(this, e.X, e.Y);
                        }
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    this.m_isOnButton = false;

                    // Icon clicks count only on a node that is already selected, so the first
                    // click on a node just selects it.
                    if ((e.Node is LayersTreeNodeBase) && this.SelectedNodesList.Contains(e.Node))
                    {
                        LayersTreeNodeBase currentNode = (e.Node as LayersTreeNodeBase);

                        #region 处理图标点击

                        TreeIconTypes iconType = currentNode.HitTest(e.X);

                        if (iconType != TreeIconTypes.None)
                        {
                            BeforeLayersTreeIconClickEventArgs beforeIconEventArgs = new BeforeLayersTreeIconClickEventArgs(currentNode, iconType);
                            if (BeforeIconClick != null)
                            {
                                BeforeIconClick(this, beforeIconEventArgs);
                            }

                            BeforeIconClickEventArgs beforeIconEventArgs2 = new BeforeIconClickEventArgs(currentNode, iconType, false);
                            if (BeforeTreeIconClick != null)
                            {
                                BeforeTreeIconClick(this, beforeIconEventArgs2);
                            }

                            // Either the obsolete or the current before-click event can cancel.
                            // MouseClickXPosition then decides whether the x position hit a
                            // button, which both gates AfterTreeIconClick and tells OnMouseUp to
                            // keep the selection.
                            if (!beforeIconEventArgs.Cancel && !beforeIconEventArgs2.Cancel)
                            {
                                this.m_isOnButton = currentNode.MouseClickXPosition(e.X);

                                if (this.m_isOnButton)
                                {
                                    if (AfterTreeIconClick != null)
                                    {
                                        AfterIconClickEventArgs args = new AfterIconClickEventArgs(currentNode, iconType);
                                        AfterTreeIconClick(this, args);
                                    }
                                }
                            }
                        }

                        #endregion
                    }

                    if (e.Node is LayersTreeNodeDisplayBandIndex)
                    {
                        LayersTreeNodeDisplayBandIndex node = e.Node as LayersTreeNodeDisplayBandIndex;
                        // The click point is shifted left by the icons' width so HitTest reports
                        // the label area. When it lands on the label, the node's combo box is
                        // placed over the label just after the icons and hosted until the next
                        // mouse-down removes it.
                        int width = node.CalcIconsWidth();




                        Point p = e.Location;
                        p.X -= width;

                        TreeViewHitTestInfo info = this.HitTest(p);


                        if (info.Location == TreeViewHitTestLocations.Label)
                        {
                            node.ComboBox.Location = new Point(node.Bounds.X + width, node.Bounds.Y - 1);
                            this.Controls.Add(node.ComboBox);
                            m_currentComboBox = node.ComboBox;
                        }
                    }

                }

            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {

            try
            {
                // Completes a plain left click: unless the click hit an icon button, was a double
                // click or began on a plus/minus box, and when neither Ctrl nor Shift is held, the
                // clicked node becomes the only selection.
                if (!m_isOnButton
                    && e.Button == MouseButtons.Left
                    && m_isDoubleClick == false
                    && m_inPlusMin == false)
                {
                    TreeNode nd = this.GetNodeAt(e.Location);
                    if (nd != null)
                    {
                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control &&
                            (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                        {
                            if (!this.SelectedNodesList.Contains(nd) || this.SelectedNodesList.Count != 1)
                            {
                                // Mouse-down leaves a selection unchanged and raises nothing when
                                // the pressed node was already part of it, so a press on one node
                                // of a multi-selection can still drag them all. Here that case is
                                // narrowed to one node and SelectionChanged is raised; a node that
                                // was the only selection is left as it is.
                                bool bNeedCallSelectionChangedEvent = this.SelectedNodesList.Contains(nd) &&
                                   (!(this.SelectedNodesList.Count == 1));
                                SingleSelect(nd);

                                if (bNeedCallSelectionChangedEvent)
                                {
                                    ExecuteSelectedNodesChangedEvent();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // The press position is stored for drag detection in LayerTree_MouseMove, and any
                // hosted combo box is removed before the click is processed.
                m_mouseDownPosition = e.Location;

                if (m_currentComboBox != null)
                {
                    this.Controls.Remove(m_currentComboBox);
                    m_currentComboBox = null;
                }

                // The double-click flag is read by OnMouseUp, which then leaves the selection
                // alone; double clicks also skip the selection logic below.
                if (e.Clicks == 2)
                {
                    this.m_isDoubleClick = true;
                }
                else
                {
                    this.m_isDoubleClick = false;
                }

                if (e.Button == MouseButtons.Left && e.Clicks != 2)
                {
                    TreeViewHitTestInfo info = this.HitTest(e.Location);
                    TreeNode node = this.GetNodeAt(e.Location);
                    if (info.Location == TreeViewHitTestLocations.PlusMinus)
                    {
                        m_inPlusMin = true;
                        SetMouseDownPlusMinus(node);
                    }
                    else
                    {
                        m_inPlusMin = false;
                        MouseDownSelect(info, node, e);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 鼠标点击选择节点，如果是针对已选择的节点则直接返回false
        /// </summary>
        /// <param name="info"></param>
        /// <param name="node"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool MouseDownSelectNode(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            // Without modifiers a press on an unselected node selects only that node; a press on a
            // selected node changes nothing and returns false so no SelectionChanged is raised
            // until OnMouseUp decides. With Ctrl or Shift, SetMouseDownMultiSelect handles the
            // press.
            bool needCallSelectionChangedEvent = true;

            try
            {
                if (info.Location != TreeViewHitTestLocations.PlusMinus)
                {
                    //按下Ctrl键则进行多选
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control &&
                        (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        if (!SelectedNodesList.Contains(node))
                        {
                            SingleSelect(node);
                        }
                        else
                        {
                            needCallSelectionChangedEvent = false;
                        }
                    }
                    else
                    {
                        SetMouseDownMultiSelect(node);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

            return needCallSelectionChangedEvent;
        }

        /// <summary>
        /// 鼠标点击时选择节点。
        /// </summary>
        /// <param name="info"></param>
        /// <param name="node"></param>
        /// <param name="e"></param>
        private void MouseDownSelect(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                // A press on empty space without modifiers clears the selection and the native
                // SelectedNode, and SelectionChanged then fires with an empty array.
                bool needCallSelectionChangedEvent = true;

                if (node != null)
                {
                    needCallSelectionChangedEvent = this.MouseDownSelectNode(info, node, e);
                }
                else
                {
                    //点击空白区域
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control &&
                        (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        ClearSelectedNodes();
                        SelectedNode = null;
                    }
                }

                if (needCallSelectionChangedEvent)
                {
                    ExecuteSelectedNodesChangedEvent();
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 判断选中节点是否为连续的同级节点。
        /// </summary>
        /// <param name="selectedNodes"></param>
        private bool JudgeSequence(List<TreeNode> selectedNodes)
        {
            // Treats the list as contiguous when no entry's Index falls outside the range spanned
            // by the first and last entries' indexes. Example: [2, 4, 3] gives range 2..4 and
            // true; [2, 5, 3] gives range 2..3 and 5 makes it false. Null or empty counts as
            // contiguous.
            bool bSorted = true;

            try
            {
                if (selectedNodes != null && selectedNodes.Count > 0)
                {
                    int nStart = Math.Min(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    int nEnd = Math.Max(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (selectedNodes[i].Index > nEnd || selectedNodes[i].Index < nStart)
                        {
                            bSorted = false;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

            return bSorted;
        }


        /// <summary>
        /// 在两节点间选择节点，且两节点都被选中。
        /// </summary>
        /// <param name="lastNode">比较靠近Nodes的起始节点或根节点的节点。</param>
        /// <param name="newNode">离lastNode较远的节点。</param>
        private void SelectNode(TreeNode lastNode, TreeNode newNode)
        {
            try
            {
                // Clears the selection, selects lastNode, then walks visible rows one step at a
                // time toward newNode, adding each. Rows under other parents are passed but stay
                // unselected, because AddSelectedNode admits only siblings of the first selected
                // node. Example: siblings at indexes 1 and 3 with an expanded 2 in between select
                // 1, 2 and 3.
                TreeNode ndStart = lastNode;
                TreeNode ndEnd = newNode;
                this.ClearSelectedNodes();
                this.ToggleNode(lastNode, true);
                if (ndStart.Parent == ndEnd.Parent)
                {
                    if (ndStart.Index < ndEnd.Index)
                    {
                        while (ndStart != ndEnd)
                        {
                            ndStart = ndStart.NextVisibleNode;
                            this.ToggleNode(ndStart, true);
                        }
                    }
                    else if (ndStart.Index > ndEnd.Index)
                    {
                        while (ndStart != ndEnd)
                        {
                            ndStart = ndStart.PrevVisibleNode;
                            this.ToggleNode(ndStart, true);
                        }
                    }
                }
                else//不在同一级中
                {
                    TreeNode tempStart = ndStart;
                    TreeNode tempEnd = ndEnd;
                    // For nodes under different parents, both are climbed to the shallower level
                    // and then up together until they share a parent, which tells whether newNode
                    // comes after lastNode on screen (walk down) or before it (walk up).
                    int level = Math.Min(tempStart.Level, tempEnd.Level);
                    //比较起点和终点所在父节点
                    for (; tempStart.Level > level; tempStart = tempStart.Parent) ;
                    for (; tempEnd.Level > level; tempEnd = tempEnd.Parent) ;
                    for (; tempStart.Parent != tempEnd.Parent; tempStart = tempStart.Parent, tempEnd = tempEnd.Parent) ;
                    if (tempStart.Index < tempEnd.Index)
                    {
                        ndStart = lastNode;
                        while (ndStart != newNode)
                        {
                            ndStart = ndStart.NextVisibleNode;
                            this.ToggleNode(ndStart, true);
                        }
                    }
                    else if (tempStart.Index == tempEnd.Index)
                    {
                        // Equal indexes after climbing mean one node lies inside the other's
                        // subtree, which SelectNodeInSameParent walks by comparing levels.
                        SelectNodeInSameParent(ndStart, ndEnd);
                    }
                    else if (tempStart.Index > tempEnd.Index)
                    {
                        ndStart = lastNode;
                        while (ndStart != newNode)
                        {
                            ndStart = ndStart.PrevVisibleNode;
                            this.ToggleNode(ndStart, true);
                        }
                    }

                }
                // The most recently added node becomes the native SelectedNode, which keeps the
                // keyboard focus at the moving end of the range.
                SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];

            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 两个节点起始节点不在同一级别时，设置同级别的节点选中。
        /// </summary>
        /// <param name="ndStart"></param>
        /// <param name="ndEnd"></param>
        private void SelectNodeInSameParent(TreeNode ndStart, TreeNode ndEnd)
        {
            try
            {
                // The start being shallower means the end lies below it on screen, so the walk
                // goes down; otherwise it goes up. Null steps are not added.
                if (ndStart.Level < ndEnd.Level)
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.NextVisibleNode;
                        if (ndStart != null)
                        {
                            this.ToggleNode(ndStart, true);
                        }
                    }
                }
                else
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.PrevVisibleNode;
                        if (ndStart != null)
                        {
                            this.ToggleNode(ndStart, true);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 分级查找节点。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool FindNode(TreeNode node, TreeNodeCollection nodes)
        {
            // Depth-first reference search that returns true when node is anywhere under nodes.
            // Used with Nodes to tell whether a selected node is still in the tree, and with a
            // node's children to tell whether the selection lies under it.
            bool bFind = false;
            try
            {
                if (node != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i] == node)
                        {
                            bFind = true;
                            break;
                        }
                        else if (nodes[i].Nodes.Count > 0 && FindNode(node, nodes[i].Nodes))
                        {
                            bFind = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
            return bFind;
        }

        /// <summary>
        /// 设置选中项为未选中
        /// </summary>
        private void ClearSelectedNodes()
        {
            // Restores each selected node to the tree's own colors and empties the list; the
            // native SelectedNode is left as it is, so callers set it themselves.
            try
            {
                foreach (TreeNode node in SelectedNodesList)
                {
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
                SelectedNodesList.Clear();
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            try
            {
                // Null is ignored in both directions; deselecting also restores the node's colors.
                if (bSelectNode && node != null)
                {
                    this.AddSelectedNode(node);
                }
                else if (node != null)
                {
                    SelectedNodesList.Remove(node);
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        #region "外部提供的函数"



        private void AddSelectedNode(TreeNode node)
        {
            try
            {
                // Admits a node only if it has the same parent as the first selected node, or any
                // node when the list is empty, which keeps a multi-selection among siblings; root
                // nodes all have a null parent and count as siblings. Other nodes are ignored
                // without error. Focused trees paint the system highlight colors, unfocused ones
                // the fixed background that OnLostFocus uses.
                if (!SelectedNodesList.Contains(node))
                {
                    //切换的节点和已选择的节点的有相同的父辈则
                    bool bNodeInSelectedPartner = true;
                    TreeNode firstNode;
                    if (SelectedNodesList.Count == 0)
                    {
                        firstNode = node;
                    }
                    else
                    {
                        firstNode = SelectedNodesList[0];
                    }
                    TreeNode currentNode = node;
                    if (firstNode == null && currentNode != null)
                    {
                        bNodeInSelectedPartner = true;
                    }
                    if (firstNode != null && currentNode != null)
                    {
                        if (firstNode.Parent == currentNode.Parent)
                        {
                            bNodeInSelectedPartner = true;
                        }
                        else
                        {
                            bNodeInSelectedPartner = false;
                        }
                    }
                    if (bNodeInSelectedPartner)
                    {
                        SelectedNodesList.Add(node);
                        if (this.Focused == false)
                        {
                            node.ForeColor = this.ForeColor;
                            node.BackColor = Color.FromArgb(212, 208, 200);
                        }
                        else
                        {
                            node.BackColor = SystemColors.Highlight;
                            node.ForeColor = SystemColors.HighlightText;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }

        #endregion

        private void SetMouseDownPlusMinus(TreeNode node)
        {
            try
            {
                // When the most recently selected node lies under the node whose box was pressed,
                // the selection moves to that node itself, whose children the box press can hide;
                // otherwise any selected descendants are deselected and SelectionChanged is
                // raised.
                if (SelectedNodesList.Count > 0 && FindNode(SelectedNodesList[SelectedNodesList.Count - 1], node.Nodes))
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(node);
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                    SelectedNode = node;
                }
                else
                {
                    ClearChildNodes(node);
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                    }
                }

            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        private void SingleSelect(TreeNode node)
        {
            try
            {
                // Empties the selection first. A single entry painted with both highlight colors
                // is cleared with recoloring; a single entry with neither highlight color is only
                // dropped from the list.
                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor == SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor != SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                {
                    SelectedNodesList.Clear();
                }

                // Changing the native SelectedNode lets AfterSelect rebuild the list from it. When
                // the node already is SelectedNode no AfterSelect will come, so it is added,
                // highlighted and announced here directly.
                if (SelectedNode != node)
                {
                    SelectedNode = node;
                }
                else
                {
                    SelectedNodesList.Add(node);
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                    }
                }

                // The repainted strip is widened by one icon width per icon so the node's icons
                // are redrawn together with its label.
                Rectangle tempRect = node.Bounds;
                if (node is LayersTreeNodeBase)
                {
                    tempRect.Width += ImageBuilder.IMAGEWIDTH * (node as LayersTreeNodeBase).GetIcons().Length;
                }

                this.Invalidate(tempRect);
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        private void SetMouseDownMultiSelect(TreeNode node)
        {
            try
            {
                //按下Ctrl键进行不连续多选。
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl toggles the node: an unselected node is added when nothing is selected
                    // or when it shares the first node's parent, while nodes under another parent
                    // are ignored; a selected node is removed. SelectedNode follows the newest
                    // remaining entry, or becomes null when none remain.
                    if (!SelectedNodesList.Contains(node))
                    {
                        if (SelectedNodesList.Count == 0)
                        {
                            ToggleNode(node, true);
                            SelectedNode = node;
                        }
                        else if (node.Parent == SelectedNodesList[0].Parent)
                        {
                            if (SelectedNodesList.Count == 1)
                            {
                                // A single previously selected node is repainted with highlight
                                // colors before the second node joins it.
                                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                            }
                            ToggleNode(node, true);
                            SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
                        }
                    }
                    else
                    {
                        ToggleNode(node, false);
                        if (SelectedNodesList.Count == 0)
                        {
                            SelectedNode = null;
                        }
                        else
                        {
                            SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
                        }
                    }
                }
                //按下Shift键进行连续多选。
                else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // Shift selects a range from the first selected node, which acts as the
                    // anchor, to the pressed node; with nothing selected, the range is just the
                    // pressed node.
                    if (SelectedNodesList.Count != 0)//如果还没有选择操作，则选择新节点，不能用选中节点的结合SelectedNode判断。
                    {
                        SelectNode(SelectedNodesList[0], node);
                    }
                    else
                    {
                        SelectNode(node, node);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }
        /// <summary>
        /// 键盘左键的响应事件：收缩节点。
        /// </summary>
        private void Collapse()
        {
            try
            {
                // With nothing selected, the top visible node is selected first. If the last
                // selected node is collapsed or childless, the selection moves to its parent, and
                // nothing changes at root level; otherwise its selected descendants are
                // deselected.
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(this.TopNode, true);
                    SelectedNode = this.TopNode;
                }
                if (!SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded
                    || SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count == 0)
                {
                    if (SelectedNodesList[SelectedNodesList.Count - 1].Parent != null)
                    {
                        TreeNode temp = SelectedNodesList[SelectedNodesList.Count - 1];
                        ClearSelectedNodes();
                        SelectedNodesList.Add(temp.Parent);
                        SelectedNodesList[0].BackColor = SystemColors.Highlight;
                        SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                    }
                }
                else
                {
                    if (SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded
                        && SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count > 0)
                    {
                        ClearChildNodes(SelectedNodesList[SelectedNodesList.Count - 1]);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 设置子节点为未选择状态
        /// </summary> 
        private void ClearChildNodes(TreeNode node)
        {
            try
            {
                // Recurses through the whole subtree, including collapsed branches, so no
                // descendant stays selected.
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (SelectedNodesList.Contains(node.Nodes[i]))
                    {
                        ToggleNode(node.Nodes[i], false);
                    }
                    ClearChildNodes(node.Nodes[i]);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 键盘右键的响应事件：展开节点。
        /// </summary>
        private void Expand()
        {
            try
            {
                // When the last selected node is expanded and has children, the selection moves to
                // its first child; otherwise nothing changes here.
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(this.TopNode, true);
                    SelectedNode = this.TopNode;
                }

                if (SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded
                    && SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count > 0)
                {
                    TreeNode temp = SelectedNodesList[SelectedNodesList.Count - 1];
                    ClearSelectedNodes();
                    SelectedNodesList.Add(temp.Nodes[0]);
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 键盘上键的响应事件：选择上一个节点。包括Shift键的试验。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void MoveUp(bool bShift)
        {
            try
            {
                // With nothing selected the top visible node is selected first; nothing moves when
                // the last selected node has no visible node above it.
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(this.TopNode, true);
                    SelectedNode = this.TopNode;
                }
                if (SelectedNodesList[SelectedNodesList.Count - 1].PrevVisibleNode != null)
                {
                    #region "bShift == false"
                    if (bShift == false)
                    {
                        MoveUpNotShift();
                    }
                    #region "bShift == ture"
                    else//bShift==true
                    {
                        MoveUpShift();
                    }
                    #endregion
                    #endregion
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// MoveUp(bool bShift)中处理按下Shift时的操作。
        /// </summary>
        private void MoveUpShift()
        {
            try
            {
                // For a contiguous range: if it grew downward from its anchor (first index below
                // last), Shift+Up shrinks it by deselecting the last entry; otherwise it grows by
                // adding the previous sibling. Example: [2, 3, 4] becomes [2, 3]; [4, 3] becomes
                // [4, 3, 2]. A non-contiguous list is replaced by a range from its last entry to
                // that entry's previous sibling.
                bool bSelectedListOrder = JudgeSequence(SelectedNodesList);
                if (bSelectedListOrder)
                {
                    if (SelectedNodesList[0].Index < SelectedNodesList[SelectedNodesList.Count - 1].Index)
                    {
                        TreeNode nodeTemp = SelectedNodesList[SelectedNodesList.Count - 2].NextNode;
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1], false);
                        SelectedNode = nodeTemp;
                    }
                    else if (SelectedNodesList[SelectedNodesList.Count - 1].PrevNode != null)
                    {
                        if (SelectedNodesList[0].BackColor != SystemColors.Highlight
                            && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                        {
                            SelectedNodesList[0].BackColor = SystemColors.Highlight;
                            SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                        }
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1].PrevNode, true);
                    }
                }
                else if (SelectedNodesList[SelectedNodesList.Count - 1].PrevNode != null)
                {
                    SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], SelectedNodesList[SelectedNodesList.Count - 1].PrevNode);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// MoveUp(bool bShift)中处理不按下Shift时的操作。
        /// </summary>
        private void MoveUpNotShift()
        {
            try
            {
                // Replaces the selection with the row visually above the native SelectedNode; only
                // the list and colors change here, not the native SelectedNode.
                TreeNode temp = SelectedNode;
                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor == SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor != SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                {
                    SelectedNodesList.Clear();
                }

                SelectedNodesList.Add(temp.PrevVisibleNode);
                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 键盘下键的响应事件：选择下一个节点。包括Shift键的实现。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void MoveDown(bool bShift)
        {
            try
            {
                // With nothing selected the top visible node is selected first; nothing moves when
                // the native SelectedNode has no visible node below it.
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(this.TopNode, true);
                    SelectedNode = this.TopNode;
                }

                if (SelectedNode.NextVisibleNode != null)
                {
                    #region "bShift == false"
                    if (bShift == false)
                    {
                        MoveDownNotShift();
                    }
                    #region "bShift == ture"
                    else//bShift==true
                    {
                        MoveDownShift();
                    }
                    #endregion
                    #endregion
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// MoveDown(bool bShift)中处理按下Shift时的操作。
        /// </summary>
        private void MoveDownShift()
        {
            try
            {
                // Mirror of MoveUpShift: a contiguous range that grew upward from its anchor
                // shrinks by its last entry, otherwise it grows by the next sibling. Example: [4,
                // 3, 2] becomes [4, 3]; [2, 3] becomes [2, 3, 4]. A non-contiguous list becomes a
                // range from its last entry to the next sibling.
                bool bSelectedListOrder = JudgeSequence(SelectedNodesList);
                if (bSelectedListOrder)
                {
                    if (SelectedNodesList[0].Index > SelectedNodesList[SelectedNodesList.Count - 1].Index)
                    {
                        TreeNode nodeTemp = SelectedNodesList[SelectedNodesList.Count - 2].PrevNode;
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1], false);
                        SelectedNode = nodeTemp;
                    }
                    else if (SelectedNodesList[SelectedNodesList.Count - 1].NextNode != null)
                    {
                        if (SelectedNodesList[0].BackColor != SystemColors.Highlight
                            && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                        {
                            SelectedNodesList[0].BackColor = SystemColors.Highlight;
                            SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                        }
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1].NextNode, true);
                    }
                }
                else if (SelectedNodesList[SelectedNodesList.Count - 1].NextNode != null)
                {
                    SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], SelectedNodesList[SelectedNodesList.Count - 1].NextNode);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// MoveDown(bool bShift)中处理不按下Shift时的操作。
        /// </summary>
        private void MoveDownNotShift()
        {
            try
            {
                // Replaces the selection with the row visually below the native SelectedNode,
                // changing only the list and colors.
                TreeNode temp = SelectedNode;
                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor == SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor == SystemColors.HighlightText)
                {
                    ClearSelectedNodes();
                }
                else if (SelectedNodesList[0].BackColor != SystemColors.Highlight
                    && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                {
                    SelectedNodesList.Clear();
                }

                SelectedNodesList.Add(temp.NextVisibleNode);
                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 键盘Home键的响应事件：选择第一个节点。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void MoveToFrist(bool bShift)
        {
            try
            {
                // With Shift the range runs from the anchor to the first root node; the anchor is
                // the first entry for a contiguous list and the last entry otherwise. Without
                // Shift only the first root node is listed and highlighted.
                if (bShift == true)
                {
                    if (SelectedNodesList.Count == 0)
                    {
                        ToggleNode(this.TopNode, true);
                        SelectedNode = this.TopNode;
                    }
                    bool bSelectedNodesList = JudgeSequence(this.SelectedNodesList);
                    if (bSelectedNodesList == true)
                    {
                        SelectNode(SelectedNodesList[0], Nodes[0]);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], Nodes[0]);
                    }
                }
                else
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(Nodes[0]);

                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 键盘End键的响应事件：选择最末尾的节点。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void MoveToLast(bool bShift)
        {
            try
            {
                // The last row is found by walking NextVisibleNode from the last root node, so an
                // expanded last group leads to its deepest visible descendant.
                TreeNode lastNode = Nodes[Nodes.Count - 1];
                while (lastNode.NextVisibleNode != null)
                {
                    lastNode = lastNode.NextVisibleNode;
                }
                #region "bShift == true"
                if (bShift == true)
                {
                    if (SelectedNodesList.Count == 0)
                    {
                        ToggleNode(this.TopNode, true);
                        SelectedNode = this.TopNode;
                    }
                    bool bSelectedListOrder = JudgeSequence(SelectedNodesList);
                    if (bSelectedListOrder == true)
                    {
                        SelectNode(SelectedNodesList[0], lastNode);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], lastNode);
                    }
                }
                #endregion
                #region "bShift == false"
                else
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(lastNode);

                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
                #endregion
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 上翻页的响应事件：选择上一个可见部分的的第一个节点。包括含Shift键的实现。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void PageUp(bool bShift)
        {
            try
            {
                // Walks up at most VisibleCount visible rows from the last selected node, stopping
                // at the top. Example: VisibleCount 10 with the selection 4 rows below the top
                // stops after 4 steps at the first row. Without Shift that row becomes the only
                // selection; with Shift a range is selected from the anchor.
                int i = VisibleCount;
                TreeNode node = SelectedNodesList[SelectedNodesList.Count - 1];
                while (i > 0 && node.PrevVisibleNode != null)
                {
                    node = node.PrevVisibleNode;
                    i--;
                }
                if (bShift == false)
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(node);
                    this.SelectedNode = node;

                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
                else//bShift == true
                {
                    bool bSelectedListOrder = JudgeSequence(SelectedNodesList);
                    if (bSelectedListOrder)
                    {
                        SelectNode(SelectedNodesList[0], node);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], node);
                    }

                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }

        }

        /// <summary>
        /// 下翻页的响应事件：选择下一个可见部分的的第一个节点。包括含Shift键的实现。
        /// </summary>
        /// <param name="bShift">是否按下Shift键。</param>
        private void PageDown(bool bShift)
        {
            try
            {
                // Walks down at most VisibleCount visible rows from the last selected node,
                // stopping at the last row; the rest mirrors PageUp, and without Shift the
                // plus/minus flag is cleared as well.
                int i = VisibleCount;
                TreeNode node = SelectedNodesList[SelectedNodesList.Count - 1];
                while (i > 0 && node.NextVisibleNode != null)
                {
                    node = node.NextVisibleNode;
                    i--;
                }
                if (bShift == false)
                {
                    m_inPlusMin = false;
                    ClearSelectedNodes();
                    SelectedNodesList.Add(node);
                    this.SelectedNode = node;

                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
                else//bShift == true
                {
                    bool bSelectedListOrder = JudgeSequence(SelectedNodesList);
                    if (bSelectedListOrder)
                    {
                        SelectNode(SelectedNodesList[0], node);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], node);
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 添加图层快照当前选中图层下方
        /// </summary>
        private void AddLayerSnapshot()
        {
            try
            {

                // Ctrl+K inserts a new snapshot layer in the root layer list at the selected
                // node's sibling index, or at 0 with no selection, using a caption from
                // GetAvailableCaption. The tree node is created by Layers_LayerAdded. For a node
                // inside a group, its index within that group is applied to the root list.
                int index = 0;
                if (SelectedNode != null)
                {
                    index = SelectedNode.Index;
                }

                string caption = m_map.Layers.GetAvailableCaption("Untitled");

                LayerSnapshot layerSnapshot = new LayerSnapshot(caption);
                m_map.Layers.Insert(index, layerSnapshot);
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// Initialised true, matching the DefaultValue on MultiSelect.
        /// </summary>
        private bool m_MultiSelect = true;

        private bool m_simpleMode;

        /// <summary>
        /// 鼠标是否按在加号或减号上
        /// </summary>
        private bool m_inPlusMin;

        /// <summary>
        /// 是否为双击
        /// </summary>
        private bool m_isDoubleClick;

        /// <summary>
        /// 即将显示菜单
        /// </summary>
        private Dictionary<LayersTreeNodeDataType, ContextMenuStrip> m_contextMenus;

        /// <summary>
        /// Only the initial color for DragLinePen, which caches its pen on first use.
        /// </summary>
        private Color m_dropLineColor = SystemColors.HotTrack;

        /// <summary>
        /// 节点上下文菜单字典
        /// </summary>
        public Dictionary<LayersTreeNodeDataType, ContextMenuStrip> NodeContextMenuStrips
        {
            get
            {
                // Callers register one menu per node type; right clicks look the type up here, and
                // nodes that are not LayersTreeNodeBase use the Unknown key.
                return m_contextMenus;
            }
        }


        /// <summary>
        /// 当前使用的用户自定义交互
        /// </summary>
        [Browsable(false)]
        public Dictionary<InteractionType, MulticastDelegate> Interactions
        {
            get
            {
                // Replacing the KeyF2 or KeyDelete entry changes what those keys do; removing an
                // entry makes the lookup in LayerTree_KeyUp throw, which its catch reports.
                return m_userInteractionDelegateDictionary;
            }
        }

        /// <summary>
        /// 自定义图层树节点图标类型 
        /// </summary>
        [Flags]
        [Obsolete]
        public enum IconTypes
        {
            /// <summary>
            /// 不显示任何的Icons
            /// </summary>
            None = 0,
            /// <summary>
            /// 显示可设置图层是否可见的Icons
            /// </summary>
            Visible = 1,
            /// <summary>
            /// 显示可设置图层是否可选择的Icons
            /// </summary>
            Selectable = 2,
            /// <summary>
            /// 显示可设置图层是否可编辑的Icons
            /// </summary>
            Editable = 4,
            /// <summary>
            /// 显示可设置图层是否可捕捉的Icons
            /// </summary>
            Snapable = 8,
            /// <summary>
            /// 指示节点类型的Icon
            /// </summary>
            TypeIcon = 16,
            /// <summary>
            /// 显示所有的Icons
            /// </summary>
            AllIcon = 31
        };

        /// <summary>
        /// Starts with every icon shown.
        /// </summary>
        private TreeIconTypes m_iconType = TreeIconTypes.AllIcon;
        /// <summary>
        /// [Get]获取 口形树中需要显示的图标 [Set]设置需要显示的图标
        /// </summary>
        public override TreeIconTypes Icons
        {
            get { return m_iconType; }
            set
            {
                // The setter repaints the tree and then notifies NodeIconTypeChanged subscribers,
                // so node icon layouts can follow the new flags.
                m_iconType = value;
                this.Invalidate();
                if (NodeIconTypeChanged != null)
                {
                    NodeIconTypeChanged(this, new EventArgs());
                }
            }	// 按照标志枚举类型TreeIconTypes求或之后的值设定树节点图标类型。
        }

        /// <summary>
        /// 图层树节点图标类型发生改变时的事件
        /// </summary>
        internal EventHandler NodeIconTypeChanged;

        /// <summary>
        /// 已过时的图标类型，始终为None
        /// </summary>
        [Obsolete]
        public SuperMap.UI.LayersTree.IconTypes IconType
        {
            get { return LayersTree.IconTypes.None; }
            set { }
        }


        /// <summary>
        /// 二维地图对象
        /// </summary>
        public Map Map
        {
            get
            {
                return m_map;
            }
            set
            {
                try
                {
                    // Assigning the same map object does nothing. Otherwise handlers move from the
                    // old map to the new one and the tree is rebuilt; assigning null detaches and
                    // leaves the tree empty.
                    if (!Object.ReferenceEquals(this.m_map, value))
                    {
                        UnregisterEvents();
                        m_map = value;
                        this.RegisterEvents();
                        this.UpdateLayersTreeView();
                    }
                }
                catch (Exception e1)
                {
                    TraceMessage.Show(e1);
                }
            }
        }

        /// <summary>
        /// 注册关闭、打开事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // Adding twice would double every handler, so callers pair this with
                // UnregisterEvents, as the Map setter does.
                if (m_map != null)
                {
                    m_map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
                    m_map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                    m_map.Layers.LayersCleared += new EventHandler(Layers_LayersCleared);
                    m_map.Layers.LayerMoved += new LayerMovedEventHandler(Layers_LayerMoved);
                    m_map.Closed += new MapClosedEventHandler(m_map_Closed);
                    m_map.Opened += new MapOpenedEventHandler(m_map_Opened);
                    m_map.Drawn += new MapDrawnEventHandler(m_map_Drawn);
                    m_map.Layers.LayerCaptionChanged += new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                    m_map.Layers.LayerEditableChanged += new LayerEditableChangedEventHandler(Layers_LayerEditableChanged);
                    m_map.Layers.LayerSelectableChanged += new LayerSelectableChangedEventHandler(Layers_LayerSelectableChanged);
                    m_map.Layers.LayerSnapableChanged += new LayerSnapableChangedEventHandler(Layers_LayerSnapableChanged);
                    m_map.Layers.LayerVisibleChanged += new LayerVisibleChangedEventHandler(Layers_LayerVisibleChanged);
                    m_map.Layers.LayerDatasetChanged += new LayerDatasetChangedEventHandler(Layers_LayerDatasetChanged);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 根据地图绘制的不同而做出不同的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_map_Drawn(object sender, MapDrawnEventArgs e)
        {
            // Acts only when the scale differs from the last seen value and visible-scale signs
            // are shown: it empties VisibleScaleNodesList and repaints the nodes it held.
            // m_currentScale starts at 0, so the first draw at any nonzero scale triggers it.
            if (m_map.Scale != m_currentScale && ShowVisibleScaleSign)
            {
                m_currentScale = m_map.Scale;
                List<LayersTreeNodeBase> lstTemp = new List<LayersTreeNodeBase>();
                lstTemp.AddRange(m_visibleScaleNodesList);
                m_visibleScaleNodesList.Clear();
                foreach (LayersTreeNodeBase layerNode in lstTemp)
                {
                    Invalidate(layerNode.Bounds);
                }
            }
        }

        /// <summary>
        /// 第一级图层发生更换数据集时更新信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerDatasetChanged(object sender, LayerDatasetChangedEventArgs args)
        {
            // Only layers registered in LayerNodeDic are refreshed; other layers are ignored.
            if (LayerNodeDic.ContainsKey(args.Layer))
            {
                LayersTreeNodeBase node = LayerNodeDic[args.Layer];
                RefreshNode(node);
            }
        }


        /// <summary>
        /// 地图中图层可见状态发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            try
            {
                LayersTreeNodeBase targetTreeNode = null;
                Layer layer = args.Layer;
                // The group lookup runs second, so for a layer present in both dictionaries the
                // group node wins.
                if (LayerNodeDic.ContainsKey(layer))
                {
                    targetTreeNode = LayerNodeDic[layer];
                }
                LayerGroup group = layer as LayerGroup;
                if (group != null && GroupNodeDic.ContainsKey(group))
                {
                    targetTreeNode = GroupNodeDic[group];
                }
                if (targetTreeNode != null)
                {
                    Rectangle tempRect = targetTreeNode.Bounds;
                    if (targetTreeNode != null)
                    {
                        tempRect.Width += ImageBuilder.IMAGEWIDTH * targetTreeNode.GetIcons().Length;
                    }
                    this.Invalidate(tempRect);
                    // Update paints the invalidated strip at once instead of waiting for the next
                    // paint message, so the visibility icon changes immediately.
                    this.Update();
                }
            }
            catch (Exception e1)
            {

                TraceMessage.Show(e1);
            }
        }
        /// <summary>
        /// 地图中图层可捕捉状态发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerSnapableChanged(object sender, LayerSnapableChangedEventArgs args)
        {
            try
            {
                // Repaints only the node's row, widened by its icons, where the snap icon is
                // drawn.
                if (LayerNodeDic.ContainsKey(args.Layer))
                {
                    LayersTreeNodeBase node = LayerNodeDic[args.Layer];

                    Rectangle rect = node.Bounds;
                    if (node != null)
                    {
                        rect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;
                    }
                    this.Invalidate(rect);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中图层可选中状态发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerSelectableChanged(object sender, LayerSelectableChangedEventArgs args)
        {
            try
            {
                // Same partial repaint as the snap handler, for the selectable icon.
                if (LayerNodeDic.ContainsKey(args.Layer))
                {
                    LayersTreeNodeBase node = LayerNodeDic[args.Layer];
                    Rectangle rect = node.Bounds;
                    if (node != null)
                    {
                        rect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;
                    }

                    this.Invalidate(rect);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }


        /// <summary>
        /// 地图中图层可编辑状态发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            try
            {
                if (args.IsEditable)
                { //若为可编辑状态，则所有的节点应该重新刷新，且标识可编辑的批注位置会发生变化。
                    this.Invalidate();
                }
                else if (LayerNodeDic.ContainsKey(args.Layer))
                {
                    LayersTreeNodeBase node = LayerNodeDic[args.Layer];

                    Rectangle rect = node.Bounds;
                    if (node != null)
                    {
                        rect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;
                    }

                    this.Invalidate(rect);
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中图层的Caption发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerCaptionChanged(object sender, LayerCaptionChangedEventArgs args)
        {
            try
            {
                LayersTreeNodeBase targetTreeNode = null;
                if (LayerNodeDic.ContainsKey(args.Layer))
                {
                    targetTreeNode = LayerNodeDic[args.Layer];
                }
                LayerGroup group = args.Layer as LayerGroup;
                if (group != null && GroupNodeDic.ContainsKey(group))
                {
                    targetTreeNode = GroupNodeDic[group];
                }
                if (targetTreeNode != null)
                {
                    // Name is resynced with Text so FindNode(string) and FindNodeByFullPath still
                    // locate the renamed node.
                    targetTreeNode.Text = args.NewCaption;
                    targetTreeNode.Name = targetTreeNode.Text;
                }
            }
            catch (Exception e1)
            {

                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中移除图层时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                // Finds the node by group or layer and removes it from the collection its
                // container maps to: a snapshot's node, a group's node, or the root. A group
                // missing from GroupNodeDic ends the handler without changes.
                Layer layer = args.Layer;

                if (layer == null)
                {
                    return;
                }

                LayersTreeNodeBase targetTreeNode = null;
                if (args.IsLayerGroup)
                {
                    LayerGroup group = layer as LayerGroup;
                    if (!GroupNodeDic.ContainsKey(group) || GroupNodeDic[group] == null)
                    {
                        //图层组子图层删除
                        return;
                    }
                    targetTreeNode = GroupNodeDic[group];
                }
                else if (LayerNodeDic.ContainsKey(args.Layer))
                {
                    targetTreeNode = LayerNodeDic[args.Layer];
                }

                TreeNodeCollection nodes = null;
                if (args.LayerSnapshot != null)
                {
                    LayersTreeNodeLayerGroup parentNode = GroupNodeDic[args.LayerSnapshot];
                    nodes = parentNode.Nodes;
                }
                else if (args.LayerGroup != null)
                {
                    LayersTreeNodeLayerGroup parentNode = GroupNodeDic[args.LayerGroup];
                    nodes = parentNode.Nodes;
                }
                else
                {
                    nodes = this.Nodes;
                }

                if (nodes.Contains(targetTreeNode))
                {
                    nodes.Remove(targetTreeNode);
                }

                // When the tree empties while entries are still listed, AfterSelect is replayed
                // with a null node so the stale entries are filtered out and SelectionChanged
                // reports an empty selection.
                if (Nodes.Count == 0 && this.SelectedNodesList.Count > 0)
                {
                    MultiSelectTreeview_AfterSelect(this, new TreeViewEventArgs(null, TreeViewAction.Unknown));
                }
            }
            catch (Exception e1)
            {

                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中图层添加时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {

            try
            {
                // Reuses an existing node from the dictionaries or creates one for the layer kind:
                // snapshot, mosaic group, plain group, or CreateNodeLayer for any other layer. The
                // mosaic check runs before the plain group so mosaic groups get their own node
                // type.
                Layer layer = args.Layer;

                if (layer == null)
                {
                    return;
                }

                int index = args.Index;

                LayersTreeNodeBase targetTreeNode = null;
                if (args.IsLayerSnapshot)
                {
                    LayerSnapshot layerSnap = layer as LayerSnapshot;
                    if (!GroupNodeDic.ContainsKey(layerSnap) || GroupNodeDic[layerSnap] == null)
                    {
                        //图层组不存在，创建组
                        targetTreeNode = new LayersTreeNodeLayerSnapshot(m_map, layerSnap, this);
                    }
                    else
                    {
                        targetTreeNode = GroupNodeDic[layerSnap];
                    }

                }
                else if (args.IsLayerGroup)
                {
                    LayerGroup group = layer as LayerGroup;
                    if (!GroupNodeDic.ContainsKey(group) || GroupNodeDic[group] == null)
                    {
                        //图层组不存在，创建组
                        var mosaicGroup = layer as LayerMosaicGroup;
                        if (mosaicGroup != null)
                        {
                            targetTreeNode = new LayersTreeNodeLayerMosaicGroup(m_map, mosaicGroup, this);
                        }
                        else
                        {
                            targetTreeNode = new LayersTreeNodeLayerGroup(m_map, group, this);
                        }
                    }
                    else
                    {
                        targetTreeNode = GroupNodeDic[group];
                    }
                }
                else if (!LayerNodeDic.ContainsKey(layer) || LayerNodeDic[layer] == null)
                {
                    //图层不存在，创建图层
                    targetTreeNode = LayersTreeNodeLayer.CreateNodeLayer(m_map, layer, this);
                }
                else
                {
                    targetTreeNode = LayerNodeDic[layer];
                }

                TreeNodeCollection targetNodeCollection = null;
                // The parent collection is the snapshot's or group's node, expanded so the new
                // child shows, or the root collection.
                if (args.LayerSnapshot != null)
                {
                    LayersTreeNodeLayerGroup groupNode = GroupNodeDic[args.LayerSnapshot];
                    targetNodeCollection = groupNode.Nodes;
                    groupNode.Expand();
                }
                else if (args.LayerGroup != null)
                {
                    LayersTreeNodeLayerGroup groupNode = GroupNodeDic[args.LayerGroup];
                    targetNodeCollection = groupNode.Nodes;
                    if (!groupNode.IsExpanded)
                    {

                        groupNode.Expand();
                    }
                }
                else
                {
                    targetNodeCollection = this.Nodes;
                }

                // An index outside 0..Count-1 appends at the end. Example: with three nodes, index
                // 3 or -1 adds a fourth at the end; index 1 inserts before the second node.
                if (index < 0 || index >= targetNodeCollection.Count)
                {
                    targetNodeCollection.Add(targetTreeNode);
                }
                else
                {
                    targetNodeCollection.Insert(args.Index, targetTreeNode);
                }
                // Every added layer becomes the only selection, which raises SelectionChanged when
                // MultiSelect is on.
                SelectedNodes = new TreeNode[] { targetTreeNode };
            }
            catch (Exception e1)
            {

                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中全部图层组删除时会触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayersCleared(object sender, EventArgs args)
        {
            try
            {
                // Removes all nodes and notifies listeners through FireNodesRefreshedEvent.
                Nodes.Clear();

                this.FireNodesRefreshedEvent();
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 地图中图层移动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Layers_LayerMoved(object sender, LayerMovedEventArgs args)
        {
            try
            {
                // Acts only on root-level moves: both indexes must be valid root positions,
                // differ, and the node at the source index must hold the moved layer; other events
                // are ignored. Example: A from 0 to 2 in [A, B, C, D] gives [B, C, D] after
                // removal, then [B, C, A, D].
                if (args.Layer != null && args.SrcIndex != args.DesIndex
                    && args.SrcIndex >= 0 && args.SrcIndex < Nodes.Count
                    && args.DesIndex >= 0 && args.DesIndex < Nodes.Count
                    && (Nodes[args.SrcIndex] as LayersTreeNodeBase).Layer == args.Layer)
                {
                    TreeNode node = Nodes[args.SrcIndex];

                    Nodes.RemoveAt(args.SrcIndex);
                    Nodes.Insert(args.DesIndex, node);
                }
            }
            catch (Exception e1)
            {

                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 当地图打开后响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_map_Opened(object sender, MapOpenedEventArgs e)
        {
            // Rebuilds the tree from the reopened map's layers, then notifies listeners.
            this.UpdateLayersTreeView();
            this.FireNodesRefreshedEvent();
        }

        /// <summary>
        /// 当地图关闭后响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_map_Closed(object sender, MapClosedEventArgs e)
        {
            // Removes all nodes and notifies listeners, so an closed map leaves an empty tree.
            Nodes.Clear();

            this.FireNodesRefreshedEvent();
        }
        #region "OnPaint函数"
        /// <summary>
        /// 重绘控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // In design mode only the control's name is drawn, centred and translucent. Example: a
            // 200 by 300 control with text 60 by 14 puts the text at (70, 143).
            if (ObjectsToolkit.IsInDesignMode)
            {
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
                Font temp = new Font(this.Font, FontStyle.Bold);
                Point point = new Point(this.Bounds.Width / 2, this.Bounds.Height / 2);
                Size tempSize = System.Windows.Forms.TextRenderer.MeasureText(this.Name, temp);
                point = new Point(point.X - tempSize.Width / 2, point.Y - tempSize.Height / 2);
                Color c = Color.FromArgb(100, this.ForeColor);
                e.Graphics.DrawString(this.Name, temp, new SolidBrush(c), point);
            }
            else
            {
                //双缓冲解决闪烁                
                Bitmap bit = new Bitmap(this.ClientSize.Width, this.ClientSize.Height); //定义缓冲位图               
                Graphics backGraphics = Graphics.FromImage(bit); //创建对应的Graphics                
                // Paints every visible node and every expand sign into an off-screen bitmap and
                // copies it in one DrawImage, so the screen is never shown half-drawn.
                foreach (TreeNode node in Nodes)
                {
                    DrawEachNode(backGraphics, node);
                }

                //拖动时绘制拖动线
                if (m_dragDropTagartNode != null)
                {
                    Rectangle dragNodeBounds = m_dragDropTagartNode.Bounds;

                    // A group target on its upper half gets a translucent band across the full
                    // width, meaning a drop inside; any other target gets a line along the bottom
                    // of its row, meaning a drop after it.
                    if (m_dragDropTagartNode is LayersTreeNodeLayerGroup && (!m_isDragOnNodeButtom))
                    {
                        using (System.Drawing.SolidBrush backBrush = new SolidBrush(Color.FromArgb(140, SystemColors.Highlight)))
                        {
                            Rectangle rect = new Rectangle(dragNodeBounds.Left, dragNodeBounds.Y, this.Width, dragNodeBounds.Height);
                            backGraphics.FillRectangle(backBrush, rect);
                        }
                    }
                    else
                    {
                        // The line sits one pixel above the next row's top. Example: a row at y 40
                        // with height 20 draws at y 59.
                        int nextNodeTop = dragNodeBounds.Y + dragNodeBounds.Height;
                        backGraphics.DrawLine(DragLinePen, dragNodeBounds.Left, nextNodeTop - 1, this.Width, nextNodeTop - 1);
                    }


                }
                else if (m_insertAtTop)
                {
                    // No target with the top flag draws the line at the very top of the control.
                    backGraphics.DrawLine(DragLinePen, 0, 0, this.Width, 0);
                }
                backGraphics.Dispose();
                e.Graphics.DrawImage(bit, 0, 0); //显示双缓冲位图到窗体上  
                bit.Dispose();
            }
        }

        private Pen m_dragLinePen;

        /// <summary>
        /// 用于绘制拖动线的Pen
        /// </summary>
        public Pen DragLinePen
        {
            get
            {
                // The pen is created once with the current DropLineColor and a width of 2, then
                // reused for every paint.
                if (m_dragLinePen == null)
                {
                    m_dragLinePen = new Pen(m_dropLineColor, 2);
                }


                return m_dragLinePen;
            }
        }
        private void DrawEachNode(Graphics g, TreeNode node)
        {
            // IsVisible is false for rows scrolled out of view, so those are not drawn, yet their
            // expanded children are still visited; collapsed subtrees are skipped entirely.
            if (node.IsVisible)
            {
                //绘制图标和节点
                CallDrawNode(g, node);
            }
            //绘制图标只展开节点的收缩按钮
            if (node.Nodes.Count > 0)
            {
                if (node.IsExpanded)
                {
                    DrawExpandSign(g, node, false);

                    foreach (TreeNode subnode in node.Nodes)
                    {
                        DrawEachNode(g, subnode);
                    }
                }
                else
                {
                    DrawExpandSign(g, node, true);
                }
            }
        }
        /// <summary>
        /// 绘制树节点收缩按钮，包括加号减号和箭头。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="node"></param>
        private static void DrawExpandSign(Graphics g, TreeNode node, bool isPlus)
        {
            // Draws a square box centred half an icon width left of the node bounds, with a
            // horizontal bar, plus a vertical bar for the collapsed state. Example: if
            // GetHighDPIValue returns 4, the bars are 4 long inside a box 8 wide.
            var lineWidth = ObjectsToolkit.GetHighDPIValue(4);
            var rectWidth = lineWidth + 4;
            //根据节点的等级和缩进来计算出与Node的间距            
            Point point = new Point(node.Bounds.X - ImageBuilder.IMAGEWIDTH / 2, node.Bounds.Y + node.Bounds.Height / 2);

            g.DrawLine(Pens.SteelBlue, point.X - lineWidth / 2, point.Y, point.X + lineWidth / 2, point.Y);

            Rectangle rect = new Rectangle(point.X - rectWidth / 2, point.Y - rectWidth / 2, rectWidth, rectWidth);
            g.DrawRectangle(Pens.Gray, rect);
            if (isPlus)
            {

                g.DrawLine(Pens.SteelBlue, point.X, point.Y - lineWidth / 2, point.X, point.Y + lineWidth / 2);
            }
        }

        private void CallDrawNode(Graphics g, TreeNode node)
        {
            // Routes every node through OnDrawNode with Default state, so selection is shown only
            // through the colors the selection code sets on each node.
            DrawTreeNodeEventArgs args = new DrawTreeNodeEventArgs(g, node, node.Bounds, TreeNodeStates.Default);
            OnDrawNode(args);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // LayersTreeNodeBase nodes draw themselves; the base call then raises the DrawNode
            // event for any subscribers.
            LayersTreeNodeBase node = e.Node as LayersTreeNodeBase;

            if (node != null)
            {
                Rectangle bounds = e.Bounds;
                node.DrawNode(e.Graphics, bounds);
            }
            base.OnDrawNode(e);
        }
        #endregion

        /// <summary>
        /// 初始化图层树控件
        /// </summary>
        private void FillLayersTreeView()
        {
            // Creates a node for each top-level layer inside BeginUpdate and EndUpdate so the
            // control redraws once. A failure on one layer is reported and the loop continues with
            // the next.
            try
            {
                this.BeginUpdate();
                //遍历出当前的具有最上层图层及图层组
                LayersTreeNodeBase tempLayerGroupNode;

                foreach (Layer layer in Map.Layers)
                {
                    try
                    {
                        tempLayerGroupNode = null;

                        tempLayerGroupNode = LayersTreeNodeLayer.CreateNodeLayer(Map, layer, this);

                        if (tempLayerGroupNode != null)
                        {
                            tempLayerGroupNode.Text = layer.Caption;
                            tempLayerGroupNode.Name = tempLayerGroupNode.Text;
                            // Themed layers get a tooltip of dataset name and datasource alias;
                            // any failure while reading them is ignored and the node keeps no
                            // tooltip.
                            if (layer.Theme != null)
                            {
                                try
                                {
                                    tempLayerGroupNode.ToolTipText = layer.Dataset.Name + "@" + layer.Dataset.Datasource.Alias;
                                }
                                catch
                                {
                                }
                            }

                            Nodes.Add(tempLayerGroupNode);
                        }
                    }
                    catch (Exception e1)
                    {
                        TraceMessage.Show(e1);
                    }
                }

                EndUpdate();

                this.Invalidate(true);
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 更新整个图层树控件
        /// </summary>
        private void UpdateLayersTreeView()
        {
            try
            {
                // Disposes each root node before clearing, resets the selection through
                // SelectedNodes, which raises SelectionChanged when MultiSelect is on, and refills
                // only outside design mode with a map attached.
                foreach (TreeNode node in Nodes)
                {
                    (node as LayersTreeNodeBase).Dispose();
                }
                Nodes.Clear();
                this.SelectedNodes = null;

                if (!ObjectsToolkit.IsInDesignMode && Map != null)
                {
                    FillLayersTreeView();
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 重置图层子节点的图片
        /// </summary>
        /// <param name="layerNode"></param>
        private void ResetLayerSubNodeImage(LayersTreeNodeLayer layerNode)
        {
            try
            {
                // Clears the cached image of each direct child; an expanded node is then collapsed
                // and expanded again so its children are redrawn.
                LayersTreeNodeBase node;
                foreach (TreeNode tn in layerNode.Nodes)
                {
                    node = tn as LayersTreeNodeBase;

                    node.Image = null;
                }

                if (layerNode.IsExpanded)
                {
                    layerNode.Collapse();
                    layerNode.Expand();
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }

        /// <summary>
        /// 重置和指定主题对应的图层子节点的图片
        /// </summary>
        /// <param name="theme"></param>
        private void ResetLayerSubNodeImage(Theme theme)
        {
            // Searches only root-level layer nodes and handles the first one whose layer uses this
            // theme; a null theme does nothing.
            if (theme != null)
            {
                LayersTreeNodeLayer node;
                foreach (TreeNode tn in this.Nodes)
                {
                    node = tn as LayersTreeNodeLayer;
                    if (node != null && node.Layer.Theme == theme)
                    {
                        ResetLayerSubNodeImage(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 获取过滤后的选中节点。
        /// </summary>
        /// <returns></returns>
        private void GetFiltSelectedNodes()
        {
            try
            {
                // Keeps only entries still in the tree that share the parent of the first such
                // entry: leading entries gone from the tree are removed, and later ones stay only
                // if they are children of that parent, or roots when it has none. The index steps
                // back after each removal so no entry is skipped. Example: [removed X, A, B, C
                // from another group] with A and B siblings leaves [A, B].
                bool bFirstPartner = false;
                TreeNode partnerNode = null;
                for (int i = 0; i < SelectedNodesList.Count; i++)
                {
                    if (!bFirstPartner)
                    {
                        if (FindNode(SelectedNodesList[i], Nodes))
                        {
                            bFirstPartner = true;
                            partnerNode = SelectedNodesList[i].Parent;
                        }
                        else
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                    }
                    else
                    {
                        if (partnerNode == null && !Nodes.Contains(SelectedNodesList[i]))
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                        else if (partnerNode != null && !partnerNode.Nodes.Contains(SelectedNodesList[i]))
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                TraceMessage.Show(e1);
            }
        }
        #endregion
    }
}
