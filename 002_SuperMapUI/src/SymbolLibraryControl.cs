/*
 * A Windows Forms user control that shows a symbol library as a tree of symbol groups beside a
 * symbol list, with a toolbar, context menus, a separate virtual-mode list for search results and
 * an external library bar. The constructor wires most of the child controls' events to handlers on
 * this class and sets the defaults. The SymbolType property decides which symbol builder the Add
 * and Edit methods open. The selected IDs come from m_listViewSymbol and are compared with the
 * library's system ID limits, and the result decides whether editing, SVG export or the OK button
 * is allowed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;
using System.Threading;

namespace SuperMap.UI
{
    [System.Drawing.ToolboxBitmap(typeof(SymbolLibraryControl))]
    internal partial class SymbolLibraryControl : UserControl
    {
        #region 字段
        protected bool _isNewFillForm = true;
        protected Resources m_resources;
        protected SymbolType m_symbolType;

        private bool _firstTime = true;

        /// <summary>
        /// Starts true. While it stays true, MakeFirstHestoryRecord records the current tree node
        /// every time. Once it is false, a node is recorded only if its FullPath is not already in
        /// m_listTreeNodeHistory.
        /// </summary>
        private bool m_bRebuildHistoryItems = true;
        private List<ListViewItem> m_listSymbolCopied = new List<ListViewItem>();

        /// <summary>
        /// Backing field for SelectingIDOnly. Its setter calls OnSelectingIDOnlyChanged only when
        /// the value really changes.
        /// </summary>
        private bool m_selectingIDOnly;
        /// <summary>
        /// The constructor sets this to -1. It is exposed read-only through SelectedNearestItemID.
        /// </summary>
        private int m_selectedNearestItemID;
        /// <summary>
        /// The constructor sets this to DoubleClickAction.None. The DoubleClickAction property
        /// reads and writes it with no change notification.
        /// </summary>
        private DoubleClickAction m_doubleClickAction;

        private bool _ownSetted;
        private bool _isOverride;
        private SymbolGroup m_symbolCopyGroup;
        private bool searchAgain;
        private Thread _searchThread;
        private bool isTreeAndListGroupNotSame;
        private bool _isShiftKeyDown;
        private CharacterPickerForm _characterPickerForm;
        protected TreeNode m_treeNodeCurSel;
        private TreeNode m_preTreeNode;
        /// <summary>
        /// Holds the FullPath strings of tree nodes, not the nodes themselves.
        /// MakeFirstHestoryRecord tests membership by string comparison, so two nodes with the same
        /// path count as one entry.
        /// </summary>
        private List<string> m_listTreeNodeHistory;
        private int m_nHistoryKey;
        /// <summary>
        /// The constructor assigns the symbol list view's own m_listViewItems list to this field.
        /// Both names then refer to the same list instance, so adding or removing through either
        /// one is seen by both.
        /// </summary>
        private List<ListViewItem> m_virtualItems;
        /// <summary>
        /// Built entirely in the constructor rather than by the designer. It is created in virtual
        /// mode and starts hidden. Its rows come from the RetrieveVirtualItem handler, not from an
        /// Items collection.
        /// </summary>
        internal ListView m_searchedSymbolListView;
        private ImageList m_imageList;
        private InteractionHook m_interactionHook;
        /// <summary>
        /// Starts as an empty list created in the constructor.
        /// </summary>
        protected List<ListViewItem> m_searchedVirtualItems;
        /// <summary>
        /// The constructor sets this to false, and a HandleCreated handler is subscribed in the
        /// same constructor.
        /// </summary>
        protected bool m_HandleIsCreated;

        /// <summary>
        /// Both events are static, so one subscription receives events from every instance of this
        /// control. A handler stays attached until it is removed explicitly.
        /// </summary>
        internal static event SymbolGroupMenuStripOpeningEventHandler SymbolGroupMenuStripOpening;
        internal static event SymbolMenuStripOpeningEventHandler SymbolMenuStripOpening;

        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip m_menuStripGroupClass;
        private ToolStripMenuItem m_treeViewMenuItemRootNewGroup;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem m_treeViewMenuItemRootExport;
        private ToolStripMenuItem m_treeViewMenuItemRootImport;
        private ContextMenuStrip m_menuStripGroupItem;
        private ToolStripMenuItem m_treeViewMenuItemCopy;
        private ToolStripMenuItem m_treeViewMenuItemPaste;
        private ToolStripMenuItem m_treeViewMenuItemRemove;
        private ToolStripMenuItem m_treeViewMenuItemExport;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem m_treeViewMenuItemRename;
        private ToolStripButton m_viewBackButton;
        private ToolStripButton m_viewForwardButton;
        private ToolStrip toolStripFile;
        private ToolStripDropDownButton m_toolBarFileDropDownButton;
        private ToolStripDropDownButton m_toolBarEditDropDownButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem m_toolBarMenuItemOpenLibFile;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem m_toolBarMenuItemImportTrueTypeSymbol;
        private ToolStripMenuItem m_toolBarMenuItemImportLibFile;
        private ToolStripMenuItem m_toolBarMenuItemImportSymbols;
        private ToolStripMenuItem m_toolBarMenuItemLoadDefaultLib;
        private ToolStripMenuItem m_toolBarMenuItemExportLibFile;
        private ToolStripMenuItem m_toolBarMenuItemExportLibFileV6R;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem m_toolBarMenuItemProperty;
        private ToolStripMenuItem m_toolBarMenuItemCreateSymbol;
        protected ToolStripMenuItem m_toolBarMenuItemCreateSymbol2D;
        protected ToolStripMenuItem m_toolBarMenuItemCreateSymbol3D;
        protected ToolStripMenuItem m_toolBarMenuItemCreateSymbolRibbonTrail;
        protected ToolStripMenuItem m_toolBarMenuItemCreateSymbolPipeNode;
        protected ToolStripMenuItem m_toolBarMenuItemCreateSolidSymbolFill;
        private ToolStripMenuItem m_toolBarMenuItemEditSymbol;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem m_toolBarMenuItemPaste;
        private ToolStripMenuItem m_toolBarMenuItemCopy;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem m_toolBarMenuItemNewGroup;
        private ToolStripSeparator toolStripSeparator10;
        protected Panel m_panelTreeView;
        protected Panel m_panelListView;
        private ContextMenuStrip m_MenuStripSymbol;
        private ToolStripMenuItem m_listViewMenuItemCopy;
        private ToolStripMenuItem m_listViewMenuItemPaste;
        private ToolStripMenuItem m_listViewMenuItemRemove;
        private ToolStripMenuItem m_listViewMenuItemRename;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem m_treeViewMenuItemNewGroup;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem m_listViewMenuItemExportSymbolAsLibrary;
        private ImageList m_treeImageList;
        private ToolStripMenuItem m_listViewMenuItemIconStyle;
        private ToolStripMenuItem m_listViewMenuItemLargeIcon;
        private ToolStripMenuItem m_listViewMenuItemDetailIcon;
        private ToolStripMenuItem m_toolBarMenuItemRemove;
        private ToolStripMenuItem m_toolBarMenuItemRename;
        private ToolStripMenuItem m_treeViewMenuItemRootRename;
        private ToolStripMenuItem m_treeViewMenuItemRootPaste;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripIconTextBox m_textBoxSymbolSearch;
        internal ToolStripSplitButton m_toolBarButtonHistory;
        protected TreeView m_treeViewSymbolGroup;
        protected SymbolListView m_listViewSymbol;
        private ToolStripMenuItem m_toolStripMenuItemCreateMarker;
        private ToolStripMenuItem m_toolStripMenuItemCreateMarker3D;
        protected TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel0;
        protected SplitContainer splitContainer;
        private ToolStripMenuItem m_toolBarMenuItemImportSymbolFromImageFile;
        private ToolStripMenuItem m_toolBarMenuItemImportSymbolFromSVGFile;
        private ToolStripMenuItem m_toolBarMenuItemExportSymbolToImageFile;
        private ToolStripMenuItem m_toolBarMenuItemExportSymbolToSVGFile;
        private ToolStripMenuItem m_listViewMenuItemImportSymbolFromImageFile;
        private ToolStripMenuItem m_listViewMenuItemExportSymbolToImageFile;
        private ToolStripMenuItem m_toolStripMenuItemExport;
        private ToolStripMenuItem m_toolStripMenuItemImport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem m_toolStripMenuItemImportAutoCADFile;
        private ToolStripMenuItem m_listViewMenuItemMoveTo;
        private ToolStripMenuItem m_toolStripMenuItemSaveOldVersion;
        private ToolStripMenuItem m_treeViewMenuItemCombine;
        private ToolStripMenuItem m_toolStripMenuItemInlineMarkerLibrary;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSplitButton m_toolStripSplitButtonView;
        private ToolStripMenuItem m_toolStripMenuItemLarge;
        private ToolStripMenuItem m_toolStripMenuItemDetails;
        /// <summary>
        /// Disabled and hidden by the constructor. Its LoadingExternalLibrary and
        /// SelectedLibraryChanged events are still wired while it is hidden.
        /// </summary>
        protected ExternalSymbolLibraryBar m_symbolExternalLibrary;
        #endregion

        #region 属性

        /// <summary>
        /// The setter compares references and calls OnResourcesChanged only when a different object
        /// is assigned. Assigning the same Resources again does nothing. The constructor writes
        /// m_resources directly, so the hook does not run during construction.
        /// </summary>
        public virtual Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                if (m_resources != value)
                {
                    m_resources = value;
                    this.OnResourcesChanged();
                }
            }
        }

        /// <summary>
        /// Unlike Resources, the setter calls OnSymbolTypeChanged on every assignment, even when
        /// the value is unchanged. Assigning the current type again therefore re-runs the hook.
        /// </summary>
        public virtual SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                if (m_symbolType != value)
                {
                    m_symbolType = value;
                }
                this.OnSymbolTypeChanged();
            }
        }

        /// <summary>
        /// Reads CurSelSymbolID straight from the symbol list view. GetSymbolMarkerType,
        /// IsSymbolLine3D and ButtonOKIsEnable use this ID to look the symbol up in SymbolLibrary.
        /// </summary>
        public int SymboID
        {
            get
            {
                return this.m_listViewSymbol.CurSelSymbolID;
            }
        }

        #endregion

        #region 参数规范
        internal bool SelectingIDOnly
        {
            get
            {
                return this.m_selectingIDOnly;
            }
            set
            {
                if (this.m_selectingIDOnly != value)
                {
                    this.m_selectingIDOnly = value;
                    this.OnSelectingIDOnlyChanged();
                }
            }
        }

        /// <summary>
        /// Passes straight through to the main symbol list view. The search result list has its own
        /// MultiSelect, which the constructor fixes at true.
        /// </summary>
        internal bool MultiSelect
        {
            get
            {
                return m_listViewSymbol.MultiSelect;
            }
            set
            {
                m_listViewSymbol.MultiSelect = value;
            }
        }

        /// <summary>
        /// Write-only. It changes only whether the File drop-down button is visible.
        /// </summary>
        internal bool CanConnectNewLib
        {
            set
            {
                m_toolBarFileDropDownButton.Visible = value;
            }
        }

        /// <summary>
        /// Each read returns the list view's current selection as an array. The selection checks
        /// below call this property more than once per evaluation.
        /// </summary>
        internal int[] SelectedSymbolIDs
        {
            get
            {
                return m_listViewSymbol.SelectedSymbolIDs.ToArray();
            }
        }

        internal FindControl FindControl
        {
            get
            {
                return m_listViewSymbol.FindControl;
            }
        }

        internal ToolStripIconTextBox SearchControl
        {
            get
            {
                return this.m_textBoxSymbolSearch;
            }
        }

        /// <summary>
        /// Stays -1, the value the constructor writes, unless another member changes the field.
        /// </summary>
        public int SelectedNearestItemID
        {
            get
            {
                return this.m_selectedNearestItemID;
            }
        }
        #endregion

        #region 工具条

        public DoubleClickAction DoubleClickAction
        {
            get
            {
                return m_doubleClickAction;
            }
            set
            {
                m_doubleClickAction = value;
            }
        }

        public ToolStrip ToolBar
        {
            get
            {
                return toolStripFile;
            }
        }

        #endregion

        #region 事件

        public event EventHandler SelectedIndexChanged;

        public event EventHandler DoubleClickActionOK;

        protected event EventHandler SymbolEdited;

        /// <summary>
        /// The null check lets the event be raised safely when nobody has subscribed. Subscribers
        /// receive this control as the sender and an empty EventArgs.
        /// </summary>
        private void OnDoubleClickActionOK()
        {
            if (DoubleClickActionOK != null)
            {
                DoubleClickActionOK(this, new EventArgs());
            }
        }

        #endregion

        public SymbolLibraryControl()
        {
            // Runs before the try block because every later statement uses designer-created
            // fields. An exception inside InitializeComponent is not caught here.
            InitializeComponent();
            // If any later step throws, the error goes to TraceMessage.Show and the constructor
            // still returns. The control is then left with only the steps before the failure
            // applied.
            try
            {
                // These defaults are written to the fields directly, so the Resources and
                // SymbolType setter hooks do not run during construction.
                m_resources = null;
                m_symbolType = SymbolType.Marker;
                m_HandleIsCreated = false;

                m_selectedNearestItemID = -1;
                ProcessUIString();

                // The search result list is given the same context menu further down, so both
                // lists share one symbol menu.
                m_listViewSymbol.ContextMenuStrip = m_MenuStripSymbol;
                m_listViewSymbol.LabelEdit = true;
                m_doubleClickAction = DoubleClickAction.None;

                // This check mark matches the LargeIcon view set on the symbol list just below.
                m_toolStripMenuItemLarge.Checked = true;
                m_textBoxSymbolSearch.Enabled = true;

                //用于显示所选过的树节点的FullPath
                m_listTreeNodeHistory = new List<string>();

                //默认设置为图标模式。
                m_listViewSymbol.Alignment = ListViewAlignment.Top;
                m_listViewSymbol.View = View.LargeIcon;
                m_listViewSymbol.SystemSymbolShown = false;
                // Set to true only when the runtime instance is a SymbolControl. For any other
                // instance of this control it is false.
                m_listViewSymbol.IsSymbolSelector = this is SymbolControl;

                m_listViewSymbol.SymbolIDChanged += this.m_listViewSymbol_SymbolIDChanged;
                m_listViewSymbol.SelectedIndexChanged += new EventHandler(this.m_listViewSymbol_SelectedIndexChanged);

                //将需要lisview自己创建的item同listview父类中的listview表示符号的字段设为同一个list
                m_virtualItems = m_listViewSymbol.m_listViewItems;

                m_treeImageList.Images.Add(SuperMap.UI.Properties.ControlsResources.Image_Resources_Normal);
                m_treeViewSymbolGroup.ImageList = m_treeImageList;
                // The base tree row height of 17 and the image sizes are passed through the
                // high-DPI helpers, so they grow with the display scale.
                m_treeViewSymbolGroup.ItemHeight = ObjectsToolkit.GetHighDPIValue(17);
                m_treeViewSymbolGroup.ImageList.ImageSize = ObjectsToolkit.GetHighDPISize(m_treeViewSymbolGroup.ImageList.ImageSize);
                m_treeViewSymbolGroup.LabelEdit = true;
                toolStripFile.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStripFile.ImageScalingSize);
                //用于显示搜索结果的listview初始化设置
                m_imageList = new ImageList();
                // Square images of DETAIL_IMAGE_SIZE at 24-bit colour. The same ImageList serves
                // as both the large and small image list of the search list.
                m_imageList.ImageSize = new Size(SymbolListView.DETAIL_IMAGE_SIZE, SymbolListView.DETAIL_IMAGE_SIZE);
                m_imageList.ColorDepth = ColorDepth.Depth24Bit;

                //写成代码
                m_searchedSymbolListView = new ListView();

                m_searchedSymbolListView.Alignment = ListViewAlignment.Top;
                // Column widths are Name 200 pixels, Symbol ID 100 pixels and owning group 100
                // pixels. This matches the Details view set below.
                m_searchedSymbolListView.Columns.Add(SuperMap.UI.Properties.StringResources.String_Name, 200, HorizontalAlignment.Left);
                m_searchedSymbolListView.Columns.Add(SuperMap.UI.Properties.StringResources.String_SymbolID, 100, HorizontalAlignment.Left);
                m_searchedSymbolListView.Columns.Add(SuperMap.UI.Properties.StringResources.String_BelongToSymbolGroup, 100, HorizontalAlignment.Left);

                m_searchedSymbolListView.ContextMenuStrip = this.m_MenuStripSymbol;
                m_searchedSymbolListView.Dock = DockStyle.Fill;
                m_searchedSymbolListView.FullRowSelect = true;
                m_searchedSymbolListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                m_searchedSymbolListView.HideSelection = false;
                m_searchedSymbolListView.LabelEdit = true;
                m_searchedSymbolListView.LargeImageList = this.m_imageList;
                m_searchedSymbolListView.MultiSelect = true;
                m_searchedSymbolListView.ShowItemToolTips = true;
                m_searchedSymbolListView.SmallImageList = this.m_imageList;
                m_searchedSymbolListView.UseCompatibleStateImageBehavior = false;
                m_searchedSymbolListView.View = View.Details;
                // In virtual mode the ListView does not store items. It asks the
                // RetrieveVirtualItem handler for each index it needs, so its VirtualListSize must
                // not exceed the number of items that handler can supply.
                m_searchedSymbolListView.VirtualMode = true;
                this.m_searchedSymbolListView.Visible = false;

                //事件初始化
                this.m_searchedSymbolListView.AfterLabelEdit += new LabelEditEventHandler(m_listViewSymbol_AfterLabelEdit);
                this.m_searchedSymbolListView.DoubleClick += new EventHandler(m_listViewSymbol_DoubleClick);
                this.m_searchedSymbolListView.GotFocus += new EventHandler(m_searchedSymbolListView_GotFocus);
                this.m_searchedSymbolListView.KeyDown += new KeyEventHandler(m_listViewSymbol_KeyDown);
                this.m_searchedSymbolListView.LostFocus += new EventHandler(m_searchedSymbolListView_LostFocus);
                this.m_searchedSymbolListView.MouseUp += new MouseEventHandler(m_searchedSymbolListView_MouseUp);
                this.m_searchedSymbolListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_searchedSymbolListView_RetrieveVirtualItem);
                this.m_searchedSymbolListView.SelectedIndexChanged += new EventHandler(m_searchedSymbolListView_SelectedIndexChanged);
                this.m_searchedSymbolListView.SelectedIndexChanged += new EventHandler(m_listViewSymbol_SelectedIndexChanged);
                this.m_searchedSymbolListView.VisibleChanged += new EventHandler(m_searchedSymbolListView_VisibleChanged);
                this.m_searchedSymbolListView.KeyDown +=new KeyEventHandler(m_searchedSymbolListView_KeyDown);
                m_searchedVirtualItems = new List<ListViewItem>();

                // These lifecycle handlers are attached to the control itself, not to a child
                // control.
                this.Disposed += new EventHandler(ControlSymbolPicker_Disposed);
                this.HandleCreated += new EventHandler(SymbolControl_HandleCreated);
                this.HandleDestroyed += new EventHandler(ControlSymbolPicker_HandleDestroyed);

                // The tree gets the full drag-and-drop chain: ItemDrag, DragEnter, DragOver,
                // DragLeave and DragDrop. It also gets label-edit, mouse-up and key handlers. The
                // symbol list only starts drags through its ItemDrag handler.
                this.m_treeViewSymbolGroup.ItemDrag += new ItemDragEventHandler(m_treeViewSymbolGroup_ItemDrag);
                this.m_treeViewSymbolGroup.DragLeave += new EventHandler(m_treeViewSymbolGroup_DragLeave);
                this.m_treeViewSymbolGroup.DragOver += new DragEventHandler(m_treeViewSymbolGroup_DragOver);
                this.m_treeViewSymbolGroup.DragEnter += new DragEventHandler(this.m_treeViewSymbolGroup_DragEnter);
                this.m_treeViewSymbolGroup.DragDrop += new DragEventHandler(m_treeViewSymbolGroup_DragDrop);
                this.m_treeViewSymbolGroup.AfterLabelEdit += new NodeLabelEditEventHandler(m_treeViewSymbolGroup_AfterLabelEdit);
                this.m_treeViewSymbolGroup.MouseUp += new MouseEventHandler(m_treeViewSymbolGroup_MouseUp);
                this.m_treeViewSymbolGroup.KeyDown += new KeyEventHandler(this.TreeView_KeyDown);
                this.m_listViewSymbol.ItemDrag += new ItemDragEventHandler(this.m_listViewSymbol_ItemDrag);

                this.m_symbolExternalLibrary.Enabled = false;
                this.m_symbolExternalLibrary.Visible = false;
                this.m_symbolExternalLibrary.LoadingExternalLibrary += new EventHandler(this.m_symbolExternalLibrary_LoadingExternalLibrary);
                this.m_symbolExternalLibrary.SelectedLibraryChanged += new EventHandler(this.m_symbolExternalLibrary_SelectedLibraryChanged);
                m_symbolExternalLibrary.ImageScalingSize = ObjectsToolkit.GetHighDPISize(m_symbolExternalLibrary.ImageScalingSize);
                // The V6R export menu item is made visible only when the data environment reports
                // a Unicode build. Otherwise it keeps its designer visibility.
                if (SuperMap.Data.Environment.IsUnicodeVersion)
                {
                    this.m_toolBarMenuItemExportLibFileV6R.Visible = true;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        #region 编辑符号

        /// <summary>
        /// Opens the builder in Edit mode for the current SymbolType. Any exception is reported
        /// through TraceMessage and not rethrown, so callers never see a failure.
        /// </summary>
        internal void EditSelectedSymbol()
        {
            try
            {
                ShowSymbolBuilder(EditAction.Edit, this.SymbolType, false);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Maps the current type to its 2D builder type: Marker or Marker3D opens Marker, PipeNode
        /// opens PipeNode, Line, Line3D or RibbonTrail open Line, and Fill or Fill3D open Fill. Any
        /// other type, such as SolidSymbolFill, matches no case and opens nothing. There is no try
        /// block here, so exceptions reach the caller.
        /// </summary>
        internal void AddSymbol()
        {
            switch (this.SymbolType)
            {
                case SymbolType.Marker:
                case SymbolType.Marker3D:
                    ShowSymbolBuilder(EditAction.New, SymbolType.Marker, false);
                    break;
                case SymbolType.PipeNode:
                    ShowSymbolBuilder(EditAction.New, SymbolType.PipeNode, false);
                    break;
                case SymbolType.Line:
                case SymbolType.Line3D:
                case SymbolType.RibbonTrail:
                    ShowSymbolBuilder(EditAction.New, SymbolType.Line, false);
                    break;
                case SymbolType.Fill:
                case SymbolType.Fill3D:
                    ShowSymbolBuilder(EditAction.New, SymbolType.Fill, false);
                    break;
            }
        }

        /// <summary>
        /// Mirrors AddSymbol but maps to the 3D counterpart. For example, a current type of Line or
        /// RibbonTrail opens Line3D, and Fill opens Fill3D. PipeNode stays PipeNode. Types with no
        /// case open nothing.
        /// </summary>
        internal void AddSymbol3D()
        {
            try
            {
                switch (this.SymbolType)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                        ShowSymbolBuilder(EditAction.New, SymbolType.Marker3D, false);
                        break;
                    case SymbolType.PipeNode:
                        ShowSymbolBuilder(EditAction.New, SymbolType.PipeNode, false);
                        break;
                    case SymbolType.Line:
                    case SymbolType.Line3D:
                    case SymbolType.RibbonTrail:
                        ShowSymbolBuilder(EditAction.New, SymbolType.Line3D, false);
                        break;
                    case SymbolType.Fill:
                    case SymbolType.Fill3D:
                        ShowSymbolBuilder(EditAction.New, SymbolType.Fill3D, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// These three always open the builder for one fixed type, whatever SymbolType currently
        /// is.
        /// </summary>
        internal void AddRibbonTrail()
        {
            ShowSymbolBuilder(EditAction.New, SymbolType.RibbonTrail, false);
        }

        internal void AddPipeNode()
        {
            ShowSymbolBuilder(EditAction.New, SymbolType.PipeNode, false);
        }

        internal void AddSolidSymbolFill()
        {
            ShowSymbolBuilder(EditAction.New, SymbolType.SolidSymbolFill, false);
        }
        #endregion

        /// <summary>
        /// Prefers the node stored in m_treeNodeCurSel and falls back to the tree's selected node.
        /// If both are null, the list is left as it is.
        /// </summary>
        internal void RefreshSymbolListPanel()
        {
            TreeNode selectNode = this.m_treeNodeCurSel;

            //为搜素问题修正，如果当前树节点为空，则对当前tree的selectedNode进行重新赋值
            if (selectNode == null)
            {
                selectNode = m_treeViewSymbolGroup.SelectedNode;
            }

            if (selectNode != null)
            {
                // The filter is cleared before the group is assigned, so the new group shows all
                // of its symbols. If the node's Tag is not a SymbolGroup, the as-cast hands the
                // list null.
                this.m_listViewSymbol.Filter = string.Empty;
                this.m_listViewSymbol.SymbolGroup = selectNode.Tag as SymbolGroup;
            }
        }

        /// <summary>
        /// Copies the tree's selected node into m_treeNodeCurSel and then records it. This expects
        /// a selected node to exist: when m_bRebuildHistoryItems is false, the node's FullPath is
        /// read.
        /// </summary>
        internal void MakeFirstHestoryRecord()
        {
            this.m_treeNodeCurSel = this.m_treeViewSymbolGroup.SelectedNode;
            if (m_bRebuildHistoryItems || !this.m_listTreeNodeHistory.Contains(this.m_treeNodeCurSel.FullPath))
            {
                this.SetTreeNodeHistory(this.m_treeNodeCurSel);
            }
        }

        /// <summary>
        /// Only passes the ID to the list view's OriginSelID. This method selects no item itself.
        /// </summary>
        internal void SetSelectedID(int id)
        {
            this.m_listViewSymbol.OriginSelID = id;
        }

        /// <summary>
        /// Returns true when at least one symbol is selected and the first selected ID is above the
        /// system ID limit for the current type family. Only the first ID is tested. For example,
        /// with a Line type, SystemSymbolLineMaxID + 1 gives true and SystemSymbolLineMaxID gives
        /// false. Types outside the three families, such as SolidSymbolFill, give false. An
        /// exception is reported and gives false.
        /// </summary>
        private bool MutliSymbolsSelectState()
        {
            bool mutliSymbolsSelectState = false;
            try
            {
                // The length test comes first, so the short-circuit && guards the read of index 0
                // on an empty selection.
                mutliSymbolsSelectState = (this.SelectedSymbolIDs.Length > 0)
                    && (((this.SymbolType == SymbolType.Marker || this.SymbolType == SymbolType.Marker3D || this.SymbolType == SymbolType.PipeNode)
                    && this.SelectedSymbolIDs[0] > SymbolLibrary.SystemSymbolMarkerMaxID)
                    || ((this.SymbolType == SymbolType.Line || this.SymbolType == SymbolType.Line3D || this.SymbolType == SymbolType.RibbonTrail)
                    && this.SelectedSymbolIDs[0] > SymbolLibrary.SystemSymbolLineMaxID)
                    || ((this.SymbolType == SymbolType.Fill || this.SymbolType == SymbolType.Fill3D)
                    && this.SelectedSymbolIDs[0] > SymbolLibrary.SystemSymbolFillMaxID));

            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return mutliSymbolsSelectState;
        }

        /// <summary>
        /// Adds the rule that exactly one symbol is selected. Two selected user symbols give false
        /// here but true from MutliSymbolsSelectState.
        /// </summary>
        private bool SingleSymbolSelectState()
        {
            return ((this.SelectedSymbolIDs.Length == 1) && MutliSymbolsSelectState());
        }

        internal bool CheckSelectedSymbolIsEditable()
        {
            // Starts from the single-user-symbol rule. For markers it then also rules out Mix and
            // SVG marker types. Line, fill and pipe types are editable whenever that single-symbol
            // rule holds. If the symbol is not found as a marker, GetSymbolMarkerType returns
            // Null, which still counts as editable.
            bool isEditable = SingleSymbolSelectState();
            if (isEditable)
            {
                switch (this.SymbolType)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                        SymbolMarkerType symbolMarkerType = GetSymbolMarkerType();
                        isEditable = symbolMarkerType != SymbolMarkerType.Mix && symbolMarkerType != SymbolMarkerType.SVG;
                        break;
                }
            }
            return isEditable;
        }

        /// <summary>
        /// 导出到SVG符号的条件：选择一个单一的矢量符号
        /// </summary>
        /// <returns></returns>
        internal bool CheckSelectedSymbolIsExportSVG()
        {
            // Only the plain Marker type can pass, not Marker3D. The single selected symbol must
            // also resolve to a Vector marker. Every other type returns false, even when the
            // single-symbol rule holds.
            bool isEditable = SingleSymbolSelectState();
            if (isEditable)
            {
                switch (this.SymbolType)
                {
                    case SymbolType.Marker:
                        SymbolMarkerType symbolMarkerType = GetSymbolMarkerType();
                        isEditable = symbolMarkerType == SymbolMarkerType.Vector;
                        break;
                    default:
                        isEditable = false;
                        break;
                }
            }
            return isEditable;
        }

        private SymbolMarkerType GetSymbolMarkerType()
        {
            // The as-cast gives null when the ID is missing or the symbol is not a marker. Both
            // cases are reported as SymbolMarkerType.Null.
            SymbolMarker markerSymbol = SymbolLibrary.FindSymbol(this.SymboID) as SymbolMarker;
            return markerSymbol == null ? SymbolMarkerType.Null : ObjectsToolkit.GetSymbolMarkerType(markerSymbol);
        }

        private bool IsSymbolLine3D()
        {
            // Returns false unless the current ID resolves to a SymbolLine whose IsLine3D returns
            // true.
            bool result = false;
            SymbolLine lineSymbol = SymbolLibrary.FindSymbol(this.SymboID) as SymbolLine;
            if (lineSymbol != null)
            {
                result = lineSymbol.IsLine3D();
            }
            return result;
        }

        /// <summary>
        /// Unlike the edit checks, this allows more than one selected user symbol. For marker types
        /// it also inspects the symbol at SymboID. The button is disabled only when that symbol
        /// exists and is a Mix marker. Other types use the result of MutliSymbolsSelectState
        /// unchanged. Derived classes can override this rule.
        /// </summary>
        internal virtual bool ButtonOKIsEnable()
        {
            bool enable = MutliSymbolsSelectState();
            if (enable)
            {
                switch (SymbolType)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                        SymbolMarker symbol = SymbolLibrary.FindSymbol(SymboID) as SymbolMarker;
                        SymbolMarkerType smarkerType = ObjectsToolkit.GetSymbolMarkerType(symbol);
                        enable = symbol == null || smarkerType != SymbolMarkerType.Mix;
                        break;
                }
            }

            return enable;
        }
    }
}
