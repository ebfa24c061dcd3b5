/*
 * Mirrors a SuperMap Workspace as a WinForms tree: a workspace root with category nodes for
 * datasources, maps, layouts, scenes and resources. Handlers subscribed to the workspace and to
 * its Datasources, Maps, Layouts and Scenes collections keep the nodes in step; most patch single
 * nodes, while open, create and close rebuild everything through Reload. Selection lives in
 * m_selectedNodes rather than in the TreeView, and highlight is shown by setting each node's
 * BackColor and ForeColor. Mouse, keyboard and programmatic paths all edit that list, keep
 * TreeView.SelectedNode on its last entry and raise SelectionChanged. Drag and drop, Delete and F2
 * run through a replaceable dictionary of delegates, and hidden categories are parked in a
 * five-slot array so they can be reinserted in place. Setting Workspace swaps the event
 * subscriptions and rebuilds the tree, so it must run before any nodes appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using System.IO;
using SuperMap.Chart;
using System.Collections;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>SuperMap.UI.WorkspaceTree
    /// 工作空间树状控件 的功能如下：</para>
    /// 1.自动显示工作空间的数据源、地图、布局、场景以及资源，；
    /// 2.监听工作空间内部的所有事件，包括对象的状态改变、添加对象；
    /// 3.通过交互动作触发默认事件：如复制、重命名、删除、创建等、点击地图名称即打开对应地图窗口等；
    /// 4.支持多节点选择和属性定制，及与PropertiesGrid属性窗的联动效果；
    /// 5.支持树状图节点拖拽功能；
    /// </summary>
    [ToolboxBitmap(typeof(WorkspaceTree))]
    public class WorkspaceTree : TreeView
    {
        /// <summary>
        /// Gates whether SelectionChanged is raised from the SelectedNodes setter, from
        /// ExecuteSelectedNodesChangedEvent and from the modifier branch of the AfterSelect
        /// handler. When false, that handler resets the list to the single SelectedNode each time
        /// AfterSelect fires, so Ctrl and Shift additions made on mouse down are undone once
        /// SelectedNode moves.
        /// </summary>
        bool m_isMultiSelect;  //断标识符-多项选择（复制，删除）
        /// <summary>
        /// Ordered selection list. Entry 0 is the anchor: Shift ranges start from it and
        /// AddSelectedNode compares parents with it. The last entry is the node SelectedNode is
        /// kept pointing at. Nodes enter through AddSelectedNode only when they share the anchor's
        /// parent, so the list normally holds siblings.
        /// </summary>
        List<TreeNode> m_selectedNodes; //存放被选中的节点
        /// <summary>
        /// Changed only by InitializeWorkspaceManagerTree, which unsubscribes from the previous
        /// workspace before this reference is replaced; Dispose reads it to unsubscribe as well.
        /// </summary>
        Workspace m_workspace;           //工作空间
        /// <summary>
        /// Maps each InteractionType to the handler run for it. The dispatch sites call
        /// DynamicInvoke(sender, e), so a replacement must take a sender plus KeyEventArgs for the
        /// key entries or DragEventArgs for the drop entries. A mismatch throws, and the calling
        /// handler's catch shows the exception.
        /// </summary>
        Dictionary<InteractionType, MulticastDelegate> m_userInteractionDelegateDictionary;

        #region Events
        /// <summary>
        /// 当重绘界面或者选择对象发生变化时触发该事件
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;
        /// <summary>
        /// 在加载工作空间后触发该事件
        /// </summary>
        public event AfterFileOpenEventHandler AfterFileOpen;
        /// <summary>
        /// 在加载工作空间之前触发该事件
        /// </summary>
        public event BeforeFileOpenEventHandler BeforeFileOpen;
        /// <summary>
        /// 右键菜单生成前的事件
        /// </summary>
        public event BeforeNodeContextMenuStripShowEventHandler BeforeNodeContextMenuStripShow;
        /// <summary>
        /// 子节点增加前触发该事件
        /// </summary>
        internal event ChildNodeAddingEventHandler ChildNodeAdding;
        /// <summary>
        /// 节点数据刷新时触发
        /// </summary>
        internal event EventHandler NodesRefreshed;

        #endregion
        /// <summary>
        /// Backing value for AllowDefaultAction. That property's setter is what attaches or
        /// detaches the drag, drop and key handlers, so writing this field directly changes no
        /// behaviour.
        /// </summary>
        private bool m_isDefaultActionAllowed = true;


        /// <summary>
        /// 无参构造函数
        /// </summary>
        public WorkspaceTree()
        {
            InitializeComponent();
            // No workspace is attached here, so the tree stays empty until Workspace is assigned.
            // Assigning null first has no effect, because InitializeWorkspaceManagerTree sees the
            // same null reference and skips the reload.
            Initialize();
        }

        /// <summary>
        /// 有参构造函数，指定工作空间对象
        /// </summary>
        /// <param name="workspace">工作空间</param>
        public WorkspaceTree(Workspace workspace)
        {
            try
            {
                InitializeComponent();
                Initialize();
                // Goes through InitializeWorkspaceManagerTree, which subscribes to the workspace's
                // events and builds the nodes. A failure is reported through TraceMessage, and the
                // constructor still returns a control.
                Workspace = workspace;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        #region 初化始控件

        /// <summary>
        /// Per-category visibility. False means the category node is detached from the workspace
        /// node and held in m_workspaceNodeArray. The internal properties below change these flags
        /// and move the node, and BuildNodeWorkspaceAndNodeChild reapplies them after every
        /// rebuild.
        /// </summary>
        private bool m_DatasourcesNodeVisible;
        private bool m_MapsNodeVisible;
        private bool m_ScenesNodeVisible;
        private bool m_LayoutsNodeVisible;
        private bool m_ResourcesNodeVisible;
        /// <summary>
        /// Set when a left press lands on an expand glyph, so OnMouseUp skips its single-select
        /// step. Otherwise toggling a branch would cut a multi-selection down to the node under the
        /// pointer.
        /// </summary>
        private bool m_inPlusMin = false;
        /// <summary>
        /// Records whether the last press was the second click of a double click, so the matching
        /// OnMouseUp does not run single selection again.
        /// </summary>
        private bool m_isDoubleClick = false;
        /// <summary>
        /// Node currently tinted LightBlue as the drop target. DragOver, DragDrop and DragLeave
        /// reset its BackColor to Color.Empty unless it is in the selection, whose colours must be
        /// kept.
        /// </summary>
        private TreeNode m_preDragToTreeNode;

        /// <summary>
        /// 初始化控件。
        /// </summary>
        private void Initialize()
        {
            try
            {
                if (ObjectsToolkit.IsInDesignMode)
                {
                    // 因为DrawMode设置成OwnerDrawText在设计时绘制出现异常，故设计时暂不设置。
                    this.SetStyle(ControlStyles.UserPaint, true);
                }
                // Together with the off-screen bitmap in OnPaint and the erase-background
                // suppression in WndProc, these styles keep redraws from flickering.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                // One slot per hideable category, in the fixed order Datasources 0, Maps 1,
                // Layouts 2, Scenes 3, Resources 4. The category getters, OnDisplayChanged and
                // GetNodeIndex all rely on this numbering.
                m_workspaceNodeArray = new WorkspaceTreeNodeBase[5];
                m_selectedNodes = new List<TreeNode>();
                SelectedNode = null;
                m_isMultiSelect = true;
                // Runs the property setter, so the drag, drop and key handlers are attached from
                // construction on.
                this.AllowDefaultAction = true;
                LabelEdit = false;
                CheckBoxes = false;
                // Row height is scaled for high DPI. WorkspaceTree_MouseMove uses half of it as
                // the distance the pointer must travel before a drag begins.
                ItemHeight = ObjectsToolkit.GetHighDPIValue(17);
                m_contextMenus = new Dictionary<WorkspaceTreeNodeDataType, ContextMenuStrip>();
                // All categories start visible, so the first BuildNodeWorkspaceAndNodeChild hides
                // nothing.
                m_DatasourcesNodeVisible = m_MapsNodeVisible = m_LayoutsNodeVisible = m_ScenesNodeVisible = m_ResourcesNodeVisible = true;

                this.AfterSelect += new TreeViewEventHandler(MultiSelectTreeview_AfterSelect);
                // The tree subscribes to its own BeforeFileOpen, which keeps the event populated
                // for DoFileDrop's direct call. Because it is added first and multicast delegates
                // run in subscription order, its save prompt runs before any handler a caller adds
                // later.
                this.BeforeFileOpen += new BeforeFileOpenEventHandler(WorkspaceTree_BeforeFileOpen);
                WorkspaceImageList tempImageList = new WorkspaceImageList();
                ImageList = tempImageList.ImageList;
                this.NodeMouseClick += new TreeNodeMouseClickEventHandler(WorkspaceTree_NodeMouseClick);
                // The overridden OnMouseDown does the selection work. Its call to base.OnMouseDown
                // then raises this MouseDown event, whose handler only records the press point for
                // drag detection.
                this.MouseDown += new MouseEventHandler(WorkspaceTree_MouseDown);
                this.AllowDrop = true;
                this.AfterLabelEdit += new NodeLabelEditEventHandler(WorkspaceTree_AfterLabelEdit);
                this.BackColorChanged += new EventHandler(WorkspaceTree_BackColorChanged);
                this.ForeColorChanged += new EventHandler(WorkspaceTree_ForeColorChanged);
                // ImageSize is rescaled for DPI after the list has been handed to the tree.
                ImageList.ImageSize = ObjectsToolkit.GetHighDPISize(ImageList.ImageSize);
                // Builds the default interaction map. Calling it again later would discard any
                // delegates a caller had placed in Interactions.
                this.ResetUserInteraction();
                
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Creates a fresh dictionary instead of clearing the old one, so Add cannot hit duplicate
        /// keys. A reference a caller took from Interactions before a reset no longer affects
        /// dispatch.
        /// </summary>
        private void ResetUserInteraction()
        {
            m_userInteractionDelegateDictionary = new Dictionary<InteractionType, MulticastDelegate>();
            // Each default delegate's type matches what its dispatch site passes:
            // WorkspaceTree_KeyUp passes KeyEventArgs for F2 and Delete, and
            // WorkspaceTree_DragDrop passes DragEventArgs for file and node drops.
            m_userInteractionDelegateDictionary.Add(InteractionType.KeyF2, new KeyEventHandler(BeginLabelEdit));
            m_userInteractionDelegateDictionary.Add(InteractionType.KeyDelete, new KeyEventHandler(DoKeyDelete));
            m_userInteractionDelegateDictionary.Add(InteractionType.FileDrop, new DragEventHandler(DoFileDrop));
            m_userInteractionDelegateDictionary.Add(InteractionType.NodeDrop, new DragEventHandler(DoNodeDrop));
        }

        /// <summary>
        /// 初始化界面的
        /// </summary>
        private void InitializeComponent()
        {
            BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            this.BorderStyle = BorderStyle.FixedSingle;
            //设定一个默认的初始尺寸
            this.Size = new Size(200, 300);
        }
        #endregion

        #region 释放控件内存

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Unsubscribing first stops workspace and collection events from reaching this
                // control's handlers while its nodes are torn down.
                UnregisterEvents();
                for (int i = 0; i < Nodes.Count; i++)
                {
                    // Only top-level nodes are visited. Each that is a WorkspaceTreeNodeBase gets
                    // its own Clear call before the whole collection is emptied.
                    WorkspaceTreeNodeBase treeNode = Nodes[i] as WorkspaceTreeNodeBase;
                    if (treeNode != null)
                    {
                        treeNode.Clear();
                    }
                }
                Nodes.Clear();

                // 调用基类的Dispose方法
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 返回工作空间节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase WorkspaceNode
        {
            get
            {
                // Runs a depth-first search of the live tree on every read, matching the workspace
                // node by reference. It returns null when no such node exists.
                return FindNodeWorkspace(m_workspace); //长链返回工作空间节点
            }
        }

        /// <summary>
        /// 返回数据源节点列表父节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase DatasourcesNode
        {
            get
            {
                WorkspaceTreeNodeDatasources nodeDatasources = null;
                // While the category is visible, its node is found in the live tree. While hidden,
                // it lives in slot 0 of m_workspaceNodeArray, so handlers such as
                // datasources_Opened still get a parent to add to although it is not displayed.
                if (m_DatasourcesNodeVisible)
                {
                    nodeDatasources = FindNodeDatasources(m_workspace);
                }
                else
                {
                    nodeDatasources = m_workspaceNodeArray[0] as WorkspaceTreeNodeDatasources;
                }
                return nodeDatasources;
            }
        }

        /// <summary>
        /// 返回地图列表父节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase MapsNode
        {
            get
            {
                WorkspaceTreeNodeMaps nodeMaps = null;
                // Same lookup rule as DatasourcesNode, with the hidden Maps node kept in slot 1.
                if (m_MapsNodeVisible)
                {
                    nodeMaps = FindNodeMaps(m_workspace);
                }
                else
                {
                    nodeMaps = m_workspaceNodeArray[1] as WorkspaceTreeNodeMaps;
                }
                return nodeMaps;
            }
        }

        /// <summary>
        /// 返回布局列表父节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase LayoutsNode
        {
            get
            {
                WorkspaceTreeNodeLayouts nodeLayouts = null;
                // Same lookup rule as DatasourcesNode, with the hidden Layouts node kept in slot
                // 2.
                if (m_LayoutsNodeVisible)
                {
                    nodeLayouts = FindNodeLayouts(m_workspace);
                }
                else
                {
                    nodeLayouts = m_workspaceNodeArray[2] as WorkspaceTreeNodeLayouts;
                }
                return nodeLayouts;
            }
        }

        /// <summary>
        /// 返回场景列表父节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase ScenesNode
        {
            get
            {
                WorkspaceTreeNodeScenes nodeScenes = null;
                // Same lookup rule as DatasourcesNode, with the hidden Scenes node kept in slot 3.
                if (m_ScenesNodeVisible)
                {
                    nodeScenes = FindNodeScenes(m_workspace);
                }
                else
                {
                    nodeScenes = m_workspaceNodeArray[3] as WorkspaceTreeNodeScenes;
                }
                return nodeScenes;
            }
        }

        /// <summary>
        /// 返回资源列表节点
        /// </summary>
        [Browsable(false)]
        public WorkspaceTreeNodeBase ResourcesNode
        {
            get
            {
                WorkspaceTreeNodeResources nodeResources = null;
                // Same lookup rule as DatasourcesNode, with the hidden Resources node kept in slot
                // 4.
                if (m_ResourcesNodeVisible)
                {
                    nodeResources = FindNodeResources(m_workspace);
                }
                else
                {
                    nodeResources = m_workspaceNodeArray[4] as WorkspaceTreeNodeResources;
                }
                return nodeResources;
            }
        }

        /// <summary>
        /// 判断控件是否支持多项选择
        /// </summary>
        [DefaultValue(true)]
        public bool MultiSelect
        {
            get
            {
                return m_isMultiSelect; //获取多项选择标识符
            }
            set
            {
                m_isMultiSelect = value;//设置多项选择标识符
            }
        }

        /// <summary>
        /// 被UI组件用到的内部属性，获取选中节点集合，包含超类
        /// </summary>
        internal List<TreeNode> SelectedNodesList
        {
            get
            {
                // Returns the live list rather than a copy. Code that adds or removes through it
                // bypasses ToggleNode, so colours are not updated and the same-parent rule is not
                // applied.
                return m_selectedNodes;
            }
        }

        /// <summary>
        /// 获取或设置选中的节点集合
        /// </summary>
        [Browsable(false)]
        public TreeNode[] SelectedNodes
        {
            get
            {
                // ToArray gives callers a snapshot, so later selection changes do not alter an
                // array already returned.
                return m_selectedNodes.ToArray();
            }
            set
            {
                // Replaces the whole selection. Each node goes through ToggleNode, so the first
                // non-null node becomes the anchor and later ones are dropped unless they share
                // its parent; GetFiltSelectedNodes then drops nodes that are not in this tree.
                // Example: assigning {mapNode, datasetNode} keeps only mapNode because the
                // dataset's parent differs, and SelectedNode becomes mapNode.
                try
                {
                    //清除所有的选中节点                    
                    ClearSelectedNodes();
                    //对所有的非空节点进行设置
                    if (value != null && value.Length > 0)
                    {
                        foreach (TreeNode node in value)
                        {
                            // ToggleNode ignores null entries. An array such as {null} therefore
                            // produces an empty selection, SelectedNode null and no
                            // SelectionChanged.
                            ToggleNode(node, true);
                        }

                        //防止出现列表里的节点跨级的情况;
                        GetFiltSelectedNodes();
                        //如果点击一级节点(没有父节点)，选中的只有一个字节点，而树控件的SelectedNode是最底层的节点 
                        //这是一就不作此项设置
                        m_multiSelectWithSelectedNodes = m_selectedNodes.Count > 0;
                        if (m_selectedNodes.Count > 0)
                        {
                            SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                        }
                        else
                        {
                            SelectedNode = null;
                        }
                    }
                    else
                    {
                        // Null or empty input leaves the flag false, so the event below is not
                        // raised for an emptied selection.
                        SelectedNode = null;
                    }
                    // Raised here only when MultiSelect is on and at least one node survived
                    // filtering. With MultiSelect off, the AfterSelect handler may raise it
                    // instead when SelectedNode actually changes and the list is reset.
                    if (m_isMultiSelect && m_multiSelectWithSelectedNodes)
                    {
                        //执行选中对象改变事件
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                        }
                    }
                    // Reset so later user clicks go through AfterSelect's ordinary path.
                    m_multiSelectWithSelectedNodes = false;
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }

            }
        }

        /// <summary>
        /// 获取或设置控件支持的工作空间
        /// </summary>
        public Workspace Workspace
        {
            get
            {

                return m_workspace;//返回工作空间

            }
            set
            {
                // Assigning the same instance again does nothing. A different one, including null,
                // unsubscribes from the old workspace, subscribes to the new one and reloads.
                InitializeWorkspaceManagerTree(value);

            }
        }

        /// <summary>
        /// 获取或设置是否允许默认操作
        /// </summary>
        [DefaultValue(true)]
        public bool AllowDefaultAction
        {
            get
            {
                return m_isDefaultActionAllowed;
            }
            set
            {
                try
                {
                    // All five handlers are removed before the flag is read, so assigning true
                    // repeatedly cannot attach them twice. Removing a handler that is not attached
                    // has no effect.
                    this.MouseMove -= new MouseEventHandler(WorkspaceTree_MouseMove);
                    this.DragOver -= new DragEventHandler(WorkspaceTree_DragOver);
                    this.DragDrop -= new DragEventHandler(WorkspaceTree_DragDrop);
                    this.DragLeave -= new EventHandler(WorkspaceTree_DragLeave);
                    this.KeyUp -= new KeyEventHandler(WorkspaceTree_KeyUp);


                    // False stops drags from starting and disables drop handling and the Delete
                    // and F2 actions. AllowDrop stays true, and the mouse and selection handlers
                    // stay active.
                    m_isDefaultActionAllowed = value;
                    if (m_isDefaultActionAllowed)
                    {
                        this.MouseMove += new MouseEventHandler(WorkspaceTree_MouseMove);
                        this.DragOver += new DragEventHandler(WorkspaceTree_DragOver);
                        this.DragDrop += new DragEventHandler(WorkspaceTree_DragDrop);
                        this.DragLeave += new EventHandler(WorkspaceTree_DragLeave);
                        this.KeyUp += new KeyEventHandler(WorkspaceTree_KeyUp);
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// 获取节点类型与节点菜单列表界面对应的映射集
        /// </summary>
        public Dictionary<WorkspaceTreeNodeDataType, ContextMenuStrip> NodeContextMenuStrips
        {
            get
            {
                // Callers fill this map with one menu per node type. GetContextMenuType reads it
                // on a right click, and a type with no entry shows no menu.
                return m_contextMenus;
            }
        }

        /// <summary>
        /// 获取交互逻辑管理操作集合
        /// </summary>
        [Browsable(false)]
        public Dictionary<InteractionType, MulticastDelegate> Interactions
        {
            get
            {
                // This is the same instance the dispatch code reads, so replacing a value changes
                // the behaviour of the next key press or drop.
                return m_userInteractionDelegateDictionary;
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 根据compareType 和boolorder来客户化比较规则。
        /// </summary>
        /// <param name="nodebase">排序准则</param>
        /// <param name="compareType">具体的排序准则顺序</param>
        /// <param name="order">降序或升序</param>
        public void SortNodes(WorkspaceTreeNodeBase nodebase, TreeNodeSortMode compareType, bool order)
        {
            try
            {
                // The children are copied out so the sort works on a plain list. A child that is
                // not a WorkspaceTreeNodeBase throws on the cast before anything is cleared, so
                // the original order stays in place.
                List<WorkspaceTreeNodeBase> nodes = new List<WorkspaceTreeNodeBase>();
                foreach (WorkspaceTreeNodeBase node in nodebase.Nodes)
                {
                    nodes.Add(node);
                }
                // List.Sort is not stable. Children the comparer ranks equal may change their
                // relative order, and in Index and Type modes this includes every node type
                // TreeNodeCompare has no case for.
                nodes.Sort(new TreeNodeCompare(compareType, order));
                this.BeginUpdate();
                // Clearing and re-adding between BeginUpdate and EndUpdate repaints the branch
                // once. The node objects are reused, so their colours and children carry over.
                nodebase.Nodes.Clear();
                nodebase.Nodes.AddRange(nodes.ToArray());
                this.EndUpdate();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 根据比较器来自定义比较规则
        /// </summary>
        /// <param name="nodebase">排序准则</param>
        /// <param name="comparer">比较器</param>
        public void SortNodes(WorkspaceTreeNodeBase nodebase, IComparer<WorkspaceTreeNodeBase> comparer)
        {
            // Unlike the other overload, this one has no try block, so an exception from the
            // comparer or a cast reaches the caller.
            List<WorkspaceTreeNodeBase> nodes = new List<WorkspaceTreeNodeBase>();
            foreach (WorkspaceTreeNodeBase node in nodebase.Nodes)
            {
                nodes.Add(node);
            }
            // The comparer is stored on the parent node before the sort runs.
            nodebase.NodeSortMethod = comparer;
            nodes.Sort(comparer);
            this.BeginUpdate();
            nodebase.Nodes.Clear();
            nodebase.Nodes.AddRange(nodes.ToArray());
            this.EndUpdate();
        }

        /// <summary>
        /// 加载控件，当父节点无子节点的时候会自动加载。可通过此方法重新显示树节点
        /// </summary>
        public void Reload()
        {
            try
            {
                // Nodes are cleared first, so the following SelectedNodes = null only resets
                // colours on detached nodes. With the selection emptied, no SelectionChanged is
                // raised.
                Nodes.Clear();
                SelectedNodes = null;
                // Rebuilds from m_workspace and reapplies hidden categories.
                // FireNodesRefreshedEvent then runs after the tree is complete.
                BuildNodeWorkspaceAndNodeChild();
                FireNodesRefreshedEvent();

            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 查找某个数据集对应的节点
        /// </summary>
        public WorkspaceTreeNodeBase FindNodeDataset(Dataset dataset)
        {
            WorkspaceTreeNodeDataset node = null;
            try
            {
                // A null dataset throws on dataset.Datasource; the catch reports it and null is
                // returned.
                node =FindNode(Nodes, WorkspaceTreeNodeDataType.Dataset, JudgeNodeDataset, dataset.Datasource.Workspace, dataset) as WorkspaceTreeNodeDataset;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        internal WorkspaceTreeNodeBase FindNodeDatasetGroup(DatasetGroup datasetGroup)
        {
            WorkspaceTreeNodeDatasetGroup node = null;
            try
            {
                // Same search as FindNodeDataset, but for dataset group nodes matched by
                // DatasetGroup reference.
                node = FindNode(Nodes, WorkspaceTreeNodeDataType.DatasetGroup, JudgeNodeDatasetGroup, datasetGroup.Datasource.Workspace, datasetGroup) as WorkspaceTreeNodeDatasetGroup;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// 刷新树控件中指定的节点。
        /// </summary>
        /// <param name="node">需要刷新的节点。</param>
        /// <returns></returns>
        public bool RefreshNode(WorkspaceTreeNodeBase node)
        {
            bool isSuccessed = false;
            try
            {
                // A node from another tree, or one not yet added, is refused and false is
                // returned. A null node throws on node.TreeView and also yields false through the
                // catch.
                if (object.ReferenceEquals(this, node.TreeView))
                {
                    node.UpdateChildNode();

                    isSuccessed = true;
                    // Selecting the refreshed node goes through the SelectedNodes setter, so its
                    // highlight and SelectionChanged follow the rules for any programmatic
                    // selection.
                    this.SelectedNodes = new TreeNode[] { node };
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return isSuccessed;
        }
        #endregion

        #region Internal property

        internal bool DatasourcesNodeVisible
        {
            get
            {
                return m_DatasourcesNodeVisible;
            }
            set
            {
                // The category is deselected before the flag changes. While the flag is still
                // true, DatasourcesNode searches the live tree; with the flag already false it
                // would read slot 0, still empty at that point, and find nothing to clear.
                if (!value)
                {
                    ClearNodeSelectStatus(DatasourcesNode);
                }
                m_DatasourcesNodeVisible = value;
                // True reinserts a parked node at its computed position. False moves the live node
                // into slot 0 and removes it from the tree.
                OnDisplayChanged(WorkspaceTreeNodeDataType.Datasources, value);
            }
        }

        internal bool MapsNodeVisible
        {
            get
            {
                return m_MapsNodeVisible;
            }
            set
            {
                // Same ordering as DatasourcesNodeVisible: deselect through the still-visible
                // lookup, then flip the flag and move the node. The Scenes, Layouts and Resources
                // setters below follow it too.
                if (!value)
                {
                    ClearNodeSelectStatus(MapsNode);
                }
                m_MapsNodeVisible = value;
                OnDisplayChanged(WorkspaceTreeNodeDataType.Maps, value);
            }
        }

        internal bool ScenesNodeVisible
        {
            get
            {
                return m_ScenesNodeVisible;
            }
            set
            {
                if (!value)
                {
                    ClearNodeSelectStatus(ScenesNode);
                }
                m_ScenesNodeVisible = value;
                OnDisplayChanged(WorkspaceTreeNodeDataType.Scenes, value);
            }
        }

        internal bool LayoutsNodeVisible
        {
            get
            {
                return m_LayoutsNodeVisible;
            }
            set
            {
                if (!value)
                {
                    ClearNodeSelectStatus(LayoutsNode);
                }
                m_LayoutsNodeVisible = value;
                OnDisplayChanged(WorkspaceTreeNodeDataType.Layouts, value);
            }
        }

        internal bool ResourcesNodeVisible
        {
            get
            {
                return m_ResourcesNodeVisible;
            }
            set
            {
                if (!value)
                {
                    ClearNodeSelectStatus(ResourcesNode);
                }
                m_ResourcesNodeVisible = value;
                OnDisplayChanged(WorkspaceTreeNodeDataType.Resources, value);
            }
        }
        #endregion

        #region 成员变量列表

        /// <summary>
        /// 用于存放被隐藏的节点
        /// </summary>
        WorkspaceTreeNodeBase[] m_workspaceNodeArray;

        /// <summary>
        /// 节点类型与节点菜单列表界面对应的映射集
        /// </summary>
        Dictionary<WorkspaceTreeNodeDataType, ContextMenuStrip> m_contextMenus;

        /// <summary>
        /// 多项选择中选中的节点是Treeview中的节点
        /// </summary>
        bool m_multiSelectWithSelectedNodes = false;

        #endregion

        #region Private method
        /// <summary>
        /// 添加到父节点集合中
        /// </summary>
        /// <param name="parentNodes">父节点</param>
        /// <param name="nodeChild">子节点</param>
        /// <returns>添加子节点是否成功</returns>
        private WorkspaceTreeNodeBase AddChildNode(TreeNodeCollection parentNodes, WorkspaceTreeNodeBase nodeChild)
        {
            // TreeNodeCollection.Add returns the new index, so a normal add returns the node
            // itself. This overload does the actual insertion; the event-raising overload below
            // calls it.
            return (parentNodes.Add(nodeChild) >= 0) ? nodeChild : null;
        }

        /// <summary>
        /// 构建数据源对应的节点
        /// </summary>
        /// <param name="nodeParent">数据源的父节点</param>
        /// <param name="datasource">打开的数据源</param>
        /// <returns>返回数据源对应节点对象</returns>
        internal WorkspaceTreeNodeDatasource BuildNodeDatasource(WorkspaceTreeNodeBase nodeParent, Datasource datasource, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeDatasource nodeDatasource = null;
            nodeDatasource = new WorkspaceTreeNodeDatasource(datasource, nodeStatus, nodeParent);
            // Routed through the AddChildNode overload that raises ChildNodeAdding. A subscriber
            // can cancel, and the method then returns null.
            nodeDatasource = AddChildNode(nodeParent, nodeDatasource) as WorkspaceTreeNodeDatasource;
            return nodeDatasource;                 //返回返回数据源对应节点对象
        }

        /// <summary>
        /// 构建地图对应的节点
        /// </summary>
        /// <param name="nodeParent">地图的父节点</param>
        /// <param name="workspace">工作空间</param>
        /// <param name="mapName">地图名称</param>
        /// <returns>返回地图对应节点</returns>
        internal WorkspaceTreeNodeMapName BuildNodeMap(WorkspaceTreeNodeBase nodeParent, Workspace workspace, string mapName, WorkspaceTreeNodeStatus nodeStatus)
        {
            // Same pattern as BuildNodeDatasource: the node is created knowing its parent, then
            // added through the cancellable overload, which may return null. The layout and scene
            // builders below do the same.
            WorkspaceTreeNodeMapName nodeMap = new WorkspaceTreeNodeMapName(workspace, mapName, nodeStatus, nodeParent);
            nodeMap = AddChildNode(nodeParent, nodeMap) as WorkspaceTreeNodeMapName;
            return nodeMap;                       //返回地图对应节点
        }

        internal WorkspaceTreeNodeLayoutName BuildNodeLayout(WorkspaceTreeNodeBase nodeParent, Workspace workspace, string layoutName, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeLayoutName nodeLayout = new WorkspaceTreeNodeLayoutName(workspace, layoutName, nodeStatus, nodeParent);
            nodeLayout = AddChildNode(nodeParent, nodeLayout) as WorkspaceTreeNodeLayoutName;
            return nodeLayout; //返回布局对应节点
        }

        /// <summary>
        /// 构建场景对应的节点
        /// </summary>
        /// <param name="nodeParent">场景的父节点</param>
        /// <param name="workspace">工作空间</param>
        /// <param name="sceneName">场景名称</param>
        /// <returns>返回场景对应节点</returns>
        internal WorkspaceTreeNodeSceneName BuildNodeScene(WorkspaceTreeNodeBase nodeParent, Workspace workspace, string sceneName, WorkspaceTreeNodeStatus nodeStatus)
        {
            WorkspaceTreeNodeSceneName nodeScene = new WorkspaceTreeNodeSceneName(workspace, sceneName, nodeStatus, nodeParent);
            nodeScene = AddChildNode(nodeParent, nodeScene) as WorkspaceTreeNodeSceneName;
            return nodeScene; //返回场景对应节点
        }

        /// <summary>
        /// 构建工作空间节点对象及其子节点
        /// </summary>
        private void BuildNodeWorkspaceAndNodeChild()
        {
            try
            {
                this.Nodes.Clear();   //清除工作空间父节点的所有子节点
                // In the designer the tree is left empty, and OnPaint draws the control name
                // instead.
                if (ObjectsToolkit.IsInDesignMode)
                {
                    return;
                }
                // The root node is built from m_workspace and added before the visibility flags
                // are reapplied, because OnDisplayChanged looks up category nodes beneath it.
                WorkspaceTreeNodeWorkspace nodeWorkspace = WorkspaceTreeNodeWorkspace.BuildNode(m_workspace);
                Nodes.Add(nodeWorkspace);
                if (nodeWorkspace != null)
                {
                    nodeWorkspace.WorkspaceSaved += new WorkspaceSavedEventHandler(nodeWorkspace_Saved);
                    nodeWorkspace.WorkspaceRenamed += new WorkspaceRenamedEventHandler(nodeWorkspace_Renamed);
                }
                // A hidden category is re-hidden by running its setter with false. The freshly
                // built category node is found in the tree, stored in its slot (replacing any node
                // left from the previous build) and removed.
                if (!m_DatasourcesNodeVisible)
                {
                    DatasourcesNodeVisible = m_DatasourcesNodeVisible;
                }
                if (!m_MapsNodeVisible)
                {
                    MapsNodeVisible = m_MapsNodeVisible;
                }
                if (!m_LayoutsNodeVisible)
                {
                    LayoutsNodeVisible = m_LayoutsNodeVisible;
                }
                if (!m_ScenesNodeVisible)
                {
                    ScenesNodeVisible = m_ScenesNodeVisible;
                }
                if (!m_ResourcesNodeVisible)
                {
                    ResourcesNodeVisible = m_ResourcesNodeVisible;
                }
                
                // The root is expanded so its category nodes are displayed after each rebuild.
                nodeWorkspace.Expand();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 构建数据源节点及其字节点
        /// </summary>
        /// <param name="nodeParent">新增数据源的父节点</param>
        /// <param name="datasource">新增数据源</param>
        private void BuildNodeDatasourceAndNodeChild(WorkspaceTreeNodeDatasources nodeParent, Datasource datasource, WorkspaceTreeNodeStatus nodeStatus)
        {
            try
            {
                // If a ChildNodeAdding subscriber cancels, this returns null and the next call
                // throws into the catch. No dataset events are then registered and the selection
                // stays unchanged.
                WorkspaceTreeNodeDatasource nodeDatasource = BuildNodeDatasource(nodeParent, datasource, nodeStatus);

                // Each registration is preceded by its unregister counterpart, the same pairing
                // this class uses for its own workspace and collection subscriptions.
                nodeDatasource.UnregisterDatasetEvents(datasource.Datasets);
                nodeDatasource.RegisterDatasetEvents(datasource.Datasets);

                if (datasource.RootGroup != null)
                {
                    nodeDatasource.UnregisterDatasetGroupEvents(datasource.RootGroup);
                    nodeDatasource.RegisterDatasetGroupEvents(datasource.RootGroup);
                }
                nodeDatasource.UpdateChildNode();
                //节点选中，将属性窗切换到新增数据源的属性处理界面
                SelectedNodes = new TreeNode[] { nodeDatasource };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 删除选中节点
        /// </summary>
        internal void Delete(TreeNode[] nodes)
        {
            List<Dataset> datasets = new List<Dataset>();
            List<Datasource> datasources = new List<Datasource>();
            List<string> maps = new List<string>();
            // Expects WorkspaceTreeNodeBase entries. The dataset test is a separate if from the
            // datasource and map tests. There is no catch here, so an exception reaches the
            // caller.
            for (int index = 0; index < nodes.Length; index++)
            {
                WorkspaceTreeNodeBase node = nodes[index] as WorkspaceTreeNodeBase;
                if (ObjectsToolkit.IsDatasetNode(node))
                {
                    datasets.Add((node as WorkspaceTreeNodeDataset).Dataset);
                }
                if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                {
                    datasources.Add((node as WorkspaceTreeNodeDatasource).Datasource);
                }
                if (node.NodeType == WorkspaceTreeNodeDataType.MapName)
                {
                    maps.Add((node as WorkspaceTreeNodeMapName).MapName);
                }
            }
            // Datasets are deleted before their datasources are closed, and maps are removed last.
            // Unlike DoKeyDelete, this method does not collect layouts, scenes or groups.
            if (datasets.Count > 0)
            {
                ObjectsToolkit.DeleteDatasets(datasets.ToArray());
            }

            if (datasources.Count > 0)
            {
                ObjectsToolkit.CloseDatasources(datasources.ToArray());
            }
            if (maps.Count > 0)
            {
                DeletSelectedMaps(maps.ToArray());
            }
        }
        /// <summary>
        ///  复制数据集节点至选中的数据源子节点下
        /// </summary>
        /// <param name="datasetNode">被复制的数据集节点</param>
        /// <param name="datasourceNode">目标数据源节点</param>
        internal void CopySelecteDatasetNode(WorkspaceTreeNodeDataset datasetNode, WorkspaceTreeNodeDatasource datasourceNode)
        {
            try
            {
                //若不重命名则复制后的数据集名与源数据集重名
                string availableName = datasourceNode.Datasource.Datasets.GetAvailableDatasetName(datasetNode.Dataset.Name);
                // Unlike ExecuteCopyDatasetAction, this copies without asking for confirmation.
                datasourceNode.Datasource.CopyDataset(datasetNode.Dataset, availableName, datasetNode.Dataset.EncodeType);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 添加子节点事件。
        /// </summary>
        /// <param name="nodeParent">被添加的子节点的父节点。如果这个值为null，那么子节点被加入树的根节点作为树的根节点。</param>
        /// <param name="nodeChild">被添加的子节点。</param>
        /// <returns>如果子节点添加成功，返回被添加的子节点对象，否则返回null。</returns>
        internal WorkspaceTreeNodeBase AddChildNode(WorkspaceTreeNodeBase nodeParent, WorkspaceTreeNodeBase nodeChild)
        {
            WorkspaceTreeNodeBase nodeAddChild = null;   //添加的子节点

            try
            {
                //创建下一个节点被添加时触发的事件
                ChildNodeAddingEventArgs addArgs = new ChildNodeAddingEventArgs(nodeParent, nodeChild, false);
                // The event runs before the node is placed. Subscribers see both parent and child
                // and may set Cancel to stop the add.
                if (ChildNodeAdding != null)//父节点没有子节点的时候触发
                {
                    ChildNodeAdding(this, addArgs);
                }

                // A cancelled add returns null to the caller, and the Build methods pass that null
                // on.
                if (!addArgs.Cancel)//当子节点不取消的时候执行
                {
                    TreeNodeCollection parentNodes = null;

                    //确定父节点
                    if (nodeParent == null)
                    {
                        // A null parent places the child at the top level of the tree.
                        parentNodes = Nodes;
                    }
                    else
                    {
                        parentNodes = nodeParent.Nodes;
                    }

                    //确定子节点
                    nodeAddChild = AddChildNode(parentNodes, nodeChild);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return nodeAddChild;
        }

        /// <summary>
        /// Predicate FindNode calls after the node-type test. It receives the candidate node, the
        /// workspace being searched and a type-specific key such as a collection, a dataset or a
        /// name string.
        /// </summary>
        internal delegate bool JudgeNode(WorkspaceTreeNodeBase node, Workspace workspace, object data);
        /// <summary>
        /// Depth-first, pre-order search that returns the first match. Subtrees are visited until
        /// one matches, so the cost grows with the size of the whole tree. A child that is not a
        /// WorkspaceTreeNodeBase throws on the foreach cast, and the catch turns that into a null
        /// result.
        /// </summary>
        internal WorkspaceTreeNodeBase FindNode(TreeNodeCollection nodes, WorkspaceTreeNodeDataType nodeType, JudgeNode judgeNode, Workspace workspace, object data)
        {
            WorkspaceTreeNodeBase node = null;

            try
            {
                foreach (WorkspaceTreeNodeBase childnode in nodes)
                {
                    // A node passes the type test when all bits of its NodeType are contained in
                    // the requested value. For example, node bits 0110 against a request of 1110
                    // give 0110 and pass, while a request of 0100 gives 0100 and fails. The judge
                    // runs only after the type test passes.
                    if ((childnode.NodeType & nodeType) == childnode.NodeType && judgeNode(childnode, workspace, data))
                    {
                        node = childnode;
                        break;
                    }

                    //如果子孩子结点数量大于0，查看是否是所要查找的结点
                    node = FindNode(childnode.Nodes, nodeType, judgeNode, workspace, data);
                    // With no match at this level, the subtree result is checked, so the search
                    // stops as soon as any descendant matches.
                    if (node != null)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        /// <summary>
        /// 判断节点是否工作空间节点。
        /// </summary>
        private bool JudgeNodeWorkspace(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            // Ignores data and matches the node whose Workspace is the same instance.
            return ReferenceEquals(node.Workspace, workspace);
        }

        /// <summary>
        /// 查找树控件中的工作空间节点。
        /// </summary>
        /// <param name="workspace">被查找的工作空间。</param>
        /// <returns></returns>
        internal WorkspaceTreeNodeWorkspace FindNodeWorkspace(Workspace workspace)
        {
            // The workspace itself is passed as data, which JudgeNodeWorkspace ignores.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Workspace, JudgeNodeWorkspace, workspace, workspace) as WorkspaceTreeNodeWorkspace;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的数据集列表父节点。
        /// </summary>
        private bool JudgeNodeDatasources(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Datasources datasources = data as Datasources;
            WorkspaceTreeNodeDatasources nodeDatasources = node as WorkspaceTreeNodeDatasources;
            // Compares collection instances, so the match is tied to this workspace's Datasources
            // object rather than to any text.
            return ReferenceEquals(nodeDatasources.Datasources, datasources);
        }

        /// <summary>
        /// 查找树控件对应的数据集列表父节点。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <returns>工作空间对应的数据集列表父节点。</returns>
        internal WorkspaceTreeNodeDatasources FindNodeDatasources(Workspace workspace)
        {
            // A null workspace throws on workspace.Datasources before FindNode's try block is
            // reached, so callers such as DatasourcesNode receive the exception.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Datasources, JudgeNodeDatasources, workspace, workspace.Datasources) as WorkspaceTreeNodeDatasources;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的数据源节点。
        /// </summary>
        private bool JudgeNodeDatasource(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Datasource datasource = data as Datasource;
            WorkspaceTreeNodeDatasource nodeDatasource = node as WorkspaceTreeNodeDatasource;
            return ReferenceEquals(nodeDatasource.Datasource, datasource);
        }

        /// <summary>
        /// 查找树控件中的数据源节点。
        /// </summary>
        /// <param name="datasource">需要查找的数据源。</param>
        /// <returns></returns>
        internal WorkspaceTreeNodeDatasource FindNodeDatasource(Datasource datasource)
        {
            // datasource.Workspace is passed along, but JudgeNodeDatasource ignores it; matching
            // is by Datasource reference alone.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Datasource, JudgeNodeDatasource, datasource.Workspace, datasource) as WorkspaceTreeNodeDatasource;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的数据源节点。
        /// </summary>
        private bool JudgeNodeDataset(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Dataset dataset = data as Dataset;
            WorkspaceTreeNodeDataset nodeDataset = node as WorkspaceTreeNodeDataset;
            // Matches by Dataset reference, so the node must hold the very instance passed in.
            return ReferenceEquals(nodeDataset.Dataset, dataset);
        }

        private bool JudgeNodeDatasetGroup(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            DatasetGroup datasetGroup = data as DatasetGroup;
            WorkspaceTreeNodeDatasetGroup nodeDatasetGroup = node as WorkspaceTreeNodeDatasetGroup;
            return ReferenceEquals(nodeDatasetGroup.DatasetGroup, datasetGroup);
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的地图列表父节点。
        /// </summary>
        private bool JudgeNodeMaps(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Maps maps = data as Maps;
            WorkspaceTreeNodeMaps nodeMaps = node as WorkspaceTreeNodeMaps;
            // Collection instance comparison, as for Datasources.
            return ReferenceEquals(nodeMaps.Maps, maps);
        }

        /// <summary>
        /// 查找树控件对应的地图列表父节点。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <returns>工作空间对应的地图列表父节点。</returns>
        internal WorkspaceTreeNodeMaps FindNodeMaps(Workspace workspace)
        {
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Maps, JudgeNodeMaps, workspace, workspace.Maps) as WorkspaceTreeNodeMaps;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的地图节点。
        /// </summary>
        private bool JudgeNodeMap(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            string mapName = data as string;
            WorkspaceTreeNodeMapName nodeMap = node as WorkspaceTreeNodeMapName;
            // Both the workspace reference and the name must match. String.Equals here is ordinal
            // and case-sensitive, and a null name never matches.
            return ReferenceEquals(nodeMap.Workspace, workspace) && nodeMap.MapName.Equals(mapName);
        }

        /// <summary>
        /// 查找树控件中的地图节点。
        /// </summary>
        /// <param name="workspace">地图所属的工作空间。</param>
        /// <param name="mapName">地图名称。</param>
        /// <returns></returns>
        internal WorkspaceTreeNodeMapName FindNodeMap(Workspace workspace, string mapName)
        {
            // maps_Renamed calls this with the old name, so the lookup must happen before the
            // node's MapName changes.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.MapName, JudgeNodeMap, workspace, mapName) as WorkspaceTreeNodeMapName;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的布局列表父节点。
        /// </summary>
        private bool JudgeNodeLayouts(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Layouts layouts = data as Layouts;
            WorkspaceTreeNodeLayouts nodeLayouts = node as WorkspaceTreeNodeLayouts;
            return ReferenceEquals(nodeLayouts.Layouts, layouts);
        }

        /// <summary>
        /// 查找树控件对应的布局列表父节点。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <returns>工作空间对应的地图列表父节点。</returns>
        internal WorkspaceTreeNodeLayouts FindNodeLayouts(Workspace workspace)
        {
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Layouts, JudgeNodeLayouts, workspace, workspace.Layouts) as WorkspaceTreeNodeLayouts;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的布局节点。
        /// </summary>
        private bool JudgeNodeLayout(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            string layoutName = data as string;
            WorkspaceTreeNodeLayoutName nodeLayout = node as WorkspaceTreeNodeLayoutName;
            // Same rule as JudgeNodeMap: same workspace instance and an ordinal, case-sensitive
            // name match.
            return ReferenceEquals(nodeLayout.Workspace, workspace) && nodeLayout.LayoutName.Equals(layoutName);
        }

        /// <summary>
        /// 查找树控件中的布局节点。
        /// </summary>
        /// <param name="workspace">布局所属的工作空间。</param>
        /// <param name="mapName">布局名称。</param>
        /// <returns></returns>
        internal WorkspaceTreeNodeLayoutName FindNodeLayout(Workspace workspace, string layoutName)
        {
            // layouts_Renamed passes the old name, so this runs before LayoutName is updated.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.LayoutName, JudgeNodeLayout, workspace, layoutName) as WorkspaceTreeNodeLayoutName;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的场景列表父节点。
        /// </summary>
        /// <param name="node">被判断的节点对象。</param>
        /// <param name="workspace">被选节点对应的工作空间对象。</param>
        /// <param name="data">场景列表对象。</param>
        /// <returns>该节点是否是被选择的场景列表节点。</returns>
        private bool JudgeNodeScenes(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Scenes scenes = data as Scenes;
            WorkspaceTreeNodeScenes nodeScenes = node as WorkspaceTreeNodeScenes;
            return ReferenceEquals(nodeScenes.Scenes, scenes);
        }

        /// <summary>
        /// 查找树控件对应的场景列表父节点。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <returns>工作空间对应的场景列表父节点。</returns>
        internal WorkspaceTreeNodeScenes FindNodeScenes(Workspace workspace)
        {
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Scenes, JudgeNodeScenes, workspace, workspace.Scenes) as WorkspaceTreeNodeScenes;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的资源列表父节点。
        /// </summary>
        /// <param name="node">被判断的节点对象。</param>
        /// <param name="workspace">被选节点对应的工作空间对象。</param>
        /// <param name="data">资源列表对象。</param>
        /// <returns>该节点是否是被选择的资源列表节点。</returns>
        private bool JudgeNodeResources(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            Resources resouces = data as Resources;
            WorkspaceTreeNodeResources nodeResources = node as WorkspaceTreeNodeResources;
            // Collection instance comparison against workspace.Resources.
            return ReferenceEquals(nodeResources.Resources, resouces);
        }

        internal WorkspaceTreeNodeResources FindNodeResources(Workspace workspace)
        {
            // Like the other category lookups, this finds the Resources node only while it is in
            // the tree. ResourcesNode falls back to slot 4 when it is hidden.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.Resources, JudgeNodeResources, workspace, workspace.Resources) as WorkspaceTreeNodeResources;
        }

        /// <summary>
        /// 判断节点是否对应传递过来的参数的场景节点。
        /// </summary>
        /// <param name="node">被判断的节点对象。</param>
        /// <param name="workspace">被选节点对应的工作空间对象。</param>
        /// <param name="data">场景对象。</param>
        /// <returns>该节点是否是被选择的场景列表节点。</returns>
        private bool JudgeNodeScene(WorkspaceTreeNodeBase node, Workspace workspace, object data)
        {
            string sceneName = data as string;
            WorkspaceTreeNodeSceneName nodeScene = node as WorkspaceTreeNodeSceneName;
            return ReferenceEquals(nodeScene.Workspace, workspace) && nodeScene.SceneName.Equals(sceneName);
        }

        /// <summary>
        /// 查找树控件中的场景节点。
        /// </summary>
        /// <param name="workspace">场景所属的工作空间。</param>
        /// <param name="mapName">场景名称。</param>
        /// <returns></returns>
        internal WorkspaceTreeNodeSceneName FindNodeScene(Workspace workspace, string sceneName)
        {
            // scenes_Renamed passes the old name, so this lookup runs before SceneName changes.
            return FindNode(Nodes, WorkspaceTreeNodeDataType.SceneName, JudgeNodeScene, workspace, sceneName) as WorkspaceTreeNodeSceneName;
        }

        /// <summary>
        /// 当节点添加时所触发的方法
        /// </summary>
        /// <param name="args">触发事件的参数</param>
        internal void OnChildAdding(ChildNodeAddingEventArgs args)
        {
            // Lets node classes raise ChildNodeAdding themselves with their own args object.
            if (ChildNodeAdding != null)
            {
                ChildNodeAdding(this, args);//   子节点触发添加事件
            }
        }

        /// <summary>
        /// 当指定节点展示方式发生改变时的处理方法。
        /// </summary>
        /// <param name="nodeType">发生改变的节点对应的节点类型。</param>
        /// <param name="isVisible">值为false则删除对应节点，为true则添加节点。</param>
        internal void OnDisplayChanged(WorkspaceTreeNodeDataType nodeType, bool isVisible)
        {
            // In design mode the tree holds no nodes, so nothing is moved.
            if (ObjectsToolkit.IsInDesignMode)//设计状态下不允许
            {
                return;
            }

            WorkspaceTreeNodeBase node = null;   //当前点击的节点
            int nodeArrayIndex = -1;             //当前节点索引

            // Each category lookup finds its node only while the node is attached. A parked node
            // is not found, so node stays null.
            switch (nodeType)
            {
                case WorkspaceTreeNodeDataType.Datasources:
                    node = FindNodeDatasources(m_workspace);   //找打数据源节点
                    nodeArrayIndex = 0;//当前节点在数据源节点
                    break;
                case WorkspaceTreeNodeDataType.Maps:
                    node = FindNodeMaps(m_workspace);   //找打地图节点
                    nodeArrayIndex = 1;                //当前节点在地图节点
                    break;
                case WorkspaceTreeNodeDataType.Layouts:
                    node = FindNodeLayouts(m_workspace);   //找打布局节点
                    nodeArrayIndex = 2;                //当前节点在布局节点
                    break;
                case WorkspaceTreeNodeDataType.Scenes:
                    node = FindNodeScenes(m_workspace);        //找打场景节点
                    nodeArrayIndex = 3;             //当前节点在场景节点
                    break;
                case WorkspaceTreeNodeDataType.Resources:
                    node = FindNodeResources(m_workspace);  //找打资源节点
                    nodeArrayIndex = 4;             //当前节点在资源节点  
                    break;
                default:
                    break;
            }
            //设定删除后Treeview的结点个数和node元素的个数不同
            if (node != null)
            {
                m_workspaceNodeArray[nodeArrayIndex] = node;        //保存做视图切换
                // Removing detaches the node together with its children, which stay inside it and
                // reappear when it is reinserted.
                node.Remove();                           //当前节点消除
            }

            //增加
           if ((isVisible && m_workspaceNodeArray[nodeArrayIndex] != null))
            {
                // GetNodeIndex places the category between its visible neighbours. Example: hiding
                // Maps parks it in slot 1. Showing Maps again finds nothing in the tree, sees slot
                // 1 filled, inserts the node at index 1 (with Datasources visible) and empties the
                // slot. Showing a category that is already visible removes it and inserts it
                // straight back.
                FindNodeWorkspace(m_workspace).Nodes.Insert(GetNodeIndex(nodeType), m_workspaceNodeArray[nodeArrayIndex]);//插入工作空间节点到子前点节点前
                m_workspaceNodeArray[nodeArrayIndex] = null;                 //设置当前节点为空
            }

        }

        /// <summary>
        /// 根据节点类型获取对应节点插入时的下标。
        /// </summary>
        /// <param name="type">节点类型。</param>
        /// <returns>节点对应的下标。</returns>
        private int GetNodeIndex(WorkspaceTreeNodeDataType type)
        {
            // Base position of the category when all five are shown, using the same numbering as
            // m_workspaceNodeArray.
            int tempIndex = 0;
            switch (type)
            {
                case WorkspaceTreeNodeDataType.Datasources:
                    tempIndex = 0;
                    break;
                case WorkspaceTreeNodeDataType.Maps:
                    tempIndex = 1;
                    break;
                case WorkspaceTreeNodeDataType.Layouts:
                    tempIndex = 2;
                    break;
                case WorkspaceTreeNodeDataType.Scenes:
                    tempIndex = 3;
                    break;
                case WorkspaceTreeNodeDataType.Resources:
                    tempIndex = 4;
                    break;
            }

            int index = tempIndex;
            // Each earlier category still parked in its slot is missing from the workspace node,
            // so the position drops by one for each. Example: Layouts has base 2; with Datasources
            // hidden and Maps shown the result is 1, and with both hidden it is 0.
            for (int i = tempIndex - 1; i >= 0; i--)
            {
                if (m_workspaceNodeArray[i] != null)
                {
                    index--;
                }
            }
            return index;
        }

        private void ExecuteCopyDatasetAction(Datasource datasource, List<Dataset> datasets)
        {
            try
            {
                string message = string.Empty;
                message = string.Format(Properties.StringResources.String_CopyDatasetToInfo, datasource.Alias);
                // One confirmation covers the whole batch.
                if (MessageBox.Show(message, Properties.StringResources.String_CopyDataset, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    string availableName;
                    // Each copy gets a free name in the target. An exception partway stops the
                    // loop, and copies already made remain.
                    foreach (Dataset dt in datasets)
                    {
                        availableName = datasource.Datasets.GetAvailableDatasetName(dt.Name);
                        datasource.CopyDataset(dt, availableName, dt.EncodeType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 获取节点左键单击时选中的节点
        /// </summary>
        private void GetFiltSelectedNodes()
        {
            try
            {
                // Two phases in one pass. Until an entry still attached to this tree is found,
                // entries are dropped. That entry then fixes the parent, and later entries stay
                // only if they are its children, or top-level nodes when it has no parent.
                bool findNode = false;
                TreeNode parentNode = null;
                for (int i = 0; i < m_selectedNodes.Count; i++)
                {
                    if (!findNode)
                    {
                        if (FindNode(m_selectedNodes[i], Nodes))
                        {
                            findNode = true;
                            parentNode = m_selectedNodes[i].Parent;
                        }
                        else
                        {
                            // Removing at i and stepping i back keeps the loop on the element that
                            // slid into position i.
                            m_selectedNodes.Remove(m_selectedNodes[i]);
                            i--;
                        }
                    }
                    else
                    {
                        // Example: [detached A, B under P, C under P, D under Q] leaves [B, C]. A
                        // is dropped before an anchor exists, B becomes the anchor with parent P,
                        // C is kept and D is dropped.
                        if (parentNode == null)
                        {
                            if (!Nodes.Contains(m_selectedNodes[i]))
                            {
                                m_selectedNodes.Remove(m_selectedNodes[i]);
                                i--;
                            }
                        }
                        else
                        {
                            if (!parentNode.Nodes.Contains(m_selectedNodes[i]))
                            {
                                m_selectedNodes.Remove(m_selectedNodes[i]);
                                i--;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 用于判断选中的是否为展开节点，从而避免复选
        /// </summary>
        /// <param name="node">要选择的节点</param>
        private void SetMouseDownPlusMinus(TreeNode node)
        {
            try
            {
                // If the newest selection lies inside the branch being toggled, collapsing would
                // hide it. The selection therefore moves to the clicked branch node, and the list
                // restarts with it.
                if (m_selectedNodes.Count > 0 && FindNode(m_selectedNodes[m_selectedNodes.Count - 1], node.Nodes))
                {
                    ClearSelectedNodes();
                    m_selectedNodes.Add(node);
                    m_selectedNodes[0].BackColor = SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = SystemColors.HighlightText;
                    SelectedNode = node;
                }
                else
                {
                    // Otherwise any selected descendants of the toggled node are deselected, and
                    // listeners are told the selection changed.
                    ClearChildNodes(node);
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 执行单项选择
        /// </summary>
        /// <param name="node">选中节点</param>
        private void DoSingleSelect(TreeNode node)
        {
            try
            {

                // The list is emptied in one of three ways. A count other than one clears with
                // colour reset, and so does one highlighted entry. One entry showing neither
                // highlight colour is dropped without touching its colours.
                if (m_selectedNodes.Count != 1)
                {
                    this.ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor == SystemColors.Highlight) && (m_selectedNodes[0].ForeColor == SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor != SystemColors.Highlight) && (m_selectedNodes[0].ForeColor != SystemColors.HighlightText))
                {
                    m_selectedNodes.Clear();
                }
                // Assigning a different SelectedNode raises AfterSelect. The handler's plain path
                // then puts that node in the list, highlights it and raises SelectionChanged.
                if (SelectedNode != node)
                {
                    SelectedNode = node;
                }
                //用于当单击树控件上刷新的节点时执行显示属性窗的操作，见WorkspaceTreeNodeBase类中的UpdateChildNode方法
                else
                {
                    // When the node is already SelectedNode, no AfterSelect follows. The list
                    // entry, highlight and SelectionChanged are therefore done here.
                    m_selectedNodes.Add(node);
                    node.BackColor = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;

                    //执行对象改变事件
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                    }
                }
                // Only the clicked row is invalidated, so its new colours get painted.
                Invalidate(node.Bounds);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 用于当鼠标左键单击时的多选处理
        /// </summary>
        /// <param name="node">要选择的节点</param>
        private void SetMouseDownMultiSelect(TreeNode node)
        {
            try
            {
                //如果"Ctrl"键被按下		
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl-click on an unselected node adds it; Ctrl-click on a selected one
                    // removes it.
                    if (m_selectedNodes.Contains(node) == false)
                    {
                        if (m_selectedNodes.Count == 0)
                        {
                            // An empty selection starts with this node as the anchor.
                            ToggleNode(node, true);
                            SelectedNode = node;
                        }
                        else if (node.Parent == m_selectedNodes[0].Parent)
                        {
                            // A dataset group node and a non-group node under the same parent
                            // cannot be selected together. Example: with one dataset selected,
                            // Ctrl-clicking a sibling group node leaves the selection unchanged.
                            bool isSiblingNode = true;
                            bool isCurrentDatasetGroup = node is WorkspaceTreeNodeDatasetGroup;
                            foreach (TreeNode selectednode in m_selectedNodes)
                            {
                                if (isCurrentDatasetGroup != (selectednode is WorkspaceTreeNodeDatasetGroup))
                                {
                                    isSiblingNode = false;
                                    break;
                                }
                            }
                            if (isSiblingNode)
                            {
                                // When the anchor is the only entry, its highlight colours are
                                // reapplied before the second node is added.
                                if (m_selectedNodes.Count == 1)//原始选择节点背景文本颜色还原
                                {
                                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                                }
                                ToggleNode(node, true);
                                // SelectedNode follows the newest entry. The AfterSelect handler
                                // sees Ctrl held and does not reset the list.
                                SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                            }
                        }
                    }
                    else
                    {
                        // Deselecting restores the node's normal colours. SelectedNode then falls
                        // back to the new last entry, or to null when nothing is left.
                        ToggleNode(node, false);
                        if (m_selectedNodes.Count == 0)
                        {
                            SelectedNode = null;
                        }
                        else
                        {
                            SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                        }
                    }
                }
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // Shift extends from the anchor, entry 0, to the clicked node. With nothing
                    // selected, Shift-click does nothing here.
                    if (m_selectedNodes.Count != 0)
                    {
                        SelectNode(m_selectedNodes[0], node);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 判断tree中隐藏的节点是否是连续的
        /// </summary>
        /// <param name="selectedNodes">所选中的节点</param>
        /// <returns>true代表连续</returns>
        private bool JudgeSequence(List<TreeNode> selectedNodes)
        {
            bool isSequence = true;
            try
            {
                if (selectedNodes != null && selectedNodes.Count > 0)
                {
                    // Only the first and last entries define the range. The selection counts as
                    // contiguous when no entry's sibling index lies outside it. Example: indexes
                    // [2,3,5] give range 2..5 and true; [3,5,1] give range 1..3 and false because
                    // 5 is outside. [2,5] also returns true.
                    int minimumNode = System.Math.Min(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    int maximumNode = System.Math.Max(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if ((selectedNodes[i].Index > maximumNode) || (selectedNodes[i].Index < minimumNode))
                        {
                            isSequence = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return isSequence;
        }

        /// <summary>
        /// 从原来选中节点到当前节点连续批量选中
        /// </summary>
        /// <param name="lastNode">原来选中的节点</param>
        /// <param name="newNode">当前所选中的节点</param>
        private void SelectNode(TreeNode lastNode, TreeNode newNode)
        {
            try
            {
                TreeNode lastNode1 = lastNode;
                TreeNode newNode1 = newNode;
                ClearSelectedNodes();
                // The anchor is re-added first so it becomes entry 0 again, and every node added
                // afterwards is checked against its parent.
                ToggleNode(lastNode, true);
                // Same rule as Ctrl-click: along the walk, only nodes whose group status equals
                // the anchor's are added.
                bool isDataset = lastNode is WorkspaceTreeNodeDatasetGroup;
                // For siblings, the walk follows visible order and so passes through the expanded
                // children of siblings in between. AddSelectedNode refuses those because their
                // parent differs from the anchor's.
                if (lastNode1.Parent == newNode1.Parent)
                {
                    if (lastNode1.Index < newNode1.Index)
                    {
                        while (lastNode1 != newNode1)
                        {
                            lastNode1 = lastNode1.NextVisibleNode;
                            if (isDataset == (lastNode1 is WorkspaceTreeNodeDatasetGroup))
                            {
                                ToggleNode(lastNode1, true);
                            }
                        }
                    }
                    else if (lastNode1.Index > newNode1.Index)
                    {
                        while (lastNode1 != newNode1)
                        {
                            lastNode1 = lastNode1.PrevVisibleNode;
                            if (isDataset == (lastNode1 is WorkspaceTreeNodeDatasetGroup))
                            {
                                ToggleNode(lastNode1, true);
                            }
                        }
                    }
                }
                else
                {
                    TreeNode tempNode = lastNode1;
                    TreeNode parentNode = newNode1;
                    // maxLevel is the smaller of the two depths, and both nodes are raised to it.
                    // Example: an anchor at level 3 and a target at level 1 move the anchor's
                    // ancestor up two steps.
                    int maxLevel = System.Math.Min(tempNode.Level, parentNode.Level);

                    while (tempNode.Level > maxLevel)
                    {
                        tempNode = tempNode.Parent;
                    }
                    while (parentNode.Level > maxLevel)
                    {
                        parentNode = parentNode.Parent;
                    }
                    // The two ancestors then climb in step until they are siblings. For top-level
                    // nodes both parents are null, and the loop stops at once.
                    while (tempNode.Parent != parentNode.Parent)
                    {
                        tempNode = tempNode.Parent;
                        parentNode = parentNode.Parent;
                    }
                    // Comparing the sibling ancestors' indexes gives the direction of the walk in
                    // visible order.
                    if (tempNode.Index < parentNode.Index)
                    {
                        lastNode1 = lastNode;
                        while (lastNode1 != newNode)
                        {
                            lastNode1 = lastNode1.NextVisibleNode;
                            if (isDataset == (lastNode1 is WorkspaceTreeNodeDatasetGroup))
                            {
                                ToggleNode(lastNode1, true);
                            }
                        }
                    }
                    else if (tempNode.Index == parentNode.Index)
                    {
                        // Equal indexes mean the same ancestor, so one original node lies inside
                        // the other's branch.
                        SelectNodeInSameParent(lastNode1, newNode1);
                    }
                    else if (tempNode.Index > parentNode.Index)
                    {
                        lastNode1 = lastNode;
                        while (lastNode1 != newNode)
                        {
                            lastNode1 = lastNode1.PrevVisibleNode;
                            if (isDataset == (lastNode1 is WorkspaceTreeNodeDatasetGroup))
                            {
                                ToggleNode(lastNode1, true);
                            }
                        }
                    }
                }
                // SelectedNode follows the last node added. With Shift held, the AfterSelect
                // handler only re-points SelectedNode and keeps the range.
                SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当选中节点在同一层级时
        /// </summary>
        /// <param name="ndStart">开始节点</param>
        /// <param name="ndEnd">结束节点</param>
        private void SelectNodeInSameParent(TreeNode ndStart, TreeNode ndEnd)
        {
            try
            {
                bool isDataset = ndStart is WorkspaceTreeNodeDatasetGroup;
                // A deeper end node comes after its ancestor in visible order, so the walk goes
                // forward; otherwise it goes backward.
                if (ndStart.Level < ndEnd.Level)
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.NextVisibleNode;
                        if (ndStart != null && isDataset == (ndStart is WorkspaceTreeNodeDatasetGroup))
                        {
                            ToggleNode(ndStart, true);
                        }
                    }
                }
                else
                {
                    while (ndStart != ndEnd)
                    {
                        ndStart = ndStart.PrevVisibleNode;
                        if (ndStart != null && isDataset == (ndStart is WorkspaceTreeNodeDatasetGroup))
                        {
                            ToggleNode(ndStart, true);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 判断传入的节点是否存在于nodes中
        /// </summary>
        /// <param name="node">要查找的节点</param>
        /// <param name="nodes">节点集合</param>
        /// <returns>true为存在</returns>
        private bool FindNode(TreeNode node, TreeNodeCollection nodes)
        {
            bool isFind = false;

            try
            {
                // Reference search through the whole subtree. A null node or an empty collection
                // yields false.
                if (node != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i] == node)
                        {
                            isFind = true;
                            break;
                        }
                        else if (nodes[i].Nodes.Count > 0)
                        {
                            if (FindNode(node, nodes[i].Nodes))
                            {
                                isFind = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return isFind;
        }

        /// <summary>
        /// 清除被选中节点
        /// </summary>
        internal void ClearSelectedNodes()
        {
            // Resets colours and empties the list without touching TreeView.SelectedNode or
            // raising SelectionChanged, so callers decide what follows.
            foreach (TreeNode selectednode in m_selectedNodes)
            {
                selectednode.BackColor = this.BackColor;
                selectednode.ForeColor = this.ForeColor;
            }
            m_selectedNodes.Clear();
        }

        /// <summary>
        /// 切换节点的选中状态
        /// </summary>
        /// <param name="node">目标节点</param>
        /// <param name="bSelectNode">为true则选中节点，为false则取消选中</param>
        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // Selecting goes through AddSelectedNode, which may refuse the node. A null node is
            // ignored either way.
            if (bSelectNode == true)
            {
                if (node != null)
                {
                    AddSelectedNode(node);
                }
            }
            else
            {
                if (node != null)
                {
                    m_selectedNodes.Remove(node);
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            }
        }

        /// <summary>
        /// 把节点加入被选中的集合中
        /// </summary>
        /// <param name="node">被选择的节点</param>
        private void AddSelectedNode(TreeNode node)
        {
            try
            {
                // A duplicate is ignored. The first node is accepted because it is compared with
                // itself. Later nodes must have the same Parent as entry 0, and null parents count
                // as equal for top-level nodes.
                if (!m_selectedNodes.Contains(node))
                {
                    bool flag = true;
                    TreeNode nodeOne;
                    if (m_selectedNodes.Count == 0)
                    {
                        nodeOne = node;
                    }
                    else
                    {
                        nodeOne = m_selectedNodes[0];
                    }
                    TreeNode nodeTwo = node;
                    if (nodeOne == null && nodeTwo != null)
                    {
                        flag = true;
                    }
                    if (nodeOne != null && nodeTwo != null)
                    {
                        if (nodeOne.Parent == nodeTwo.Parent)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    if (flag == true)
                    {
                        m_selectedNodes.Add(node);
                        //如果没有获得焦点的话
                        if (!Focused)
                        {
                            // Without focus, a fixed inactive colour is used. OnGotFocus later
                            // repaints every listed node with the system highlight colours.
                            node.ForeColor = this.ForeColor;
                            node.BackColor = Color.FromArgb(236, 233, 216);
                        }
                        else
                        {
                            node.BackColor = System.Drawing.SystemColors.Highlight;
                            node.ForeColor = System.Drawing.SystemColors.HighlightText;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 用于控件初始化Workspace以及TreeNode
        /// </summary>
        /// <param name="workspace">所要初始化的工作空间</param>
        internal void InitializeWorkspaceManagerTree(Workspace workspace)
        {
            try
            {
                // The same instance is ignored, so no reload occurs. The order below matters:
                // UnregisterEvents reads m_workspace, so running it after the assignment would
                // detach from the new workspace instead of the old one.
                if (!object.ReferenceEquals(m_workspace, workspace))
                {
                    UnregisterEvents();
                    m_workspace = workspace;
                    RegisterEvents();
                    Reload();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 更新节点状态。
        /// </summary>
        /// <param name="node">需要更新的目标节点。</param>
        /// <param name="nodeStatus">节点状态。</param>
        /// <param name="updateChildNode">指定是否更新子节点，如果为true则更新子节点，如果为false则只更新本节点。</param>
        internal void UpdateNodeStatus(WorkspaceTreeNodeBase node, WorkspaceTreeNodeStatus nodeStatus, bool updateChildNode)
        {
            // Sets the status on this node and, when asked, on every descendant depth-first.
            node.NodeStatus = nodeStatus;
            if (updateChildNode)
            {
                foreach (WorkspaceTreeNodeBase childNode in node.Nodes)
                {
                    UpdateNodeStatus(childNode, nodeStatus, true);
                }
            }
        }

        /// <summary>
        /// 重新设置数据源节点的位置。
        /// </summary>
        /// <param name="datasource">数据源节点对应的数据源对象。</param>
        internal void ResetDatasourceNodePosition(Datasource datasource, int index)
        {
            try
            {
                WorkspaceTreeNodeDatasource nodeMoving = FindNodeDatasource(datasource);   //被移动节点
                // The parent is captured before Remove, because nodeMoving.Parent is null
                // afterwards.
                TreeNode nodeCurrentParent = nodeMoving.Parent;     //被移动节点的父亲节点

                //位置不同则重新插入该节点
                if (nodeMoving.Index != index)
                {
                    // The index is applied after removal. Example: with siblings [X, A, B, C],
                    // moving X to 2 removes it, leaving [A, B, C], and inserts it to give [A, B,
                    // X, C]. An index past the end throws into the catch.
                    nodeMoving.Remove();
                    if (nodeCurrentParent == null)
                    {
                        Nodes.Insert(index, nodeMoving);            //插入节点
                    }
                    else
                    {
                        nodeCurrentParent.Nodes.Insert(index, nodeMoving);    //插入节点
                    }
                }
                nodeMoving.Expand();                //显示本节点
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 对控件注入关心的消息事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                // A null workspace subscribes to nothing. Each Register method first unregisters
                // its own handlers, so calling this twice does not double them.
                if (m_workspace != null)
                {
                    RegisterWorkspaceEvents(m_workspace);
                    RegisterDatasourceEvents(m_workspace.Datasources);
                    RegisterMapEvents(Workspace.Maps);
                    RegisterLayoutEvents(Workspace.Layouts);
                    RegisterSceneEvents(Workspace.Scenes);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 对控件释放关心的消息事件
        /// </summary>
        private void UnregisterEvents()
        {
            // Called before m_workspace is replaced and from Dispose. Unlike RegisterEvents it has
            // no catch, so an exception reaches its caller.
            if (m_workspace != null)
            {
                UnregisterWorkspaceEvents(m_workspace);
                UnregisterDatasourceEvents(m_workspace.Datasources);
                UnregisterMapEvents(Workspace.Maps);
                UnregisterLayoutEvents(Workspace.Layouts);
                UnregisterSceneEvents(Workspace.Scenes);
            }
        }

        #endregion

        #region protected method
        /// <summary>
        /// 覆盖层的鼠标下降事件处理方法。
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                //如果是双击，则讲m_isDoubleClick设置成true,否则设置成false
                if (e.Clicks == 2)
                {
                    // e.Clicks marks the second press of a double click. That press skips the
                    // selection logic below and, through the flag, the matching mouse-up as well.
                    m_isDoubleClick = true;
                }
                else
                {
                    m_isDoubleClick = false;
                }

                // Only single left presses change selection here; right clicks are handled in
                // WorkspaceTree_NodeMouseClick.
                if (e.Button == MouseButtons.Left && e.Clicks != 2)
                {
                    TreeViewHitTestInfo info = HitTest(e.Location);
                    TreeNode node = GetNodeAt(e.Location);
                    // A press on the expand glyph gets the collapse-aware handling; a press
                    // anywhere else goes through normal click selection.
                    switch (info.Location)
                    {
                        case TreeViewHitTestLocations.PlusMinus:
                            m_inPlusMin = true;
                            this.SetMouseDownPlusMinus(node);
                            break;
                        default:
                            m_inPlusMin = false;
                            this.MouseDownSelect(info, node, e);
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // The base call comes last, so the MouseDown event and WorkspaceTree_MouseDown see the
            // selection already updated.
            base.OnMouseDown(e);
        }

        private void MouseDownSelectNode(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                if (info.Location != TreeViewHitTestLocations.PlusMinus)
                {
                    // Without Shift or Ctrl, clicking a node already in the list leaves the list
                    // untouched, so a multi-selection survives the press and can be dragged.
                    // OnMouseUp later narrows it to the clicked node.
                    if ((ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
                    {
                        if (!m_selectedNodes.Contains(node))
                        {
                            this.DoSingleSelect(node);
                        }
                    }
                    else
                    {
                        this.SetMouseDownMultiSelect(node);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void MouseDownSelect(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                if (node != null)
                {
                    MouseDownSelectNode(info, node, e);
                }
                else if ((ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
                {
                    // A press on empty space without modifiers clears the selection.
                    ClearSelectedNodes();
                    SelectedNode = null;
                }
                //只有多项选择	
                ExecuteSelectedNodesChangedEvent();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 触发鼠标上升的处理方法
        /// </summary>
        /// <param name="e">触发的事件对象</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {

            try
            {
                //点击鼠标左键事件
                if (e.Button == MouseButtons.Left && !m_isDoubleClick && !m_inPlusMin)
                {

                    // The node under the pointer at release is used, not the one that was pressed.
                    TreeNode node = GetNodeAt(e.Location);//获取单击的节点

                    if ((node != null) && (ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
                    {
                        //如果选择的节点不在节点集合中或者数目大于1
                        if (!m_selectedNodes.Contains(node) || m_selectedNodes.Count != 1)
                        {
                            // Reached when the released-on node is unselected or is one of several
                            // selected nodes. A click on the sole selected node changes nothing.
                            DoSingleSelect(node);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 树控件获取焦点触发的事件
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                //被选节点颜色恢复			
                for (int i = 0; i < m_selectedNodes.Count; i++)
                {
                    // On regaining focus, every listed node gets the system highlight, replacing
                    // the inactive colour set by OnLostFocus or AddSelectedNode.
                    m_selectedNodes[i].ForeColor = SystemColors.HighlightText;
                    m_selectedNodes[i].BackColor = SystemColors.Highlight;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 树控件失去焦点时触发的处理方法
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // BeginUpdate and EndUpdate batch the colour changes into one repaint.
                BeginUpdate();
                //以选择节点的颜色恢复
                for (int i = 0; i < m_selectedNodes.Count; i++)
                {
                    m_selectedNodes[i].ForeColor = this.ForeColor;
                    m_selectedNodes[i].BackColor = Color.FromArgb(116, 200, 253);
                }
                EndUpdate();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 按键按下时触发的处理方法
        /// </summary>
        /// <param name="e">触发该事件的对象</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Ctrl combinations bypass this navigation.
                if (!e.Control)
                {
                    // True only when Shift is the sole modifier; Shift with Alt counts as no
                    // Shift.
                    bool bShift = (ModifierKeys == Keys.Shift) ? true : false;
                    // An empty tree ignores navigation keys, so the helpers below can assume at
                    // least one node.
                    if (Nodes.Count != 0)
                    {
                        if (e.KeyCode == Keys.Left)
                        {
                            // Each navigation helper edits m_selectedNodes.
                            // ExecuteSelectedNodesChangedEvent then raises SelectionChanged only
                            // while a Shift or Control modifier is held, which in this Ctrl-free
                            // path means Shift.
                            Collapse(); //树节点折叠
                            ExecuteSelectedNodesChangedEvent(); //若只有一个节点，还是调用树节点事件，单击操作触发节点选择事件
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            Expand();//树节点展开        
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            MoveUp(bShift);  //上移节点    
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            MoveDown(bShift);//下移节点    
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Home)
                        {
                            MoveToFrist(bShift);//定位到根节点      
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.End)
                        {
                            MoveToLast(bShift);//定位到尾节点          
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageUp)
                        {
                            PageUp(bShift);//节点向上可视节点查找
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageDown)
                        {
                            PageDown(bShift);//节点向下可视节点查找    
                            ExecuteSelectedNodesChangedEvent();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // base.OnKeyDown still runs for every key, so KeyDown subscribers are raised after the
            // custom navigation.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 触发的绘制事件处理方法
        /// </summary>
        /// <param name="e">触发的事件对象</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The designer gets a plain background, with the control's Name centred in bold and
            // drawn with alpha 100.
            if (ObjectsToolkit.IsInDesignMode)
            {
                //在设计界面模式下显示背景和提示文字           
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

                Font f = new Font(this.Font, FontStyle.Bold);
                Point clientCenter = new Point(this.Bounds.Width / 2, this.Bounds.Height / 2);//获取到中心点
                Size strMeasurement = TextRenderer.MeasureText(this.Name, f);  //测量文字显示
                // Centring example: a 200 x 300 control and a name measuring 80 x 14 give a centre
                // of (100, 150) and a drawing origin of (60, 143).
                Point drawCenter = new Point(clientCenter.X - strMeasurement.Width / 2, clientCenter.Y - strMeasurement.Height / 2);//进行文字显示边界测量
                Color newColor = Color.FromArgb(100, this.ForeColor);
                SolidBrush stringBrsh = new SolidBrush(newColor);
                e.Graphics.DrawString(this.Name, f, stringBrsh, drawCenter);//进行文字绘制
                return;
            }
            // At run time the base painting goes into an off-screen bitmap of the client size. The
            // bitmap is then copied to the screen with one DrawImage, so no intermediate state is
            // shown.
            Size bitmapSize = this.ClientSize;
            Bitmap bitmapBuffer = new Bitmap(bitmapSize.Width, this.ClientSize.Height);
            Graphics g = Graphics.FromImage(bitmapBuffer);
            // The PaintEventArgs wrap the bitmap's Graphics, so base.OnPaint draws into memory.
            PaintEventArgs pe = new PaintEventArgs(g, this.ClientRectangle);
            base.OnPaint(pe);
            g.Dispose();
            // The bitmap is drawn before it is disposed; the reverse order would draw a disposed
            // image.
            e.Graphics.DrawImage(bitmapBuffer, 0, 0);
            bitmapBuffer.Dispose();
        }
        #endregion

        #region private method
        /// <summary>
        /// 执行选择节点改变事件。
        /// </summary>
        private void ExecuteSelectedNodesChangedEvent()
        {
            // With MultiSelect off, the mouse and keyboard helpers never raise SelectionChanged
            // through here.
            if (m_isMultiSelect)
            {
                //只有多项选择	
                if (131072 == ((int)ModifierKeys & 131072) || 65536 == ((int)ModifierKeys & 65536))
                {
                    // The tested bits are the Shift and Control modifier flags; without either,
                    // nothing is raised here.
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                    }
                }
            }

        }

        /// <summary>
        /// 选择节点事件，多选过滤掉非邻近节点
        /// </summary>
        private void MultiSelectTreeview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // If the newest entry is no longer in the tree (for example after a workspace
                // event removed its node), the list is filtered. When nothing is left, it restarts
                // from the node just selected.
                if (m_selectedNodes.Count > 0 && !FindNode(m_selectedNodes[m_selectedNodes.Count - 1], Nodes))
                {
                    GetFiltSelectedNodes();
                    // When some entries survive, no event is raised here.
                    if (m_selectedNodes.Count == 0)
                    {
                        if (e.Node != null)
                        {
                            m_selectedNodes.Add(e.Node);
                            e.Node.ForeColor = System.Drawing.SystemColors.HighlightText;
                            e.Node.BackColor = System.Drawing.SystemColors.Highlight;

                        }

                        //执行对象改变事件
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                        }
                    }
                }
                else
                {
                    // Shift, Ctrl or a programmatic multi-selection means the caller already built
                    // the list, so this branch only aligns SelectedNode with it.
                    if (m_isMultiSelect)
                    {
                        //如果按下的是“Shift”或“Ctrl”键，不处理选择节点改变事件（已经在多选事件中处理，并触发过选择集改变事件）
                        if (131072 == ((int)ModifierKeys & 131072) || 65536 == ((int)ModifierKeys & 65536) || m_multiSelectWithSelectedNodes)
                        {
                            // Reassigning SelectedNode raises AfterSelect again. On that second
                            // pass SelectedNode already equals the last entry, so no further
                            // assignment happens and the recursion ends.
                            if (m_selectedNodes.Count == 0)
                            {
                                SelectedNode = null;
                            }
                            else
                            {
                                if (this.SelectedNode != m_selectedNodes[m_selectedNodes.Count - 1])
                                {
                                    SelectedNode = m_selectedNodes[m_selectedNodes.Count - 1];
                                }
                            }
                            return;
                        }
                    }
                    
                    //如果选择了其他节点，查看是否需要清除被选节点
                    if (SelectedNode != null)
                    {
                        // Selection changes made without Shift, Ctrl or the programmatic flag end
                        // here. The selection becomes exactly the new SelectedNode, and listeners
                        // are told.
                        ClearSelectedNodes();
                        m_selectedNodes.Add(SelectedNode);
                        SelectedNode.ForeColor = System.Drawing.SystemColors.HighlightText;
                        SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;

                        //执行对象改变事件
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes.ToArray()));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当控件完成双击操作后触发的方法
        /// </summary>
        /// <param name="e">鼠标双击事件对象</param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeViewHitTestInfo info = HitTest(e.Location);
            // Double clicks on the expand glyph are not passed to the base, so MouseDoubleClick
            // subscribers do not react to quick expand and collapse.
            if (info.Location != TreeViewHitTestLocations.PlusMinus)
                base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// 当鼠标双击节点后的处理方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            TreeViewHitTestInfo info = HitTest(e.Location);
            // Same filter for NodeMouseDoubleClick, whose subscribers would otherwise see a glyph
            // double click as a double click on the node.
            if (info.Location != TreeViewHitTestLocations.PlusMinus)
                base.OnNodeMouseDoubleClick(e);
        }

        /// <summary>
        /// 屏蔽背景擦除消息，避免闪烁
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x14;
            // WM_ERASEBKGND is swallowed because OnPaint covers the whole client area with its
            // bitmap; erasing first would only add a flash.
            if (m.Msg != WM_ERASEBKGND)
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 注册工作空间事件
        /// </summary>
        private void RegisterWorkspaceEvents(Workspace workspace)
        {
            try
            {
                // Removing first means a second registration for the same workspace does not stack
                // handlers, since delegate removal matches on target and method.
                UnregisterWorkspaceEvents(workspace);
                workspace.Closed += new WorkspaceClosedEventHandler(workspace_Closed);
                workspace.Closing += new WorkspaceClosingEventHandler(workspace_Closing);
                workspace.Created += new WorkspaceCreatedEventHandler(workspace_Created);
                workspace.Opened += new WorkspaceOpenedEventHandler(workspace_Opened);
                workspace.SavedAs += new WorkspaceSavedAsEventHandler(workspace_SavedAs);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 注销工作空间事件
        /// </summary>
        private void UnregisterWorkspaceEvents(Workspace workspace)
        {
            try
            {
                if (workspace != null)
                {
                    workspace.Closed -= new WorkspaceClosedEventHandler(workspace_Closed);
                    workspace.Closing -= new WorkspaceClosingEventHandler(workspace_Closing);
                    workspace.Created -= new WorkspaceCreatedEventHandler(workspace_Created);
                    workspace.Opened -= new WorkspaceOpenedEventHandler(workspace_Opened);
                    workspace.SavedAs -= new WorkspaceSavedAsEventHandler(workspace_SavedAs);
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args)
        {
            // The workspace node is taken as the first top-level node. Its text is refreshed, and
            // every node beneath it is marked Normal.
            WorkspaceTreeNodeWorkspace nodeWorkspace = Nodes[0] as WorkspaceTreeNodeWorkspace;
            nodeWorkspace.UpdateNodeText();
            UpdateNodeStatus(nodeWorkspace, WorkspaceTreeNodeStatus.Normal, true);
        }

        private void workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            // Open, create and close all rebuild the whole tree through Reload rather than
            // patching individual nodes.
            Reload();
        }

        private void workspace_Created(object sender, WorkspaceCreatedEventArgs e)
        {
            Reload();
        }

        private void workspace_Closing(object sender, WorkspaceClosingEventArgs e)
        {
        }

        private void workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            Reload();
        }

        private void nodeWorkspace_Renamed(object sender, WorkspaceRenamedEventArgs e)
        {
        }

        private void nodeWorkspace_Saved(object sender, WorkspaceSavedEventArgs e)
        {
            // The sender is the workspace node that raised the event, so only its subtree is reset
            // to Normal.
            WorkspaceTreeNodeWorkspace nodeWorkspace = sender as WorkspaceTreeNodeWorkspace;
            UpdateNodeStatus(nodeWorkspace, WorkspaceTreeNodeStatus.Normal, true);
        }

        /// <summary>
        /// 注册数据源集合事件
        /// </summary>
        private void RegisterDatasourceEvents(Datasources datasources)
        {
            // Unregister-then-register keeps a single set of handlers. There is no null check, so
            // a null collection throws into RegisterEvents' catch.
            UnregisterDatasourceEvents(datasources);
            datasources.AliasModified += new DatasourceAliasModifiedEventHandler(datasources_AliasModified);
            datasources.AliasModifying += new DatasourceAliasModifyingEventHandler(datasources_AliasModifying);
            datasources.Closed += new DatasourceClosedEventHandler(datasources_Closed);
            datasources.Closing += new DatasourceClosingEventHandler(datasources_Closing);
            datasources.Created += new DatasourceCreatedEventHandler(datasources_Created);
            datasources.Opened += new DatasourceOpenedEventHandler(datasources_Opened);
        }

        /// <summary>
        /// 注销数据源集合事件
        /// </summary>
        private void UnregisterDatasourceEvents(Datasources datasources)
        {
            datasources.AliasModified -= new DatasourceAliasModifiedEventHandler(datasources_AliasModified);
            datasources.AliasModifying -= new DatasourceAliasModifyingEventHandler(datasources_AliasModifying);
            datasources.Closed -= new DatasourceClosedEventHandler(datasources_Closed);
            datasources.Closing -= new DatasourceClosingEventHandler(datasources_Closing);
            datasources.Created -= new DatasourceCreatedEventHandler(datasources_Created);
            datasources.Opened -= new DatasourceOpenedEventHandler(datasources_Opened);
        }

        private void datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            // DatasourcesNode returns the parked node when the category is hidden. The new
            // datasource is then added there and appears once the category is shown.
            BuildNodeDatasourceAndNodeChild(DatasourcesNode as WorkspaceTreeNodeDatasources, e.Datasource, WorkspaceTreeNodeStatus.Normal);
        }

        private void datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            BuildNodeDatasourceAndNodeChild(DatasourcesNode as WorkspaceTreeNodeDatasources, e.Datasource, WorkspaceTreeNodeStatus.Normal);
        }

        private void datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
        }

        private void datasources_Closed(object sender, DatasourceClosedEventArgs e)
        {
            try
            {
                TreeNode datasourcesNode = DatasourcesNode;
                TreeNode closedNode = null;
                foreach (TreeNode node in datasourcesNode.Nodes)
                {
                    // The closed datasource is found by a node Name equal to its alias, using an
                    // ordinal, case-sensitive match. datasources_AliasModified keeps Name in step
                    // with the alias.
                    if (node.Name.Equals(e.Alias))
                    {
                        closedNode = node;
                        break;
                    }
                }
                if (closedNode != null)
                {
                    closedNode.Remove();
                }
                // Selection moves to the Datasources category node. When that node is hidden it is
                // not in the tree, and the setter's filtering leaves the selection empty.
                SelectedNodes = new TreeNode[] { datasourcesNode };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
        }

        private void datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            // Found by Datasource reference, since the alias has already changed by the time this
            // runs.
            WorkspaceTreeNodeDatasource nodeDatasource = FindNodeDatasource(e.Datasource);
            nodeDatasource.Text = e.Datasource.Alias;
            // Name is kept equal to Text so the alias lookup in datasources_Closed keeps matching.
            nodeDatasource.Name = nodeDatasource.Text;
            SelectedNodes = new TreeNode[] { nodeDatasource };
        }

        /// <summary>
        /// 注册地图集合事件
        /// </summary>
        private void RegisterMapEvents(Maps maps)
        {
            // Same unregister-then-register pairing as for the other collections.
            UnregisterMapEvents(maps);
            maps.Added += new MapAddedEventHandler(maps_Added);
            maps.Cleared += new MapClearedEventHandler(maps_Cleared);
            maps.Clearing += new MapClearingEventHandler(maps_Clearing);
            maps.Removed += new MapRemovedEventHandler(maps_Removed);
            maps.Removing += new MapRemovingEventHandler(maps_Removing);
            maps.Renamed += new MapRenamedEventHandler(maps_Renamed);
            maps.Renaming += new MapRenamingEventHandler(maps_Renaming);
        }

        /// <summary>
        /// 注销地图集合事件
        /// </summary>
        private void UnregisterMapEvents(Maps maps)
        {
            maps.Added -= new MapAddedEventHandler(maps_Added);
            maps.Cleared -= new MapClearedEventHandler(maps_Cleared);
            maps.Clearing -= new MapClearingEventHandler(maps_Clearing);
            maps.Removed -= new MapRemovedEventHandler(maps_Removed);
            maps.Removing -= new MapRemovingEventHandler(maps_Removing);
            maps.Renamed -= new MapRenamedEventHandler(maps_Renamed);
            maps.Renaming -= new MapRenamingEventHandler(maps_Renaming);
        }

        private void maps_Renaming(object sender, MapRenamingEventArgs e)
        {
        }

        private void maps_Renamed(object sender, MapRenamedEventArgs e)
        {
            // Looked up by the old name, which the node still holds. MapName, Text and Name are
            // then updated together.
            WorkspaceTreeNodeMapName nodeMap = FindNodeMap(Workspace, e.OldName);
            nodeMap.MapName = e.NewName;
            nodeMap.Text = e.NewName;
            nodeMap.Name = nodeMap.Text;
            SelectedNodes = new TreeNode[] { nodeMap };
        }

        private void maps_Removing(object sender, MapRemovingEventArgs e)
        {
        }

        private void maps_Removed(object sender, MapRemovedEventArgs e)
        {
            try
            {
                WorkspaceTreeNodeMapName nodeMap = FindNodeMap(Workspace, e.MapName);
                nodeMap.Remove();
                // When the Maps category is hidden, MapsNode is the parked node. The SelectedNodes
                // filter drops it because it is not in the tree, leaving nothing selected.
                SelectedNodes = new TreeNode[] { MapsNode };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void maps_Clearing(object sender, MapClearingEventArgs e)
        {
        }

        private void maps_Cleared(object sender, MapClearedEventArgs e)
        {
            try
            {
                WorkspaceTreeNodeBase nodeMaps = MapsNode;
                // Clears every map node under the category in one step, after which the selection
                // moves to the category node.
                nodeMaps.Nodes.Clear();
                SelectedNodes = new TreeNode[] { nodeMaps };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void maps_Added(object sender, MapAddedEventArgs e)
        {
            // The new node is appended at the end of the Maps children, regardless of any earlier
            // sort. If a ChildNodeAdding subscriber cancels, nodeMap is null, ToggleNode ignores
            // it and the selection ends up empty.
            WorkspaceTreeNodeBase nodeMap = BuildNodeMap(MapsNode, Workspace, e.MapName, WorkspaceTreeNodeStatus.Normal);
            SelectedNodes = new TreeNode[] { nodeMap };
        }

        /// <summary>
        /// 注册布局集合事件
        /// </summary>
        private void RegisterLayoutEvents(Layouts layouts)
        {
            // The layout handlers mirror the map handlers one for one.
            UnregisterLayoutEvents(layouts);
            layouts.Added += new LayoutAddedEventHandler(layouts_Added);
            layouts.Cleared += new LayoutClearedEventHandler(layouts_Cleared);
            layouts.Clearing += new LayoutClearingEventHandler(layouts_Clearing);
            layouts.Removed += new LayoutRemovedEventHandler(layouts_Removed);
            layouts.Removing += new LayoutRemovingEventHandler(layouts_Removing);
            layouts.Renamed += new LayoutRenamedEventHandler(layouts_Renamed);
            layouts.Renaming += new LayoutRenamingEventHandler(layouts_Renaming);
        }

        /// <summary>
        /// 注销布局集合事件
        /// </summary>
        private void UnregisterLayoutEvents(Layouts layouts)
        {
            layouts.Added -= new LayoutAddedEventHandler(layouts_Added);
            layouts.Cleared -= new LayoutClearedEventHandler(layouts_Cleared);
            layouts.Clearing -= new LayoutClearingEventHandler(layouts_Clearing);
            layouts.Removed -= new LayoutRemovedEventHandler(layouts_Removed);
            layouts.Removing -= new LayoutRemovingEventHandler(layouts_Removing);
            layouts.Renamed -= new LayoutRenamedEventHandler(layouts_Renamed);
            layouts.Renaming -= new LayoutRenamingEventHandler(layouts_Renaming);
        }

        private void layouts_Renaming(object sender, LayoutRenamingEventArgs e)
        {
        }

        private void layouts_Renamed(object sender, LayoutRenamedEventArgs e)
        {
            try
            {
                // The old-name lookup comes first; then LayoutName, Text and Name are updated
                // together, as for maps.
                WorkspaceTreeNodeLayoutName nodeLayout = FindNodeLayout(Workspace, e.OldName);
                nodeLayout.LayoutName = e.NewName;
                nodeLayout.Text = e.NewName;
                nodeLayout.Name = nodeLayout.Text;
                SelectedNodes = new TreeNode[] { nodeLayout };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void layouts_Removing(object sender, LayoutRemovingEventArgs e)
        {
        }

        private void layouts_Removed(object sender, LayoutRemovedEventArgs e)
        {
            try
            {
                // The node is found by name within this workspace and removed, and the selection
                // moves to the Layouts category node.
                WorkspaceTreeNodeLayoutName nodeLayout = FindNodeLayout(Workspace, e.LayoutName);
                nodeLayout.Remove();
                SelectedNodes = new TreeNode[] { LayoutsNode };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void layouts_Clearing(object sender, LayoutClearingEventArgs e)
        {
        }

        private void layouts_Cleared(object sender, LayoutClearedEventArgs e)
        {
            try
            {
                // Clears all layout nodes under the category node, including when that node is
                // parked.
                WorkspaceTreeNodeBase nodeLayouts = LayoutsNode;
                nodeLayouts.Nodes.Clear();
                SelectedNodes = new TreeNode[] { nodeLayouts };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void layouts_Added(object sender, LayoutAddedEventArgs e)
        {
            try
            {
                // Appended at the end of the Layouts children. A cancelled add leaves the
                // selection empty, as with maps.
                WorkspaceTreeNodeBase nodeLayout = BuildNodeLayout(LayoutsNode, Workspace, e.LayoutName, WorkspaceTreeNodeStatus.Normal);
                SelectedNodes = new TreeNode[] { nodeLayout };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 注册场景集合事件
        /// </summary>
        private void RegisterSceneEvents(Scenes scenes)
        {
            // The scene handlers mirror the map handlers.
            UnregisterSceneEvents(scenes);
            scenes.Added += new SceneAddedEventHandler(scenes_Added);
            scenes.Cleared += new SceneClearedEventHandler(scenes_Cleared);
            scenes.Clearing += new SceneClearingEventHandler(scenes_Clearing);
            scenes.Removed += new SceneRemovedEventHandler(scenes_Removed);
            scenes.Removing += new SceneRemovingEventHandler(scenes_Removing);
            scenes.Renamed += new SceneRenamedEventHandler(scenes_Renamed);
            scenes.Renaming += new SceneRenamingEventHandler(scenes_Renaming);
        }

        /// <summary>
        /// 注销场景集合事件
        /// </summary>
        private void UnregisterSceneEvents(Scenes scenes)
        {
            scenes.Added -= new SceneAddedEventHandler(scenes_Added);
            scenes.Cleared -= new SceneClearedEventHandler(scenes_Cleared);
            scenes.Clearing -= new SceneClearingEventHandler(scenes_Clearing);
            scenes.Removed -= new SceneRemovedEventHandler(scenes_Removed);
            scenes.Removing -= new SceneRemovingEventHandler(scenes_Removing);
            scenes.Renamed -= new SceneRenamedEventHandler(scenes_Renamed);
            scenes.Renaming -= new SceneRenamingEventHandler(scenes_Renaming);
        }

        private void scenes_Renaming(object sender, SceneRenamingEventArgs e)
        {
        }

        private void scenes_Renamed(object sender, SceneRenamedEventArgs e)
        {
            try
            {
                // The old-name lookup runs before the SceneName update.
                WorkspaceTreeNodeSceneName nodeScene = FindNodeScene(Workspace, e.OldName);
                nodeScene.SceneName = e.NewName;
                nodeScene.Text = e.NewName;
                nodeScene.Name = nodeScene.Text;
                SelectedNodes = new TreeNode[] { nodeScene };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void scenes_Removing(object sender, SceneRemovingEventArgs e)
        {
        }

        private void scenes_Removed(object sender, SceneRemovedEventArgs e)
        {
            try
            {
                // Found by name within this workspace and removed; the selection moves to the
                // Scenes category node.
                WorkspaceTreeNodeSceneName nodeScene = FindNodeScene(Workspace, e.SceneName);
                nodeScene.Remove();
                SelectedNodes = new TreeNode[] { ScenesNode };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void scenes_Clearing(object sender, SceneClearingEventArgs e)
        {
        }

        private void scenes_Cleared(object sender, SceneClearedEventArgs e)
        {
            try
            {
                // Clears all scene nodes under the category node.
                WorkspaceTreeNodeBase nodeScenes = ScenesNode;
                nodeScenes.Nodes.Clear();
                SelectedNodes = new TreeNode[] { nodeScenes };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void scenes_Added(object sender, SceneAddedEventArgs e)
        {
            try
            {
                // Appended at the end of the Scenes children; the selection follows the new node.
                WorkspaceTreeNodeBase nodeScene = BuildNodeScene(ScenesNode, Workspace, e.SceneName, WorkspaceTreeNodeStatus.Normal);
                SelectedNodes = new TreeNode[] { nodeScene };
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void WorkspaceTree_ForeColorChanged(object sender, EventArgs e)
        {
            // Only the first top-level node's subtree is recoloured, and that subtree holds the
            // whole workspace tree.
            if (Nodes.Count > 0)
            {
                RefreshNodeBackAndForeColor(Nodes[0]);
            }
        }

        private void WorkspaceTree_BackColorChanged(object sender, EventArgs e)
        {
            if (Nodes.Count > 0)
            {
                RefreshNodeBackAndForeColor(Nodes[0]);
            }
        }

        /// <summary>
        /// 递归刷新节点的背景色和前景色（当前选中节点除外）
        /// </summary>
        private void RefreshNodeBackAndForeColor(TreeNode node)
        {
            // The current SelectedNode keeps its highlight; every other node takes the control's
            // new colours.
            if (node != SelectedNode)
            {
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
            foreach (TreeNode childNode in node.Nodes)
            {
                RefreshNodeBackAndForeColor(childNode);
            }
        }

        /// <summary>
        /// 拖放完成时的处理方法
        /// </summary>
        private void WorkspaceTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A file list on the data object routes to the FileDrop delegate; anything else is
                // treated as a node drag.
                if (e.Data.GetData(DataFormats.FileDrop) != null)
                {
                    m_userInteractionDelegateDictionary[InteractionType.FileDrop].DynamicInvoke(sender, e);
                }
                else
                {
                    m_userInteractionDelegateDictionary[InteractionType.NodeDrop].DynamicInvoke(sender, e);
                }
                // The last drag target loses its tint unless it is selected, since selected
                // colours must stay.
                if (m_preDragToTreeNode != null && m_selectedNodes.IndexOf(m_preDragToTreeNode) == -1)
                {
                    m_preDragToTreeNode.BackColor = Color.Empty;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Reset even when the handler threw.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 节点拖放的默认处理方法
        /// </summary>
        private void DoNodeDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drag data is read as WorkspaceTreeDragData. Data from another source yields
                // null, and nothing happens.
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                // The cursor position is converted to client coordinates because GetNodeAt expects
                // them.
                Point point = this.PointToClient(Cursor.Position);
                WorkspaceTreeNodeBase targetNode = GetNodeAt(point) as WorkspaceTreeNodeBase;
                // A drop needs a target node, a non-empty selection and drag data.
                if (targetNode != null && m_selectedNodes.Count > 0 && dragData != null)
                {
                    // Branches on the target and dragged types. Datasets dropped on a datasource
                    // are copied after confirmation. Grids or images dropped on a collection are
                    // added, and collections dropped on a collection are appended. Items dropped
                    // on a sibling item are reordered. A vector dataset dropped on a vector
                    // dataset node has its records appended.
                    if (targetNode.NodeType == WorkspaceTreeNodeDataType.Datasource && ObjectsToolkit.IsDatasetType(dragData.DataType))
                    {
                        //数据集拖放到数据源上，复制数据集
                        Datasource datasource = (targetNode as WorkspaceTreeNodeDatasource).Datasource;
                        if (datasource != null)
                        {
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            if (datasets != null)
                            {
                                ExecuteCopyDatasetAction(datasource, datasets);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetGrid)
                    {
                        DatasetGridCollection collection = (targetNode as WorkspaceTreeNodeDatasetGridCollection).DatasetGridCollection;
                        if (collection != null)
                        {
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            if (datasets != null)
                            {
                                AddDatasetGridToCollection(collection, datasets);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetGridCollection)
                    {
                        DatasetGridCollection collection = (targetNode as WorkspaceTreeNodeDatasetGridCollection).DatasetGridCollection;
                        if (collection != null)
                        {
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            if (datasets != null)
                            {
                                AppendDatasetGridToCollection(collection, datasets);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem && dragData.DataType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem)
                    {
                        //调整栅格数据集集合中子项的顺序
                        DatasetGridCollection collection = (targetNode.Parent as WorkspaceTreeNodeDatasetGridCollection).DatasetGridCollection;
                        if (collection != null)
                        {
                            // SelectedNode is cleared before the reorder.
                            SelectedNode = null;
                            List<string> aliases = dragData.Data as List<string>;
                            if (aliases != null)
                            {
                                // The source position is the index of the first dragged alias
                                // among the items; WorkspaceTree_MouseMove lists the aliases in
                                // tree order. The target position is the index of the item dropped
                                // on.
                                MoveDatasetGridCollectionItem(collection, aliases, targetNode.Parent.Nodes.IndexOfKey(aliases[0]), targetNode.Index);
                            }
                            ClearSelectedNodes();
                            // After the move, the dragged items are reselected through the Name
                            // key of each item node. An alias with no node returns null, which
                            // ToggleNode ignores.
                            foreach (string alias in aliases)
                            {
                                ToggleNode(targetNode.Parent.Nodes[alias], true);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem && dragData.DataType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem)
                    {
                        //调整影像数据集集合中子项的顺序
                        DatasetImageCollection collection = (targetNode.Parent as WorkspaceTreeNodeDatasetImageCollection).DatasetImageCollection;
                        if (collection != null)
                        {
                            SelectedNode = null;
                            List<string> aliases = dragData.Data as List<string>;
                            if (aliases != null && aliases.Count > 0)
                            {
                                // Image items are reordered the same way as grid items, and the
                                // selection is rebuilt by alias afterwards.
                                MoveDatasetImageCollectionItem(collection, aliases, targetNode.Parent.Nodes.IndexOfKey(aliases[0]), targetNode.Index);
                            }
                            ClearSelectedNodes();
                            foreach (string alias in aliases)
                            {
                                ToggleNode(targetNode.Parent.Nodes[alias], true);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetImage)
                    {
                        // Each dropped image dataset is added under a free alias.
                        DatasetImageCollection collection = (targetNode as WorkspaceTreeNodeDatasetImageCollection).DatasetImageCollection;
                        if (collection != null)
                        {
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            if (datasets != null)
                            {
                                AddDatasetImageToCollection(collection, datasets);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetImageCollection)
                    {
                        DatasetImageCollection collection = (targetNode as WorkspaceTreeNodeDatasetImageCollection).DatasetImageCollection;
                        if (collection != null)
                        {
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            if (datasets != null)
                            {
                                AppendDatasetImageToCollection(collection, datasets);
                            }
                        }
                    }
                    else if (targetNode.NodeType == WorkspaceTreeNodeDataType.DatasetVector)
                    {
                        //矢量数据集拖放到矢量数据集上，追加记录
                        AppendRow((dragData.Data as List<Dataset>)[0] as DatasetVector, (targetNode as WorkspaceTreeNodeDataset).Dataset as DatasetVector);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 文件拖放的默认处理方法，打开工作空间或数据源文件
        /// </summary>
        private void DoFileDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is considered.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            BeforeFileOpenEventArgs beforeArgs = new BeforeFileOpenEventArgs(files[0], false);
            // Called without a null check; the handler this tree adds to itself in Initialize
            // keeps the event populated.
            BeforeFileOpen(this, beforeArgs);
            if (beforeArgs.Cancel)
            {
                return;
            }
            // The path is read back from the args after the handlers ran, so that value is what
            // gets opened.
            string filePath = beforeArgs.FilePath;
            // These four extensions are opened as a whole workspace into m_workspace. A failed
            // open passes an empty path to AfterFileOpen.
            if (filePath.ToLower().EndsWith(".sxw") || filePath.ToLower().EndsWith(".smw") || filePath.ToLower().EndsWith(".sxwu") || filePath.ToLower().EndsWith(".smwu"))
            {
                WorkspaceConnectionInfo workspaceInfo = new WorkspaceConnectionInfo(filePath);
                if (!m_workspace.Open(workspaceInfo))
                {
                    filePath = string.Empty;
                }
            }
            else
            {
                Datasource datasource = null;
                DatasourceConnectionInfo datasourceInfo = new DatasourceConnectionInfo();
                bool isOpened = false;
                string server = string.Empty;
                string alias = Path.GetFileNameWithoutExtension(filePath);
                string lowerPath = filePath.ToLower();
                // Already-open check: each open datasource's server path is compared in lower case
                // with the dropped path, also with the .sdb/.sdd and .udb/.udd extensions swapped,
                // so dropping either file of such a pair counts as the same datasource. Example:
                // server d:\a.udb and dropped D:\A.UDD compare equal after lowering and replacing
                // .udb with .udd.
                for (int i = 0; i < m_workspace.Datasources.Count; i++)
                {
                    server = m_workspace.Datasources[i].ConnectionInfo.Server.ToLower();
                    if (server.CompareTo(lowerPath) == 0
                        || server.Replace(".sdb", ".sdd").CompareTo(lowerPath) == 0
                        || server.Replace(".sdd", ".sdb").CompareTo(lowerPath) == 0
                        || server.Replace(".udd", ".udb").CompareTo(lowerPath) == 0
                        || server.Replace(".udb", ".udd").CompareTo(lowerPath) == 0)
                    {
                        isOpened = true;
                        break;
                    }
                }
                // An already-open file is not opened again, and filePath is left unchanged.
                if (!isOpened)
                {
                    // Alias collisions get a numeric suffix, rebuilt from the file name each time.
                    // Example: with roads and roads_1 taken, the loop tries roads_1, then roads_2,
                    // and uses roads_2.
                    int suffix = 1;
                    while (m_workspace.Datasources.Contains(alias))
                    {
                        alias = Path.GetFileNameWithoutExtension(filePath) + "_" + suffix.ToString();
                        suffix++;
                    }
                    datasourceInfo.Alias = alias;
                    datasourceInfo.Server = filePath;
                    datasourceInfo.Password = string.Empty;
                    // OraclePlus marks an unrecognised file. Only .udb and .udd switch to UDB, and
                    // only the listed image extensions switch to ImagePlugins. Any other extension
                    // skips Open, leaves datasource null and reports an empty path.
                    datasourceInfo.EngineType = EngineType.OraclePlus;
                    if (lowerPath.EndsWith(".udb") || lowerPath.EndsWith(".udd"))
                    {
                        datasourceInfo.EngineType = EngineType.UDB;
                    }
                    else if (lowerPath.EndsWith(".tif") || lowerPath.EndsWith(".sit") || lowerPath.EndsWith(".bmp") || lowerPath.EndsWith(".jpg") || lowerPath.EndsWith(".gif") || lowerPath.EndsWith(".png"))
                    {
                        datasourceInfo.EngineType = EngineType.ImagePlugins;
                    }
                    if (datasourceInfo.EngineType != EngineType.OraclePlus)
                    {
                        FileInfo fileInfo = new FileInfo(filePath);
                        // The read-only flag is taken from the file's attributes.
                        datasourceInfo.IsReadOnly = fileInfo.IsReadOnly;
                        datasource = m_workspace.Datasources.Open(datasourceInfo);
                    }
                    if (datasource == null)
                    {
                        filePath = string.Empty;
                    }
                }
            }
            // AfterFileOpen receives the path, or an empty string when opening failed.
            AfterFileOpenEventArgs afterArgs = new AfterFileOpenEventArgs(filePath);
            if (AfterFileOpen != null)
            {
                AfterFileOpen(this, afterArgs);
            }
        }

        /// <summary>
        /// 拖动的节点中是否包含矢量数据集
        /// </summary>
        private bool DragingVector
        {
            get
            {
                bool isVector = false;
                try
                {
                    foreach (WorkspaceTreeNodeBase node in m_selectedNodes)
                    {
                        if (node.GetData() is DatasetVector)
                        {
                            isVector = true;
                            break;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return isVector;
            }
        }

        /// <summary>
        /// 拖动的节点中是否包含栅格或影像数据集
        /// </summary>
        private bool DragingRaster
        {
            get
            {
                bool isRaster = false;
                try
                {
                    object data = null;
                    foreach (WorkspaceTreeNodeBase node in m_selectedNodes)
                    {
                        data = node.GetData();
                        if (data is DatasetImage || data is DatasetGrid)
                        {
                            isRaster = true;
                            break;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return isRaster;
            }
        }

        /// <summary>
        /// 将源记录集中目标数据集没有的非系统字段添加到目标数据集
        /// </summary>
        private void AddNewFieldsToDesDataset(Recordset srcRecordset, DatasetVector desDataset)
        {
            // Copies fields that are not system fields and whose names are missing from the
            // target. A same-named field in the target is left as it is, even if its definition
            // differs.
            FieldInfos fieldInfos = srcRecordset.GetFieldInfos();
            FieldInfo newFieldInfo;
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                if (!fieldInfo.IsSystemField && !desDataset.FieldInfos.Contains(fieldInfo.Name))
                {
                    newFieldInfo = new FieldInfo(fieldInfo);
                    desDataset.FieldInfos.Add(newFieldInfo);
                }
            }
        }

        /// <summary>
        /// 将源矢量数据集的记录追加到目标矢量数据集
        /// </summary>
        private void AppendRow(DatasetVector srcDataset, DatasetVector desDataset)
        {
            string message = string.Empty;
            message = string.Format(Properties.StringResources.String_AppendDatasetInfo, srcDataset.Name, desDataset.Name);
            // The user confirms before any change is made.
            if (MessageBox.Show(message, Properties.StringResources.String_AppendDataset, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Recordset recordset = null;
                try
                {
                    if (desDataset != null && srcDataset != null)
                    {
                        // The whole source is read through one static recordset, and new fields
                        // are added to the target before Append runs.
                        recordset = srcDataset.GetRecordset(false, CursorType.Static);
                        if (recordset != null)
                        {
                            AddNewFieldsToDesDataset(recordset, desDataset);
                            desDataset.Append(recordset);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                finally
                {
                    // The recordset is disposed in finally, whether or not the append succeeded.
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }
            }
        }

        /// <summary>
        /// 将栅格数据集添加到栅格数据集集合中
        /// </summary>
        private void AddDatasetGridToCollection(DatasetGridCollection collection, List<Dataset> datasets)
        {
            // Each grid is added under an alias from GetAvailableAliasName. There is no catch
            // here, so a non-grid entry fails on the null cast and the exception goes to
            // DoNodeDrop's catch, skipping the rest. WorkspaceTree_DragOver only allows this drop
            // when every dragged dataset is a grid.
            for (int i = 0; i < datasets.Count; i++)
            {
                DatasetGrid datasetGrid = datasets[i] as DatasetGrid;
                string name = datasetGrid.Name;
                collection.Add(name, collection.GetAvailableAliasName(name));
            }
        }

        /// <summary>
        /// 调整栅格数据集集合中子项的顺序
        /// </summary>
        private void MoveDatasetGridCollectionItem(DatasetGridCollection collection, List<string> sourceAliases, int sourceIndex, int targetIndex)
        {
            try
            {
                // When the block moves up, the aliases are passed last to first; when it moves
                // down, first to last. Each call uses the same targetIndex. Example: a source
                // index of 3 and a target of 1 take the reverse loop.
                if (sourceIndex > targetIndex)
                {
                    for (int i = sourceAliases.Count - 1; i >= 0; i--)
                    {
                        collection.ChangeOrder(sourceAliases[i], targetIndex);
                    }
                }
                else
                {
                    for (int i = 0; i < sourceAliases.Count; i++)
                    {
                        collection.ChangeOrder(sourceAliases[i], targetIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 调整影像数据集集合中子项的顺序
        /// </summary>
        private void MoveDatasetImageCollectionItem(DatasetImageCollection collection, List<string> sourceAliases, int sourceIndex, int targetIndex)
        {
            try
            {
                if (sourceIndex > targetIndex)
                {
                    for (int i = sourceAliases.Count - 1; i >= 0; i--)
                    {
                        collection.ChangeOrder(sourceAliases[i], targetIndex);
                    }
                }
                else
                {
                    for (int i = 0; i < sourceAliases.Count; i++)
                    {
                        collection.ChangeOrder(sourceAliases[i], targetIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 将其他栅格数据集集合追加到目标集合
        /// </summary>
        private void AppendDatasetGridToCollection(DatasetGridCollection collectionTarget, List<Dataset> datasets)
        {
            try
            {
                for (int i = 0; i < datasets.Count; i++)
                {
                    DatasetGridCollection collection = datasets[i] as DatasetGridCollection;
                    // A collection dropped on itself is skipped.
                    if (!ReferenceEquals(collection, collectionTarget))
                    {
                        collectionTarget.Append(collection);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 将影像数据集添加到影像数据集集合中
        /// </summary>
        private void AddDatasetImageToCollection(DatasetImageCollection collection, List<Dataset> datasets)
        {
            // Same as the grid version: each image gets a free alias, and a non-image entry throws
            // to DoNodeDrop's catch.
            for (int i = 0; i < datasets.Count; i++)
            {
                DatasetImage datasetImage = datasets[i] as DatasetImage;
                string name = datasetImage.Name;
                collection.Add(name, collection.GetAvailableAliasName(name));
            }
        }

        /// <summary>
        /// 将其他影像数据集集合追加到目标集合
        /// </summary>
        private void AppendDatasetImageToCollection(DatasetImageCollection collectionTarget, List<Dataset> datasets)
        {
            try
            {
                // A collection dropped on itself is skipped.
                for (int i = 0; i < datasets.Count; i++)
                {
                    DatasetImageCollection collection = datasets[i] as DatasetImageCollection;
                    if (!ReferenceEquals(collection, collectionTarget))
                    {
                        collectionTarget.Append(collection);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 拖动经过控件时的处理方法，确定拖放效果并高亮目标节点
        /// </summary>
        private void WorkspaceTree_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Drags from this tree start with Move and are narrowed below; file drags from
                // outside are handled further down.
                if (e.Data.GetDataPresent(typeof(WorkspaceTreeDragData)))
                {
                    e.Effect = DragDropEffects.Move;
                    Point point = this.PointToClient(Cursor.Position);
                    TreeNode targetNode = GetNodeAt(point);
                    // No node under the pointer refuses the drop.
                    if (targetNode == null)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    // When the pointer moves to another node, the previous target loses its tint
                    // unless it is selected.
                    if (m_preDragToTreeNode != null && m_preDragToTreeNode != targetNode && m_selectedNodes.IndexOf(m_preDragToTreeNode) == -1)
                    {
                        m_preDragToTreeNode.BackColor = Color.Empty;
                    }
                    WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                    WorkspaceTreeNodeBase targetNodeBase = targetNode as WorkspaceTreeNodeBase;
                    // Dataset drags onto a datasource node keep Move, and the datasets are copied
                    // on drop.
                    if (ObjectsToolkit.IsDatasetType(dragData.DataType))
                    {
                        if (targetNodeBase.NodeType != WorkspaceTreeNodeDataType.Datasource)
                        {
                            e.Effect = DragDropEffects.None;
                            List<Dataset> datasets = dragData.Data as List<Dataset>;
                            // A single vector dataset may be dropped on another vector dataset
                            // node of the same type, or on a CAD one, but not on itself.
                            if (datasets.Count == 1 && datasets[0] is DatasetVector)
                            {
                                WorkspaceTreeNodeDataset datasetNode = targetNodeBase as WorkspaceTreeNodeDataset;
                                if (datasetNode != null && datasetNode.Dataset is DatasetVector)
                                {
                                    if ((datasetNode.Dataset.Type == DatasetType.CAD || datasets[0].Type == datasetNode.Dataset.Type) && !ReferenceEquals(datasets[0], datasetNode.Dataset))
                                    {
                                        e.Effect = DragDropEffects.Move;
                                    }
                                }
                            }
                            else
                            {
                                // isAllGrid ends true only when every dragged dataset is a grid;
                                // an empty list leaves it false. Example: [grid, grid] gives true,
                                // while [grid, image] stops at index 1 with false. isAllImage
                                // works the same way for images.
                                bool isAllGrid = false;
                                bool isAllImage = false;
                                for (int i = 0; i < datasets.Count; i++)
                                {
                                    if (datasets[i] is DatasetGrid)
                                    {
                                        isAllGrid = true;
                                    }
                                    else
                                    {
                                        isAllGrid = false;
                                        break;
                                    }
                                }
                                for (int i = 0; i < datasets.Count; i++)
                                {
                                    if (datasets[i] is DatasetImage)
                                    {
                                        isAllImage = true;
                                    }
                                    else
                                    {
                                        isAllImage = false;
                                        break;
                                    }
                                }
                                // A collection node accepts all grids or all images of its own
                                // kind, or a collection of the same kind.
                                if ((targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollection && isAllGrid)
                                    || (targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection && isAllImage)
                                    || (targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetImageCollection)
                                    || (targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollection && dragData.DataType == WorkspaceTreeNodeDataType.DatasetGridCollection))
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                            }
                        }
                    }
                    else if (dragData.DataType != WorkspaceTreeNodeDataType.Datasource)
                    {
                        // Other drags, except datasources, are accepted only when moving a
                        // collection item onto an item of the same collection kind.
                        bool isImageItemMoving = dragData.DataType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem && targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem;
                        bool isGridItemMoving = dragData.DataType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem && targetNodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem;
                        if (!isImageItemMoving && !isGridItemMoving)
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                    // The target is tinted only when the drop would be accepted and the node is
                    // not already showing selection colours.
                    if (e.Effect != DragDropEffects.None && m_selectedNodes.IndexOf(targetNode) == -1)
                    {
                        targetNode.BackColor = Color.LightBlue;
                    }
                    // Remembered so the tint can be removed later.
                    m_preDragToTreeNode = targetNode;
                    // Bringing the neighbours into view scrolls the tree when the target sits at
                    // its top or bottom edge.
                    if (targetNode.NextVisibleNode != null)
                    {
                        targetNode.NextVisibleNode.EnsureVisible();
                    }
                    if (targetNode.PrevVisibleNode != null)
                    {
                        targetNode.PrevVisibleNode.EnsureVisible();
                    }
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // External file drags are accepted here; DoFileDrop decides by extension
                    // whether anything opens.
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 打开拖入的工作空间文件前，提示保存当前已修改的工作空间
        /// </summary>
        private void WorkspaceTree_BeforeFileOpen(object sender, BeforeFileOpenEventArgs e)
        {
            try
            {
                // Only workspace-file extensions prompt, and only when the current workspace has
                // unsaved changes.
                string extension = Path.GetExtension(e.FilePath).ToLower();
                DialogResult result = DialogResult.No;
                if (extension.Equals(".sxw") || extension.Equals(".smw") || extension.Equals(".sxwu") || extension.Equals(".smwu"))
                {
                    if (Workspace.IsModified)
                    {
                        result = MessageBox.Show(Properties.StringResources.String_WorkspaceFileDroped, Properties.StringResources.String_WorkspaceNodeCaptionWorkspace, MessageBoxButtons.YesNoCancel);
                        // Cancel stops the drop, Yes saves first, and No continues without saving.
                        switch (result)
                        {
                            case DialogResult.Cancel:
                                e.Cancel = true;
                                break;
                            case DialogResult.Yes:
                                if (Workspace.IsModified)
                                {
                                    Workspace.Save();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void WorkspaceTree_DragLeave(object sender, EventArgs e)
        {
            // Removes the drop-target tint when the drag leaves the control, unless the node is
            // selected.
            if (m_preDragToTreeNode != null && m_selectedNodes.IndexOf(m_preDragToTreeNode) == -1)
            {
                m_preDragToTreeNode.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// 开始编辑节点标签前，只允许指定类型的节点编辑
        /// </summary>
        private void WorkspaceTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            WorkspaceTreeNodeBase nodeBase = e.Node as WorkspaceTreeNodeBase;
            if (nodeBase is WorkspaceTreeNodeWorkspace || nodeBase is WorkspaceTreeNodeDatasource || nodeBase is WorkspaceTreeNodeDataset
                || nodeBase is WorkspaceTreeNodeMapName || nodeBase is WorkspaceTreeNodeSceneName || nodeBase is WorkspaceTreeNodeLayoutName)
            {
                e.CancelEdit = false;
            }
        }

        /// <summary>
        /// 单击节点处理
        /// </summary>
        private void WorkspaceTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)//鼠标右键
                {
                    // A right click outside the selection replaces it with the clicked node. A
                    // right click inside it keeps a multi-selection for the menu.
                    if (!m_selectedNodes.Contains(e.Node))
                    {
                        SelectedNodes = new TreeNode[] { e.Node };
                    }
                    WorkspaceTreeNodeBase node = e.Node as WorkspaceTreeNodeBase;
                    if (node != null && !m_selectedNodes.Contains(node))
                    {
                        SelectedNodes = new TreeNode[] { node };
                    }
                    // The menu is chosen from the whole selection.
                    ContextMenuStrip menu = GetContextMenuType(m_selectedNodes);
                    // Subscribers receive the clicked node and the default menu, and may swap the
                    // menu.
                    BeforeNodeContextMenuStripShowEventArgs args = new BeforeNodeContextMenuStripShowEventArgs(node, menu);
                    //如果其他的控件不为空的话
                    if (BeforeNodeContextMenuStripShow != null)
                    {
                        BeforeNodeContextMenuStripShow(this, args);
                    }
                    // When a subscriber changed the menu, its choice is shown, and a null choice
                    // shows nothing.
                    if (args.IsContextMenuStripChanged)
                    {
                        if (args.ContextMenuStrip != null)
                        {
                            args.ContextMenuStrip.Show(this, e.Location);
                        }
                    }
                    else
                    {
                        // The menu is looked up again, so changes a subscriber made to the
                        // selection or to the menu map are honoured.
                        menu = GetContextMenuType(m_selectedNodes);
                        if (menu != null)
                        {
                            menu.Show(this, e.Location);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Client point of the last mouse press, used as the drag origin.
        /// </summary>
        private Point m_mouseDownPosition;

        private void WorkspaceTree_MouseDown(object sender, MouseEventArgs e)
        {
            m_mouseDownPosition = e.Location;
        }

        private void WorkspaceTree_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    int dx = e.Location.X - m_mouseDownPosition.X;
                    int dy = e.Location.Y - m_mouseDownPosition.Y;
                    // A drag starts once the pointer has moved more than half a row from the press
                    // point. Example: with ItemHeight 17 the threshold is 8 by integer division,
                    // so a move of 6 right and 6 down (about 8.49) starts it.
                    double mouseMoveDistance = Math.Sqrt(dx * dx + dy * dy);

                    if (mouseMoveDistance > this.ItemHeight / 2)
                    {
                        if (m_selectedNodes.Count > 0)
                        {
                            WorkspaceTreeDragData data = new WorkspaceTreeDragData();
                            WorkspaceTreeNodeBase node = m_selectedNodes[0] as WorkspaceTreeNodeBase;
                            // The drag type comes from the first selected node, and the payload is
                            // built from all selected nodes. If any node does not fit the cast for
                            // that type, it throws and the catch ends the drag attempt.
                            data.SetDataType(node.NodeType);
                            data.Data = null;
                            switch (node.NodeType)
                            {
                                //数据源节点，Data为多选数据源集合
                                case WorkspaceTreeNodeDataType.Datasource:
                                    {
                                        List<Datasource> datasources = new List<Datasource>();
                                        data.Data = datasources;
                                        foreach (WorkspaceTreeNodeDatasource tempNode in m_selectedNodes)
                                        {
                                            datasources.Add(tempNode.Datasource);
                                        }
                                        break;
                                    }
                                //数据集节点，Data为多选数据集集合,
                                case WorkspaceTreeNodeDataType.DatasetTabular:
                                case WorkspaceTreeNodeDataType.DatasetVector:
                                case WorkspaceTreeNodeDataType.DatasetImage:
                                case WorkspaceTreeNodeDataType.DatasetGrid:
                                case WorkspaceTreeNodeDataType.DatasetUnknown:
                                case WorkspaceTreeNodeDataType.DatasetTopology:
                                case WorkspaceTreeNodeDataType.DatasetRelationship:
                                case WorkspaceTreeNodeDataType.DatasetGridCollection:
                                case WorkspaceTreeNodeDataType.DatasetImageCollection:
                                case WorkspaceTreeNodeDataType.DatasetMosaic:
                                case WorkspaceTreeNodeDataType.DatasetVolume:
                                case WorkspaceTreeNodeDataType.DatasetVectorCollection:
                                case WorkspaceTreeNodeDataType.Dataset:
                                    {
                                        data.SetDataType(node.NodeType);
                                        List<Dataset> datasets = new List<Dataset>();
                                        data.Data = datasets;
                                        foreach (WorkspaceTreeNodeDataset tempNode in m_selectedNodes)
                                        {
                                            datasets.Add(tempNode.Dataset);
                                        }
                                        break;
                                    }
                                case WorkspaceTreeNodeDataType.DatasetGridCollectionItem:
                                case WorkspaceTreeNodeDataType.DatasetImageCollectionItem:
                                    {

                                        List<string> datasets = new List<string>();
                                        // Items are gathered in tree order, not selection order,
                                        // by matching names, so DoNodeDrop's first alias is the
                                        // topmost dragged item.
                                        for (int i = 0; i < node.Parent.Nodes.Count; i++)
                                        {
                                            foreach (WorkspaceTreeNodeBase tempNode in m_selectedNodes)
                                            {
                                                if (node.Parent.Nodes[i].Name == tempNode.Name)
                                                {
                                                    datasets.Add((string)tempNode.GetData());
                                                    break;
                                                }
                                            }
                                        }
                                        data.Data = datasets;
                                        break;
                                    }
                                case WorkspaceTreeNodeDataType.MapName:
                                    {
                                        List<string> nodes = new List<string>();
                                        data.Data = nodes;
                                        foreach (WorkspaceTreeNodeMapName tempNode in m_selectedNodes)
                                        {
                                            nodes.Add(tempNode.MapName);
                                        }
                                        break;
                                    }
                                case WorkspaceTreeNodeDataType.LayoutName:
                                    {
                                        List<string> nodes = new List<string>();
                                        data.Data = nodes;
                                        foreach (WorkspaceTreeNodeLayoutName tempNode in m_selectedNodes)
                                        {
                                            nodes.Add(tempNode.LayoutName);
                                        }
                                        break;
                                    }
                                case WorkspaceTreeNodeDataType.SceneName:
                                    {
                                        List<string> nodes = new List<string>();
                                        data.Data = nodes;
                                        foreach (WorkspaceTreeNodeSceneName tempNode in m_selectedNodes)
                                        {
                                            nodes.Add(tempNode.SceneName);
                                        }
                                        break;
                                    }
                                default: break;
                            }
                            // Node types without a case here, such as the workspace node, leave
                            // Data null and start no drag.
                            if (data.Data != null)//如果数据不为空的话，数据传输  拖动
                            {
                                // DoDragDrop blocks until the drop completes or is cancelled.
                                DoDragDrop(data, DragDropEffects.Move);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 确定右键点击时所使用的右键菜单类型。
        /// </summary>
        /// <returns>右键菜单类型</returns>
        private ContextMenuStrip GetContextMenuType(List<TreeNode> selectedNodes)
        {
            ContextMenuStrip menu = null;
            try
            {
                // An empty or null selection gives no menu.
                if (selectedNodes != null && selectedNodes.Count > 0)
                {
                    WorkspaceTreeNodeBase node = selectedNodes[0] as WorkspaceTreeNodeBase;
                    WorkspaceTreeNodeDataType nodeType = node.NodeType;
                    bool isSimplizeDataset = false;
                    // For dataset nodes the menu key is refined. A mixed selection, or one whose
                    // type has no menu, falls back to the generic Dataset key. A uniform selection
                    // containing a tabular or link-table dataset uses DatasetTabular. Example: two
                    // vector nodes with a DatasetVector menu registered get that menu, while a
                    // vector and a grid node get the Dataset menu.
                    if (node is WorkspaceTreeNodeDataset)
                    {
                        bool isCurrentType = true;
                        foreach (TreeNode selectedNode in selectedNodes)
                        {
                            WorkspaceTreeNodeDataset datasetNode = selectedNode as WorkspaceTreeNodeDataset;
                            if (datasetNode.Dataset.Type == DatasetType.Tabular || datasetNode.Dataset.Type == DatasetType.LinkTable)
                            {
                                isSimplizeDataset = true;
                            }
                            if (datasetNode.NodeType != nodeType)
                            {
                                isCurrentType = false;
                                break;
                            }
                        }
                        if (!isCurrentType || !m_contextMenus.ContainsKey(nodeType))
                        {
                            nodeType = WorkspaceTreeNodeDataType.Dataset;
                        }
                        if (isCurrentType)
                        {
                            if (isSimplizeDataset)
                            {
                                nodeType = WorkspaceTreeNodeDataType.DatasetTabular;
                            }
                        }
                    }
                    // A key with no registered menu returns null.
                    if (m_contextMenus.ContainsKey(nodeType))
                    {
                        menu = m_contextMenus[nodeType];
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return menu;
        }

        /// <summary>
        /// 树节点折叠
        /// </summary>
        private void Collapse()
        {
            try
            {
                // With nothing selected, the top visible node is selected first.
                if (m_selectedNodes.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }
                // Left on an expanded branch deselects the branch's descendants; on any other node
                // the selection moves to the parent.
                if (m_selectedNodes[m_selectedNodes.Count - 1].IsExpanded && m_selectedNodes[m_selectedNodes.Count - 1].Nodes.Count > 0)
                {
                    //当按下"←"时，如果节点已经展开则折叠节点
                    ClearChildNodes(m_selectedNodes[m_selectedNodes.Count - 1]);
                }
                else if (m_selectedNodes[m_selectedNodes.Count - 1].Parent != null)
                {
                    //否则，选择/多选该节点的父结点
                    TreeNode node = m_selectedNodes[m_selectedNodes.Count - 1];
                    ClearSelectedNodes();
                    m_selectedNodes.Add(node.Parent);
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 清除节点的选中状态
        /// </summary>
        /// <param name="node">指定节点</param>
        private void ClearNodeSelectStatus(TreeNode node)
        {
            // Used when a category is hidden, so neither the category nor anything beneath it
            // stays selected once it leaves the tree.
            this.ToggleNode(node, false);
            this.ClearChildNodes(node);
        }

        /// <summary>
        /// 树节点收缩时清除所有相关子节点的高亮状态
        /// </summary>
        private void ClearChildNodes(TreeNode node)
        {
            try
            {
                // Walks the whole subtree, collapsed branches included.
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (m_selectedNodes.Contains(node.Nodes[i]))
                    {
                        ToggleNode(node.Nodes[i], false);   //取消选中该节点
                    }
                    ClearChildNodes(node.Nodes[i]);     //递归进行节点索引，清除其子树节点
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 树节点展开
        /// </summary>
        private void Expand()
        {
            try
            {
                if (m_selectedNodes.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }
                // Right on an expanded branch moves the selection to its first child; on other
                // nodes nothing changes here.
                if (m_selectedNodes[m_selectedNodes.Count - 1].IsExpanded && m_selectedNodes[m_selectedNodes.Count - 1].Nodes.Count > 0)
                {
                    //当按下"→"时，如果节点已经展开则选择/多选子结点
                    TreeNode node = m_selectedNodes[m_selectedNodes.Count - 1];
                    ClearSelectedNodes();
                    m_selectedNodes.Add(node.Nodes[0]);
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 树节点选择上移动
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void MoveUp(bool bShift)
        {
            try
            {
                // With nothing selected, the top visible node is selected first, so the indexing
                // below has an entry.
                if (m_selectedNodes.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }

                // Nothing happens when no visible node lies above the newest entry.
                if (m_selectedNodes[m_selectedNodes.Count - 1].PrevVisibleNode != null)
                {
                    if (bShift == false)
                    {
                        MoveUpNotShift();
                    }
                    else
                    {
                        MoveUpShift();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当shift被按下时，Treeview的向上移动
        /// </summary>
        private void MoveUpShift()
        {
            try
            {
                bool sequence = JudgeSequence(m_selectedNodes);     //判断选中的节点是否是有序的
                if (sequence == true)
                {
                    // A contiguous block grown downward from the anchor shrinks by its last entry.
                    // Otherwise the block grows upward by the newest entry's previous sibling.
                    // Example: selected indexes [5, 4] become [5, 4, 3].
                    if (m_selectedNodes[0].Index < m_selectedNodes[m_selectedNodes.Count - 1].Index)
                    {
                        TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 2].NextNode;
                        ToggleNode(m_selectedNodes[m_selectedNodes.Count - 1], false);
                        SelectedNode = tempNode;
                    }
                    else
                    {
                        TreeNode temporayNode = m_selectedNodes[m_selectedNodes.Count - 1];
                        if (temporayNode.PrevNode != null)
                        {
                            //保证第一个被选中的节点是高亮的
                            if (m_selectedNodes[0].BackColor != System.Drawing.SystemColors.Highlight && m_selectedNodes[0].ForeColor != System.Drawing.SystemColors.HighlightText)
                            {
                                m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                                m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                            }
                            ToggleNode(m_selectedNodes[m_selectedNodes.Count - 1].PrevNode, true);
                        }
                    }
                }
                else
                {
                    // A non-contiguous selection is replaced by a range from the newest entry to
                    // its previous sibling.
                    TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 1];
                    if (tempNode.PrevNode != null)
                    {
                        SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], m_selectedNodes[m_selectedNodes.Count - 1].PrevNode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当shift不被按下时，Treeview的向上移动
        /// </summary>
        private void MoveUpNotShift()
        {
            try
            {
                //调用属性 返回最近选中的节点
                TreeNode oldSelectNode = SelectedNode;
                // Same three-way reset as DoSingleSelect.
                if (m_selectedNodes.Count != 1)
                {
                    this.ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor == System.Drawing.SystemColors.Highlight) && (m_selectedNodes[0].ForeColor == System.Drawing.SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor != System.Drawing.SystemColors.Highlight) && (m_selectedNodes[0].ForeColor != System.Drawing.SystemColors.HighlightText))
                {
                    m_selectedNodes.Clear();
                }
                // The previous visible node, which may sit at another level, becomes the single
                // selection.
                m_selectedNodes.Add(oldSelectNode.PrevVisibleNode);
                m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 树节点选择下移
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void MoveDown(bool bShift)
        {
            try
            {
                if (m_selectedNodes.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }

                // The check uses SelectedNode's next visible node.
                if (SelectedNode.NextVisibleNode != null)
                {
                    if (bShift == false)
                    {
                        MoveDownNotShift();
                    }
                    else
                    {
                        MoveDownShift();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当shift被按下时，Treeview的向下移动
        /// </summary>
        private void MoveDownShift()
        {
            try
            {
                bool sequence = JudgeSequence(m_selectedNodes);     //判断选中的节点是否是有序的

                if (sequence == true)
                {
                    // Mirror of MoveUpShift: a block grown upward from the anchor shrinks;
                    // otherwise it grows by the newest entry's next sibling. Example: [3, 4]
                    // become [3, 4, 5].
                    if (m_selectedNodes[0].Index > m_selectedNodes[m_selectedNodes.Count - 1].Index)
                    {
                        TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 2].PrevNode;
                        ToggleNode(m_selectedNodes[m_selectedNodes.Count - 1], false);
                        SelectedNode = tempNode;
                    }
                    else
                    {
                        TreeNode flag = m_selectedNodes[m_selectedNodes.Count - 1];
                        if (flag.NextNode != null)
                        {
                            //第一个节点保持高亮
                            if (m_selectedNodes[0].BackColor != System.Drawing.SystemColors.Highlight && m_selectedNodes[0].ForeColor != System.Drawing.SystemColors.HighlightText)
                            {
                                m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                                m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                            }
                            ToggleNode(m_selectedNodes[m_selectedNodes.Count - 1].NextNode, true);
                        }
                    }
                }
                else
                {
                    // A non-contiguous selection is replaced by a range from the newest entry to
                    // its next sibling.
                    TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 1];
                    if (tempNode.NextNode != null)
                    {
                        SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], m_selectedNodes[m_selectedNodes.Count - 1].NextNode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当shift不被按下时，Treeview的向下移动
        /// </summary>
        private void MoveDownNotShift()
        {
            try
            {
                TreeNode oldSelectNode = SelectedNode;
                if (m_selectedNodes.Count != 1)
                {
                    this.ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor == System.Drawing.SystemColors.Highlight) && (m_selectedNodes[0].ForeColor == System.Drawing.SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((m_selectedNodes[0].BackColor != System.Drawing.SystemColors.Highlight) && (m_selectedNodes[0].ForeColor != System.Drawing.SystemColors.HighlightText))
                {
                    m_selectedNodes.Clear();
                }
                // The next visible node becomes the single selection.
                m_selectedNodes.Add(oldSelectNode.NextVisibleNode);
                m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 通过ctrl+home 来选择根节点
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void MoveToFrist(bool bShift)
        {
            try
            {
                // With Shift, the range runs to the first top-level node, starting from the
                // anchor, or from the newest entry when the selection is not contiguous. Without
                // Shift, that node alone is selected.
                if (bShift == true)
                {
                    if (m_selectedNodes.Count == 0)
                    {
                        ToggleNode(TopNode, true);
                        SelectedNode = TopNode;
                    }

                    bool sequence = JudgeSequence(m_selectedNodes);
                    if (sequence == true)
                    {
                        this.SelectNode(m_selectedNodes[0], Nodes[0]);
                    }
                    else
                    {
                        this.SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], Nodes[0]);
                    }
                }
                else
                {
                    ClearSelectedNodes();
                    m_selectedNodes.Add(Nodes[0]);
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 通过ctrl+end来选择最后节点
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void MoveToLast(bool bShift)
        {
            try
            {
                // Starting from the last top-level node and following NextVisibleNode reaches the
                // bottom row of the expanded tree.
                TreeNode tempNode = Nodes[Nodes.Count - 1];
                while (tempNode.NextVisibleNode != null)
                {
                    tempNode = tempNode.NextVisibleNode;
                }

                if (bShift == true)
                {
                    if (m_selectedNodes.Count == 0)
                    {
                        ToggleNode(TopNode, true);
                        SelectedNode = TopNode;
                    }
                    bool sequence = JudgeSequence(m_selectedNodes);

                    if (sequence == true)
                    {
                        SelectNode(m_selectedNodes[0], tempNode);
                    }
                    else
                    {
                        SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], tempNode);
                    }
                }
                else
                {
                    ClearSelectedNodes();
                    m_selectedNodes.Add(tempNode);
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 按pageUp键向上滚动n个步长
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void PageUp(bool bShift)
        {
            try
            {
                // Moves up to VisibleCount visible rows from the newest entry, stopping early at
                // the first row. Example: with VisibleCount 15 and the newest entry 6 rows below
                // the top, the target is the first row.
                int n = VisibleCount;
                TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 1];
                while (n > 0 && tempNode.PrevVisibleNode != null)
                {
                    tempNode = tempNode.PrevVisibleNode;
                    n--;
                }

                // Without Shift, the target becomes both the single selection and SelectedNode.
                if (bShift == false)
                {
                    ClearSelectedNodes();
                    m_selectedNodes.Add(tempNode);
                    this.SelectedNode = tempNode;
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    // With Shift, the range starts from the anchor if the selection is contiguous,
                    // otherwise from the newest entry.
                    bool sequence = JudgeSequence(m_selectedNodes);

                    if (sequence == true)
                    {
                        SelectNode(m_selectedNodes[0], tempNode);
                    }
                    else
                    {
                        SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], tempNode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 按pageDown键向下滚动n个步长
        /// </summary>
        /// <param name="bShift">shift判定位位置</param>
        private void PageDown(bool bShift)
        {
            try
            {
                // Same stepping as PageUp, but downwards, stopping at the last visible row.
                int n = VisibleCount;
                TreeNode tempNode = m_selectedNodes[m_selectedNodes.Count - 1];
                while (n > 0 && tempNode.NextVisibleNode != null)
                {
                    tempNode = tempNode.NextVisibleNode;
                    n--;
                }

                if (bShift == false)
                {
                    m_inPlusMin = false;
                    ClearSelectedNodes();
                    m_selectedNodes.Add(tempNode);
                    this.SelectedNode = tempNode;
                    m_selectedNodes[0].BackColor = System.Drawing.SystemColors.Highlight;
                    m_selectedNodes[0].ForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    bool sequence = JudgeSequence(m_selectedNodes);

                    if (sequence == true)
                    {
                        SelectNode(m_selectedNodes[0], tempNode);
                    }
                    else
                    {
                        SelectNode(m_selectedNodes[m_selectedNodes.Count - 1], tempNode);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 修改树节点的文字描述
        /// </summary>
        private void WorkspaceTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                //编辑一个树状图节点的标签，如果这个标签为NULL,则该编辑被取消
                if (e.Label != null)
                {
                    // Cancelling stops the TreeView from applying the typed text itself; the
                    // node's Rename receives the label instead. A null label means the edit was
                    // abandoned, and nothing is renamed.
                    e.CancelEdit = true;
                    // SelectedNode is the node BeginLabelEdit started editing.
                    WorkspaceTreeNodeBase nodeBase = SelectedNode as WorkspaceTreeNodeBase;
                    if (nodeBase != null)
                    {
                        // Each node class provides its own Rename; node types not listed ignore
                        // the label.
                        if (nodeBase.NodeType == WorkspaceTreeNodeDataType.Workspace)
                        {
                            (nodeBase as WorkspaceTreeNodeWorkspace).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.Datasource)
                        {
                            (nodeBase as WorkspaceTreeNodeDatasource).Rename(e.Label);
                        }
                        else if (ObjectsToolkit.IsDatasetType(nodeBase.NodeType))
                        {
                            (nodeBase as WorkspaceTreeNodeDataset).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.MapName)
                        {
                            (nodeBase as WorkspaceTreeNodeMapName).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.SceneName)
                        {
                            (nodeBase as WorkspaceTreeNodeSceneName).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.LayoutName)
                        {
                            (nodeBase as WorkspaceTreeNodeLayoutName).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                        {
                            (nodeBase as WorkspaceTreeNodeDatasetGroup).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem)
                        {
                            (nodeBase as WorkspaceTreeNodeDatasetGridCollectionItem).Rename(e.Label);
                        }
                        else if (nodeBase.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem)
                        {
                            (nodeBase as WorkspaceTreeNodeDatasetImageCollectionItem).Rename(e.Label);
                        }
                    }
                }
                // Turned off after each edit, so editing restarts only through BeginLabelEdit,
                // which turns it back on.
                LabelEdit = false;
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 用于当按某个键抬起树控件中钩住该事件的处理方法
        /// </summary>
        private void WorkspaceTree_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete and F2 do nothing while the selection is empty.
                if (this.SelectedNodesList.Count > 0)
                {
                    // KeyData includes modifiers, so only plain Delete and plain F2 match.
                    switch (e.KeyData)
                    {
                        case Keys.Delete:
                            m_userInteractionDelegateDictionary[InteractionType.KeyDelete].DynamicInvoke(sender, e);
                            break;
                        case Keys.F2:
                            m_userInteractionDelegateDictionary[InteractionType.KeyF2].DynamicInvoke(sender, e);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 删除所有被选择好的节点的默认方法
        /// </summary>
        private void DoKeyDelete(object sender, KeyEventArgs e)
        {
            // There is no catch here. An exception raised inside is wrapped by DynamicInvoke in a
            // TargetInvocationException and shown by WorkspaceTree_KeyUp.
            List<Dataset> datasets = new List<Dataset>();
            List<DatasetGroup> datasetGroups = new List<DatasetGroup>();
            List<Datasource> datasources = new List<Datasource>();
            List<string> maps = new List<string>();
            List<string> layouts = new List<string>();
            List<string> scenes = new List<string>();
            List<string> datasetCollectionItems = new List<string>();
            // Selected nodes are sorted into one list per kind. The dataset test is a separate if
            // from the chain below.
            for (int i = 0; i < SelectedNodesList.Count; i++)
            {
                WorkspaceTreeNodeBase node = SelectedNodesList[i] as WorkspaceTreeNodeBase;
                if (ObjectsToolkit.IsDatasetNode(node))
                {
                    datasets.Add((node as WorkspaceTreeNodeDataset).Dataset);
                }
                if (node.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                {
                    datasetGroups.Add((node as WorkspaceTreeNodeDatasetGroup).DatasetGroup);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.DatasetGridCollectionItem)
                {
                    datasetCollectionItems.Add((node as WorkspaceTreeNodeDatasetGridCollectionItem).DatasetAliasName);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.DatasetImageCollectionItem)
                {
                    datasetCollectionItems.Add((node as WorkspaceTreeNodeDatasetImageCollectionItem).DatasetAliasName);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                {
                    datasources.Add((node as WorkspaceTreeNodeDatasource).Datasource);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.MapName)
                {
                    maps.Add((node as WorkspaceTreeNodeMapName).MapName);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.LayoutName)
                {
                    layouts.Add((node as WorkspaceTreeNodeLayoutName).LayoutName);
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.SceneName)
                {
                    scenes.Add((node as WorkspaceTreeNodeSceneName).SceneName);
                }
            }
            // Deletions run in a fixed order: datasets, dataset groups, datasources, then maps,
            // layouts, scenes and collection items. The map, layout, scene and collection helpers
            // each ask for confirmation.
            if (datasets.Count > 0)
            {
                ObjectsToolkit.DeleteDatasets(datasets.ToArray());
            }
            if (datasetGroups.Count > 0)
            {
                ObjectsToolkit.DeleteDatasetGroups(datasetGroups.ToArray());
            }
            if (datasources.Count > 0)
            {
                ObjectsToolkit.CloseDatasources(datasources.ToArray());
            }
            if (maps.Count > 0)
            {
                DeletSelectedMaps(maps.ToArray());
            }
            if (layouts.Count > 0)
            {
                DeletSelectedLayouts(layouts.ToArray());
            }
            if (scenes.Count > 0)
            {
                DeletSelectedScenes(scenes.ToArray());
            }
            if (datasetCollectionItems.Count > 0)
            {
                // The collection is taken as the parent of the first selected node. This relies on
                // the selection sharing one parent, which AddSelectedNode enforces.
                DeleteSelectedDatasetCollectionItems(SelectedNodesList[0].Parent as WorkspaceTreeNodeBase, datasetCollectionItems.ToArray());
            }
        }

        /// <summary>
        /// 一旦子树节点被选后开始标签编辑 
        /// </summary>
        private void BeginLabelEdit(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 edits SelectedNode, the newest selection.
                WorkspaceTreeNodeBase nodeBase = SelectedNode as WorkspaceTreeNodeBase;

                // Editing is offered for the workspace, datasources and map, scene and layout
                // names. Datasets, dataset groups and collection items qualify only when their
                // datasource is not read-only.
                if (nodeBase is WorkspaceTreeNodeWorkspace || nodeBase is WorkspaceTreeNodeDatasource || (nodeBase is WorkspaceTreeNodeDataset && !(nodeBase.GetData() as Dataset).Datasource.IsReadOnly
                    || ((nodeBase is WorkspaceTreeNodeDatasetGroup) && !(nodeBase as WorkspaceTreeNodeDatasetGroup).DatasetGroup.Datasource.IsReadOnly)
                    || ((nodeBase is WorkspaceTreeNodeDatasetImageCollectionItem) && !(nodeBase as WorkspaceTreeNodeDatasetImageCollectionItem).GetParentCollection().Datasource.IsReadOnly)
                    || ((nodeBase is WorkspaceTreeNodeDatasetGridCollectionItem) && !(nodeBase as WorkspaceTreeNodeDatasetGridCollectionItem).GetParentCollection().Datasource.IsReadOnly)
                    || nodeBase is WorkspaceTreeNodeMapName || nodeBase is WorkspaceTreeNodeSceneName || nodeBase is WorkspaceTreeNodeLayoutName))
                {
                    // LabelEdit must be on for BeginEdit to start; WorkspaceTree_AfterLabelEdit
                    // turns it off again.
                    LabelEdit = true;
                    nodeBase.BeginEdit();
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 删除选择的节点
        /// </summary>
        private void DeletSelectedMaps(string[] mapNames)
        {
            try
            {
                string str = Properties.StringResources.String_MapDelete_Confirm;
                // The confirmation names the map when there is one and gives a count when there
                // are several.
                if (mapNames.Length == 1)
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_MapDelete_Confirm_One, mapNames[0]);
                }
                else
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_MapDelete_Confirm_Multi, mapNames.Length);
                }
                if (MessageBox.Show(str, Properties.StringResources.String_MapDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Only the workspace collection changes here; the tree nodes are removed by
                    // the maps_Removed handler subscribed to that collection.
                    for (int i = 0; i < mapNames.Length; i++)
                    {
                        this.m_workspace.Maps.Remove(mapNames[i]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 删除选中的节点
        /// </summary>
        /// <param name="parent">节点</param>
        /// <param name="items">选中的节点</param>
        private void DeleteSelectedDatasetCollectionItems(WorkspaceTreeNodeBase parent, string[] items)
        {
            try
            {
                string message = Properties.StringResources.String_DatasetCollectionItemDelete_Confirm;
                if (items.Length == 1)
                {
                    message = message + "\r\n" + string.Format(Properties.StringResources.String_DatasetCollectionItemDelete_Confirm_Single, items[0]);
                }
                else
                {
                    message = message + "\r\n" + string.Format(Properties.StringResources.String_DatasetCollectionItemDelete_Confirm_Multi, items.Length);
                }
                if (MessageBox.Show(message, Properties.StringResources.String_DatasetCollectionItemDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    DatasetGridCollection dgCollection = null;
                    DatasetImageCollection dimCollection = null;
                    // The parent's node class decides which collection type is edited.
                    if (parent is WorkspaceTreeNodeDatasetGridCollection)
                    {
                        dgCollection = ((parent as WorkspaceTreeNodeDatasetGridCollection).DatasetGridCollection);
                        // Example: with three items and all three selected, RemoveAll runs; with
                        // two of them selected, each is removed by alias.
                        if (parent.Nodes.Count == items.Length)
                        {
                            dgCollection.RemoveAll();
                        }
                        else
                        {
                            foreach (string alias in items)
                            {
                                dgCollection.Remove(alias);
                            }
                        }
                    }
                    else if (parent is WorkspaceTreeNodeDatasetImageCollection)
                    {
                        dimCollection = ((parent as WorkspaceTreeNodeDatasetImageCollection).DatasetImageCollection);
                        if (parent.Nodes.Count == items.Length)
                        {
                            dimCollection.RemoveAll();
                        }
                        else
                        {
                            foreach (string alias in items)
                            {
                                dimCollection.Remove(alias);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 删除布局
        /// </summary>
        /// <param name="layoutNames">布局名</param>
        private void DeletSelectedLayouts(string[] layoutNames)
        {
            try
            {
                // Same confirm-then-remove pattern as maps; the layout nodes are removed by
                // layouts_Removed.
                string str = Properties.StringResources.String_LayoutDelete_Confirm;
                if (layoutNames.Length == 1)
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_LayoutDelete_Confirm_One, layoutNames[0]);
                }
                else
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_LayoutDelete_Confirm_Multi, layoutNames.Length);
                }
                if (MessageBox.Show(str, Properties.StringResources.String_LayoutDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    for (int i = 0; i < layoutNames.Length; i++)
                    {
                        this.m_workspace.Layouts.Remove(layoutNames[i]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 删除选中的场景
        /// </summary>
        /// <param name="sceneNames">场景名称数组</param>
        private void DeletSelectedScenes(string[] sceneNames)
        {
            try
            {
                // Same pattern for scenes; scenes_Removed removes the nodes.
                string str = Properties.StringResources.String_SceneDelete_Confirm;
                if (sceneNames.Length == 1)
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_SceneDelete_Confirm_One, sceneNames[0]);
                }
                else
                {
                    str = str + "\r\n" + string.Format(Properties.StringResources.String_SceneDelete_Confirm_Multi, sceneNames.Length);
                }
                if (MessageBox.Show(str, Properties.StringResources.String_SceneDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    for (int i = 0; i < sceneNames.Length; i++)
                    {
                        this.m_workspace.Scenes.Remove(sceneNames[i]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 执行节点数据刷新事件。
        /// </summary>
        protected void FireNodesRefreshedEvent()
        {
            if (NodesRefreshed != null)
            {
                // Raised with a null sender and null args, so subscribers must not dereference
                // either.
                NodesRefreshed(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Comparer used by SortNodes. It orders sibling nodes by text, by their position in the
        /// workspace collections, or by engine or dataset type, and reverses the result for
        /// descending order.
        /// </summary>
        internal class TreeNodeCompare : System.Collections.Generic.IComparer<WorkspaceTreeNodeBase>
        {
            /// <summary>
            /// The sort rule chosen by the caller, paired with m_order, where true keeps ascending
            /// order and false negates each result.
            /// </summary>
            TreeNodeSortMode m_compareType;
            bool m_order;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="type">排序规则</param>
            /// <param name="order">排序顺序（升序或降序）</param>
            public TreeNodeCompare(TreeNodeSortMode type, bool order)
            {
                m_compareType = type;
                m_order = order;
            }

            /// <summary>
            /// 根据主体和目标的键值进行比较
            /// </summary>
            /// <param name="x">主体结点</param>
            /// <param name="y">目标节点</param>
            /// <returns>两个节点之间的偏差</returns>
            public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
            {
                int ret = 0;
                try
                {
                    switch (m_compareType)
                    {
                        case TreeNodeSortMode.Name:
                            // String.CompareTo uses the current culture's rules.
                            ret = x.Text.CompareTo(y.Text);
                            break;
                        case TreeNodeSortMode.Index:
                            {
                                int begin = 0;
                                int end = 0;
                                switch (x.NodeType)
                                {
                                    case WorkspaceTreeNodeDataType.Datasource:
                                        // Index mode uses each node's position in the matching
                                        // workspace collection, found by its Text. Example: x at 4
                                        // and y at 1 give 3, so x sorts after y.
                                        begin = x.Workspace.Datasources.IndexOf(x.Text);
                                        end = y.Workspace.Datasources.IndexOf(y.Text);
                                        break;
                                    case WorkspaceTreeNodeDataType.DatasetUnknown:
                                    case WorkspaceTreeNodeDataType.DatasetTabular:
                                    case WorkspaceTreeNodeDataType.DatasetVector:
                                    case WorkspaceTreeNodeDataType.DatasetImage:
                                    case WorkspaceTreeNodeDataType.DatasetGrid:
                                    case WorkspaceTreeNodeDataType.DatasetTopology:
                                    case WorkspaceTreeNodeDataType.DatasetRelationship:
                                    case WorkspaceTreeNodeDataType.Dataset:
                                        // Dataset nodes use the collection of the dataset's own
                                        // datasource.
                                        begin = (x as WorkspaceTreeNodeDataset).Dataset.Datasource.Datasets.IndexOf(x.Text);
                                        end = (y as WorkspaceTreeNodeDataset).Dataset.Datasource.Datasets.IndexOf(y.Text);
                                        break;
                                    case WorkspaceTreeNodeDataType.MapName:
                                        begin = x.Workspace.Maps.IndexOf(x.Text);
                                        end = y.Workspace.Maps.IndexOf(y.Text);
                                        break;
                                    case WorkspaceTreeNodeDataType.LayoutName:
                                        begin = x.Workspace.Layouts.IndexOf(x.Text);
                                        end = y.Workspace.Layouts.IndexOf(y.Text);
                                        break;
                                    case WorkspaceTreeNodeDataType.SceneName:
                                        begin = x.Workspace.Scenes.IndexOf(x.Text);
                                        end = y.Workspace.Scenes.IndexOf(y.Text);
                                        break;
                                    default:
                                        break;
                                }
                                // Node types without a case leave both indexes at 0, so they
                                // compare equal.
                                ret = begin - end;
                                break;
                            }
                        case TreeNodeSortMode.Type:
                            {
                                switch (x.NodeType)
                                {
                                    case WorkspaceTreeNodeDataType.Datasource:
                                        // Type mode subtracts the enum values, so datasources
                                        // group by engine type; equal types fall back to text
                                        // order.
                                        ret = (int)(x as WorkspaceTreeNodeDatasource).Datasource.EngineType - (int)(y as WorkspaceTreeNodeDatasource).Datasource.EngineType;
                                        if (ret == 0 && x != y)
                                        {
                                            ret = x.Text.CompareTo(y.Text);
                                        }
                                        break;

                                    case WorkspaceTreeNodeDataType.DatasetUnknown:
                                    case WorkspaceTreeNodeDataType.DatasetTabular:
                                    case WorkspaceTreeNodeDataType.DatasetVector:
                                    case WorkspaceTreeNodeDataType.DatasetImage:
                                    case WorkspaceTreeNodeDataType.DatasetGrid:
                                    case WorkspaceTreeNodeDataType.DatasetTopology:
                                    case WorkspaceTreeNodeDataType.DatasetRelationship:
                                    case WorkspaceTreeNodeDataType.Dataset:
                                        // Datasets group by dataset type the same way, with text
                                        // breaking ties.
                                        ret = (int)(x as WorkspaceTreeNodeDataset).Dataset.Type - (int)(y as WorkspaceTreeNodeDataset).Dataset.Type;
                                        if (ret == 0 && x != y)
                                        {
                                            ret = x.Text.CompareTo(y.Text);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                    }

                    // Negating the result gives descending order.
                    if (!m_order)
                    {
                        ret = -ret;
                    }
                }
                catch (System.Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                // An exception during comparison leaves 0, so the pair is treated as equal.
                return ret;
            }
        }
    }
}
