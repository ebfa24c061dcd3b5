/*
 * Lets a user choose or build the marker symbol that a 3D line symbol base points to, combining a
 * virtual list of candidate markers, an interactive marker editor and a stroke setting panel.
 * Setting SymbolLineBase loads the marker whose ID equals its Code from the inline marker library
 * of Resources into the editor, so Resources must already be set for that lookup to happen. On
 * Load the list is filled with three generated shapes, followed by every marker found in the
 * library's groups. Double-clicking an entry hands a copy to the editor. When the editor adds or
 * edits a symbol, that symbol's ID is written back to Code and PropertyChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
using WinFormsView = System.Windows.Forms.View;

namespace SuperMap.UI
{
    internal class SymbolLine3DMarkerSelect : UserControl
    {
        #region Event

        /// <summary>
        /// Backing delegate for PropertyChanged; the explicit add/remove accessors combine handlers
        /// into it, and OnPropertyChanged invokes it.
        /// </summary>
        private EventHandler m_propertyChanged;

        /// <summary>
        /// 当前属性改变时引发
        /// </summary>
        public event EventHandler PropertyChanged
        {
            add
            {
                m_propertyChanged = (EventHandler)EventHandler.Combine(m_propertyChanged, value);
            }
            remove
            {
                m_propertyChanged = (EventHandler)EventHandler.Remove(m_propertyChanged, value);
            }
        }

        #endregion Event

        #region Fields

        /// <summary>
        /// Line symbol being configured; its Code holds the ID of the chosen marker in the inline
        /// marker library, with 0 or less meaning none.
        /// </summary>
        private SymbolLineBase m_symbolLineBase;

        /// <summary>
        /// Everything shown in the list view: the generated default shapes first, then library
        /// markers, which are either the library's own objects or copies.
        /// </summary>
        private List<Symbol> m_symbols;

        /// <summary>
        /// Copies made by GetSymbols for markers whose IDs are in UsedIDs; only these are disposed
        /// in Dispose.
        /// </summary>
        private List<SymbolMarker> m_needDisposeSymbols;

        /// <summary>
        /// IDs that cause GetSymbols to list a copy instead of the library object; the setter
        /// ignores null, so this list is never null after construction.
        /// </summary>
        private List<int> m_usedIDs;

        private IContainer components;

        private Panel m_panelEditor;

        private Panel m_panelSetting;

        private SymbolLine3DMarkerEdit m_symbolLine3DMarkerEdit;

        private SymbolLine3DMarkerStrokeSetting m_MarkerStrokeSetting;

        private SymbolMarkerListView m_symbolMarker3DListView;

        private GroupBox m_groupBoxEditField;

        private GroupBox m_groupBoxSymbolList;

        #endregion Fields

        #region Properties

        /// <summary>
        /// 获取或设置用户资源类库
        /// </summary>
        public Resources Resources
        {
            // Resources is held by the editor rather than by this control, so it is only reachable
            // once InitializeComponent has created the editor.
            get
            {
                return m_symbolLine3DMarkerEdit.Resources;
            }
            set
            {
                m_symbolLine3DMarkerEdit.Resources = value;
            }
        }

        /// <summary>
        /// 获取或设置已存在的符号 ID
        /// </summary>
        public List<int> UsedIDs
        {
            get
            {
                return m_usedIDs;
            }
            set
            {
                if (value != null)
                {
                    m_usedIDs = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置线型符号基础对象。
        /// </summary>
        public SymbolLineBase SymbolLineBase
        {
            get
            {
                return m_symbolLineBase;
            }

            // Assigning the line base immediately reloads the editor and stroke panel through
            // Reset, so set Resources before this property.
            set
            {
                m_symbolLineBase = value;
                Reset();
            }
        }

        #endregion Properties

        #region DefaultGile

        /// <summary>
        /// 地图全幅显示
        /// </summary>
        internal void MapViewEntire()
        {
            m_symbolLine3DMarkerEdit.MapViewEntire();
        }
        #endregion DefaultGile

        #region SymbolMarker
        /// <summary>
        /// 获取当前编辑的编辑域的 SymbolMarker 对象是否合法
        /// </summary>
        internal bool GetSymbolMarkerValid()
        {
            // Keeps the editor's verdict, but when the edit field is valid and holds no marker or
            // an empty one, the line base's Code is reset to 0 so it refers to no marker.
            bool valid = m_symbolLine3DMarkerEdit.GetSymbolMarkerValid();
            if (valid)
            {
                if (m_symbolLine3DMarkerEdit.SymbolMarker == null || m_symbolLine3DMarkerEdit.SymbolMarker.Count == 0)
                {
                    m_symbolLineBase.Code = 0;
                }
            }

            return valid;
        }
        #endregion SymbolMarker

        /// <summary>
        /// 用于返回添加到符号库中的符号的 ID 的集合
        /// </summary>
        public List<int> AddedToLibraryIDs
        {
            get
            {
                return m_symbolLine3DMarkerEdit.AddedToLibraryIDs;
            }
        }

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first because InitializeListView adds the list to
        /// m_groupBoxSymbolList, and InitializeResources overwrites the placeholder group box texts
        /// set by the designer code.
        /// </summary>
        public SymbolLine3DMarkerSelect()
        {
            InitializeComponent();
            InitializeListView();
            InitializeResources();

            m_symbolLineBase = null;
            m_symbols = new List<Symbol>();
            m_needDisposeSymbols = new List<SymbolMarker>();
            m_usedIDs = new List<int>();

            // These subscriptions keep the line base's Code and the stroke panel in step with the
            // editor and relay changes outward through PropertyChanged.
            m_MarkerStrokeSetting.PropertyChanged += new EventHandler(m_MarkerStrokeSetting_PropertyChanged);
            m_symbolLine3DMarkerEdit.AfterSymbolAddToLibrary += new EventHandler(m_symbolLine3DMarkerEdit_AfterSymbolAddToLibrary);
            m_symbolLine3DMarkerEdit.AfterSymbolEdited += new EventHandler(m_symbolLine3DMarkerEdit_AfterSymbolEdited);
            m_symbolLine3DMarkerEdit.SymbolNameChanged += new EventHandler(m_symbolLine3DMarkerEdit_SymbolNameChanged);
            m_symbolLine3DMarkerEdit.SelectedMarkerStrokesChanged += new EventHandler(m_symbolLine3DMarkerEdit_SelectedMarkerStrokesChanged);
            this.Load += new EventHandler(SymbolLine3DMarkerSelect_Load);
        }

        /// <summary>
        /// 初始化SymbolMarkerListView
        /// </summary>
        private void InitializeListView()
        {
            m_symbolMarker3DListView = new SymbolMarkerListView();
            m_symbolMarker3DListView.Name = "m_symbolMarker3DListView";
            m_symbolMarker3DListView.TabIndex = 1;
            m_symbolMarker3DListView.ToolTipTextOfName = StringResources.String_LabelSectionName;
            m_symbolMarker3DListView.ToolTipTextOfNumber = StringResources.String_LabelSectionNumber;
            m_symbolMarker3DListView.View = WinFormsView.LargeIcon;
            m_symbolMarker3DListView.BringToFront();
            m_symbolMarker3DListView.UseCompatibleStateImageBehavior = false;
            // In virtual mode the list view asks for each item through RetrieveVirtualItem, so
            // that handler must be attached for items to appear.
            m_symbolMarker3DListView.VirtualMode = true;
            m_symbolMarker3DListView.HideSelection = false;
            m_symbolMarker3DListView.LabelEdit = true;
            m_groupBoxSymbolList.Controls.Add(m_symbolMarker3DListView);
            m_symbolMarker3DListView.Dock = DockStyle.Fill;
            m_symbolMarker3DListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_symbolMarker3DListView_RetrieveVirtualItem);
            m_symbolMarker3DListView.MouseDoubleClick += new MouseEventHandler(m_symbolMarker3DListView_MouseDoubleClick);
        }

        /// <summary>
        /// 初始化页面资源
        /// </summary>
        private void InitializeResources()
        {
            this.m_groupBoxEditField.Text = StringResources.String_InteractiveEditor;
            this.m_groupBoxSymbolList.Text = StringResources.String_SymbolMarkerList;
        }
        #endregion

        #region private method
        /// <summary>
        /// Loads the marker named by the line base's Code into the editor and shows its selected
        /// strokes. The lookup uses an as-cast, so an ID that belongs to a non-marker symbol leaves
        /// the editor empty. With no line base, a Code of 0 or less, or no Resources, the list
        /// selection, editor and stroke panel are all cleared.
        /// </summary>
        private void Reset()
        {
            if (m_symbolLineBase != null)
            {
                int code = m_symbolLineBase.Code;
                if (code > 0 && Resources != null)
                {
                    SymbolMarker marker = (Resources.LineLibrary.InlineMarkerLib.FindSymbol(code)) as SymbolMarker;
                    m_symbolLine3DMarkerEdit.SymbolMarker = marker;
                    m_MarkerStrokeSetting.Strokes = m_symbolLine3DMarkerEdit.SelectedMarkerStrokes;                    
                }
                else
                {
                    this.m_symbolMarker3DListView.SelectedIndices.Clear();
                    this.m_symbolLine3DMarkerEdit.SymbolMarker = null;
                    this.m_MarkerStrokeSetting.Strokes = null;
                }
            }
            else
            {
                this.m_symbolMarker3DListView.SelectedIndices.Clear();
                this.m_symbolLine3DMarkerEdit.SymbolMarker = null;
                this.m_MarkerStrokeSetting.Strokes = null;
            }
        }

        /// <summary>
        /// Builds the three default markers (triangle, circle, square) and appends them to
        /// m_symbols with consecutive IDs taken from the library's free range above nine.
        /// </summary>
        private void GetDefaultSymbols()
        {
            List<GeometryType> types = new List<GeometryType>();
            types.Add(GeometryType.GEOLINE);
            types.Add(GeometryType.GEOCIRCLE);
            types.Add(GeometryType.GEORECTANGLE);

            // The first ID comes from the library as available; each later shape advances past any
            // ID the library already contains, so, for example, if 10 is used for the first shape
            // and 11 exists, the second shape gets 12.
            int usedID = Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
            Geometry geometry = null;
            for (int i = 0; i < types.Count; i++)
            {
                geometry = GetGeometry(types[i]);
                if (geometry != null)
                {
                    // Geometry 转为  SymbolMarker
                    SymbolMarker marker = new SymbolMarker();
                    // Shapes are drawn in a 0 to 100 coordinate space; this ratio rescales their
                    // bounds into the marker's internal size before conversion. For example, a
                    // bound of 90 becomes 90 * scale.
                    double scale = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS;

                    Rectangle2D bounds = geometry.Bounds;
                    geometry.Resize(new Rectangle2D(bounds.Left * scale, bounds.Bottom * scale, bounds.Right * scale, bounds.Top * scale));

                    marker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                    if (Resources != null)
                    {
                        if (i > 0)
                        {
                            while (Resources.LineLibrary.InlineMarkerLib.Contains(usedID))
                            {
                                usedID++;
                            }
                        }
                        Symbol symbol = marker;
                        // The ID is assigned only on this in-memory marker; nothing here adds it
                        // to the library.
                        symbol.SetID(usedID, false);
                        symbol.Name = GetSymbolName(types[i]);

                        m_symbols.Add(symbol);
                        usedID++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a shape centred at (50, 50) for the given type, or returns null if the shape
        /// cannot be built. Polyline shapes are split into two-point segments in a GeoCompound, so
        /// n outline points give n - 1 parts; fewer than two points leave the compound empty and
        /// the result null, which makes GetDefaultSymbols skip that type.
        /// </summary>
        private Geometry GetGeometry(GeometryType type)
        {
            Geometry geometry = null;
            switch (type)
            {
                case GeometryType.GEOLINE:
                    //定义一个圆心,并求得内切半径为
                    Point2D centerPoint = new Point2D(50.0, 50.0);
                    double radiusInner = 40;
                    //根据几何点和对应半径定义上述一个圆.
                    GeoCircle cInner = new GeoCircle(centerPoint, radiusInner);
                    // 转化为line对象
                    GeoLine lineTemp = cInner.ConvertToLine(3);
                    // The radius-40 circle is converted with 3 as the ConvertToLine argument, and
                    // the result is rotated 90 degrees about the centre; this shape is later named
                    // with the equilateral triangle string.
                    lineTemp.Rotate(centerPoint, 90);

                    // 转为 GeoCompound 对象.
                    GeoCompound compoundTemp = new GeoCompound();
                    Point2Ds subPoint = lineTemp[0];
                    // 转为 Line 对象
                    for (int j = 1; j < subPoint.Count; j++)
                    {
                        Point2Ds point = new Point2Ds(new Point2D[] { subPoint[j - 1], subPoint[j] });
                        GeoLine line = new GeoLine(point);
                        compoundTemp.AddPart(line);
                    }

                    if (compoundTemp.PartCount > 0)
                    {
                        geometry = compoundTemp;
                    }
                    break;
                case GeometryType.GEOCIRCLE:
                    //定义一个圆心,并求得内切半径为
                    Point2D centerPoint1 = new Point2D(50.0, 50.0);
                    double radiusInner1 = 30;
                    //根据几何点和对应半径定义上述一个圆.
                    GeoCircle cInner1 = new GeoCircle(centerPoint1, radiusInner1);
                    // The circle (radius 30) stays a single converted line and is not split into
                    // segments.
                    geometry = ObjectsToolkit.ConvertToLine(cInner1);
                    break;
                case GeometryType.GEORECTANGLE:
                    //构造几何矩形,并求得内切半径.
                    Point2D centerPoint2 = new Point2D(50.0, 50.0);
                    double width = 50;
                    double rotate = 0;

                    // A square 50 wide and 50 high, unrotated, spanning 25 to 75 on both axes
                    // before scaling.
                    GeoRectangle rectangle = new GeoRectangle(centerPoint2, width, width, rotate);
                    GeoLine line1 = ObjectsToolkit.ConvertToLine(rectangle);

                    // 转为 GeoCompound 对象.
                    GeoCompound compound = new GeoCompound();
                    Point2Ds subPoint1 = line1[0];
                    // 转为 Line 对象
                    for (int j = 1; j < subPoint1.Count; j++)
                    {
                        Point2Ds point = new Point2Ds(new Point2D[] { subPoint1[j - 1], subPoint1[j] });
                        GeoLine line = new GeoLine(point);
                        compound.AddPart(line);
                    }

                    if (compound.PartCount > 0)
                    {
                        geometry = compound;
                    }

                    break;
            }

            // 设置 Geometry 的 Style
            if (geometry != null)
            {
                // Every generated shape gets the default style with a line width of 1 before it is
                // turned into a marker.
                geometry.Style = ObjectsToolkit.DefaultGeoStyle;
                geometry.Style.LineWidth = 1;
            }
            return geometry;
        }

        /// <summary>
        /// Maps each generated shape type to its localized display name; any other type yields an
        /// empty string.
        /// </summary>
        private string GetSymbolName(GeometryType type)
        {
            string name = string.Empty;

            switch (type)
            {
                case GeometryType.GEOLINE:
                    name = StringResources.String_SymbolFillMarkerModeBuildForm_CheckBoxEquilateralTriangle;
                    break;
                case GeometryType.GEOCIRCLE:
                    name = StringResources.String_GeoCircleName;
                    break;
                case GeometryType.GEORECTANGLE:
                    name = StringResources.String_SquareName;
                    break;

                default:
                    break;
            }
            return name;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Rebuilds the symbol list on every Load. The default shapes are added before the library
        /// scan, so they always lead the list. If Resources is null, SymbolList is not reassigned,
        /// but the list is still refreshed.
        /// </summary>
        private void SymbolLine3DMarkerSelect_Load(object sender, EventArgs e)
        {
            m_symbols.Clear();
            m_needDisposeSymbols.Clear();
            if (Resources != null)
            {
                GetDefaultSymbols();
                GetSymbols(Resources.LineLibrary.InlineMarkerLib.RootGroup);
                m_symbolMarker3DListView.SymbolList = m_symbols;
            }

            m_symbolMarker3DListView.RefreshList();
        }

        private void m_symbolMarker3DListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Serves virtual-mode requests by index from the list view's own prebuilt items.
            e.Item = m_symbolMarker3DListView.ListViewItems[e.ItemIndex];
        }

        private void m_symbolMarker3DListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking does nothing until a line base is set. The selected marker is copied
            // with its name cleared, so the library's object is never edited directly; the editor
            // then places the copy in the edit field and adds it to the library.
            if (m_symbolLineBase != null)
            {
                Symbol symbol = m_symbolMarker3DListView.GetSelectedSymbol();
                if (symbol != null && symbol.Type == SymbolType.Marker)
                {
                    SymbolMarker newSymbol = new SymbolMarker(symbol as SymbolMarker);
                    newSymbol.Name = string.Empty;
                    m_symbolLine3DMarkerEdit.AddSymbolToEditFieldAndLibrary(newSymbol);
                }
            }
        }

        /// <summary>
        /// Stroke panel changes are forwarded unchanged as this control's PropertyChanged.
        /// </summary>
        private void m_MarkerStrokeSetting_PropertyChanged(object sender, EventArgs e)
        {
            OnPropertyChanged();
        }

        private void m_symbolLine3DMarkerEdit_SelectedMarkerStrokesChanged(object sender, EventArgs e)
        {
            m_MarkerStrokeSetting.Strokes = m_symbolLine3DMarkerEdit.SelectedMarkerStrokes;
        }

        /// <summary>
        /// After the editor adds a symbol to the library, the line base is pointed at that symbol's
        /// ID.
        /// </summary>
        private void m_symbolLine3DMarkerEdit_AfterSymbolAddToLibrary(object sender, EventArgs e)
        {
            if (m_symbolLine3DMarkerEdit.SymbolMarker != null)
            {
                int id = m_symbolLine3DMarkerEdit.SymbolMarker.ID;
                m_symbolLineBase.Code = id;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// An edit may change the marker and its strokes, so Code and the stroke panel are both
        /// refreshed before notifying listeners.
        /// </summary>
        private void m_symbolLine3DMarkerEdit_AfterSymbolEdited(object sender, EventArgs e)
        {
            if (m_symbolLine3DMarkerEdit.SymbolMarker != null)
            {
                m_symbolLineBase.Code = m_symbolLine3DMarkerEdit.SymbolMarker.ID;
                m_MarkerStrokeSetting.Strokes = m_symbolLine3DMarkerEdit.SelectedMarkerStrokes;
                OnPropertyChanged();
            }
        }

        private void m_symbolLine3DMarkerEdit_SymbolNameChanged(object sender, EventArgs e)
        {
        }

        private void OnPropertyChanged()
        {
            if (m_propertyChanged != null)
            {
                m_propertyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Walks a symbol group depth-first, appending its marker symbols in group order before
        /// descending into child groups; symbols of other types are skipped. A null group adds
        /// nothing.
        /// </summary>
        private void GetSymbols(SymbolGroup symbolGroup)
        {
            if (symbolGroup != null)
            {
                int count = symbolGroup.Count;
                for (int i = 0; i < count; i++)
                {
                    if (symbolGroup[i].Type == SymbolType.Marker)
                    {
                        // A marker whose ID is in UsedIDs is listed as a copy owned by this
                        // control, and the copy is recorded so Dispose can release it; other
                        // markers are listed as the library's own object.
                        if (m_usedIDs.Contains(symbolGroup[i].ID))
                        {
                            SymbolMarker newSymbol = new SymbolMarker(symbolGroup[i] as SymbolMarker);
                            if (newSymbol != null)
                            {
                                m_symbols.Add(newSymbol);
                                m_needDisposeSymbols.Add(newSymbol);
                            }
                        }
                        else
                        {
                            m_symbols.Add(symbolGroup[i]);
                        }
                    }
                }

                for (int i = 0; i < symbolGroup.ChildGroups.Count; i++)
                {
                    GetSymbols(symbolGroup.ChildGroups[i]);
                }
            }
        }

        #endregion 方法

        #region Overrid

        /// <summary>
        /// Releases the list view's images and the editor, then disposes the recorded copies in
        /// reverse order. m_symbols is only cleared, because its remaining entries are not owned
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_symbolMarker3DListView != null)
            {
                this.m_symbolMarker3DListView.ReleaseAllImages();
                this.m_symbolMarker3DListView.DisposeImageList();
                this.m_symbolMarker3DListView.Dispose();
            }
            if (m_symbolLine3DMarkerEdit != null)
            {
                m_symbolLine3DMarkerEdit.Dispose();
                m_symbolLine3DMarkerEdit = null;
            }

            if (m_symbols != null)
            {
                m_symbols.Clear();
            }

            if (m_needDisposeSymbols != null)
            {
                int count = m_needDisposeSymbols.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    m_needDisposeSymbols[i].Dispose();
                    m_needDisposeSymbols[i] = null;
                }
                m_needDisposeSymbols.Clear();
            }

            base.Dispose(disposing);
        }

        #endregion Overrid

        #region Component Designer generated code

        /// <summary>
        /// Layout, from top to bottom: the symbol list group (height 105), the editor panel (height
        /// 432) and the stroke settings panel (height 83) along the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelEditor = new System.Windows.Forms.Panel();
            this.m_groupBoxEditField = new System.Windows.Forms.GroupBox();
            this.m_symbolLine3DMarkerEdit = new SuperMap.UI.SymbolLine3DMarkerEdit();
            this.m_panelSetting = new System.Windows.Forms.Panel();
            this.m_MarkerStrokeSetting = new SuperMap.UI.SymbolLine3DMarkerStrokeSetting();
            this.m_groupBoxSymbolList = new System.Windows.Forms.GroupBox();
            this.m_panelEditor.SuspendLayout();
            this.m_groupBoxEditField.SuspendLayout();
            this.m_panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelEditor
            // 
            this.m_panelEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelEditor.Controls.Add(this.m_groupBoxEditField);
            this.m_panelEditor.Location = new System.Drawing.Point(3, 114);
            this.m_panelEditor.Name = "m_panelEditor";
            this.m_panelEditor.Size = new System.Drawing.Size(497, 432);
            this.m_panelEditor.TabIndex = 0;
            // 
            // m_groupBoxEditField
            // 
            this.m_groupBoxEditField.Controls.Add(this.m_symbolLine3DMarkerEdit);
            this.m_groupBoxEditField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxEditField.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxEditField.Name = "m_groupBoxEditField";
            this.m_groupBoxEditField.Size = new System.Drawing.Size(497, 432);
            this.m_groupBoxEditField.TabIndex = 1;
            this.m_groupBoxEditField.TabStop = false;
            this.m_groupBoxEditField.Text = "EditField";
            // 
            // m_symbolLine3DMarkerEdit
            // 
            this.m_symbolLine3DMarkerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolLine3DMarkerEdit.Location = new System.Drawing.Point(3, 17);
            this.m_symbolLine3DMarkerEdit.Name = "m_symbolLine3DMarkerEdit";
            this.m_symbolLine3DMarkerEdit.Resources = null;
            this.m_symbolLine3DMarkerEdit.Size = new System.Drawing.Size(491, 412);
            this.m_symbolLine3DMarkerEdit.SymbolMarker = null;
            this.m_symbolLine3DMarkerEdit.TabIndex = 0;
            // 
            // m_panelSetting
            // 
            this.m_panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSetting.Controls.Add(this.m_MarkerStrokeSetting);
            this.m_panelSetting.Location = new System.Drawing.Point(3, 552);
            this.m_panelSetting.Name = "m_panelSetting";
            this.m_panelSetting.Size = new System.Drawing.Size(497, 83);
            this.m_panelSetting.TabIndex = 1;
            // 
            // m_MarkerStrokeSetting
            // 
            this.m_MarkerStrokeSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MarkerStrokeSetting.Location = new System.Drawing.Point(0, 0);
            this.m_MarkerStrokeSetting.Name = "m_MarkerStrokeSetting";
            this.m_MarkerStrokeSetting.Size = new System.Drawing.Size(497, 83);
            this.m_MarkerStrokeSetting.SymbolMarker = null;
            this.m_MarkerStrokeSetting.TabIndex = 0;
            // 
            // m_groupBoxSymbolList
            // 
            this.m_groupBoxSymbolList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSymbolList.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxSymbolList.Name = "m_groupBoxSymbolList";
            this.m_groupBoxSymbolList.Size = new System.Drawing.Size(497, 105);
            this.m_groupBoxSymbolList.TabIndex = 3;
            this.m_groupBoxSymbolList.TabStop = false;
            this.m_groupBoxSymbolList.Text = "SymbolList";
            // 
            // SymbolLine3DMarkerSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelEditor);
            this.Controls.Add(this.m_groupBoxSymbolList);
            this.Controls.Add(this.m_panelSetting);
            this.Name = "SymbolLine3DMarkerSelect";
            this.Size = new System.Drawing.Size(504, 635);
            this.m_panelEditor.ResumeLayout(false);
            this.m_groupBoxEditField.ResumeLayout(false);
            this.m_panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
