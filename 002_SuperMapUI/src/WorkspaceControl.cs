/*
 * Hosts a WorkspaceTree that fills the control, with a toolbar and a node-finder bar docked at the
 * top. Each constructor creates the tree, then calls InitializeComponent, then Initialize, because
 * the designer code reads the tree's ImageList for toolbar icons and Initialize needs the toolbar
 * items. Most public properties pass straight through to the tree. The node-visibility setters
 * also swap each drop-down item's icon between a Normal and a Disable image key. Selection changes
 * in the tree decide which sort buttons are shown, and nested designer classes expose some of
 * these properties as smart-tag actions in the Windows Forms designer.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 工作空间管理器控件类。
    /// </summary>
    [ToolboxBitmap(typeof(WorkspaceControl))]
    public partial class WorkspaceControl : UserControl
    {
        /// <summary>
        /// Folder that RefreshImages scans for replacement icons; it is set to an empty string in
        /// Initialize.
        /// </summary>
        private string m_externImageDirectory;
        /// <summary>
        /// When false, RefreshImages loads no files. If the default list was altered earlier, it
        /// restores the default images instead.
        /// </summary>
        private bool m_enableExternImage;

        private ToolStrip m_workspaceToolBar;
        private ToolStripButton m_toolStripButtonNodeFinderVisible;
        private ToolStripDropDownButton toolStripDropDownButtonNodesViseble;
        private ToolStripMenuItem toolStripMenuItemDatasourceNodeVisible;
        private ToolStripMenuItem toolStripMenuItemMapNodeVisible;
        private ToolStripMenuItem toolStripMenuItemScenesNodeVisible;
        private ToolStripMenuItem toolStripMenuItemLayoutsNodeVisible;
        private ToolStripMenuItem toolStripMenuItemResourcesNodeVisible;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripSplitButton m_toolStripSplitButtonSortName;
        private ToolStripMenuItem m_toolStripMenuItemAlphabetical;
        private ToolStripMenuItem m_toolStripMenuItemReverse;
        private ToolStripSplitButton m_toolStripSplitButtonSortCreateTime;
        private ToolStripMenuItem m_toolStripMenuItemSortCreateTimeOrder;
        private ToolStripMenuItem m_toolStripMenuItemSortCreateTimeReverse;
        private ToolStripButton m_toolStripButtonCategorized;
        /// <summary>
        /// Docked at the top beside the toolbar; Initialize points it at m_workspaceTree so
        /// searches run over the workspace nodes.
        /// </summary>
        private ToolStripTreeNodeFinder m_treeNodeFinderBar;
        /// <summary>
        /// Created in each constructor before InitializeComponent and disposed explicitly in
        /// Dispose, because the tree is added to Controls only in Initialize.
        /// </summary>
        private WorkspaceTree m_workspaceTree;
        
        /// <summary>
        /// Set to true once RefreshImages replaces an image from disk. It is checked so that a
        /// fresh WorkspaceImageList is built only when the defaults were actually changed.
        /// </summary>
        private bool m_hasModifyImageList;//已经更新ImageList的标识

        #region 构造函数
        /// <summary>
        /// 工作空间管理器类构造函数。
        /// </summary>
        public WorkspaceControl()
        {
            // Must exist before InitializeComponent, which reads m_workspaceTree.ImageList.Images
            // to give the drop-down and sort items their icons. A null tree at that point would
            // throw.
            m_workspaceTree = new WorkspaceTree();
            m_workspaceTree.Name = "WorkspaceTree";
            InitializeComponent();
            // Runs after InitializeComponent because it sets the visibility of toolbar items and
            // the finder bar's TreeView, which are created there.
            Initialize();
        }
        /// <summary>
        /// 工作空间管理器类构造函数。
        /// </summary>
        /// <param name="workspace">工作空间</param>
        public WorkspaceControl(Workspace workspace)
        {
            m_workspaceTree = new WorkspaceTree(workspace);
            m_workspaceTree.Name = "WorkspaceTree";
            InitializeComponent();
            Initialize();
         }
        /// <summary>
        /// Adds the tree last and brings it to the front. WinForms docks controls from the back of
        /// the z-order forward, so the top-docked bars claim their space first and DockStyle.Fill
        /// takes only what remains.
        /// </summary>
        private void Initialize()
        {
            m_workspaceTree.SelectionChanged += new SelectionChangedEventHandler(m_workspaceManagerTree_SelectedNodesChanged);
            this.Controls.Add(m_workspaceTree);
            m_workspaceTree.Dock = DockStyle.Fill;
            m_workspaceTree.BringToFront();

            // At run time the separator and the three sort buttons stay hidden until the selection
            // handler finds a node with children to sort. In the designer they stay visible so
            // they can be seen and edited.
            if (!ObjectsToolkit.IsInDesignMode)
            {
                m_toolStripSeparator1.Visible = false;
                m_toolStripButtonCategorized.Visible = false;
                m_toolStripSplitButtonSortCreateTime.Visible = false;
                m_toolStripSplitButtonSortName.Visible = false;
            }

            // With these defaults RefreshImages does nothing until ExternImageEnabled and
            // ExternImageDirectory are set.
            m_hasModifyImageList = false;
            m_enableExternImage = false;
            m_externImageDirectory = string.Empty;
            m_treeNodeFinderBar.TreeView = m_workspaceTree;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 当前节点的图标加载路径。
        /// </summary>
        [DefaultValue("")]
        [Category("Behavior")]
        public string ExternImageDirectory
        {
            get
            {
                return m_externImageDirectory;
            }
            // Each assignment reloads icons at once. Only .bmp, .jpg, .jpeg and .png files are
            // used, and only when their name without extension matches an existing key; for
            // example, Image_Maps_Normal.png replaces key Image_Maps_Normal. Other files are
            // ignored.
            set
            {
                m_externImageDirectory = value;
                RefreshImages();
            }
        }

        /// <summary>
        /// 获取或设置是否使用外部图标。
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool ExternImageEnabled
        {
            get
            {
                return m_enableExternImage;
            }
            // Setting this to true with a directory that already exists loads the icons
            // immediately. Setting it to false restores the default image list only if images had
            // been replaced earlier.
            set
            {
                m_enableExternImage = value;
                RefreshImages();
            }
        }

        /// <summary>
        /// 工具栏。
        /// </summary>
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStrip WorkspaceToolBar
        {
            get
            {
                return m_workspaceToolBar;
            }
            set
            {
                m_workspaceToolBar = value;
            }
        }

        /// <summary>
        /// 查找工具栏。
        /// </summary>
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        internal ToolStrip WorkspaceTreeNodeFinderBar
        {
            get
            {
                return m_treeNodeFinderBar;
            }
        }

        /// <summary>
        /// 工作空间树状菜单。
        /// </summary>
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WorkspaceTree WorkspaceTree
        {
            get
            {
                return m_workspaceTree;
            }
        }

        /// <summary>
        /// 表示是否采用默认的行为，主要用于各个节点双击后采用的动作。
        /// </summary>
        [Category("Behavior")]
        public bool AllowDefaultAction
        {
            // Passes straight through to the tree, which decides what a node double-click does.
            get
            {
                return m_workspaceTree.AllowDefaultAction;
            }
            set
            {
                m_workspaceTree.AllowDefaultAction = value;
            }
        }

        /// <summary>
        /// 表示数据源节点总结点处于可见和不可见的状态。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool DatasourcesNodeVisible
        {
            get
            {
               return m_workspaceTree.DatasourcesNodeVisible;
            }
            // The drop-down item's click handler toggles this property through its own getter. The
            // setter updates the tree first, then shows the Normal or Disable icon so the menu
            // reflects the current state. Errors are caught and shown through TraceMessage rather
            // than thrown.
            set
            {
                try
                {
                    m_workspaceTree.DatasourcesNodeVisible = value;
                    toolStripMenuItemDatasourceNodeVisible.Image = value
                        ? m_workspaceTree.ImageList.Images["Image_Datasources_Normal"]
                        : m_workspaceTree.ImageList.Images["Image_Datasources_Disable"];
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// 表示地图总节点处于可见和不可见的状态。
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool MapsNodeVisible
        {
            get
            {
                return m_workspaceTree.MapsNodeVisible;
            }
            // Same pattern as DatasourcesNodeVisible: the tree is updated first, then the icon is
            // switched, inside a try/catch that reports errors.
            set
            {
                try
                {
                    m_workspaceTree.MapsNodeVisible = value;
                    toolStripMenuItemMapNodeVisible.Image = value ? m_workspaceTree.ImageList.Images["Image_Maps_Normal"] : m_workspaceTree.ImageList.Images["Image_Maps_Disable"];
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// 表示三维场景总节点处于可见和不可见的状态。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool ScenesNodeVisible
        {
            get
            {
                return m_workspaceTree.ScenesNodeVisible;
            }
            // Unlike the datasource and map setters, this setter and the layout and resource
            // setters have no try/catch, so exceptions reach the caller, such as the toolbar click
            // handler.
            set
            {
                m_workspaceTree.ScenesNodeVisible = value;
                toolStripMenuItemScenesNodeVisible.Image = value ? m_workspaceTree.ImageList.Images["Image_Scenes_Normal"] : m_workspaceTree.ImageList.Images["Image_Scenes_Disable"];
            }
        }

        /// <summary>
        /// 表示布局总节点处于可见和不可见的状态。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool LayoutsNodeVisible
        {
            get
            {
                return m_workspaceTree.LayoutsNodeVisible;
            }
            set
            {
                m_workspaceTree.LayoutsNodeVisible = value;
                toolStripMenuItemLayoutsNodeVisible.Image = value ? m_workspaceTree.ImageList.Images["Image_Layouts_Normal"] : m_workspaceTree.ImageList.Images["Image_Layouts_Disable"];
            }
        }

        /// <summary>
        /// 表示资源总节点处于可见和不可见的状态。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool ResourcesNodeVisible
        {
            get
            {
                return m_workspaceTree.ResourcesNodeVisible;
            }
            set
            {
                m_workspaceTree.ResourcesNodeVisible = value;
                toolStripMenuItemResourcesNodeVisible.Image = value ? m_workspaceTree.ImageList.Images["Image_Resources_Normal"] : m_workspaceTree.ImageList.Images["Image_Resources_Disable"];
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否可以选择多个节点。
        /// </summary>
        internal bool MultiSelect
        {
            get
            {
                return m_workspaceTree.MultiSelect;
            }
            set
            {
                m_workspaceTree.MultiSelect = value;
            }
        }

        /// <summary>
        /// 获取选中的节点。
        /// </summary>
        [Browsable(false)]
        internal TreeNode SelectedNode
        {
            // Returns null if the tree throws; the error is reported through TraceMessage. The
            // sort click handlers cast the result with 'as' and do nothing on null.
            get
            {
                TreeNode treeNode = null;
                try
                {
                    treeNode = m_workspaceTree.SelectedNode;
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return treeNode;
            }
        }

        /// <summary>
        /// 获取选中的节点数组。
        /// </summary>
        [Browsable(false)]
        internal TreeNode[] SelectedNodes
        {
            // Copies the tree's selection into a new array. If reading the selection fails, an
            // empty array is returned instead of null.
            get
            {
                List<TreeNode> treeNodes = new List<TreeNode>();
                try
                {
                    treeNodes.AddRange(m_workspaceTree.SelectedNodes);
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return treeNodes.ToArray();
            }
        }

        /// <summary>
        /// 关联的工作空间。
        /// </summary>
        [Category("Data")]
        internal Workspace Workspace
        {
            get
            {
                Workspace workspace = null;
                try
                {
                    workspace = m_workspaceTree.Workspace;
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return workspace;
            }
            // Clears the finder bar's search state so that results found in the previous workspace
            // are not carried over to the new tree contents.
            set
            {
                m_workspaceTree.Workspace = value;
                m_treeNodeFinderBar.ResetSearch();
            }
        }

        /// <summary>
        /// 是否允许工具栏可见。
        /// </summary>
        [Category("Appearance")]
        internal bool IsToolBarEnabled
        {
            // Shows or hides only the toolbar; the finder bar's visibility is toggled separately
            // by its own toolbar button.
            get
            {
                return m_workspaceToolBar.Visible;
            }
            set
            {
                m_workspaceToolBar.Visible = value;
            }
        }
        #endregion

        // 根据选中节点的类型更新排序按钮的可见性
        private void m_workspaceManagerTree_SelectedNodesChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection leaves the buttons as they are, and only the first selected node
            // is checked. If that node is not a WorkspaceTreeNodeBase, nothing changes.
            if (e.SelectedNodes.Length != 0)
            {
                WorkspaceTreeNodeBase workspaceTreeNodeBase = e.SelectedNodes[0] as WorkspaceTreeNodeBase;
                if (workspaceTreeNodeBase != null)
                {
                    // With zero or one child there is nothing to reorder, so all sort controls are
                    // hidden and the type check is skipped.
                    if (workspaceTreeNodeBase.Nodes.Count < 2)
                    {
                        m_toolStripSeparator1.Visible = false;
                        m_toolStripButtonCategorized.Visible = false;
                        m_toolStripSplitButtonSortCreateTime.Visible = false;
                        m_toolStripSplitButtonSortName.Visible = false;
                        return;
                    }

                    switch (workspaceTreeNodeBase.NodeType)
                    {
                        // Datasource nodes get every sort control, including Categorized, which
                        // sorts by TreeNodeSortMode.Type.
                        case WorkspaceTreeNodeDataType.Datasources:
                        case WorkspaceTreeNodeDataType.Datasource:
                            m_toolStripSeparator1.Visible = true;
                            m_toolStripSplitButtonSortCreateTime.Visible = true;
                            m_toolStripSplitButtonSortName.Visible = true;
                            m_toolStripButtonCategorized.Visible = true;
                            break;
                        // For example, a Maps node with three maps shows the separator and the
                        // name and create-time sort buttons, but hides Categorized.
                        case WorkspaceTreeNodeDataType.Maps:
                        case WorkspaceTreeNodeDataType.Scenes:
                        case WorkspaceTreeNodeDataType.Layouts:
                            m_toolStripSeparator1.Visible = true;
                            m_toolStripButtonCategorized.Visible = false;
                            m_toolStripSplitButtonSortCreateTime.Visible = true;
                            m_toolStripSplitButtonSortName.Visible = true;
                            break;
                        // Any other node type hides every sort control, even when it has two or
                        // more children.
                        default:
                            m_toolStripSeparator1.Visible = false;
                            m_toolStripButtonCategorized.Visible = false;
                            m_toolStripSplitButtonSortCreateTime.Visible = false;
                            m_toolStripSplitButtonSortName.Visible = false;
                            break;
                    }
                }
            }
        }

        //设计时编辑的自定义类
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        internal class WorkspaceControlDesigner : ControlDesigner
        {

            //一个类选择器集合的引用
            DesignerActionListCollection actLists;

            /// <summary>
            /// Used in the Windows Forms designer to add WorkspaceManagerActionList to the
            /// control's smart-tag panel.
            /// </summary>
            public WorkspaceControlDesigner()
            {
            }

            /// <summary>
            /// Only the base setup runs here; the custom action list is added on first access to
            /// ActionLists.
            /// </summary>
            public override void Initialize(IComponent component)
            {
                //base类中使用DesignerVerb,中止使用其的引用.
                base.Initialize(component);
            }

            /// <summary>
            /// The collection is built once and cached in actLists: the base lists plus one
            /// WorkspaceManagerActionList. If building it throws, the error is shown and whatever
            /// actLists holds is returned, which can be null.
            /// </summary>
            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    try
                    {
                        if (actLists == null)
                        {
                            // 得到一个基于自定义类选择器的集合
                            actLists = base.ActionLists;
                            // 添加自定义的基于DesignerActionList的类到类选择器集合里面                        
                            actLists.Add(new WorkspaceManagerActionList(this.Component));
                        }
                    }
                    catch (System.Exception ex)
                    {
                        TraceMessage.Show(ex);
                    }
                    return actLists;
                }
            }
        }

        /// <summary>
        /// Each property forwards to the hosted WorkspaceControl, so changes made in the designer
        /// go through the control's own setters, including the icon swaps.
        /// </summary>
        internal class WorkspaceManagerActionList : DesignerActionList
        {
            private WorkspaceControl workspaceControl;

            /// <summary>
            /// The 'as' cast leaves workspaceControl null when the component is not a
            /// WorkspaceControl.
            /// </summary>
            public WorkspaceManagerActionList(IComponent comp)
                : base(comp)
            {
                //第一步:引用当前的用户控件
                workspaceControl = comp as WorkspaceControl;
            }

            //第二步:添加基于当前用户控件对应的属性
            public Workspace Workspace
            {
                get
                {
                    return workspaceControl.Workspace;
                }
                set
                {
                    workspaceControl.Workspace = value;
                }
            }

            //得到对应属性的PropertyDescriptor
            private PropertyDescriptor GetPropertyByName(String name)
            {
                // Looks up the control's property by name through TypeDescriptor; the collection's
                // indexer returns null when no property has that name.
                PropertyDescriptor pd;
                pd = TypeDescriptor.GetProperties(workspaceControl)[name];
                return pd;
            }

            /// <summary>
            /// Reads and writes the control's DatasourcesNodeVisible, so a designer change updates
            /// the tree and the drop-down icon together.
            /// </summary>
            public bool DatasourcesNodeVisible
            {
                get
                {
                    return workspaceControl.DatasourcesNodeVisible;
                }
                set
                {
                    workspaceControl.DatasourcesNodeVisible = value;
                }
            }

            /// <summary>
            /// Forwards to the control's MapsNodeVisible, which also swaps the map item's icon.
            /// </summary>
            public bool MapsNodeVisible
            {
                get
                {
                    return workspaceControl.MapsNodeVisible;
                }
                set
                {
                    workspaceControl.MapsNodeVisible = value;
                }
            }

            /// <summary>
            /// Forwards to the control's ScenesNodeVisible; errors from that setter are not caught
            /// here either.
            /// </summary>
            public bool ScenesNodeVisible
            {
                get
                {
                    return workspaceControl.ScenesNodeVisible;
                }
                set
                {
                    workspaceControl.ScenesNodeVisible = value;
                }
            }

            /// <summary>
            /// Forwards to the control's LayoutsNodeVisible, which sets the tree first and then the
            /// icon.
            /// </summary>
            public bool LayoutsNodeVisible
            {
                get
                {
                    return workspaceControl.LayoutsNodeVisible;
                }
                set
                {
                    workspaceControl.LayoutsNodeVisible = value;
                }
            }

            /// <summary>
            /// Forwards to the control's ResourcesNodeVisible in the same way.
            /// </summary>
            public bool ResourcesNodeVisible
            {
                get
                {
                    return workspaceControl.ResourcesNodeVisible;
                }
                set
                {
                    workspaceControl.ResourcesNodeVisible = value;
                }
            }

            //第三步:返回类选择器的项目集合并分类集合中的项目.

            public override DesignerActionItemCollection GetSortedActionItems()
            {
                //先定义一个用于返回集合对象的类选择器的项目集合
                DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
                //添加类选择器项目标题
                actionItems.Add(new DesignerActionHeaderItem("Appearance"));
                // The returned collection holds a single header item titled Appearance.
                return actionItems;
            }
        }
    }
}
