/*
 * A multi-select tree that mirrors a realspace Scene. Setting Scene builds three fixed root nodes
 * at indexes 0, 1 and 2 for the screen layer, the 3D layers and the terrain layers, and the
 * scene's Opened and Closed events refill or empty their children. Selection is kept in
 * SelectedNodesList with each selected node painted in highlight colours; mouse, keyboard and the
 * SelectedNodes setter all work through ToggleNode, AddSelectedNode and ClearSelectedNodes, and
 * AddSelectedNode accepts only siblings of the first selected node. During DragOver, DrawDropLine
 * sets m_DestinationParentNode and m_DragdropIndex, OnDrawNode paints the drop marker from them,
 * and DragDrop moves layers, terrain layers or KML features, or inserts datasets and maps dragged
 * from a workspace tree. Double-click flies to a feature or zooms to a layer, and Delete and F2 go
 * through the Interactions map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    [ToolboxBitmap(typeof(Layer3DsTree))]
    public class Layer3DsTree : MultiSelectableTree
    {
        /// <summary>
        /// Positions of the three roots added by InitTreeNode. Every root lookup, including the
        /// ScreenLayer3DNode, Layer3DsNode and TerrainLayersNode getters and UpdateLayer3DTree,
        /// indexes Nodes by these values, so InitTreeNode's Add order must match them.
        /// </summary>
        internal static int ScreenLayer3DIndex = 0;
        internal static int Layer3DsIndex = 1;
        internal static int TerrainLayersIndex = 2;
        #region 自定义类型
        /// <summary>
        /// 树的图标类型
        /// </summary>
        [Flags]
        [Obsolete]
        public enum IconTypes
        {
            /// <summary>
            /// 树没有显示图标
            /// </summary>
            None = 0,
            /// <summary>
            /// 可见性图标
            /// </summary>
            Visible = 1,
            /// <summary>
            /// 可选择图标
            /// </summary>
            Selectable = 2,
            /// <summary>
            /// 可编辑图标
            /// </summary>
            Editable = 4,
            /// <summary>
            /// 类型图标
            /// </summary>
            TypeIcon = 16,
            /// <summary>
            /// 始终绘制图标。包括操作不可用的状态
            /// </summary>
            AlwaysRender = 32,
            /// <summary>
            /// 可见性、可选择、类型图标，并始终绘制
            /// </summary>
            AllIcon = Visible | Selectable | TypeIcon | AlwaysRender
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 选择改变事件
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// 在图层树节点图标即将被点击时触发的事件。
        /// </summary>
        [Obsolete]
        public event BeforeLayer3DsTreeIconClickEventHandler BeforeIconClick;

        /// <summary>
        /// 在图层树节点图标即将被点击时触发的事件，点击的图标类型包括非法类型 TreeIconTypes.None 。该事件重写了基类的响应方法。
        /// </summary>
        public event BeforeTreeIconClickEventHandler BeforeTreeIconClick;
        /// <summary>
        /// 在图层树节点图标被点击时触发的事件。
        /// </summary>
        public event AfterTreeIconClickEventHandler AfterTreeIconClick;
        /// <summary>
        /// 右键点击图层树节点显示关联快捷菜单前触发的事件。
        /// </summary>
        public event BeforeNodeContextMenuStripShowEventHandler BeforeNodeContextMenuStripShow;
        #endregion

        #region 自定义变量
        /// <summary>
        /// Kept as fields so the same delegate instances can be removed from the old scene in
        /// UnregisterEvents.
        /// </summary>
        private SceneClosedEventHandler m_sceneClosedEventHandler;
        private SceneOpenedEventHandler m_sceneOpenedEventHandler;
        /// <summary>
        /// Maps Delete and F2 to the handlers Layer3DTree_KeyUp calls through DynamicInvoke; it is
        /// exposed as Interactions, and any replacement must accept (object, KeyEventArgs).
        /// </summary>
        private Dictionary<InteractionType, MulticastDelegate> m_userInteractionDelegateDictionary;
        #endregion

        /// <summary>
        /// Raised by the Icons setter after it invalidates the tree.
        /// </summary>
        internal EventHandler NodeIconTypeChanged;

        /// <summary>
        /// While dragging over a layer group: true when the cursor is in the lower half of the
        /// group's row, meaning drop after the group rather than into it.
        /// </summary>
        private bool m_isDragOnNodeButtom = false;
        // 是否处于多重选择状态所需的参数
        private bool m_multiSelectWithSelectedNodes = false;
        /// <summary>
        /// True when the last left mouse-down hit a plus/minus box; OnMouseUp then leaves the
        /// selection alone.
        /// </summary>
        private bool m_inPlusMin = false;
        /// <summary>
        /// Set by OnMouseDown when Clicks is 2, so the release of a double-click does not reduce
        /// the selection.
        /// </summary>
        private bool m_isDoubleClick = false;
        private bool m_multiSelect = true;
        private bool m_simpleMode = false;
        /// <summary>
        /// Default icon set: visible, selectable, editable and type icons.
        /// </summary>
        private TreeIconTypes m_iconType = TreeIconTypes.Visible | TreeIconTypes.Selectable | TreeIconTypes.Editable | TreeIconTypes.TypeIcon;

        /// <summary>
        /// Result of the last icon hit in Layer3DTree_NodeMouseClick; only when true is the icon
        /// area repainted and AfterTreeIconClick raised.
        /// </summary>
        private bool m_isOnButton = false;

        private Scene m_scene;

        /// <summary>
        /// Insert position among m_DestinationParentNode's children for the current drag, or -1
        /// when there is no target. The drop goes in front of the child at this index, so a hovered
        /// node's Index + 1 means right after it.
        /// </summary>
        private int m_DragdropIndex;
        /// <summary>
        /// Node whose children receive the drop; null when there is no target. Both fields are
        /// reset after every drop and whenever a drag is refused.
        /// </summary>
        private Layer3DsTreeNodeBase m_DestinationParentNode;
        private Color m_dropLineColor;
        /// <summary>
        /// Static list of icons keyed by GeometryType, DatasetType and Theme3DType names; every new
        /// tree rebuilds it, replacing the previous one.
        /// </summary>
        internal static ImageList g_ImageList;

        /// <summary>
        /// Context menus keyed by node type, shown on right-click unless a
        /// BeforeNodeContextMenuStripShow handler supplies another.
        /// </summary>
        private Dictionary<Layer3DsTreeNodeDataType, ContextMenuStrip> m_contextMenus;

        private const int WM_ERASEBKGND = 0x0014;

       internal bool _sendFontChanged = true; //防止geodocument在打开地图时字体多次改变

        /// <summary>
        /// 三维树控件构造函数。
        /// </summary>
        public Layer3DsTree()
        {
            try
            {
                // With HideSelection off, the TreeView keeps showing the selection when focus
                // leaves.
                HideSelection = false;
                SelectedNode = null;
                m_multiSelect = true;
                // AfterSelect keeps SelectedNodesList in step with every change of SelectedNode
                // from here on.
                AfterSelect += new TreeViewEventHandler(Layer3DTree_AfterSelect);
                InitializeComponent();
                InitialImageList();
                // Label editing stays off except during an F2 edit. The item height of 17 is
                // replaced on the next font change.
                LabelEdit = false;
                CheckBoxes = false;
                ItemHeight = 17;
                FullRowSelect = true;
                // UserPaint is turned on only in design mode, where OnPaint draws the control's
                // name instead of the tree.
                if (ObjectsToolkit.IsInDesignMode)
                {
                    SetStyle(ControlStyles.UserPaint, true);
                }

                // Painting only in WM_PAINT with double buffering, together with the off-screen
                // bitmaps in OnDrawNode and OnPaint, keeps redraws to a single copy.
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                // No drop target to start with: index -1 and a null parent.
                m_dropLineColor = System.Drawing.SystemColors.Highlight;
                m_DragdropIndex = -1;
                m_DestinationParentNode = null;
                NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(Layer3DTree_NodeMouseDoubleClick);
                // OwnerDrawText sends each node's drawing through OnDrawNode, which also paints
                // the drop marker.
                DrawMode = TreeViewDrawMode.OwnerDrawText;
                MouseMove += new MouseEventHandler(Layer3DTree_MouseMove);
                AllowDrop = true;
                DragOver += new DragEventHandler(Layer3DTree_DragOver);
                DragDrop += new DragEventHandler(Layer3DTree_DragDrop);
                AfterLabelEdit += new NodeLabelEditEventHandler(Layer3DTree_AfterLabelEdit);
                KeyUp += new KeyEventHandler(Layer3DTree_KeyUp);
                m_sceneClosedEventHandler = new SceneClosedEventHandler(Layer3DTree_Scene_Closed);
                m_sceneOpenedEventHandler = new SceneOpenedEventHandler(Layer3DTree_Scene_Opened);
                m_contextMenus = new Dictionary<Layer3DsTreeNodeDataType, ContextMenuStrip>();

                m_userInteractionDelegateDictionary = new Dictionary<InteractionType, MulticastDelegate>();
                // Default key handlers; Layer3DTree_KeyUp finds them by InteractionType.
                m_userInteractionDelegateDictionary.Add(InteractionType.KeyF2, new KeyEventHandler(BeginLabelEdit));
                m_userInteractionDelegateDictionary.Add(InteractionType.KeyDelete, new KeyEventHandler(DoKeyDelete));
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 字体改变时根据字体重新计算节点高度并刷新树。
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            if (_sendFontChanged) //geodocument在打开地图时,三个控件的字体一致,所以只有第一个进入,其余不进入
            {
                int Height;
                // Item height is a measured sample string with tall and descending letters plus 2
                // pixels. A measured height of 15.3 gives 17.3, which rounds to 17.
                Graphics graphics = this.CreateGraphics();
                SizeF Totalsize = graphics.MeasureString("Hbgjly", Font);
                double VarHeight = Totalsize.Height + 2.0;
                Height = Convert.ToInt32(VarHeight);
                // The same height becomes the shared icon size ImageBuilder.IMAGEWIDTH, used for
                // icon hit areas, drop zones and repaint widths elsewhere in this class.
                ImageBuilder.IMAGEWIDTH = Height;

                ItemHeight = Height;
                UpdateLayer3DTree();
            }
        }

        /// <summary>
        /// 根据传入的三维图层查找树中相应的节点
        /// </summary>
        /// <param name="layer">待查找的三维图层</param>
        /// <returns>三维图层对应的树中节点</returns>
        public Layer3DsTreeNodeBase FindNode(Layer3D layer)
        {
            Layer3DsTreeNodeBase node = null;
            try
            {
                Layer3DsTreeNodeLayer3D layer3DNode = null;

                // Only direct children of the 3D-layers root are searched, matched by reference,
                // so a layer inside a group or under another root is not found and null is
                // returned.
                foreach (TreeNode treeNode in (Nodes[Layer3DsIndex] as Layer3DsTreeNodeBase).Nodes)
                {
                    layer3DNode = treeNode as Layer3DsTreeNodeLayer3D;

                    if (layer3DNode != null && object.ReferenceEquals(layer3DNode.Layer3D, layer))
                    {
                        node = layer3DNode;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return node;
        }

        /// <summary>
        /// 根据标注查找控件中的节点
        /// </summary>
        /// <param name="caption">要查找的节点的标注</param>
        /// <returns>标注与输入相应的节点</returns>
        public Layer3DsTreeNodeBase[] FindNode(string caption)
        {
            List<Layer3DsTreeNodeBase> functionalNodeList = new List<Layer3DsTreeNodeBase>();

            try
            {
                // TreeNodeCollection.Find matches node keys (Name), not displayed text, and with
                // true it searches every descendant of the 3D-layers root.
                TreeNode[] nodeArray = (Nodes[Layer3DsIndex] as Layer3DsTreeNodeBase).Nodes.Find(caption, true);
                foreach (TreeNode node in nodeArray)
                {
                    // A matching node that is not a Layer3DsTreeNodeBase enters the array as null.
                    functionalNodeList.Add(node as Layer3DsTreeNodeBase);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return functionalNodeList.ToArray();
        }

        /// <summary>
        /// 根据传入的节点刷新控件中相应节点下的内容并定位
        /// </summary>
        /// <param name="node">需要刷新的节点</param>
        /// <returns>刷新是否成功</returns>
        public bool RefreshNode(Layer3DsTreeNodeBase node)
        {
            bool result = false;

            try
            {
                // 更新节点必须为本控件中的节点
                if (object.ReferenceEquals(this, node.TreeView))
                {
                    // The selected node is remembered by FullPath so it can be looked up again
                    // among the children rebuilt by UpdateChildNode.
                    string selectedNodefullPath = string.Empty;

                    if (SelectedNode != null)
                    {
                        selectedNodefullPath = SelectedNode.FullPath;
                    }

                    // result turns true only once UpdateChildNode has finished; a node from
                    // another tree returns false without any change.
                    node.UpdateChildNode();
                    result = true;

                    TreeNode selectedNode = FindNodeByFullPath(selectedNodefullPath);

                    if (selectedNode != null)
                    {
                        SelectedNodes = new TreeNode[] { selectedNode };
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return result;
        }

        /// <summary>
        /// 根据传入的FullPath字符串查找树节点
        /// </summary>
        /// <param name="fullPath">FullPath字符串</param>
        /// <returns>FullPath字符串对应的树节点</returns>
        private TreeNode FindNodeByFullPath(string fullPath)
        {
            TreeNode foundTreeNode = null;
            // Each path segment is looked up as a node key, so a node is found only where node
            // names equal the text segments of FullPath. An empty path gives null; for the path
            // A\B with the default separator, root A is found first and then its child B.
            string[] parentNodeNames = fullPath.Split(new string[] { PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
            if (parentNodeNames.Length > 0 && Nodes.ContainsKey(parentNodeNames[0]))
            {
                foundTreeNode = Nodes[parentNodeNames[0]];
                for (int i = 1; i < parentNodeNames.Length; i++)
                {
                    // Once a segment is missing, foundTreeNode becomes null and stays null for the
                    // remaining segments.
                    foundTreeNode = FindChildByName(foundTreeNode, parentNodeNames[i]);
                }
            }

            return foundTreeNode;
        }

        /// <summary>
        /// 根据父节点与节点名字查找其直接子节点
        /// </summary>
        /// <param name="parentNode">要查找的父节点</param>
        /// <param name="nodeName">子节点名称</param>
        private TreeNode FindChildByName(TreeNode parentNode, string nodeName)
        {
            TreeNode foundNode = null;
            if (parentNode != null && parentNode.Nodes.ContainsKey(nodeName))
            {
                foundNode = parentNode.Nodes[nodeName];
            }
            return foundNode;
        }

        /// <summary>
        /// 获取工作空间的资源文件
        /// </summary>
        internal Resources Resources
        {
            get
            {
                Resources temp = null;
                // Null while no scene is set.
                if (this.Scene != null)
                {
                    temp = this.Scene.Workspace.Resources;
                }
                return temp;
            }
        }

        #region 初始化图标
        private void InitialImageList()
        {
            // 加载图标资源
            try
            {
                // Dataset icons come from a WorkspaceImageList by their normal-state key. A 2D
                // geometry type and its 3D counterpart share one icon.
                WorkspaceImageList wsImageLst = new WorkspaceImageList();

                // Replaced on every call, so the newest tree's list is the one all code reading
                // g_ImageList sees.
                g_ImageList = new ImageList();

                System.Drawing.Image image = null;

                // 几何对象
                // 点
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Point, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(GeometryType.GeoPoint.ToString(), image);

                // 线
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Line, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(GeometryType.GeoLine.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoLine3D.ToString(), image);

                // 面
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Region, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(GeometryType.GeoRegion.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoRegion3D.ToString(), image);

                // 文本
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Text, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(GeometryType.GeoText.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoText3D.ToString(), image);

                // 图片
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Image, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(GeometryType.GeoPicture.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoPicture3D.ToString(), image);

                // 模型数据
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_Model;
                g_ImageList.Images.Add(GeometryType.GeoModel.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoModel3D.ToString(), image);

                // 标注
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_GeoPlacemark;
                g_ImageList.Images.Add(GeometryType.GeoPlacemark.ToString(), image);
                g_ImageList.Images.Add(GeometryType.GeoPoint3D.ToString(), image);

                // Particle and billboard geometries reuse the model icon.
                g_ImageList.Images.Add(GeometryType.GeoParticle.ToString(), SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_Model);
                g_ImageList.Images.Add(GeometryType.GeoBillboard.ToString(), SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_Model);

                // 矢量数据集
                // 点数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Point, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Point.ToString(), image);

                // 线数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Line, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Line.ToString(), image);

                // 面数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Region, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Region.ToString(), image);

                // 文本数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Text, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Text.ToString(), image);

                // 路由数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.LineM, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.LineM.ToString(), image);

                // 网络数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Network, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Network.ToString(), image);

                // CAD数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.CAD, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.CAD.ToString(), image);

                // 影像数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Image, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Image.ToString(), image);

                // 栅格数据集
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.Grid, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.Grid.ToString(), image);

                // 栅格数据集集合
                image = wsImageLst.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(DatasetType.GridCollection, WorkspaceTreeNodeStatus.Normal)];
                g_ImageList.Images.Add(DatasetType.GridCollection.ToString(), image);

                // 简单唯一值专题图图标
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_VectorUnique;
                // Theme icons are keyed by Theme3DType names, while the icons above use
                // DatasetType and GeometryType names.
                g_ImageList.Images.Add(Theme3DType.Unique.ToString(), image);

                // 简单范围值专题图图标
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_VectorRanges;
                g_ImageList.Images.Add(Theme3DType.Range.ToString(), image);

                // 标注文本专题图图标
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_LabelUniform;
                g_ImageList.Images.Add(Theme3DType.Label.ToString(), image);

                // 统计专题图图标
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DTree_Theme3DGraph;
                g_ImageList.Images.Add(Theme3DType.Graph.ToString(), image);

                // 自定义专题图图标
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_VectorCustom;
                g_ImageList.Images.Add(Theme3DType.Custom.ToString(), image);
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }
        #endregion

        private void InitTreeNode()
        {
            try
            {
                // Clears all nodes and the selection first; in design mode the tree is left empty.
                Nodes.Clear();
                SelectedNodes = null;

                if (!ObjectsToolkit.IsInDesignMode)
                {
                    // The Add order must match ScreenLayer3DIndex, Layer3DsIndex and
                    // TerrainLayersIndex (0, 1, 2). m_scene is read directly, so a null scene
                    // throws here; the error is traced and the tree stays empty.
                    Layer3DsTreeNodeBase screenlayerNode = new Layer3DsTreeNodeScreenLayer3D(m_scene.ScreenLayer);
                    Nodes.Add(screenlayerNode);

                    Layer3DsTreeNodeBase layersNode = new Layer3DsTreeNodeLayer3Ds(m_scene.Layers);
                    Nodes.Add(layersNode);

                    Layer3DsTreeNodeBase terrainLayerNode = new Layer3DsTreeNodeTerrainLayers(m_scene.TerrainLayers);
                    Nodes.Add(terrainLayerNode);

                    Nodes[ScreenLayer3DIndex].Expand();
                    Nodes[Layer3DsIndex].Expand();
                    Nodes[TerrainLayersIndex].Expand();
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        public Scene Scene
        {
            get
            {
                return m_scene;
            }
            set
            {
                try
                {
                    // Assigning the current scene again does nothing. A different scene first has
                    // the old one's events removed, then gets its own events attached, and all
                    // roots are rebuilt.
                    if (!object.ReferenceEquals(m_scene, value))
                    {
                        UnregisterEvents();
                        m_scene = value;
                        RegisterEvents();
                        InitTreeNode();
                    }
                }
                catch (Exception e)
                {
                    TraceMessage.Show(e);
                }
            }
        }

        /// <summary>
        /// 注销场景及根节点的事件
        /// </summary>
        private void UnregisterEvents()
        {
            if (m_scene != null)
            {
                m_scene.Closed -= m_sceneClosedEventHandler;
                m_scene.Opened -= m_sceneOpenedEventHandler;

                // The root nodes' own scene events are released too, before InitTreeNode replaces
                // them. The root getters index Nodes directly, so the three roots are expected to
                // exist whenever a scene is set.
                if (Layer3DsNode != null)
                {
                    ((Layer3DsNode as Layer3DsTreeNodeLayer3Ds)).UnregisterEvents();
                }

                if (TerrainLayersNode != null)
                {
                    ((TerrainLayersNode as Layer3DsTreeNodeTerrainLayers)).UnregisterEvents();
                }

                if (ScreenLayer3DNode != null)
                {
                    ((ScreenLayer3DNode as Layer3DsTreeNodeScreenLayer3D)).UnregisterEvents();
                }
            }
        }

        /// <summary>
        /// 注册场景事件
        /// </summary>
        private void RegisterEvents()
        {
            if (m_scene != null)
            {
                // The same delegate instances kept in the fields are added, so UnregisterEvents
                // can remove exactly these.
                m_scene.Closed += m_sceneClosedEventHandler;
                m_scene.Opened += m_sceneOpenedEventHandler;
            }
        }

        /// <summary>
        /// 组件初始化方法
        /// </summary>
        private void InitializeComponent()
        {
            BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            BorderStyle = BorderStyle.FixedSingle;

            Size = new System.Drawing.Size(200, 300);
        }

        private void Layer3DTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only left double-clicks act.
                if (e.Button == MouseButtons.Left)
                {
                    Layer3DsTreeNodeBase node = e.Node as Layer3DsTreeNodeBase;

                    if (node != null)
                    {
                        switch (node.Type)
                        {
                            // A feature with a stored camera flies to that camera. Otherwise it
                            // flies to the centre of the geometry held by its placemark, so the
                            // feature's geometry is expected to be a GeoPlacemark.
                            case Layer3DsTreeNodeDataType.Feature3D:
                                Feature3D feature3D = node.Tag as Feature3D;

                                if (!feature3D.Camera.IsEmpty)
                                {
                                    m_scene.Fly(feature3D.Camera, false);
                                }
                                else
                                {
                                    m_scene.Fly(((feature3D.Geometry as GeoPlacemark).Geometry), FlyingMode.ToCenterPoint);
                                }
                                break;
                            case Layer3DsTreeNodeDataType.Geometry:
                                // A geometry flies only when its parent node holds a
                                // TrackingLayer3D.
                                if (e.Node.Parent.Tag is TrackingLayer3D)
                                {
                                    Geometry geo = node.Tag as Geometry;
                                    m_scene.Fly(geo, FlyingMode.ToPosition);
                                }
                                break;
                            default:
                                // All other nodes zoom; ZoomToLayer acts only on 3D layer and
                                // terrain layer nodes.
                                ZoomToLayer(e.Node as Layer3DsTreeNodeBase);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ZoomToLayer(Layer3DsTreeNodeBase treeNode)
        {
            try
            {
                // EnsureVisible brings the layer's 2D bounds into view; other node types are
                // ignored.
                if (treeNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    Layer3D layer = treeNode.Tag as Layer3D;
                    Rectangle2D bounds = layer.Bounds;
                    m_scene.EnsureVisible(bounds);
                }
                else if (treeNode.Type == Layer3DsTreeNodeDataType.TerrainLayer)
                {
                    TerrainLayer layer = treeNode.Tag as TerrainLayer;
                    Rectangle2D bounds = layer.Bounds;
                    m_scene.EnsureVisible(bounds);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void Layer3DTree_Scene_Closed(object sender, EventArgs e)
        {
            // Only the children are cleared; the three roots stay so that Opened can refill them
            // through UpdateLayer3DTree.
            ClearLayer3DTreeNode();
            FireNodesRefreshedEvent();
        }

        /// <summary>
        /// 清空 Layer3DTree 根节点下的所有子节点
        /// </summary>
        private void ClearLayer3DTreeNode()
        {
            try
            {
                // Skipped when the roots were never built.
                if (Nodes.Count > 0)
                {
                    Nodes[ScreenLayer3DIndex].Nodes.Clear();
                    Nodes[Layer3DsIndex].Nodes.Clear();
                    Nodes[TerrainLayersIndex].Nodes.Clear();
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void Layer3DTree_Scene_Opened(object sender, EventArgs e)
        {
            UpdateLayer3DTree();
            FireNodesRefreshedEvent();
        }

        private void UpdateLayer3DTree()
        {
            // Each root is cast to its own node type, rebuilds its children and is expanded again.
            try
            {
                (Nodes[ScreenLayer3DIndex] as Layer3DsTreeNodeScreenLayer3D).UpdateChildNode();
                Nodes[ScreenLayer3DIndex].Expand();
                (Nodes[Layer3DsIndex] as Layer3DsTreeNodeLayer3Ds).UpdateChildNode();
                Nodes[Layer3DsIndex].Expand();
                (Nodes[TerrainLayersIndex] as Layer3DsTreeNodeTerrainLayers).UpdateChildNode();
                Nodes[TerrainLayersIndex].Expand();
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            try
            {
                // The node is drawn into a control-sized bitmap that is then copied to the screen
                // at (0, 0). A new bitmap starts fully transparent, so rows other than this node's
                // are not covered.
                Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
                Graphics graph = Graphics.FromImage(bmp);

                TreeNodeBase node = e.Node as TreeNodeBase;

                // 画拖放位置的框和线条
                bool drawDropLineFlag = false;
                bool showOnGroup = false;
                Point p1 = new Point();
                Point p2 = new Point();

                // Both 3D-tree nodes and 2D layer-tree nodes draw themselves. A group node of
                // either kind can take a drop into the group, shown as a filled row.
                if (node is Layer3DsTreeNodeBase)
                {
                    showOnGroup = ((node as Layer3DsTreeNodeBase).Type == Layer3DsTreeNodeDataType.LayerGroup);
                    (node as Layer3DsTreeNodeBase).DrawNode(graph, e.Bounds);
                }
                else if (node is LayersTreeNodeBase)
                {
                    showOnGroup = ((node as LayersTreeNodeBase).Type == LayersTreeNodeDataType.LayerGroup);
                    (node as LayersTreeNodeBase).DrawNode(graph, e.Bounds);
                }

                // The marker node is the child just before m_DragdropIndex, or the destination
                // parent itself when the index is 0.
                TreeNode ddNode = GetDragDropNode();

                if (object.ReferenceEquals(node, ddNode))
                {
                    Rectangle rc = node.Bounds;

                    // Into a group (cursor in the upper half), the marker covers the whole row;
                    // otherwise it is a line along the bottom of the marker node.
                    if (showOnGroup && !m_isDragOnNodeButtom)
                    {
                        p1 = new Point(Left, rc.Top);
                        p2 = new Point(Right, rc.Bottom);
                    }
                    else
                    {
                        p1 = new Point(Left, rc.Bottom);
                        p2 = new Point(Right, p1.Y);
                    }

                    drawDropLineFlag = true;

                    if (drawDropLineFlag && node == Nodes[Nodes.Count - 1])
                    {
                        p1.Y -= 1;
                        p2.Y = p1.Y;
                    }
                }

                // When this node is not the marker itself, the line is drawn along its top if it
                // is the row after the marker: the marker's first child when the marker is
                // expanded, otherwise its next sibling. Either row shows the same insertion point.
                if (!drawDropLineFlag && ddNode != null)
                {
                    if ((ddNode.IsExpanded && object.ReferenceEquals(node, ddNode.Nodes[0])) ||
                        (!ddNode.IsExpanded && object.ReferenceEquals(node, ddNode.NextNode)))
                    {
                        Rectangle rc = node.Bounds;
                        p1 = new Point(Left, rc.Top);
                        p2 = new Point(Right, p1.Y);
                        drawDropLineFlag = true;
                    }
                }

                if (drawDropLineFlag)
                {
                    if (showOnGroup && !m_isDragOnNodeButtom)
                    {
                        // A semi-transparent highlight (alpha 140) across the full width of the
                        // group row.
                        using (Brush brush = new SolidBrush(Color.FromArgb(140, SystemColors.Highlight)))
                        {
                            Rectangle rect = new Rectangle(p1.X, p1.Y, Width, p2.Y - p1.Y);
                            graph.FillRectangle(brush, rect);
                        }
                    }
                    else
                    {
                        // A small arrowhead, 4 pixels each way, points right at the line's left
                        // end; the line is 2 pixels thick in DropLineColor.
                        Point[] polygonPoints = new Point[] { new Point(p1.X, p1.Y - 4), new Point(p1.X + 4, p1.Y), new Point(p1.X, p1.Y + 4) };

                        Pen pen = new Pen(DropLineColor, 2.0f);
                        Brush brush = new SolidBrush(DropLineColor);
                        graph.DrawLine(pen, p1, p2);
                        graph.FillPolygon(brush, polygonPoints);

                        pen.Dispose();
                        brush.Dispose();
                    }
                }

                graph.Dispose();
                e.Graphics.DrawImage(bmp, 0, 0);
                bmp.Dispose();

                // base.OnDrawNode then raises the DrawNode event for any outside handlers.
                base.OnDrawNode(e);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private TreeNode GetDragDropNode()
        {
            // For index 0 the marker is the parent itself, meaning drop as first child; otherwise
            // it is the child at index - 1, meaning drop right after it. Given children A, B, C
            // and index 2, the marker is B and the drop goes between B and C.
            TreeNode ddNode = m_DestinationParentNode;

            if (m_DestinationParentNode != null && m_DragdropIndex != 0)
            {
                ddNode = m_DestinationParentNode.Nodes[m_DragdropIndex - 1];
            }

            return ddNode;
        }

        private void DoDrop(List<Layer3DsTreeNodeBase> sourceNodes, DragDropEffects effects)
        {
            try
            {
                // Dispatch on the destination parent type. A layer list or group moves layers, or
                // adds them to the group when the marker is a group hit in its upper half. A
                // terrain list moves terrain layers. A feature group or KML layer moves or copies
                // features. Any other destination only repaints.
                if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Layer3Ds ||
                    m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                {
                    Layer3DsTreeNodeBase node = GetDragDropNode() as Layer3DsTreeNodeBase;

                    if (node.Type == Layer3DsTreeNodeDataType.LayerGroup && !m_isDragOnNodeButtom)
                    {
                        // Upper half of a group row: the sources are appended into that group.
                        DoDropLayerGroup(sourceNodes);
                    }
                    else
                    {
                        DoDropLayer3Ds(sourceNodes);
                    }
                }
                else if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.TerrainLayers)
                {
                    // Terrain layers reorder within the terrain list.
                    DoDropTerrainLayers(sourceNodes);
                }
                else if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Feature3Ds ||
                         ((m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Layer3D) &&
                          ((m_DestinationParentNode as Layer3DsTreeNodeLayer3D).Layer3D is Layer3DKML)
                        ))
                {
                    DoDropLayer3DKML(sourceNodes, effects);
                }

                // The tree is repainted and the scene refreshed after every drop, even one that
                // changed nothing.
                Invalidate();
                m_scene.Refresh();
            }
            catch (Exception er)
            {
                TraceMessage.Show(er);
            }
        }

        private void DoDropLayer3Ds(List<Layer3DsTreeNodeBase> sourceNodes)
        {
            try
            {
                List<TreeNode> selectedNodes = new List<TreeNode>();
                int index;
                Layer3D layer3D;

                foreach (Layer3DsTreeNodeBase node in sourceNodes)
                {
                    // Index is read before this source is moved; moves of earlier sources may
                    // already have shifted it.
                    index = node.Index;
                    layer3D = node.GetLayer3D();

                    // A layer inside a group is taken out of it and placed into the destination
                    // list or group at m_DragdropIndex; no tree node is rebuilt on this path.
                    if ((node.Parent as Layer3DsTreeNodeBase).Type == Layer3DsTreeNodeDataType.LayerGroup)
                    {
                        Layer3DGroup group = node.Parent.Tag as Layer3DGroup;
                        group.Moveout(layer3D, false);

                        if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Layer3Ds)
                        {
                            Layer3Ds layers = m_DestinationParentNode.Tag as Layer3Ds;
                            layers.MoveBackLayerFromGroup(m_DragdropIndex, layer3D);
                        }
                        else if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                        {
                            Layer3DGroup groupNew = m_DestinationParentNode.Tag as Layer3DGroup;
                            groupNew.Insert(m_DragdropIndex, layer3D);
                        }
                    }
                    else if ((node.Parent as Layer3DsTreeNodeBase).Type == Layer3DsTreeNodeDataType.Layer3Ds)
                    {
                        // A top-level layer dropped into a group is inserted there and the loop
                        // moves to the next source.
                        if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                        {
                            Layer3DGroup groupNew = m_DestinationParentNode.Tag as Layer3DGroup;
                            groupNew.Insert(m_DragdropIndex, layer3D);
                            continue;
                        }

                        Layer3Ds layers = m_DestinationParentNode.Tag as Layer3Ds;

                        // Moving up: the layer goes to m_DragdropIndex, a new node is inserted
                        // there and the old node, now one row lower, is removed. The index then
                        // advances so the next source lands after this one, keeping their order.
                        // For layers A B C D with D dropped at 1, MoveTo(3, 1) gives A D B C.
                        if (index > m_DragdropIndex)
                        {
                            if (layers.MoveTo(index, m_DragdropIndex))
                            {
                                Layer3DsTreeNodeBase newNode = Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(layers[m_DragdropIndex]);
                                m_DestinationParentNode.Nodes.Insert(m_DragdropIndex, newNode);
                                node.Remove();

                                selectedNodes.Add(newNode);
                                m_DragdropIndex++;
                            }
                        }
                        else if (index < m_DragdropIndex)
                        {
                            // Moving down: taking the layer out shifts later layers up by one, so
                            // the layer goes to m_DragdropIndex - 1, while the new tree node is
                            // inserted at m_DragdropIndex before the old node is removed. For A B
                            // C D with A dropped at 3, MoveTo(0, 2) gives B C A D in both scene
                            // and tree.
                            if (layers.MoveTo(index, m_DragdropIndex - 1))
                            {
                                Layer3DsTreeNodeBase newNode = Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(layers[m_DragdropIndex - 1]);
                                m_DestinationParentNode.Nodes.Insert(m_DragdropIndex, newNode);
                                node.Remove();
                                selectedNodes.Add(newNode);
                            }
                        }
                    }
                }

                // The rebuilt nodes become the selection; layers moved into or out of groups are
                // not in it.
                SelectedNodes = selectedNodes.ToArray();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void DoDropLayerGroup(List<Layer3DsTreeNodeBase> sourceNodes)
        {
            try
            {
                List<TreeNode> selectedNodes = new List<TreeNode>();

                TreeNode ddNode = GetDragDropNode();
                // The marker node is the group itself, and each source layer is appended to it
                // with Add.
                Layer3DGroup group = ddNode.Tag as Layer3DGroup;
                Layer3D layer3D;

                foreach (Layer3DsTreeNodeBase node in sourceNodes)
                {
                    layer3D = node.GetLayer3D();
                    group.Add(layer3D);
                }

                // Nothing is collected above, so the selection ends up empty.
                SelectedNodes = selectedNodes.ToArray();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void DoDropTerrainLayers(List<Layer3DsTreeNodeBase> sourceNodes)
        {
            try
            {
                List<TreeNode> selectedNodes = new List<TreeNode>();

                TerrainLayers layers = m_DestinationParentNode.Tag as TerrainLayers;

                int index;

                foreach (Layer3DsTreeNodeBase node in sourceNodes)
                {
                    index = node.Index;

                    // The same index handling as DoDropLayer3Ds on the terrain list: upward moves
                    // go to m_DragdropIndex and advance it, and downward moves go to
                    // m_DragdropIndex - 1.
                    if (index > m_DragdropIndex)
                    {
                        if (layers.MoveTo(index, m_DragdropIndex))
                        {
                            Layer3DsTreeNodeBase newNode = new Layer3DsTreeNodeTerrainLayer(layers[m_DragdropIndex]);
                            m_DestinationParentNode.Nodes.Insert(m_DragdropIndex, newNode);
                            node.Remove();

                            selectedNodes.Add(newNode);
                            m_DragdropIndex++;
                        }
                    }
                    else if (index < m_DragdropIndex)
                    {
                        if (layers.MoveTo(index, m_DragdropIndex - 1))
                        {
                            Layer3DsTreeNodeBase newNode = new Layer3DsTreeNodeTerrainLayer(layers[m_DragdropIndex - 1]);
                            m_DestinationParentNode.Nodes.Insert(m_DragdropIndex, newNode);
                            node.Remove();
                            selectedNodes.Add(newNode);
                        }
                    }
                }

                SelectedNodes = selectedNodes.ToArray();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void DoDrapWithWorkspaceTree(WorkspaceTreeDragData dragData)
        {
            // Workspace items always go into the scene's top-level layer list at m_DragdropIndex,
            // whichever parent DragOver marked.
            int insertIndex = m_DragdropIndex;
            List<Layer3D> insertedlayerList = new List<Layer3D>();
            // A dataset type means the payload is a List<Dataset>; MapName means a List<string> of
            // map names. Any other payload inserts nothing.
            if (ObjectsToolkit.IsDatasetType(dragData.DataType))
            {
                List<Dataset> datasetArray = (dragData.Data as List<Dataset>);
                if (datasetArray != null)
                {

                    Layer3Ds destinationLayer3DGroup = Scene.Layers;
                    Layer3D insertedlayer;
                    // Inserting from the last item backwards at one fixed index keeps the dragged
                    // order: for X, Y inserted at 2, Y goes in first and X then lands in front of
                    // it.
                    for (int i = datasetArray.Count - 1; i > -1; i--)
                    {
                        // A null setting is passed; items whose insert returns null are left out
                        // of the new selection.
                        insertedlayer = destinationLayer3DGroup.Insert(insertIndex, datasetArray[i], (Layer3DSetting)null);
                        if (insertedlayer != null)
                        {
                            insertedlayerList.Add(insertedlayer);
                        }
                    }
                }
            }
            else if (dragData.DataType == WorkspaceTreeNodeDataType.MapName)
            {
                List<string> mapNameList = (dragData.Data as List<string>);
                if (mapNameList != null)
                {
                    Layer3Ds destinationLayer3DGroup = Scene.Layers;
                    Layer3D insertedlayer;
                    for (int i = mapNameList.Count - 1; i > -1; i--)
                    {
                        // Each map name is inserted as a map-type layer.
                        insertedlayer = destinationLayer3DGroup.Insert(insertIndex, mapNameList[i], Layer3DType.Map);
                        if (insertedlayer != null)
                        {
                            insertedlayerList.Add(insertedlayer);
                        }
                    }
                }
            }

            if (insertedlayerList.Count > 0)
            {
                // Nodes are looked up among the 3D-layers root's direct children; any that are not
                // found stay null, which ToggleNode skips.
                TreeNode[] selectedNodes = new TreeNode[insertedlayerList.Count];
                for (int i = 0; i < insertedlayerList.Count; i++)
                {
                    selectedNodes[i] = this.FindNode(insertedlayerList[i]);
                }
                SelectedNodes = selectedNodes;
                Scene.Refresh();
                Focus();
                Invalidate();
            }
        }

        private void DoDropLayer3DKML(List<Layer3DsTreeNodeBase> sourceNodes, DragDropEffects effects)
        {
            try
            {
                List<TreeNode> selectedNodes = new List<TreeNode>();

                // A drop copies only when the effect is exactly Copy, which DrawDropLine reports
                // for a feature drag with Ctrl held; every other effect moves.
                bool isCopyDrop = effects == DragDropEffects.Copy;

                int index;

                Feature3Ds destinationFeature3DGroup = null;
                Feature3Ds sourceFeature3DGroup = null;

                Layer3DsTreeNodeBase node;
                Layer3DKML layer3DKML;

                TreeNode newTreeNode;

                foreach (Layer3DsTreeNodeBase sourceNode in sourceNodes)
                {
                    // A source dropped onto itself ends the whole drop at once: later sources are
                    // not handled and the selection is left unchanged.
                    if (sourceNode == m_DestinationParentNode)
                    {
                        return;
                    }

                    index = sourceNode.Index;

                    destinationFeature3DGroup = null;
                    sourceFeature3DGroup = null;

                    // The destination collection is the Feature3Ds of a feature-group node or the
                    // Features of a KML layer node; the source collection is found the same way
                    // from the source's parent node.
                    if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        destinationFeature3DGroup = (m_DestinationParentNode as Layer3DsTreeNodeFeature3Ds).Feature3Ds;
                    }
                    else if (m_DestinationParentNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        layer3DKML = (m_DestinationParentNode as Layer3DsTreeNodeLayer3DKML).Layer3DKML;
                        destinationFeature3DGroup = layer3DKML.Features;
                    }

                    node = sourceNode.Parent as Layer3DsTreeNodeBase;

                    if (node.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        layer3DKML = (node as Layer3DsTreeNodeLayer3DKML).Layer3DKML;
                        sourceFeature3DGroup = layer3DKML.Features;
                    }
                    else if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        sourceFeature3DGroup = (node as Layer3DsTreeNodeFeature3Ds).Feature3Ds;
                    }

                    newTreeNode = null;

                    if (sourceNode.Type == Layer3DsTreeNodeDataType.Feature3D)
                    {
                        Feature3D sourceFeature3D = (sourceNode as Layer3DsTreeNodeFeature3D).Feature3D;

                        if (isCopyDrop)
                        {
                            // A copy is a KML round trip into a new Feature3D that is inserted at
                            // m_DragdropIndex and given the source's name; a new tree node is
                            // built for it.
                            Feature3D destinationFeature3D = new Feature3D();
                            destinationFeature3D.FromKML(sourceFeature3D.ToKML());
                            destinationFeature3D = destinationFeature3DGroup.Insert(m_DragdropIndex, destinationFeature3D);
                            destinationFeature3D.Name = sourceFeature3D.Name;
                            newTreeNode = new Layer3DsTreeNodeFeature3D(destinationFeature3D);
                        }
                        else
                        {
                            if (sourceFeature3DGroup != null)
                            {
                                // A move shifts the item from its old index in the source
                                // collection to m_DragdropIndex in the destination, and the same
                                // tree node is reused.
                                sourceFeature3DGroup.MoveTo(index, destinationFeature3DGroup, m_DragdropIndex);
                            }

                            newTreeNode = sourceNode;
                        }
                    }
                    else
                    {
                        Feature3Ds sourceFeature3Ds = (sourceNode as Layer3DsTreeNodeFeature3Ds).Feature3Ds;

                        if (isCopyDrop)
                        {
                            Feature3Ds destinationFeature3Ds = new Feature3Ds();
                            destinationFeature3Ds.FromKML(sourceFeature3Ds.ToKML());
                            destinationFeature3Ds = destinationFeature3DGroup.Insert(m_DragdropIndex, destinationFeature3Ds);
                            // In the copy branch for a feature group, the source group stays in
                            // its parent collection.
                            newTreeNode = new Layer3DsTreeNodeFeature3Ds(destinationFeature3Ds);
                        }
                        else
                        {
                            if (sourceFeature3DGroup != null)
                            {
                                sourceFeature3DGroup.MoveTo(index, destinationFeature3DGroup, m_DragdropIndex);
                            }

                            newTreeNode = sourceNode;
                        }
                    }

                    // Checked before Remove, which clears the node's Parent.
                    bool bSourceParentNode = (sourceNode.Parent == m_DestinationParentNode);

                    if (!isCopyDrop)
                    {
                        sourceNode.Remove();
                    }
                    // Moving down within the same parent: removing the node first shifts later
                    // siblings up by one, so the tree insert uses one less. For children P Q R S
                    // with P dropped at 3, removing P and inserting at 2 gives Q R P S.
                    if (index < m_DragdropIndex && bSourceParentNode && !isCopyDrop)
                    {
                        m_DestinationParentNode.Nodes.Insert(m_DragdropIndex - 1, newTreeNode);
                    }
                    else
                    {
                        m_DestinationParentNode.Nodes.Insert(m_DragdropIndex, newTreeNode);
                    }

                    selectedNodes.Add(newTreeNode);
                }

                SelectedNodes = selectedNodes.ToArray();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        private void Layer3DTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Nodes dragged from this tree arrive under the format name Layer3DTreeNodeItems;
                // otherwise a WorkspaceTreeDragData payload is looked for.
                List<Layer3DsTreeNodeBase> sourceNodes = e.Data.GetData("Layer3DTreeNodeItems") as List<Layer3DsTreeNodeBase>;

                if (sourceNodes != null)
                {
                    DoDrop(sourceNodes, e.Effect);
                }
                else if (e.Data.GetDataPresent(typeof(WorkspaceTreeDragData)))
                {
                    WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                    DoDrapWithWorkspaceTree(dragData);
                }
                // The target is cleared after any drop, so OnDrawNode stops drawing the marker.
                m_DestinationParentNode = null;
                m_DragdropIndex = -1;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void Layer3DTree_MouseMove(object sender, MouseEventArgs e)
        {
            // Any move with the left button held starts a drag of the current selection;
            // DoDragDrop does not return until the drag ends.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                BeginDragDrop();
            }
        }

        private void BeginDragDrop()
        {
            try
            {
                if (SelectedNode is Layer3DsTreeNodeBase)
                {
                    Layer3DsTreeNodeBase node = SelectedNode as Layer3DsTreeNodeBase;

                    // Dragging is allowed when SelectedNode is a layer, feature group, feature,
                    // terrain layer or layer group; the payload is every selected node.
                    if (node.Type == Layer3DsTreeNodeDataType.Layer3D ||
                        node.Type == Layer3DsTreeNodeDataType.Feature3Ds ||
                        node.Type == Layer3DsTreeNodeDataType.Feature3D ||
                        node.Type == Layer3DsTreeNodeDataType.TerrainLayer ||
                        node.Type == Layer3DsTreeNodeDataType.LayerGroup)
                    {
                        List<Layer3DsTreeNodeBase> nodes = new List<Layer3DsTreeNodeBase>();

                        foreach (TreeNode sNode in SelectedNodes)
                        {
                            nodes.Add(sNode as Layer3DsTreeNodeBase);
                        }

                        if (nodes.Count > 0)
                        {
                            // Both Copy and Move are offered; DrawDropLine reports which one
                            // applies.
                            DoDragDrop(new DataObject("Layer3DTreeNodeItems", nodes), DragDropEffects.Copy | DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void Layer3DTree_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // For nodes from this tree, the first selected node alone decides whether the drop
                // is allowed, through IsCanDrag.
                if (e.Data.GetDataPresent("Layer3DTreeNodeItems"))
                {
                    List<Layer3DsTreeNodeBase> nodes = e.Data.GetData("Layer3DTreeNodeItems") as List<Layer3DsTreeNodeBase>;
                    Layer3DsTreeNodeBase node = nodes[0];
                    e.Effect = DrawDropLine(node);
                }
                else if (e.Data.GetDataPresent(typeof(WorkspaceTreeDragData)))
                {
                    WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                    // Workspace datasets or map names may drop only on a 3D layer or the 3D-layers
                    // root; the source node passed is null in this case.
                    if ((dragData != null && ObjectsToolkit.IsDatasetType(dragData.DataType)) ||
                        dragData.DataType == WorkspaceTreeNodeDataType.MapName)
                    {
                        e.Effect = DrawDropLine(null, delegate(Layer3DsTreeNodeBase sourceNode, Layer3DsTreeNodeBase destinationNode)
                        {
                            System.Diagnostics.Trace.WriteLine(destinationNode.Text);
                            bool CanDrag = false;

                            if (destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D ||
                                destinationNode.Type == Layer3DsTreeNodeDataType.Layer3Ds)
                            {
                                CanDrag = true;
                            }
                            return CanDrag;

                        });
                    }
                }
                else
                {
                    // Any other data is refused.
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Decides whether sourceNode may be dropped on destinationNode.
        /// </summary>
        private delegate bool CanDragHandler(Layer3DsTreeNodeBase sourceNode, Layer3DsTreeNodeBase destinationNode);

        private DragDropEffects DrawDropLine(Layer3DsTreeNodeBase sourceNode, CanDragHandler handler)
        {
            // Holds the effect returned to DragOver despite its name; None means refused, and the
            // target is then cleared at the end.
            DragDropEffects error = DragDropEffects.None;
            // The previous marker node, kept so its rows can be repainted when the marker moves.
            TreeNode oldDropNode = GetDragDropNode();
            System.Drawing.Point pt;
            Layer3DsTreeNodeBase node;
            Rectangle rect;
            Rectangle rc;
            bool oldDragOnButtom;
            Rectangle c;

            try
            {
                pt = this.PointToClient(Cursor.Position);
                node = GetNodeAt(pt) as Layer3DsTreeNodeBase;

                if (node != null)
                {
                    // Hovering over the IMAGEWIDTH-square area just left of a node's text expands
                    // that node.
                    rect = Rectangle.FromLTRB(node.Bounds.Left - ImageBuilder.IMAGEWIDTH, node.Bounds.Top, node.Bounds.Left, node.Bounds.Top + ImageBuilder.IMAGEWIDTH);

                    if (rect.Contains(pt))
                    {
                        node.Expand();
                    }

                    rc = node.Bounds;
                    // Neighbouring rows are brought into view, which scrolls the tree as the
                    // cursor nears its edges: the next sibling when it sits directly below, the
                    // previous sibling when this row is near the top or directly under it,
                    // otherwise the parent.
                    node.EnsureVisible();

                    if (node.NextNode != null)
                    {
                        if (node.NextNode.Bounds.Y - rc.Y == rc.Height)
                        {
                            node.NextNode.EnsureVisible();
                        }
                    }

                    if (node.PrevNode != null)
                    {
                        if (rc.Y < ImageBuilder.IMAGEWIDTH || (rc.Y - node.PrevNode.Bounds.Y == rc.Height))
                        {
                            node.PrevNode.EnsureVisible();
                        }
                    }
                    else if (node.Parent != null)
                    {
                        node.Parent.EnsureVisible();
                    }

                    // For in-tree drags the check is IsCanDrag; for workspace drags it is the
                    // inline check passed from DragOver.
                    if (handler(sourceNode, node))
                    {
                        // Every accepted drag over the tree reports Move, except a feature drag
                        // with Ctrl held, which reports Copy.
                        error = DragDropEffects.Move;
                        if (sourceNode != null &&
                            (sourceNode.Type == Layer3DsTreeNodeDataType.Feature3D || sourceNode.Type == Layer3DsTreeNodeDataType.Feature3Ds) &&
                            (Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            error = DragDropEffects.Copy;
                        }
                        // Kept so that a change of group half alone, with the same marker, still
                        // triggers a repaint.
                        oldDragOnButtom = m_isDragOnNodeButtom;

                        if (node != null)
                        {
                            // Over a group: the target is right after the group in its parent, and
                            // m_isDragOnNodeButtom records whether the cursor is in the lower
                            // half. The upper half means into the group, which DoDrop and
                            // OnDrawNode act on.
                            if (node.Type == Layer3DsTreeNodeDataType.LayerGroup)  // LayerGroup
                            {
                                c = node.Bounds;
                                // For a 17-pixel group row at y 34, the lower half starts at y 42
                                // and is 8 pixels high, spanning the full width.
                                rect = new Rectangle(0, c.Y + (c.Height / 2), Width, c.Height / 2);
                                m_isDragOnNodeButtom = rect.Contains(pt);
                                m_DestinationParentNode = node.Parent as Layer3DsTreeNodeBase;
                                m_DragdropIndex = node.Index + 1;
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Layer3Ds) // Layer3Ds
                            {
                                // Over the 3D-layers root: drop as its first child.
                                m_DestinationParentNode = node;
                                m_DragdropIndex = 0;
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Layer3D) // Layer3D
                            {
                                // A layer target depends on what is dragged; DrawDropLineLayer3Ds
                                // sets the target.
                                DrawDropLineLayer3Ds(node, sourceNode);
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Feature3D) // Feature3D
                            {
                                // Over a feature: drop right after it in the same parent. A
                                // terrain layer below is handled the same way.
                                m_DestinationParentNode = node.Parent as Layer3DsTreeNodeBase;
                                m_DragdropIndex = node.Index + 1;
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds) // Feature3Ds
                            {
                                // A feature group takes the drop into itself or after itself,
                                // depending on the cursor's height in the row.
                                DrawDropLineFeature3Ds(pt, node, sourceNode);
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.TerrainLayer)
                            {
                                m_DestinationParentNode = node.Parent as Layer3DsTreeNodeBase;
                                m_DragdropIndex = node.Index + 1;
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.TerrainLayers)
                            {
                                m_DestinationParentNode = node;
                                m_DragdropIndex = 0;
                            }

                            // Repaint only when the marker node or the group half changed: the old
                            // and new marker rows, each twice its height, because the line can
                            // also be drawn on the row below.
                            if (!object.ReferenceEquals(oldDropNode, GetDragDropNode()) || m_isDragOnNodeButtom != oldDragOnButtom)
                            {
                                if (oldDropNode != null)
                                {
                                    rect = oldDropNode.Bounds;
                                    rect = new Rectangle(0, rect.Y, Width, rect.Height * 2);
                                    Invalidate(rect);
                                }
                                rect = GetDragDropNode().Bounds;
                                rect = new Rectangle(0, rect.Y, Width, rect.Height * 2);
                                Invalidate(rect);
                            }
                        }
                    }
                    else
                    {
                        error = DragDropEffects.None;
                    }
                }
            }
            catch (Exception er)
            {
                TraceMessage.Show(er);
            }

            // A refusal, a cursor over no node, or an exception before the effect was set repaints
            // the old marker rows and clears the target, so nothing is drawn and a drop has no
            // destination.
            if (error == DragDropEffects.None)
            {
                if (oldDropNode != null)
                {
                    rc = oldDropNode.Bounds;
                    rc = new Rectangle(0, rc.Y, Width, rc.Height * 2);
                    Invalidate(rc);
                }
                m_DestinationParentNode = null;
                m_DragdropIndex = -1;
            }

            return error;
        }

        private DragDropEffects DrawDropLine(Layer3DsTreeNodeBase sourceNode)
        {
            // In-tree drags use IsCanDrag as the check.
            return DrawDropLine(sourceNode, new CanDragHandler(IsCanDrag));
        }

        private bool DrawDropLineLayer3Ds(Layer3DsTreeNodeBase destinationNode, Layer3DsTreeNodeBase sourceNode)
        {
            bool result = true;

            try
            {
                // Anything but a feature dropped on a layer goes right after that layer in the
                // layer's parent.
                if (sourceNode == null ||
                   (sourceNode.Type != Layer3DsTreeNodeDataType.Feature3D &&
                    sourceNode.Type != Layer3DsTreeNodeDataType.Feature3Ds))
                {
                    result = true;
                    m_DestinationParentNode = destinationNode.Parent as Layer3DsTreeNodeBase;
                    m_DragdropIndex = destinationNode.Index + 1;
                }
                else if (destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D &&
                        (destinationNode as Layer3DsTreeNodeLayer3D).Layer3D is Layer3DKML)
                {
                    // A feature dropped on a KML layer goes in as that layer's first child.
                    m_DestinationParentNode = destinationNode;
                    m_DragdropIndex = 0;
                }
                else
                {
                    // A feature dropped on any other layer targets index 0 of the source's own KML
                    // layer, found by walking up from the source's parent; the walk expects such a
                    // layer among its ancestors.
                    result = true;
                    m_DestinationParentNode = sourceNode.Parent as Layer3DsTreeNodeBase;
                    while (m_DestinationParentNode.Type != Layer3DsTreeNodeDataType.Layer3D ||
                           !((m_DestinationParentNode as Layer3DsTreeNodeLayer3D).Layer3D is Layer3DKML))
                    {
                        m_DestinationParentNode = m_DestinationParentNode.Parent as Layer3DsTreeNodeBase;
                    }

                    m_DragdropIndex = 0;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return result;
        }

        private bool DrawDropLineFeature3Ds(System.Drawing.Point pt, Layer3DsTreeNodeBase destinationNode, Layer3DsTreeNodeBase sourceNode)
        {
            bool result = true;

            try
            {
                // The top two thirds of IMAGEWIDTH in the group's row mean into the group at index
                // 0; below that, the drop goes after the group in its parent. With IMAGEWIDTH 17,
                // integer division gives (17 / 3) * 2 = 10 pixels.
                Rectangle rect = Rectangle.FromLTRB(Left, destinationNode.Bounds.Top, Right, destinationNode.Bounds.Top + ((ImageBuilder.IMAGEWIDTH / 3) * 2));

                if (rect.Contains(pt))
                {
                    m_DestinationParentNode = destinationNode;
                    m_DragdropIndex = 0;
                }
                else
                {
                    result = true;
                    m_DestinationParentNode = destinationNode.Parent as Layer3DsTreeNodeBase;
                    m_DragdropIndex = destinationNode.Index + 1;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return result;
        }

        private Layer3D FindLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D layer3d = null;

            if (node != null)
            {
                // Walks up through feature and feature-group nodes to the enclosing 3D layer node;
                // any other node type on the way yields null.
                if (node.Type == Layer3DsTreeNodeDataType.Feature3D || node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    layer3d = FindLayer3D(node.Parent as Layer3DsTreeNodeBase);
                }
                else if (node.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    layer3d = (node as Layer3DsTreeNodeLayer3D).Layer3D;
                }
            }

            return layer3d;
        }


        private bool Contains(TreeNode souNode, TreeNode desNode)
        {
            bool BContains = false;

            // True when souNode is a strict ancestor of desNode; the node itself does not count.
            // Contains(a, b) asks whether a lies above b.
            for (TreeNode parent = desNode.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.Equals(souNode))
                {
                    BContains = true;
                    break;
                }
            }

            return BContains;
        }

        private bool IsCanDrag(Layer3DsTreeNodeBase sourceNode, Layer3DsTreeNodeBase destinationNode)
        {
            bool result = false;
            try
            {
                // With groups involved: a layer may go onto a group that is not one of its
                // ancestors; a group onto a different group only when neither contains the other;
                // a group onto a layer that is not inside it. Every other pair involving a group
                // is refused.
                if (sourceNode.Type == Layer3DsTreeNodeDataType.LayerGroup || destinationNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                {
                    if (sourceNode.Type == Layer3DsTreeNodeDataType.Layer3D && destinationNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                    {
                        if (!Contains(destinationNode, sourceNode))
                        {
                            result = true;
                        }
                    }
                    else if (sourceNode.Type == Layer3DsTreeNodeDataType.LayerGroup && destinationNode.Type == Layer3DsTreeNodeDataType.LayerGroup)
                    {
                        if (!object.ReferenceEquals(sourceNode, destinationNode) && !Contains(destinationNode, sourceNode) && !Contains(sourceNode, destinationNode))
                        {
                            result = true;
                        }
                    }
                    else if (sourceNode.Type == Layer3DsTreeNodeDataType.LayerGroup && destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        if (!Contains(sourceNode, destinationNode))
                        {
                            result = true;
                        }
                    }
                }
                else
                {
                    // Layer3D
                    if ((sourceNode.Type == Layer3DsTreeNodeDataType.Layer3D) &&
                        (destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D ||
                         destinationNode.Type == Layer3DsTreeNodeDataType.Layer3Ds))
                    {
                        // A layer may drop on any layer or on the 3D-layers root.
                        result = true;
                    }
                    else if ((sourceNode.Type == Layer3DsTreeNodeDataType.TerrainLayer) &&
                             (destinationNode.Type == Layer3DsTreeNodeDataType.TerrainLayers ||
                              destinationNode.Type == Layer3DsTreeNodeDataType.TerrainLayer))
                    {
                        // A terrain layer may drop on the terrain root or another terrain layer;
                        // terrain and 3D layers never mix.
                        result = true;
                    }
                    else if ((sourceNode.Type == Layer3DsTreeNodeDataType.Feature3D ||
                             sourceNode.Type == Layer3DsTreeNodeDataType.Feature3Ds) &&
                             (destinationNode.Type == Layer3DsTreeNodeDataType.Feature3D ||
                              destinationNode.Type == Layer3DsTreeNodeDataType.Feature3Ds ||
                              (destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D &&
                              ((destinationNode as Layer3DsTreeNodeLayer3D).Layer3D is Layer3DKML)))
                            )
                    {
                        // Features and feature groups may not drop into their own descendants, and
                        // only onto an editable enclosing 3D layer; a destination with no
                        // enclosing layer is accepted.
                        if (!IsParentChildRelation(sourceNode, destinationNode))
                        {
                            Layer3D layer = FindLayer3D(destinationNode);
                            result = layer == null || layer.IsEditable;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                TraceMessage.Show(er);
            }

            return result;
        }

        private bool IsParentChildRelation(Layer3DsTreeNodeBase parentNode, Layer3DsTreeNodeBase childNode)
        {
            bool result = false;

            try
            {
                // Walks up from childNode's parent and is true when parentNode is a strict
                // ancestor.
                for (Layer3DsTreeNodeBase parent = childNode.Parent as Layer3DsTreeNodeBase; parent != null; parent = (parent.Parent as Layer3DsTreeNodeBase))
                {
                    if (parentNode == parent)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return result;
        }

        private void Layer3DTree_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifiers, so Shift+Delete or Ctrl+F2 match neither case.
                // Handlers are called through DynamicInvoke with (sender, e).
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
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 当按下【delete】键时的响应函数
        /// </summary>
        private void DoKeyDelete(object sender, KeyEventArgs e)
        {
            try
            {
                List<Layer3DsTreeNodeBase> deleteNodeList = new List<Layer3DsTreeNodeBase>();
                Layer3DsTreeNodeBase deleteNode;
                // 首先添加到列表中可删除的节点
                foreach (TreeNode node in SelectedNodes)
                {
                    deleteNode = node as Layer3DsTreeNodeBase;

                    // Nodes that are not Layer3DsTreeNodeBase, or whose CanDelete is false, are
                    // skipped without notice.
                    if (deleteNode != null && deleteNode.CanDelete)
                    {
                        deleteNodeList.Add(deleteNode);
                    }
                }

                // 根据可删除节点列表的个数进行相应的操作
                if (deleteNodeList.Count == 1)
                {
                    // A single node is deleted with Delete(true). For several, one confirmation
                    // naming the count is shown here and each node is then deleted with
                    // Delete(false); Cancel deletes nothing.
                    deleteNodeList[0].Delete(true);
                }
                else if (deleteNodeList.Count > 1)
                {
                    string deleteConfirmMessage = string.Format(Properties.StringResources.String_validateRemoveRangeMessage, deleteNodeList.Count);

                    if (MessageBox.Show(deleteConfirmMessage, Properties.StringResources.String_validateRemoveRangeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        foreach (Layer3DsTreeNodeBase deleteNodeTemp in deleteNodeList)
                        {
                            deleteNodeTemp.Delete(false);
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
        /// 当按下【F2】键时的响应函数
        /// </summary>
        private void BeginLabelEdit(object sender, KeyEventArgs e)
        {
            try
            {
                Layer3DsTreeNodeBase node = SelectedNode as Layer3DsTreeNodeBase;

                // LabelEdit is switched on only for this edit and off again in
                // Layer3DTree_AfterLabelEdit.
                if (node.CanRename())
                {
                    LabelEdit = true;
                    // TrimEnd with an empty array trims trailing white space, so the edit starts
                    // without trailing spaces.
                    node.Text = node.Text.TrimEnd(new char[] { });
                    SelectedNode.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void Layer3DTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                if (e.Label != null)
                {
                    // The built-in label change is cancelled; the node renames its object and its
                    // text is set here instead. A null Label means the edit was cancelled, and the
                    // existing text just goes through MakeSureTextMoreThan6Letter again.
                    e.CancelEdit = true;

                    Layer3DsTreeNodeBase node = e.Node as Layer3DsTreeNodeBase;

                    if (node != null && node.CanRename())
                    {
                        node.Rename(e.Label);
                        node.Text = ObjectsToolkit.MakeSureTextMoreThan6Letter(e.Label);

                        // Renaming a feature also refreshes the selection data of its enclosing 3D
                        // layer.
                        if (node.Type == Layer3DsTreeNodeDataType.Feature3D)
                        {
                            Layer3D layer3d = FindLayer3D(node);
                            layer3d.Selection.UpdateData();
                        }
                    }
                }
                else
                {
                    Layer3DsTreeNodeBase node = e.Node as Layer3DsTreeNodeBase;
                    if (node != null)
                    {
                        node.Text = ObjectsToolkit.MakeSureTextMoreThan6Letter(node.Text);
                    }
                }

                LabelEdit = false;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void Layer3DTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Called from OnMouseUp with a null sender on every single-click release.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Right-clicking outside the selection first selects only that node;
                    // right-clicking inside it keeps the selection.
                    if (!(SelectedNodesList.Contains(e.Node)))
                    {
                        SelectedNodes = new TreeNode[] { e.Node };
                    }

                    Layer3DsTreeNodeBase tempNode = e.Node as Layer3DsTreeNodeBase;

                    // Nodes that are not layer nodes, and empty space, use the menu registered for
                    // Unknown.
                    Layer3DsTreeNodeDataType tempType = Layer3DsTreeNodeDataType.Unknown;
                    if (tempNode != null)
                    {
                        tempType = tempNode.Type;
                    }

                    ContextMenuStrip tempContextMenu = null;
                    if (m_contextMenus.ContainsKey(tempType))
                    {
                        tempContextMenu = m_contextMenus[tempType];
                    }
                    BeforeNodeContextMenuStripShowEventArgs eventArgs = new BeforeNodeContextMenuStripShowEventArgs(tempNode, tempContextMenu);

                    if (BeforeNodeContextMenuStripShow != null)
                    {
                        BeforeNodeContextMenuStripShow(this, eventArgs);
                    }

                    // A handler that changed the menu decides what shows, including nothing when
                    // it set null; otherwise the registered menu for the type is shown.
                    if (eventArgs.IsContextMenuStripChanged)
                    {
                        if (eventArgs.ContextMenuStrip != null)
                        {
                            eventArgs.ContextMenuStrip.Show(this, e.X, e.Y);
                        }
                    }
                    else if (m_contextMenus.ContainsKey(tempType))
                    {
                        m_contextMenus[tempType].Show(this, e.X, e.Y);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    m_isOnButton = false;

                    // Icon clicks count only on nodes that are already selected.
                    if (e.Node is TreeNodeBase && SelectedNodesList.Contains(e.Node))
                    {
                        TreeNodeBase node = e.Node as TreeNodeBase;
                        TreeIconTypes iconType = node.HitTest(e.X);

                        if (iconType != TreeIconTypes.None)
                        {
                            BeforeLayer3DsTreeIconClickEventArgs boForLayer3DTreeIconClick = new BeforeLayer3DsTreeIconClickEventArgs(node, iconType);
                            if (BeforeIconClick != null)
                            {
                                BeforeIconClick(this, boForLayer3DTreeIconClick);
                            }

                            BeforeIconClickEventArgs beforeIconClick = new BeforeIconClickEventArgs(node, iconType, false);
                            if (BeforeTreeIconClick != null)
                            {
                                BeforeTreeIconClick(this, beforeIconClick);
                            }

                            // Either event's Cancel stops the click.
                            if (!boForLayer3DTreeIconClick.Cancel && !beforeIconClick.Cancel)
                            {
                                m_isOnButton = node.MouseClickXPosition(e.X);

                                if (m_isOnButton)
                                {
                                    Rectangle rc = node.Bounds;
                                    // The repaint area is widened by one IMAGEWIDTH per icon so
                                    // the whole icon strip redraws.
                                    rc.Width += ImageBuilder.IMAGEWIDTH * (node.GetIcons().Length);
                                    Invalidate(rc);

                                    if (AfterTreeIconClick != null)
                                    {
                                        AfterIconClickEventArgs afterIconClick = new AfterIconClickEventArgs(node, iconType);
                                        AfterTreeIconClick(this, afterIconClick);
                                    }
                                }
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
        /// overriding OnMouseDown to know whether the user are double clicking or single clicking. In some situation, we don't
        /// need to treat the double clicking as a single clicking and vice versa
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    m_isDoubleClick = true;
                }
                else
                {
                    m_isDoubleClick = false;
                }

                // Single left clicks only: a plus/minus hit adjusts selection around the expanding
                // node, and any other hit selects according to the click and its modifiers.
                if (e.Button == MouseButtons.Left && e.Clicks != 2)
                {
                    TreeViewHitTestInfo info = HitTest(e.Location);
                    TreeNode node = GetNodeAt(e.Location);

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
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            // The base handler runs after the custom selection, so TreeView's own click handling
            // sees the updated list.
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (e.Clicks == 1)
                {
                    TreeNode node = GetNodeAt(e.Location);

                    // A plain left click releases onto a node. The release of a double-click or
                    // plus/minus click, and any click with Shift or Ctrl held, leaves the
                    // selection alone.
                    if (e.Button == MouseButtons.Left && !m_isDoubleClick && !m_inPlusMin && node != null && ((Keys.Shift & ModifierKeys) != Keys.Shift) && ((Keys.Control & ModifierKeys) != Keys.Control))
                    {
                        // Clicking the only selected node does nothing. When the node was part of
                        // a larger selection, OnMouseDown left it unchanged, so it is reduced here
                        // and the event raised afterwards.
                        if (!(SelectedNodesList.Contains(node) && SelectedNodesList.Count == 1))
                        {
                            bool executeSelectedNodesChangedEvent = (SelectedNodesList.Contains(node) && !(SelectedNodesList.Count == 1));
                            SingleSelect(node);

                            if (executeSelectedNodesChangedEvent)
                            {
                                ExecuteSelectedNodesChangedEvent();
                            }
                        }
                    }

                    TreeNodeMouseClickEventArgs newE = new TreeNodeMouseClickEventArgs(node, e.Button, e.Clicks, e.X, e.Y);
                    // Right-click menus and icon clicks are handled here too, with a null node
                    // when empty space was clicked.
                    Layer3DTree_NodeMouseClick(null, newE);
                }
            }
            catch (Exception er)
            {
                TraceMessage.Show(er);
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In design mode the control's name is drawn centred in faint text (alpha 100) instead
            // of the tree.
            if (ObjectsToolkit.IsInDesignMode)
            {
                e.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

                Font font = new Font(Font, FontStyle.Bold);
                Point midPt = new Point(Bounds.Width / 2, Bounds.Height / 2);
                Size sz = TextRenderer.MeasureText(this.Name, font);
                Point starPt = new Point(midPt.X - sz.Width / 2, midPt.Y - sz.Height / 2);
                Color color = Color.FromArgb(100, ForeColor);
                SolidBrush brush = new SolidBrush(color);
                e.Graphics.DrawString(this.Name, font, brush, starPt);
            }
            else
            {
                // Base painting goes into an off-screen bitmap that is copied in one step.
                Bitmap bmp = new Bitmap(ClientSize.Width, this.ClientSize.Height);
                Graphics g = Graphics.FromImage(bmp);
                PaintEventArgs newE = new PaintEventArgs(g, ClientRectangle);
                base.OnPaint(newE);
                g.Dispose();

                e.Graphics.DrawImage(bmp, 0, 0);
                bmp.Dispose();
            }
        }        

        private void GetFiltSelectedNodes()
        {
            try
            {
                // Entries at the front that are no longer in the tree are removed until one is
                // found, and that node's parent becomes the rule; later entries stay only as its
                // siblings, or as roots when the parent is null. i-- keeps the loop on the slot
                // that just moved down.
                bool finded = false;
                TreeNode oldParentNode = null;

                for (int i = 0; i < SelectedNodesList.Count; i++)
                {
                    if (!finded)
                    {
                        if (FindNode(SelectedNodesList[i], Nodes))
                        {
                            finded = true;
                            oldParentNode = SelectedNodesList[i].Parent;
                        }
                        else
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                    }
                    else
                    {
                        if (oldParentNode == null && !Nodes.Contains(SelectedNodesList[i]))
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                        else if (oldParentNode != null && !oldParentNode.Nodes.Contains(SelectedNodesList[i]))
                        {
                            SelectedNodesList.Remove(SelectedNodesList[i]);
                            i--;
                        }
                    }
                }
            }
            catch (Exception e)
            {

                TraceMessage.Show(e);
            }

        }

        private void SetMouseDownPlusMinus(TreeNode node)
        {
            try
            {
                // If the last selected node lies under the node whose plus/minus was hit, the
                // selection moves to that node. Otherwise any selected descendants are deselected
                // and SelectionChanged is raised.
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
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void SingleSelect(TreeNode node)
        {
            try
            {
                // Several entries, or one highlighted entry, are cleared with their colours reset;
                // a single unhighlighted entry is dropped without touching its colours.
                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor == SystemColors.Highlight) && (SelectedNodesList[0].ForeColor == SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor != SystemColors.Highlight) && (SelectedNodesList[0].ForeColor != SystemColors.HighlightText))
                {
                    SelectedNodesList.Clear();
                }

                // Changing SelectedNode makes AfterSelect list and highlight the node.
                // Re-selecting the current node raises no AfterSelect, so it is listed and
                // highlighted here and SelectionChanged is raised directly.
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

                Rectangle rc = node.Bounds;

                if (node is TreeNodeBase)
                {
                    // The repaint rectangle is widened by one IMAGEWIDTH per icon so the icons
                    // redraw with the new colours.
                    rc.Width += ImageBuilder.IMAGEWIDTH * ((node as TreeNodeBase).GetIcons().Length);
                }

                Invalidate(rc);
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void SetMouseDownMultiSelect(TreeNode node)
        {
            try
            {
                // Ctrl toggles the node. Adding requires the same parent as the first selected
                // node; removing moves SelectedNode to the last remaining entry, or to null when
                // none remain.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (!(SelectedNodesList.Contains(node)))
                    {
                        if (SelectedNodesList.Count == 0)
                        {
                            ToggleNode(node, true);
                            SelectedNode = node;
                        }
                        else if (node.Parent == SelectedNodesList[0].Parent)
                        {
                            // A lone first entry drawn grey without focus switches to highlight
                            // colours when a second node joins it.
                            if (SelectedNodesList.Count == 1)
                            {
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
                else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // Shift selects the range from the first selected node, used as the anchor, to
                    // the clicked node, or just the clicked node when nothing is selected.
                    if (SelectedNodesList.Count != 0)
                    {
                        SelectNode(SelectedNodesList[0], node);
                    }
                    else
                    {
                        SelectNode(node, node);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private bool MouseDownSelectNode(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            bool executeSelectedNodesChangedEvent = true;

            try
            {
                if (info.Location != TreeViewHitTestLocations.PlusMinus)
                {
                    // A plain click on an unselected node selects only that node. On a selected
                    // node nothing changes here and false is returned, leaving any reduction to
                    // OnMouseUp.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control &&
                        (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        if (!(SelectedNodesList.Contains(node)))
                        {
                            SingleSelect(node);
                        }
                        else
                        {
                            executeSelectedNodesChangedEvent = false;
                        }
                    }
                    else
                    {
                        SetMouseDownMultiSelect(node);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return executeSelectedNodesChangedEvent;
        }

        private void MouseDownSelect(TreeViewHitTestInfo info, TreeNode node, MouseEventArgs e)
        {
            try
            {
                bool executeSelectedNodesChangedEvent = true;

                if (node != null)
                {
                    executeSelectedNodesChangedEvent = MouseDownSelectNode(info, node, e);
                }
                else
                {
                    // A plain click on empty space clears the selection; with Ctrl or Shift held
                    // the selection is kept.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        ClearSelectedNodes();
                        SelectedNode = null;
                    }
                }

                if (executeSelectedNodesChangedEvent)
                {
                    ExecuteSelectedNodesChangedEvent();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ExecuteSelectedNodesChangedEvent()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
            }
        }

        private void Layer3DTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Three cases. The last listed node has left the tree: the list is pruned and, if
                // empty, refilled with the new node. A multi-select change (Shift or Ctrl held, or
                // the SelectedNodes setter running): SelectedNode is pulled back to the last
                // listed node. Otherwise: the list is replaced by SelectedNode.
                if (SelectedNodesList.Count > 0 && !(FindNode(SelectedNodesList[SelectedNodesList.Count - 1], Nodes)))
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
                            SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                        }
                    }
                }
                else if (m_multiSelect && ((Keys.Shift & ModifierKeys) == Keys.Shift || (Keys.Control & ModifierKeys) == Keys.Control || m_multiSelectWithSelectedNodes))
                {
                    // An empty list clears SelectedNode, and a different SelectedNode is reset to
                    // the last entry, which raises AfterSelect once more for that node.
                    if (SelectedNodesList.Count == 0)
                    {
                        SelectedNode = null;
                    }
                    else if (SelectedNode != SelectedNodesList[SelectedNodesList.Count - 1])
                    {
                        SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
                    }
                }
                else
                {
                    if (SelectedNode != null)
                    {
                        ClearSelectedNodes();
                        SelectedNodesList.Add(SelectedNode);
                        SelectedNode.ForeColor = SystemColors.HighlightText;
                        SelectedNode.BackColor = SystemColors.Highlight;

                        // With MultiSelect on, SelectionChanged is not raised here for a plain
                        // change; the mouse and keyboard paths raise it themselves.
                        if (!m_multiSelect && SelectionChanged != null)
                        {
                            SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        // 分为三种情况处理：
        // 1> 节点展开，显示子节点，此时按左方向键时，选择该节点;
        // 2> 节点没有展开，有子节点，此时按左方向键时，展开该节点
        // 3> 叶子节点，选择其父亲节点
        private void Collapse()
        {
            try
            {
                // With nothing selected, the top visible node is selected first, so the steps
                // below always have a last entry.
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }

                if (!SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded || SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count == 0)
                {
                    if (SelectedNodesList[SelectedNodesList.Count - 1].Parent != null)
                    {
                        TreeNode node = SelectedNodesList[SelectedNodesList.Count - 1];
                        ClearSelectedNodes();
                        SelectedNodesList.Add(node.Parent);
                        SelectedNodesList[0].BackColor = SystemColors.Highlight;
                        SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                    }
                }

                if (SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded &&
                    SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count > 0)
                {
                    // Selected descendants of an expanded node are deselected so the selection
                    // cannot stay inside it.
                    ClearChildNodes(SelectedNodesList[SelectedNodesList.Count - 1]);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void ClearChildNodes(TreeNode node)
        {
            try
            {
                // Recursively deselects every selected descendant at any depth.
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if (SelectedNodesList.Contains(node.Nodes[i]))
                    {
                        ToggleNode(node.Nodes[i], false);
                    }

                    ClearChildNodes(node.Nodes[i]);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // 展开方向，分为两种情况：
        // 1> 如果该节点已经展开，并且含有子节点，选择其第一个子节点
        // 2> 如果该节点没有展开，响应系统的Expand方法
        private void Expand()
        {
            try
            {
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }
                if (SelectedNodesList[SelectedNodesList.Count - 1].IsExpanded &&
                   SelectedNodesList[SelectedNodesList.Count - 1].Nodes.Count > 0)
                {
                    TreeNode node = SelectedNodesList[SelectedNodesList.Count - 1];
                    ClearSelectedNodes();
                    SelectedNodesList.Add(node.Nodes[0]);
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        // 向上方向，分为两种情况：
        // 1> 如果Shift键没有被按下，响应直接选择其上一个可见节点的操作
        // 2> 如果Shift键被按下，那么需要添加或取消选择该节点
        private void MoveUp(bool bShift)
        {
            try
            {
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }

                // At the first visible row nothing happens.
                if (SelectedNodesList[SelectedNodesList.Count - 1].PrevVisibleNode != null)
                {
                    if (!bShift)
                    {
                        MoveUpNotShift();
                    }
                    else
                    {
                        MoveUpShift();
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // 按向上箭头的时候，如果按下了shift键
        // 分是三种情况：
        // 1> 如果是按thumb子图层从下往上选择， 则取消选择最下面一个
        // 2> 如果是按thumb子图层从上往下选择， 则添加选择最上面一个
        // 3> 直接选择树节点（没有按下SHFIT键，也没有按下CTRL键，也没有thumb子图层中）
        private void MoveUpShift()
        {
            try
            {
                // inSinOrder means every entry lies between the first and last entries' indexes.
                // If the run grew downward (first index below last), Up drops the last entry;
                // otherwise Up adds the sibling above the last entry. With 2, 3, 4 selected from
                // anchor 2, Up drops 4; with 4, 3 from anchor 4, Up adds 2.
                bool inSinOrder = JudgeSequence(SelectedNodesList);
                if (inSinOrder)
                {
                    if (SelectedNodesList[0].Index < SelectedNodesList[SelectedNodesList.Count - 1].Index)
                    {
                        TreeNode tempNode = SelectedNodesList[SelectedNodesList.Count - 2].NextNode;
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1], false);
                        SelectedNode = tempNode;
                    }
                    else
                    {
                        if (SelectedNodesList[SelectedNodesList.Count - 1].PrevNode != null)
                        {
                            if (SelectedNodesList[0].BackColor != SystemColors.Highlight && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                            {
                                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                            }

                            ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1].PrevNode, true);
                        }
                    }
                }
                else
                {
                    if (SelectedNodesList[SelectedNodesList.Count - 1].PrevNode != null)
                    {
                        // When the run is not contiguous, it is rebuilt from the last selected
                        // node to the sibling above it.
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], SelectedNodesList[SelectedNodesList.Count - 1].PrevNode);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void MoveUpNotShift()
        {
            try
            {
                TreeNode node = SelectedNode;

                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor == SystemColors.Highlight) && (SelectedNodesList[0].ForeColor == SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor != SystemColors.Highlight) && (SelectedNodesList[0].ForeColor != SystemColors.HighlightText))
                {
                    SelectedNodesList.Clear();
                }

                // Only the list and the colours change here; the node above SelectedNode becomes
                // the only entry.
                SelectedNodesList.Add(node.PrevVisibleNode);
                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // 向下方向，分为两种情况：
        // 1> 如果Shift没有被按下，那么响应直接选择其下一个可见节点的操作
        // 2> 如果Shift键被按下，那么添加或取消选择该节点
        private void MoveDown(bool bShift)
        {
            try
            {
                if (SelectedNodesList.Count == 0)
                {
                    ToggleNode(TopNode, true);
                    SelectedNode = TopNode;
                }

                // Unlike MoveUp, the end-of-tree check uses SelectedNode rather than the last
                // listed node.
                if (SelectedNode.NextVisibleNode != null)
                {
                    if (!bShift)
                    {
                        MoveDownNotShift();
                    }
                    else
                    {
                        MoveDownShift();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        // 按下箭头的时候，如果按下了shift键
        // 分是三种情况：
        // 1> 如果是按thumb子图层从上往下选择， 则取消选择最上面一个
        // 2> 如果是按thumb子图层从下往上选择， 则添加选择最下面一个
        // 3> 直接选择树节点（没有按下SHFIT键，也没有按下CTRL键，也没有thumb子图层中）
        private void MoveDownShift()
        {
            try
            {
                // Mirror of MoveUpShift: a run that grew upward drops its last entry, otherwise it
                // grows by the sibling below the last entry.
                bool inSinOrder = JudgeSequence(SelectedNodesList);
                if (inSinOrder)
                {
                    if (SelectedNodesList[0].Index > SelectedNodesList[SelectedNodesList.Count - 1].Index)
                    {
                        TreeNode tempNode = SelectedNodesList[SelectedNodesList.Count - 2].PrevNode;
                        ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1], false);
                        SelectedNode = tempNode;
                    }
                    else
                    {
                        if (SelectedNodesList[SelectedNodesList.Count - 1].NextNode != null)
                        {
                            if (SelectedNodesList[0].BackColor != SystemColors.Highlight && SelectedNodesList[0].ForeColor != SystemColors.HighlightText)
                            {
                                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                            }

                            ToggleNode(SelectedNodesList[SelectedNodesList.Count - 1].NextNode, true);
                        }
                    }
                }
                else
                {
                    if (SelectedNodesList[SelectedNodesList.Count - 1].NextNode != null)
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], SelectedNodesList[SelectedNodesList.Count - 1].NextNode);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void MoveDownNotShift()
        {
            try
            {
                TreeNode node = SelectedNode;

                if (SelectedNodesList.Count != 1)
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor == SystemColors.Highlight) && (SelectedNodesList[0].ForeColor == SystemColors.HighlightText))
                {
                    ClearSelectedNodes();
                }
                else if ((SelectedNodesList[0].BackColor != SystemColors.Highlight) && (SelectedNodesList[0].ForeColor != SystemColors.HighlightText))
                {
                    SelectedNodesList.Clear();
                }

                SelectedNodesList.Add(node.NextVisibleNode);
                SelectedNodesList[0].BackColor = SystemColors.Highlight;
                SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // Home 方向，分为两种情况
        // 1> 如果Shift 没有被按下，那么直接选择树中的第一个节点
        // 2> 如果Shift 被按下，那么响应添加或撤消选择某个节点
        private void MoveToFrist(bool bShift)
        {
            try
            {
                if (bShift)
                {
                    if (SelectedNodesList.Count == 0)
                    {
                        ToggleNode(TopNode, true);
                        SelectedNode = TopNode;
                    }

                    bool inSinOrder = JudgeSequence(SelectedNodesList);

                    // Shift extends to the first root, Nodes[0], from the first entry when the run
                    // is contiguous, otherwise from the last entry.
                    if (inSinOrder)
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
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // End 方向，分为两种情况
        // 1> 如果Shift 没有被按下，那么直接选择树中的最后一个节点
        // 2> 如果Shift 被按下，那么响应添加或撤消选择某个节点
        private void MoveToLast(bool bShift)
        {
            try
            {
                // Starts at the last root and follows NextVisibleNode down to the bottom visible
                // row.
                TreeNode lastNode = Nodes[Nodes.Count - 1];

                while (lastNode.NextVisibleNode != null)
                {
                    lastNode = lastNode.NextVisibleNode;
                }

                if (bShift)
                {
                    if (SelectedNodesList.Count == 0)
                    {
                        ToggleNode(TopNode, true);
                        SelectedNode = TopNode;
                    }

                    bool inSinOrder = JudgeSequence(SelectedNodesList);

                    if (inSinOrder)
                    {
                        SelectNode(SelectedNodesList[0], lastNode);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], lastNode);
                    }
                }
                else
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(lastNode);
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // PageUp 方向，分为两种情况
        // 1> 如果Shift 没有被按下，那么直接选择树中向前一页的第一个节点
        // 2> 如果Shift 被按下，那么响应添加或撤消选择某个节点
        private void PageUp(bool bShift)
        {
            try
            {
                // Steps back up to VisibleCount visible rows from the last selected node, stopping
                // at the top; with VisibleCount 10, row 25 leads to row 15.
                int visibleCount = VisibleCount;
                TreeNode tempNode = SelectedNodesList[SelectedNodesList.Count - 1];

                while (visibleCount > 0 && tempNode.PrevVisibleNode != null)
                {
                    tempNode = tempNode.PrevVisibleNode;
                    visibleCount--;
                }

                if (!bShift)
                {
                    ClearSelectedNodes();
                    SelectedNodesList.Add(tempNode);
                    SelectedNode = tempNode;
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    bool inSinOrder = JudgeSequence(SelectedNodesList);

                    if (inSinOrder)
                    {
                        SelectNode(SelectedNodesList[0], tempNode);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], tempNode);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        // PageDown 方向，分为两种情况
        // 1> 如果Shift 没有被按下，那么直接选择树中向后一页的第一个节点
        // 2> 如果Shift 被按下，那么响应添加或撤消选择某个节点
        private void PageDown(bool bShift)
        {
            try
            {
                int visibleCount = VisibleCount;
                TreeNode tempNode = SelectedNodesList[SelectedNodesList.Count - 1];

                while (visibleCount > 0 && tempNode.NextVisibleNode != null)
                {
                    tempNode = tempNode.NextVisibleNode;
                    visibleCount--;
                }

                if (!bShift)
                {
                    // A plain PageDown also resets the plus/minus flag before moving the
                    // selection.
                    m_inPlusMin = false;
                    ClearSelectedNodes();
                    SelectedNodesList.Add(tempNode);
                    SelectedNode = tempNode;
                    SelectedNodesList[0].BackColor = SystemColors.Highlight;
                    SelectedNodesList[0].ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    bool inSinOrder = JudgeSequence(SelectedNodesList);

                    if (inSinOrder)
                    {
                        SelectNode(SelectedNodesList[0], tempNode);
                    }
                    else
                    {
                        SelectNode(SelectedNodesList[SelectedNodesList.Count - 1], tempNode);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private bool JudgeSequence(List<TreeNode> selectedNodes)
        {
            // True when every entry's Index lies between the first and last entries' indexes; null
            // or empty counts as contiguous. Indexes 3, 4, 5 give true, while 3, 7, 5 give false
            // because 7 is above 5.
            bool inSinOrder = true;

            try
            {
                if (selectedNodes != null && selectedNodes.Count > 0)
                {
                    int minIndex = Math.Min(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);
                    int maxIndex = Math.Max(selectedNodes[0].Index, selectedNodes[selectedNodes.Count - 1].Index);

                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (selectedNodes[i].Index > maxIndex || selectedNodes[i].Index < minIndex)
                        {
                            inSinOrder = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return inSinOrder;
        }

        private void SelectNode(TreeNode lastNode, TreeNode newNode)
        {
            try
            {
                TreeNode node = lastNode;
                TreeNode newNode1 = newNode;

                // The selection is rebuilt from lastNode to newNode in visible order. With the
                // same parent it steps one visible row at a time; with different parents, the
                // ancestors that are siblings of each other decide the direction.
                ClearSelectedNodes();
                ToggleNode(lastNode, true);

                if (node.Parent == newNode1.Parent)
                {
                    if (node.Index < newNode1.Index)
                    {
                        while (!(node.Equals(newNode1)))
                        {
                            node = node.NextVisibleNode;
                            // Rows passed on the way that are not siblings of lastNode are
                            // rejected by AddSelectedNode, so only lastNode's siblings end up
                            // selected.
                            ToggleNode(node, true);
                        }
                    }
                    else if (node.Index > newNode1.Index)
                    {
                        while (!(node.Equals(newNode1)))
                        {
                            node = node.PrevVisibleNode;
                            ToggleNode(node, true);
                        }
                    }
                }
                else
                {

                    TreeNode node1 = node;
                    TreeNode newNode11 = newNode1;

                    // Both nodes are lifted to the shallower level and then together until they
                    // share a parent. For lastNode at level 2 and newNode at level 1, lastNode's
                    // parent is compared with newNode.
                    int minLevel = Math.Min(node1.Level, newNode11.Level);

                    while (node1.Level != minLevel)
                    {
                        node1 = node1.Parent;
                    }

                    while (newNode11.Level != minLevel)
                    {

                        newNode11 = newNode11.Parent;
                    }

                    while (node1.Parent != newNode11.Parent)
                    {
                        node1 = node1.Parent;
                        newNode11 = newNode11.Parent;
                    }

                    if (node1.Index < newNode11.Index)
                    {
                        node = lastNode;

                        while (!(node.Equals(newNode)))
                        {
                            node = node.NextVisibleNode;
                            ToggleNode(node, true);
                        }
                    }
                    else if (node1.Index == newNode11.Index)
                    {
                        // Equal ancestor indexes mean one node lies inside the other's subtree.
                        SelectNodeInSameParent(node, newNode1);
                    }
                    else if (node1.Index > newNode11.Index)
                    {
                        node = lastNode;
                        while (!node.Equals(newNode))
                        {
                            node = node.PrevVisibleNode;
                            ToggleNode(node, true);
                        }
                    }
                }

                // SelectedNode follows the last entry added.
                SelectedNode = SelectedNodesList[SelectedNodesList.Count - 1];
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void SelectNodeInSameParent(TreeNode ndStart, TreeNode ndEnd)
        {
            try
            {
                // The direction comes from depth: a deeper end is reached by stepping down, a
                // shallower or equal one by stepping up.
                if (ndStart.Level < ndEnd.Level)
                {
                    while (!ndStart.Equals(ndEnd))
                    {
                        ndStart = ndStart.NextVisibleNode;

                        if (ndStart != null)
                        {
                            ToggleNode(ndStart, true);
                        }
                    }
                }
                else
                {
                    while (!ndStart.Equals(ndEnd))
                    {
                        ndStart = ndStart.PrevVisibleNode;

                        if (ndStart != null)
                        {
                            ToggleNode(ndStart, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private bool FindNode(TreeNode node, TreeNodeCollection nodes)
        {
            bool isFinded = false;

            try
            {
                // Depth-first search of the whole subtree using Equals; a null node or empty
                // collection gives false.
                if (node != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Equals(node))
                        {
                            isFinded = true;
                            break;
                        }

                        if (nodes[i].Nodes.Count > 0)
                        {
                            if (FindNode(node, nodes[i].Nodes))
                            {
                                isFinded = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return isFinded;
        }

        private void ClearSelectedNodes()
        {
            try
            {
                // Colours return to the tree's own colours before the list is emptied.
                foreach (TreeNode node in SelectedNodesList)
                {
                    node.BackColor = BackColor;
                    node.ForeColor = ForeColor;
                }

                SelectedNodesList.Clear();
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            try
            {
                // Adding goes through AddSelectedNode's sibling rule; removing resets the node's
                // colours. A null node does nothing either way.
                if (bSelectNode && node != null)
                {
                    AddSelectedNode(node);
                }
                else if (node != null)
                {
                    SelectedNodesList.Remove(node);
                    node.BackColor = BackColor;
                    node.ForeColor = ForeColor;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void AddSelectedNode(TreeNode node)
        {
            try
            {
                // Duplicates are ignored. The first entry sets the rule: a node is added only when
                // its Parent equals that of SelectedNodesList[0], so roots pair only with roots.
                if (!(SelectedNodesList.Contains(node)))
                {
                    bool addFlag = true;
                    TreeNode selectedNode;

                    if (SelectedNodesList.Count == 0)
                    {
                        selectedNode = node;
                    }
                    else
                    {
                        selectedNode = SelectedNodesList[0];
                    }

                    TreeNode nowNode = node;

                    if (selectedNode == null && nowNode != null)
                    {
                        addFlag = true;
                    }

                    if (selectedNode != null && nowNode != null)
                    {
                        if (selectedNode.Parent == nowNode.Parent)
                        {
                            addFlag = true;
                        }
                        else
                        {
                            addFlag = false;
                        }
                    }

                    if (addFlag)
                    {
                        SelectedNodesList.Add(node);

                        // Without focus, a newly selected node gets a grey background (212, 208,
                        // 200) with normal text; OnGotFocus and OnLostFocus switch every entry
                        // between this and the highlight colours.
                        if (!(Focused))
                        {
                            node.ForeColor = ForeColor;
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
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                // Every selected entry gets the highlight colours back when focus returns.
                for (int i = 0; i < SelectedNodesList.Count; i++)
                {
                    SelectedNodesList[i].ForeColor = SystemColors.HighlightText;
                    SelectedNodesList[i].BackColor = SystemColors.Highlight;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            base.OnGotFocus(e);
        }

        internal void SetSceneNull()
        {
            // Detaches from the scene without rebuilding the nodes, unlike assigning Scene.
            UnregisterEvents();
            m_scene = null;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // Entries are greyed only while a scene is set; BeginUpdate and EndUpdate batch
                // the repaint.
                if (m_scene != null)
                {
                    BeginUpdate();
                    for (int i = 0; i < SelectedNodesList.Count; i++)
                    {
                        SelectedNodesList[i].ForeColor = ForeColor;
                        SelectedNodesList[i].BackColor = Color.FromArgb(212, 208, 200);
                    }
                    EndUpdate();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            base.OnLostFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Ctrl combinations skip the custom handling; bShift is true only when Shift is
                // the sole modifier held.
                if (!e.Control)
                {
                    bool bShift = (ModifierKeys == Keys.Shift) ? true : false;

                    if (Nodes.Count != 0)
                    {
                        // Each key updates SelectedNodesList and raises SelectionChanged, and
                        // base.OnKeyDown then still runs the TreeView's own handling of the same
                        // key.
                        if (e.KeyCode == Keys.Left)
                        {
                            Collapse();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            Expand();
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            MoveUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Down)
                        {
                            MoveDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.Home)
                        {
                            MoveToFrist(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.End)
                        {
                            MoveToLast(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageUp)
                        {
                            PageUp(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                        else if (e.KeyCode == Keys.PageDown)
                        {
                            PageDown(bShift);
                            ExecuteSelectedNodesChangedEvent();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                TraceMessage.Show(er);
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 屏蔽背景擦除消息以减少闪烁，控件释放时不再处理消息
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != WM_ERASEBKGND && !Disposing)
            {
                base.WndProc(ref m);
            }
        }

        #region 属性

        /// <summary>
        /// 是否绘制图层树节点图标（可见性、可选择性、可编辑性、类型图标）
        /// </summary>
        public override TreeIconTypes Icons
        {
            get
            {
                return m_iconType;
            }
            set
            {
                // Invalidate repaints with the new icon set, then NodeIconTypeChanged is raised.
                m_iconType = value;
                try
                {
                    Invalidate();

                    if (NodeIconTypeChanged != null)
                    {
                        NodeIconTypeChanged(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// 当图层树节点的类型为图层组时，如果图层(组)的子集超过500个，是否启用该方法优化属性窗口的加载速度，
        /// 为true时优化加载，为false时不优化加载。默认为false
        /// </summary>
        public override bool SimpleMode
        {
            get
            {
                return m_simpleMode;
            }
            set
            {
                m_simpleMode = value;
                Refresh();
            }
        }

        /// <summary>
        /// 线条的颜色。
        /// </summary>
        public Color DropLineColor
        {
            get
            {
                return m_dropLineColor;
            }
            set
            {
                m_dropLineColor = value;
            }
        }

        /// <summary>
        /// 图层树节点的图标类型
        /// </summary>
        [Obsolete]
        public IconTypes IconType
        {
            get
            {
                // Always reports None and ignores assignments.
                return IconTypes.None;
            }
            set
            {
            }
        }

        /// <summary>
        /// 选中节点的集合
        /// </summary>
        [Browsable(false)]
        public override TreeNode[] SelectedNodes
        {
            get
            {
                return SelectedNodesList.ToArray();
            }
            set
            {
                try
                {
                    // The flag makes AfterSelect treat the SelectedNode changes below as
                    // multi-select, so the list built here is not replaced by a single node.
                    m_multiSelectWithSelectedNodes = true;

                    ClearSelectedNodes();

                    if (value != null && value.Length > 0)
                    {
                        foreach (TreeNode node in value)
                        {
                            // Nodes are added one at a time under AddSelectedNode's sibling rule,
                            // so nodes with a different parent from the first are dropped;
                            // GetFiltSelectedNodes then removes nodes that are not in the tree.
                            ToggleNode(node, true);
                        }

                        GetFiltSelectedNodes();

                        if (SelectedNodesList.Count > 0)
                        {
                            // SelectedNode becomes the last accepted node. Setting A, B, X with X
                            // under another parent leaves A and B selected and B as SelectedNode.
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

                    // SelectionChanged is raised once for the whole assignment, including a null
                    // or empty one.
                    if (m_multiSelect && SelectionChanged != null)
                    {
                        SelectionChanged(this, new SelectionChangedEventArgs(SelectedNodesList.ToArray()));
                    }

                    m_multiSelectWithSelectedNodes = false;
                }
                catch (Exception e)
                {
                    TraceMessage.Show(e);
                }
            }
        }

        /// <summary>
        /// 表示树中是否支持多节点同时被选中,默认为支持多节点：true
        /// </summary>
        [DefaultValue(true)]
        public override bool MultiSelect
        {
            get
            {
                return m_multiSelect;
            }
            set
            {
                // Read by AfterSelect and the SelectedNodes setter only; Ctrl and Shift clicks
                // build multi-selections regardless of this flag.
                m_multiSelect = value;
            }
        }

        /// <summary>
        /// 返回树的根节点 - ScreenLayer3D
        /// </summary>
        [Browsable(false)]
        public Layer3DsTreeNodeBase ScreenLayer3DNode
        {
            get
            {
                // Indexes Nodes directly, so the roots built by setting Scene must exist.
                return Nodes[ScreenLayer3DIndex] as Layer3DsTreeNodeBase;
            }
        }

        /// <summary>
        /// 返回树的根节点 - Layer3Ds
        /// </summary>
        [Browsable(false)]
        public Layer3DsTreeNodeBase Layer3DsNode
        {
            get
            {
                return Nodes[Layer3DsIndex] as Layer3DsTreeNodeBase;
            }
        }

        /// <summary>
        /// 返回树的根节点 - TerrainLayers
        /// </summary>
        [Browsable(false)]
        public Layer3DsTreeNodeBase TerrainLayersNode
        {
            get
            {
                return Nodes[TerrainLayersIndex] as Layer3DsTreeNodeBase;
            }
        }

        /// <summary>
        /// 获取节点类型和快捷菜单的对应关系。 改对象不可直接添加或者删除元素。若要添加类型、快捷菜单的对应关系，
        /// 请使用 Layer3DsTreeBehavior 对象的 AddNodeContextMenu 方法
        /// </summary>
        public Dictionary<Layer3DsTreeNodeDataType, ContextMenuStrip> NodeContextMenuStrips
        {
            get
            {
                // The same dictionary Layer3DTree_NodeMouseClick reads, returned directly.
                return m_contextMenus;
            }
        }

        /// <summary>
        /// 获取该活动控件中的用户定义的交互按键映射。
        /// </summary>
        [Browsable(false)]
        public Dictionary<InteractionType, MulticastDelegate> Interactions
        {
            get
            {
                // Layer3DTree_KeyUp invokes the KeyDelete and KeyF2 entries of this dictionary; a
                // replacement must accept (object, KeyEventArgs).
                return m_userInteractionDelegateDictionary;
            }
        }
        #endregion
    }
}
