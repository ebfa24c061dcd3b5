/*
 * Hosts a marker-editing user control that wraps a MarkerEditField and its MapControl with tool
 * strips, a context menu and a keyboard timer. The constructor builds the designer controls first.
 * It then creates the style objects, the regular-polygon form and a MapMeasure bound to the edit
 * field's MapControl, and only after that wires the map, edit-layer, menu and timer events through
 * RegesterEvents. Marker size changes flow through the MarkerSize property, which pushes each new
 * value to the edit field's ruler and redraws the map. Double-clicking the map in SelectPlus mode
 * with a selection opens the property form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.UI
{
    /// <summary>
    ///  标绘图元编辑控件。
    /// </summary>
    internal partial class MarkerEditor : UserControl
    {
        #region 属性域

        private ToolStrip toolStripEdit;
        private ToolStrip toolStripMapActions;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonSelect;
        private ToolStripButton toolStripButtonPan;
        private ToolStripButton toolStripButtonZoomIn;
        private MarkerEditField m_markerEditField;
        private ToolStripButton toolStripButtonLargeView;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonZoomFree;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripButton toolStripButtonEntirView;
        private ToolStripButton toolStripButtonRefresh;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripButton toolStripButtonCut;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonPaste;
        private ToolStripButton toolStripButtonRedo;
        private ToolStripButton toolStripButtonUndo;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonOrigin;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButtonLineConvertToRegion;
        private ToolStripButton toolStripButtonRegionConvertToLine;
        private ToolStripButton toolStripButtonVertexAdd;
        private ToolStripButton toolStripButtonVertexEdit;
        private ToolStripButton toolStripButtonSnapable;
        private ToolStripButton toolStripButtonSnapSetting;
        private ContextMenuStrip m_contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemCut;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItemAlign;
        private ToolStripMenuItem toolStripMenuItemSame;
        private ToolStripMenuItem toolStripMenuItemSpace;
        private ToolStripMenuItem toolStripMenuItemAlignLeft;
        private ToolStripMenuItem toolStripMenuItemAlignVMiddle;
        private ToolStripMenuItem toolStripMenuItemAlignRight;
        private ToolStripMenuItem toolStripMenuItemAlignUp;
        private ToolStripMenuItem toolStripMenuItemAlignHMiddle;
        private ToolStripMenuItem toolStripMenuItemAlignBottom;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItemHCenter;
        private ToolStripMenuItem toolStripMenuItemVCenter;
        private ToolStripMenuItem toolStripMenuItemBothCenter;
        private ToolStripMenuItem toolStripMenuItemCenters;
        private ToolStripMenuItem toolStripMenuItemSameWidth;
        private ToolStripMenuItem toolStripMenuItemSameHeight;
        private ToolStripMenuItem toolStripMenuItemSameBoth;
        private ToolStripMenuItem toolStripMenuItemHSpace;
        private ToolStripMenuItem toolStripMenuItemVSpace;
        private ToolStripMenuItem toolStripMenuItemSpaceSame;
        private ToolStripMenuItem toolStripMenuItemRotate;
        private ToolStripMenuItem toolStripMenuItemRotate15;
        private ToolStripMenuItem toolStripMenuItemTransform;
        private ToolStripMenuItem toolStripMenuItemRotate30;
        private ToolStripMenuItem toolStripMenuItemRotate45;
        private ToolStripMenuItem toolStripMenuItemRotate60;
        private ToolStripMenuItem toolStripMenuItemRotate90;
        private ToolStripMenuItem toolStripMenuItemRotate180;
        private ToolStripMenuItem toolStripMenuItemTransformHorizontal;
        private ToolStripMenuItem toolStripMenuItemTransformVertical;
        private ToolStripMenuItem toolStripMenuItemMirror;
        private ToolStripMenuItem toolStripMenuItemSpiltLine;
        private ToolStripMenuItem toolStripMenuItemClipRegion;
        private ToolStripMenuItem toolStripMenuItemCombineRegions;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItemAnticlockwise;
        private ToolStripTextBox toolStripTextBoxCustomRotateAngle;
        private ToolStripButton toolStripButtonSplit;
        private ToolStripMenuItem toolStripMenuItemUndo;
        private ToolStripMenuItem toolStripMenuItemRedo;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButtonFill;
        private ToolStripButton toolStripButtonClip;
        private ToolStripButton toolStripButtonGridImageSetting;
        private ToolStripMenuItem toolStripMenuItemProperty;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStrip toolStripCreatingActions;
        private ToolStripButton toolStripButtonCreatePoint;
        private ToolStripButton toolStripButtonCreatePolyline;
        private ToolStripButton toolStripButtonCreateArc3P;
        private ToolStripButton toolStripButtonCreateCircle;
        private ToolStripButton toolStripButtonCreateEllipse;
        private ToolStripButton toolStripButtonCreateParallelogram;
        private ToolStripButton toolStripButtonCreatePolygon;
        private ToolStripButton toolStripButtonCreateRectangle;
        private ToolStripButton toolStripButtonCreateRoundRectangle;
        private ToolStripButton toolStripButtonCreateText;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton toolStripButtonTrigon;
        private ToolStripButton toolStripButtonSquare;
        private ToolStripButton toolStripButtonPentagram;
        private ToolStripButton toolStripButtonHexagram;
        private ToolStripButton toolStripButtonAdvanced;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton m_toolStripButtonLineStyle;
        private ToolStripButton m_toolStripButtonFillStyle;
        private ToolStripButton m_toolStripButtonTextStyle;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator15;

        /// <summary>
        /// Ticks every 50 milliseconds once the constructor sets its interval, and each tick goes
        /// to m_keyBoardTimer_Tick, which RegesterEvents attaches.
        /// </summary>
        private Timer m_keyBoardTimer;
        private ToolStripMenuItem toolStripMenuItemCombine;
        private ToolStripMenuItem toolStripMenuItemSeparate;
        private ToolStripButton toolStripButtonRulerUnit;
        private ToolStripButton toolStripButtonVertexBreak;
        private ToolStripMenuItem m_toolStripMenuItemDraw;
        private ToolStripSeparator m_toolStripSeparatorDraw;

        /// <summary>
        /// 几何对象被添加。
        /// </summary>
        public event GeometryEventHandler GeometryAdded;
        /// <summary>
        /// 几何对象被删除。
        /// </summary>
        public event GeometryEventHandler GeometryDeleted;
        /// <summary>
        /// 几何对象被修改。
        /// </summary>
        public event GeometryEventHandler GeometryModified;
        /// <summary>
        /// 几何对象选择状态发生改变。
        /// </summary>
        public event GeometrySelectChangedEventHandler GeometrySelectChanged;
        /// <summary>
        /// 撤销完成时触发。
        /// </summary>
        public event UndoneEventHandler Undone;
        /// <summary>
        /// 重做完成时触发。
        /// </summary>
        public event RedoneEventHandler Redone;
        /// <summary>
        /// 原点输入时触发。
        /// </summary>
        public event PointInputEventHandler OriginInputed;
        /// <summary>
        /// 对多个标绘图元进行删除操作时，触发。
        /// </summary>
        public event MultiDeletedEventHandler MultiDeleted;
        /// <summary>
        /// 几何对象的属性发生改变时发生
        /// </summary>
        public event EventHandler PropertyChanged;
        /// <summary>
        /// 几何对象转换完成时发生
        /// </summary>
        public event EventHandler GeometryConverted;
        /// <summary>
        /// 网格标签单位发生改变时发生
        /// </summary>
        public event EventHandler RulerUnitChanged;

        /// <summary>
        /// Backs the read-only MultiDeleting property, so outside code can check whether a
        /// multi-element delete is under way; it starts false.
        /// </summary>
        private bool m_multiDeleting;
        /// <summary>
        /// Created empty in the constructor and handed out by reference through
        /// UnvisibleGeometryIDs, so callers that add or remove IDs change this editor's own list.
        /// </summary>
        private List<int> m_unvisibleGeometryIDs;
        /// <summary>
        /// The constructor sets this straight from UIBase.SymbolMarker.MAP_VIEWBOUNDS. Later
        /// changes should go through MarkerSize so that the ruler and map are refreshed.
        /// </summary>
        private int m_markerSize;       //标绘图元的大小，单位为千分之放大比率。
        private bool m_useMarkerSizeRuler; //是否在需要时使用可伸缩标尺。可伸缩的标尺会根据用户的操作动态移动刻度
        private int m_processingIndex = -1;//当前正在处理的标绘图元，由于存在多个图元，且绘制流程会触发Deleting事件，故需记录下当前正在处理的图元，以避免重复处理
        private int m_deletingIndex = -1;//即将被删除的图元
        /// <summary>
        /// Initialised inline, unlike the other lists here, so it is never null, even before the
        /// constructor body runs.
        /// </summary>
        private List<int> deletingIndexes = new List<int>();
        private bool _drawingText;
        private List<int> _listGeoArcID;
        private SymbolTextForm textForm;
        /// <summary>
        /// A single instance is created in the constructor with a CenterParent start position.
        /// </summary>
        private RegularPolygonForm _polygonForm;
        private readonly string lineName = "FormatRegion";//格式刷线对象名称
        private bool _needMenuStripShow = true;//右键菜单是否可以弹出,默认可以
        private Resources m_resources;
        private bool _largeView;//放大显示状态
        private Control _preParent;//放大前的父亲节点
        private Rectangle _size;//放大前的大小
        private Size _mapControlSize;//mapControl控件的大小
        private bool _isSetOrigin;//是否设置完成原点
        private string _imageName = string.Empty;//智能网格导入的图片文件名
        private GridImageSettingForm.ImageSizeMode _imageSizeMode;
        private bool _isContextMenuStripClose;//右键菜单是否关闭
        private bool _gridLayerIsSnapable = true;//在标绘阶段，网格图层是否可吸附


        /// <summary>
        /// Starts false while _rotationBase holds Point2D.Empty. Check this flag, not the point, to
        /// know whether a rotation base has been set.
        /// </summary>
        private bool _useRotationBase;//是否设置了任意旋转的基点
        private Point2D _rotationBase = Point2D.Empty;//任意旋转基点


        /// <summary>
        /// Bound to the edit field's MapControl in the constructor. RegesterEvents routes that
        /// MapControl's Tracked event to m_mapMeasure_Tracked.
        /// </summary>
        private MapMeasure m_mapMeasure;            //用于量算的控件
        /// <summary>
        /// Starts empty. The SymbolMarkerStrokes setter replaces its whole contents.
        /// </summary>
        private List<SymbolMarkerStroke> m_symbolMarkerStrokes;         //标绘图元线种样式
        /// <summary>
        /// The constructor creates a default stroke style and a default text style before any user
        /// choice is applied.
        /// </summary>
        private SymbolMarkerStrokeStyle m_strokeStyle;  //标绘图元样式
        private SymbolMarkerTextStyle m_textStyle;      //标绘图专题图元文字样式
        private ActionMode m_actionMode;
        /// <summary>
        /// Set to null in the constructor, so no create button counts as previously used at start.
        /// </summary>
        private ToolStripButton m_formerCreateToolStripButton;
        private IContainer components;

        /// <summary>
        /// 是否正在对多个标绘图元进行删除。
        /// </summary>
        public bool MultiDeleting
        {
            get
            {
                return m_multiDeleting;
            }
        }

        /// <summary>
        /// 不可见的几何对象的 ID 集合。
        /// </summary>
        public List<int> UnvisibleGeometryIDs
        {
            get
            {
                return m_unvisibleGeometryIDs;
            }
        }

        /// <summary>
        /// 标绘图元编辑模型。
        /// </summary>
        public MarkerEditField MarkerEditField
        {
            get
            {
                return m_markerEditField;
            }
        }
        /// <summary>
        /// 线型风格。在没有选中任何点时有效。
        /// </summary>
        public SymbolMarkerStroke[] SymbolMarkerStrokes
        {
            // Clears first, so assigning null or an empty array leaves no strokes. Null entries
            // inside the array are skipped; for example, {a, null, b} stores a and b.
            set
            {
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
            }
            // List.ToArray returns a new array, so replacing slots in the result does not change
            // the stored strokes.
            get
            {
                return m_symbolMarkerStrokes.ToArray();
            }
        }

        /// <summary>
        /// 标绘图元的大小，单位为千分之。
        /// </summary>
        public int MarkerSize
        {
            get
            {
                return m_markerSize;
            }
            // Stores the value, passes it to the edit field's RefreshRuler, then redraws the map.
            // No bounds are applied here, so any integer reaches the ruler.
            set
            {
                m_markerSize = value;
                m_markerEditField.RefreshRuler(m_markerSize);
                m_markerEditField.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 是否在需要时使用可伸缩标尺，可伸缩的标尺会根据用户的操作动态移动刻度。
        /// </summary>
        public bool UseMarkerSizeRuler
        {
            get
            {
                return m_useMarkerSizeRuler;
            }
            // When enabling, MarkerSize is assigned its own value, which reruns the ruler refresh
            // and map redraw without changing the size. When disabling, the size is forced to 100.
            // Example: with a size of 250, setting false gives 100, and setting true again keeps
            // 100 rather than restoring 250.
            set
            {
                m_useMarkerSizeRuler = value;
                MarkerSize = m_useMarkerSizeRuler ? MarkerSize : 100;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        public MarkerEditor()
            : base()
        {
            // Runs before Initialize and the rest of the body, because later lines read controls
            // such as m_markerEditField and the tool strips.
            InitializeComponent();
            Initialize();
            m_formerCreateToolStripButton = null;
            m_strokeStyle = new SymbolMarkerStrokeStyle();
            m_textStyle = new SymbolMarkerTextStyle();

            m_symbolMarkerStrokes = new List<SymbolMarkerStroke>();
            _polygonForm = new RegularPolygonForm();
            _polygonForm.StartPosition = FormStartPosition.CenterParent;

            // Needs m_markerEditField already in place; measuring happens on the same MapControl
            // the editor draws on.
            m_mapMeasure = new MapMeasure(m_markerEditField.MapControl);

            m_unvisibleGeometryIDs = new List<int>();

            _listGeoArcID = new List<int>();
            // 50 milliseconds between keyboard timer ticks.
            m_keyBoardTimer.Interval = 50;
            
            // Called once here. Because += adds handlers rather than replacing them, a second call
            // would run each handler twice per event.
            RegesterEvents();

            // The draw menu entry starts hidden.
            SetToolStripMenuItemDrawVisible(false);
            // UserPaint makes the control paint itself rather than leaving that to the operating
            // system.
            this.SetStyle(ControlStyles.UserPaint, true);

            //注册撤销与重复的判断方法

            SetUndoAndRedoEnable();

            // Assigned to the fields directly, not through UseMarkerSizeRuler and MarkerSize, so
            // no ruler refresh or map redraw happens during construction.
            m_useMarkerSizeRuler = false;
            this.m_markerSize = UIBase.SymbolMarker.MAP_VIEWBOUNDS;

            // Scales each strip's image size for high-DPI displays through
            // ObjectsToolkit.GetHighDPISize; the same call is repeated for all three strips.
            toolStripMapActions.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStripMapActions.ImageScalingSize);
            toolStripCreatingActions.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStripCreatingActions.ImageScalingSize);
			toolStripEdit.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStripEdit.ImageScalingSize);
            // With AutoSize off, the edit strip keeps its set size instead of resizing to fit its
            // items.
            toolStripEdit.AutoSize = false;
        }
        #endregion

        #region 公共函数

        /// <summary>
        /// Only shows or hides the large-view button; it leaves _largeView and the current layout
        /// untouched.
        /// </summary>
        internal void SetLargeViewVisible(bool visible)
        {
            toolStripButtonLargeView.Visible = visible;
        }
        #endregion

        #region

        /// <summary>
        /// Attaches the keyboard timer, measuring, MapControl, edit-layer, context-menu and
        /// rotate-submenu handlers. It relies on m_markerEditField, its MapControl and its
        /// MarkerEditorModel already existing.
        /// </summary>
        private void RegesterEvents()
        {

            //键盘事件
            this.m_keyBoardTimer.Tick += new EventHandler(m_keyBoardTimer_Tick);

            //量算事件            
            this.m_markerEditField.MapControl.Tracked += new TrackedEventHandler(m_mapMeasure_Tracked);

            //MapControl事件
            this.m_markerEditField.MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
            this.m_markerEditField.MapControl.GeometryDeleted += new GeometryEventHandler(MapControl_GeometryDeleted);
            this.m_markerEditField.MapControl.GeometryDeleting += new GeometryEventHandler(MapControl_GeometryDeleting);
            this.m_markerEditField.MapControl.GeometryModified += new GeometryEventHandler(MapControl_GeometryModified);
            //撤销和重复的事件
            this.m_markerEditField.MapControl.Redone += new RedoneEventHandler(MapControl_Redone);
            this.m_markerEditField.MapControl.Undone += new UndoneEventHandler(MapControl_Undone);
            this.m_markerEditField.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
            this.m_markerEditField.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
            this.m_markerEditField.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);
            m_markerEditField.MapControl.MouseDoubleClick += new MouseEventHandler(MapControl_MouseDoubleClick);
            this.m_markerEditField.MapControl.GeometriesDeleting += new EventHandler(MapControl_GeometriesDeleting);
            m_markerEditField.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
            m_markerEditField.MapControl.EditHandleBegin += new EditHandleEventHandler(MapControl_EditHandleBegin);
            m_markerEditField.MapControl.EditHandleFinish += new EditHandleEventHandler(MapControl_EditHandleFinish);
            //几何对象绘制的事件
            this.m_markerEditField.MarkerEditorModel.EditLayer.ElementDrawing += new ElementDrawingEventHandler(EditLayer_ElementDrawing); ;


            //菜单事件
            this.m_contextMenuStrip.Opening += new CancelEventHandler(m_contextMenuStrip_Opening);
            this.m_contextMenuStrip.Closing += new ToolStripDropDownClosingEventHandler(m_contextMenuStrip_Closing);


            // Handled at the submenu level, so one handler receives a click on any item in the
            // rotate dropdown and must tell the items apart itself.
            this.toolStripMenuItemRotate.DropDownItemClicked += new ToolStripItemClickedEventHandler(toolStripMenuItemRotate_DropDownItemClicked);
        }

        private void MapControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the property form only when at least one element is selected and the current
            // action is SelectPlus. In any other action, or with an empty selection, a
            // double-click does nothing here.
            if (this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count > 0
                     && m_markerEditField.MapControl.Action == Action.SelectPlus)
            {
                ShowPropertySettingForm();
            }

        }


        #endregion

    }
}
