/*
 * Previews a style symbol inside a user control. Plain marker, line and fill styles are drawn as
 * one geometry on a dynamic layer of a MapControl, and 3D marker, line, pipe and fill styles are
 * drawn in a SceneControl that is created on first need and then reused. Callers set Workspace and
 * call one of the RefreshPreview overloads, which copy the style and pick the viewer. Nothing is
 * drawn until the window handle exists, so HandleCreated replays whichever style was stored last.
 * Toolbar events change the zoom factor, the straight or zigzag line shape and the line width,
 * then redraw the 2D preview through UpdateData or RefreshMapControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.UI
{
	/// <summary>
	/// SymbolPreviewPanel is a custom control class
	/// The associated graphical picture symbols and dynamic pictures in the picture list can be displayed.
	/// </summary>
	internal class SymbolPreviewPanel : UserControl
	{
        /// <summary>
        /// Tag of the sky model in the scene tracking layer; InitializeSceneControl removes any
        /// entry with this tag before each render, so at most one sky is present.
        /// </summary>
        private const string SKY_TAG = "Sky";
        /// <summary>
        /// Tag under which UpdateData adds the single preview geometry to m_DynamicLayer.
        /// </summary>
        private const string PREVIEW_TAG = "Preview";
        /// <summary>
        /// Created in InitializeComponent and added to the map's DynamicLayers; UpdateData clears
        /// it first, so it holds only the current preview.
        /// </summary>
        private SuperMap.Mapping.DynamicLayer m_DynamicLayer;
		/// <summary>
		/// Working copy of the 2D style; the 3D overload of RefreshPreview sets it to null, so
		/// HandleCreated replays only the kind of style that was set last.
		/// </summary>
		private GeoStyle m_curGeoStyle;
		/// <summary>
		/// Working 3D style, copied from m_originalGeoStyle3D; the 2D overload of RefreshPreview
		/// sets it to null.
		/// </summary>
		private GeoStyle3D m_curGeoStyle3D;
        
		private bool m_isVisibleTools;//Select whether the toolbar appears in the user control display interface
		/// <summary>
		/// Guards both viewers: InitializeMapControl and InitializeSceneControl do nothing while it
		/// is false. HandleCreated sets it and HandleDestroyed clears it.
		/// </summary>
		private bool _isHandleCreated;
		/// <summary>
		/// Symbol found in a resource library through the 3D style's symbol ID;
		/// InitializeSceneControl does not render while it is null, and HandleCreated resets it.
		/// </summary>
		private Symbol m_symbol;
		private SymbolType m_symbolType;
		/// <summary>
		/// Value of MapControl.Cursors.Arrow saved before InitializeMapControl replaces it; because
		/// that cursor is reached through the type name, the change affects every MapControl, so
		/// HandleDestroyed puts the saved value back.
		/// </summary>
		private Cursor m_DefaultArrowCursor;
        private GeoStyle3D m_originalGeoStyle3D;
		private double m_mapWidth;//Map Control width
		private double m_mapHeight;//Map Control height
		private double m_baseScale;//Map Control base scale
		/// <summary>
		/// Zoom factor taken from the combo box, from 0.5 to 4; RefreshMapControl divides the map
		/// scale by it to get the symbol scale.
		/// </summary>
		private double m_zoomScale;//Map display ratio
		private bool m_isStraight;//Straight or not
		/// <summary>
		/// Layout box in map units for line and fill geometries, rebuilt by InitializeMapControl
		/// from the map control's pixel size.
		/// </summary>
		private Rectangle2D m_rectangle;
		/// <summary>
		/// Set by SetFillEditorTools; makes InitializeMapControl grow m_rectangle slightly past the
		/// view instead of shrinking it inside the view.
		/// </summary>
		private bool m_isFillEditor;
		private SceneControl m_sceneControl;
		/// <summary>
		/// Camera assigned to the SceneControl when it is created; after the first render following
		/// handle creation it takes the scene's current camera values.
		/// </summary>
		private Camera _camera;
		private SuperMap.Data.Resources m_resources;
		/// <summary>
		/// True once _camera has been copied from the scene; HandleCreated resets it so the copy
		/// happens again.
		/// </summary>
		private bool m_isGetCameraParameter;
        /// <summary>
        /// When it is a point or a region, GetGeometry returns it for marker or fill types instead
        /// of the default shape.
        /// </summary>
        private Geometry m_geometry;//Color picking pictures of regions with outlines

        private IContainer components = null;
        private MapControl m_mapControl;
        private ToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonIsStraight;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripButton m_toolStripButtonZoomIn;
        private ToolStripButton m_toolStripButtonZoomOut;
        private ToolStripButton m_toolStripButtonEqualScale;
        private ToolStripComboBox m_toolStripComboBox;
        private DoubleUpDownControl m_doubleUpDownControlWidth;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripLabel m_toolStripLabelWidth;
		
		/// <summary>
		/// 根据风格预览一个符号。
		/// </summary>
		/// <param name="geoStyle">用于预览的风格。</param>
		/// <param name="type">用于预览的符号类型。</param>
        public void RefreshPreview(GeoStyle geoStyle, SymbolType type)
        {
            // The type is stored even when geoStyle is null, so a later replay uses it.
            m_symbolType = type;
            // Clearing the 3D style makes HandleCreated and Initialize treat the panel as showing
            // a 2D style.
            this.m_curGeoStyle3D = null;
            if (geoStyle != null)
            {//初始化
                // A copy is made so that width edits from the spinner never change the caller's
                // style object.
                this.m_curGeoStyle = new GeoStyle(geoStyle);                
                if (this.m_doubleUpDownControlWidth.Visible)
                {
                    // While the width spinner is shown, its value takes precedence over the line
                    // width in the passed style.
                    this.m_curGeoStyle.LineWidth = this.m_doubleUpDownControlWidth.Value;
                }
                // A 2D style cannot be rendered for a 3D type here, so the previous preview is
                // cleared and the map only refreshes its tracking layer.
                if (type == SymbolType.Line3D || type == SymbolType.Pipe || type == SymbolType.Fill3D)
                {
                    m_DynamicLayer.Clear();
                    m_mapControl.Map.RefreshTrackingLayer();
                }
                else
                {
                    // Draws at once if the handle exists; otherwise the stored style is drawn by
                    // HandleCreated.
                    this.InitializeMapControl();
                }
            }
        }
		
		/// <summary>
		/// 根据三维风格和符号类型预览一个符号。
		/// </summary>
		/// <param name="geoStyle3D">三维风格。</param>
		/// <param name="type">符号类型。</param>		
        public void RefreshPreview(GeoStyle3D geoStyle3D, SymbolType type)
        {
            m_symbolType = type;
            // Clears the 2D style, so only the 3D style is replayed on handle creation.
            this.m_curGeoStyle = null;
            
            if (geoStyle3D != null)
            {//初始化	
                // Keeps one copy of the passed style and a second, separate working copy derived
                // from it.
                this.m_originalGeoStyle3D = new GeoStyle3D(geoStyle3D);
                this.m_curGeoStyle3D = new GeoStyle3D(m_originalGeoStyle3D);
                
                // Without resources no symbol can be looked up, so only the style is stored;
                // setting Workspace later calls InitializeSceneControl again.
                if (m_resources != null)
                {
                    switch (m_symbolType)
                    {
                        case SymbolType.Marker:
                        case SymbolType.Line:
                        case SymbolType.Fill:
                            // Plain types are turned into a 2D style and passed to the other
                            // overload, which in turn sets m_curGeoStyle3D to null, so after this
                            // path only the 2D style remains.
                            GeoStyle geoStyle = ObjectsToolkit.GeoStyle3DToGeoStyle(this.m_curGeoStyle3D, m_symbolType);
                            this.RefreshPreview(geoStyle, m_symbolType);
                            break;
                        case SymbolType.Marker3D:
                            // If the lookup yields null, InitializeSceneControl renders nothing
                            // and the previous scene stays on screen.
                            m_symbol = m_resources.MarkerLibrary.FindSymbol(m_curGeoStyle3D.MarkerSymbolID);
                            this.InitializeSceneControl();
                            break;
                        case SymbolType.Line3D:
                        case SymbolType.Pipe:
                            // Pipe symbols come from the line library, like Line3D.
                            m_symbol = m_resources.LineLibrary.FindSymbol(m_curGeoStyle3D.LineSymbolID);
                            this.InitializeSceneControl();
                            break;
                        case SymbolType.Fill3D:
                            m_symbol = m_resources.FillLibrary.FindSymbol(m_curGeoStyle3D.FillSymbolID);
                            this.InitializeSceneControl();
                            break;
                        // Other types, such as ModelLine, store the style but draw nothing.
                        default:
                            break;
                    }
                }
            }
        }
        
		/// <summary>
		/// 设置工作空间。
		/// </summary>
		/// <value>The workspace.</value>
		public Workspace Workspace
		{
			// Write-only. A null value is ignored, and any exception is shown through TraceMessage
			// rather than passed to the caller.
			set
			{
				try
				{
					if (value != null)
					{
						this.m_mapControl.Map.Workspace = value;
                        // Resources are used for symbol lookup and as the source of the scene's
                        // workspace.
                        this.m_resources = value.Resources;
						// Both viewers are initialized; each one returns early unless its own
						// conditions hold, so at most the matching one draws.
						this.InitializeMapControl();
						this.InitializeSceneControl();
					}
				}
				catch (Exception ex)
				{
					TraceMessage.Show(ex);					
				}
			}
		}
		
		/// <summary>
		/// 获取一个value，该value确定是否有工具栏在用户控件显示界面显示。
		/// </summary>
		/// <returns>true（如果工具栏出现在用户控件显示界面）；否则为false。</returns>
		public bool IsVisibleTools
		{
			// Read only in HandleCreated, so a change made after the handle exists takes effect
			// only when the handle is created again.
			get
			{
				return m_isVisibleTools;
			}
			set
			{
				m_isVisibleTools = value;
			}
		}

		
		/// <summary>
		/// 符号预览控件类（符号控件，用于编辑风格符号）
		/// </summary>
        public SymbolPreviewPanel()
        {
            // Exceptions raised during construction are shown through TraceMessage, and the
            // control is still created.
            try
            {
                InitializeComponent();
                this.InitializeResource();
                this.InitializeComboBox();
                // The width spinner is a child of the panel, not a toolbar item, so it is placed
                // by hand 2 pixels to the right of the width label.
                Point point = m_doubleUpDownControlWidth.Location;
                point.X = m_toolStripLabelWidth.Bounds.X + m_toolStripLabelWidth.Size.Width + 2;
                m_doubleUpDownControlWidth.Location = point;
                m_mapControl.ShowPermissionLogo = false;            
                m_curGeoStyle = null;
                m_curGeoStyle3D = null;
                m_symbolType = SymbolType.Marker;
                m_mapWidth = 0.0;
                m_mapHeight = 0.0;
                m_baseScale = 0.0;
                m_isVisibleTools = false;
                m_zoomScale = 1.0;
                // The Tag and m_isStraight start out equal; the straight-line click handler reads
                // the Tag and flips both.
                m_toolStripButtonIsStraight.Tag = true;
                m_isStraight = true;
                m_isFillEditor = false;
                m_sceneControl = null;
                m_resources = null;
                m_isGetCameraParameter = false;
                m_geometry = null;
                // Default camera used when the SceneControl is created, until the first render
                // replaces its values.
                _camera = new Camera(0, 0, 20);
                _camera.Heading = 34.958677689504;
                _camera.Tilt = 58.1012658227849;
                // Drawing is put off until the handle exists, and these handlers replay or tear
                // down the preview.
                this.HandleCreated += new EventHandler(SymbolPreviewPanel_HandleCreated);
                this.HandleDestroyed += new EventHandler(SymbolPreviewPanel_HandleDestroyed);
                //高DPI的情况下，图标变得很小，所以这里氢外取一个和 ImageScalingSize 对应的大小
                this.m_toolStrip.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.m_toolStrip.ImageScalingSize);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

		/// <summary>
		/// 初始化填充符号编辑窗口
		/// </summary>
		public void SetFillEditorTools()
		{
			// Must be called before the handle is created, because HandleCreated reads
			// m_isVisibleTools and the label's Visible flag, which hides the width spinner.
			this.m_isVisibleTools = true;
			this.m_toolStripButtonIsStraight.Visible = false;
			this.m_toolStripSeparator1.Visible = false;
			this.m_toolStripSeparator2.Visible = false;
			this.m_toolStripLabelWidth.Visible = false;
			this.m_doubleUpDownControlWidth.Visible = false;
			// Takes effect on the next InitializeMapControl, which then lays out the fill edge to
			// edge.
			this.m_isFillEditor = true;
		}

		/// <summary>
		///  初始化资源
		/// </summary>
		private void InitializeResource()
		{
			// Gives the four buttons and the width label their localized icons and texts.
			this.m_toolStripButtonEqualScale.Image = SuperMap.UI.Properties.ControlsResources.Image_EqualScale16;
			this.m_toolStripButtonIsStraight.Image = SuperMap.UI.Properties.ControlsResources.Image_NoStraightLine16;
			this.m_toolStripButtonZoomOut.Image = SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_ZoomOut;
			this.m_toolStripButtonZoomIn.Image = SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_ZoomIn;
			this.m_toolStripButtonEqualScale.Text = SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_EqualScale;
			this.m_toolStripButtonIsStraight.Text = SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_NoStraightLine;
			this.m_toolStripButtonZoomOut.Text = SuperMap.UI.Properties.StringResources.String_ZoomOut;
			this.m_toolStripButtonZoomIn.Text = SuperMap.UI.Properties.StringResources.String_ZoomIn;
			this.m_toolStripLabelWidth.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyStyle3DControl_labelLineWidth;
		}
		
		/// <summary>
		/// 初始化下拉列表
		/// </summary>
		private void InitializeComboBox()
		{
            try
            {
                // Items run from the largest factor (400%) to the smallest (50%). The zoom buttons
                // depend on this order: a lower index means a bigger factor.
                ComboBoxItemObject item = null;
                item = new ComboBoxItemObject(4, SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_Zoom400);
                this.m_toolStripComboBox.Items.Add(item);
                item = new ComboBoxItemObject(2, SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_Zoom200);
                this.m_toolStripComboBox.Items.Add(item);
                int index = -1;
                item = new ComboBoxItemObject(1, SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_Zoom100);
                // The index of the 100% item is kept so that it can be the starting selection.
                index = this.m_toolStripComboBox.Items.Add(item);
                item = new ComboBoxItemObject(0.75f, SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_Zoom75);
                this.m_toolStripComboBox.Items.Add(item);
                item = new ComboBoxItemObject(0.5f, SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_Zoom50);
                this.m_toolStripComboBox.Items.Add(item);
                // Setting the index raises SelectedIndexChanged, which sets m_zoomScale to 1 and
                // refreshes the map.
                this.m_toolStripComboBox.SelectedIndex = index;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
		#region 事件

		/// <summary>
		/// 控件创建时
		/// </summary>
		private void SymbolPreviewPanel_HandleCreated(object sender, EventArgs e)
		{
            // From here on, both viewers are allowed to draw.
            this._isHandleCreated = true;
            this.m_symbol = null;
            // Forces _camera to be copied from the scene again after the next render.
            this.m_isGetCameraParameter = false;
            if (this.m_isVisibleTools)
            {
                m_toolStrip.Visible = true;
                // The spinner follows the width label, so it stays hidden in fill-editor mode.
                m_doubleUpDownControlWidth.Visible = this.m_toolStripLabelWidth.Visible;
                // m_isStraight mirrors the button Tag, so calling the handler here flips the
                // preview back to a straight line on every handle creation.
                if (!this.m_isStraight)
                {
                    m_toolStripButtonIsStraight_Click(null, null);
                }
                // Selects the 100% zoom item again.
                m_toolStripButtonEqualScale_Click(null, null);
            }
            else
            {
                m_toolStrip.Visible = false;
                // With no toolbar, the map takes the whole panel.
                m_mapControl.Dock = DockStyle.Fill;
                m_doubleUpDownControlWidth.Visible = false;
            }
            // Initialize may draw a first time; the stored style is then replayed, and a 3D style
            // wins when both are somehow set.
            this.Initialize();
            if (m_curGeoStyle3D != null)
            {
                RefreshPreview(m_curGeoStyle3D, this.m_symbolType);
            }
            else if (m_curGeoStyle != null)
            {
                RefreshPreview(m_curGeoStyle, this.m_symbolType);
            }                
		}
		
		/// <summary>
		/// 控件销毁时
		/// </summary>
		private void SymbolPreviewPanel_HandleDestroyed(object sender, EventArgs e)
		{
			try
			{
				// The SceneControl is only removed from Controls, not disposed, so it can be
				// reused if the handle is created again.
				if (this.Controls.Contains(this.m_sceneControl))
				{
					this.Controls.Remove(this.m_sceneControl);
				}
				this._isHandleCreated = false;
				if (m_DefaultArrowCursor != null)
				{
					// Restores the shared arrow cursor that InitializeMapControl replaced.
					MapControl.Cursors.Arrow = m_DefaultArrowCursor;
				}
			}
			catch (Exception ex)
			{
				TraceMessage.Show(ex);				
			}
		}
		#endregion

		#region 自定义的方法
		/// <summary>
		/// 初始化
		/// </summary>
		private void Initialize()
		{
            // Picks a viewer in order: a Marker3D symbol, then a stored Marker3D style (through
            // RefreshPreview), then a Line3D, Pipe or Fill3D symbol with a 3D style, then
            // ModelLine, which draws nothing; any other case falls back to the map control.
            try
            {                
                if (this._isHandleCreated)
                {
                    if (this.m_symbol != null && this.m_symbol.Type == SymbolType.Marker3D)
                    {
                        this.InitializeSceneControl();
                    }
                    else if (m_curGeoStyle3D != null && this.m_symbolType == SymbolType.Marker3D)
                    {
                        RefreshPreview(m_curGeoStyle3D, SymbolType.Marker3D);
                    }
                    else if (this.m_symbol != null && this.m_curGeoStyle3D != null
                        && (m_symbol.Type == SymbolType.Line3D 
                        || m_symbol.Type == SymbolType.Pipe
                        || m_symbol.Type == SymbolType.Fill3D
                        ))
                    {
                        this.InitializeSceneControl();
                    }
                    else if (m_curGeoStyle3D != null && this.m_symbolType == SymbolType.ModelLine)
                    {
                        return;
                    }
                    else
                    {
                        this.InitializeMapControl();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
		
		/// <summary>
		/// 初始化MapControl控件
		/// </summary>
		private void InitializeMapControl()
		{
			// Does nothing before the handle exists; HandleCreated calls it again through
			// Initialize.
			if (this._isHandleCreated)
			{
				if (this.m_sceneControl != null)
				{
					// Hides and removes the scene so the map control is the only viewer shown.
					this.m_sceneControl.Visible = false;
					this.Controls.Remove(this.m_sceneControl);
				}
				
				this.m_mapControl.Visible = true;
				// Saves the shared arrow cursor before replacing it with the standard one;
				// HandleDestroyed restores it.
				this.m_DefaultArrowCursor = MapControl.Cursors.Arrow;
				MapControl.Cursors.Arrow = Cursors.Arrow;
				this.m_mapControl.Action = Action.Default;
				this.m_mapControl.IsWaitCursorEnabled = false;	
                this.m_mapControl.InteractionMode = InteractionMode.All;
                this.m_mapControl.Map.IsAntialias = true;
				this.m_mapWidth = this.m_mapControl.Width;
				this.m_mapHeight = this.m_mapControl.Height;
				// The view is centred on the origin and sized in the control's pixels. For a
				// 248x136 map it runs from (-124,-68) to (124,68).
				this.m_mapControl.Map.ViewBounds = new Rectangle2D(-this.m_mapWidth / 2, -this.m_mapHeight / 2, this.m_mapWidth / 2, this.m_mapHeight / 2);
				if (this.m_isFillEditor)
				{
					// Fill-editor box is 2 units larger on each side than the view, for example
					// (-126,-70) to (126,70), so the fill covers the whole visible area.
					this.m_rectangle = new Rectangle2D(-this.m_mapWidth / 2 - 2, -this.m_mapHeight / 2 - 2, this.m_mapWidth / 2 + 2, this.m_mapHeight / 2 + 2);
				}
				else
				{
					// Normal box is 80% of the width and 70% of the height, for example
					// (-99.2,-47.6) to (99.2,47.6) for 248x136, which leaves a margin around the
					// symbol.
					this.m_rectangle = new Rectangle2D(-this.m_mapWidth / 2 * 0.8, -this.m_mapHeight / 2 * 0.7, this.m_mapWidth / 2 * 0.8, this.m_mapHeight / 2 * 0.7);
				}
				
				this.UpdateData();
			}
		}
		
		/// <summary>
		/// 初始化SceneControl控件
		/// </summary>
        private void InitializeSceneControl()
        {
            try
            {
                // Needs the handle, a looked-up symbol and a 3D style; if any is missing, the
                // method returns silently.
                if (this._isHandleCreated && m_symbol != null && m_curGeoStyle3D != null)
                {
                    // Created at most once, and only when resources exist, since its workspace
                    // comes from them.
                    if (this.m_sceneControl == null && this.m_resources != null)
                    {
                        this.m_sceneControl = new SceneControl(true);
                        this.m_sceneControl.Scene.Workspace = this.m_resources.Workspace;
                        // WinForms docks controls from the back of the z-order, so the toolbar
                        // keeps its place before the filling scene control takes the rest.
                        this.m_toolStrip.SendToBack();
                        this.m_sceneControl.Dock = DockStyle.Fill;
                        this.m_sceneControl.Scene.ShowPermissionLogo = false;
                        this.m_sceneControl.Scene.Camera = _camera;
                    }
                    
                    if (this.m_sceneControl != null)
                    {
                        this.m_mapControl.Visible = false;
                        this.m_sceneControl.Visible = true;
                        // Added on each call; HandleDestroyed and InitializeMapControl take it out
                        // again.
                        this.Controls.Add(this.m_sceneControl);
                        Geometry geometry = GetGeometry(m_symbolType);
                        this.m_sceneControl.Scene.IsAxesAndGridVisible = true;

                        // Removes the sky left by an earlier Fill3D preview, so other types render
                        // without it.
                        int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(SKY_TAG);
                        if (index > -1)
                        {
                            this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                        }

                        if (m_symbolType == SymbolType.Fill3D)
                        {
                            // The sky model is an embedded byte resource, and
                            // GeoModel.CreateInstanceFromFile reads from a path, so the bytes go
                            // to a temp file that is deleted after loading.
                            string file = Path.Combine(Path.GetTempPath(), "File_Fill3DPerviewSky");
                            File.WriteAllBytes(file, SuperMap.UI.Properties.ControlsResources.File_Fill3DPerviewSky);
                            if (File.Exists(file))
                            {
                                var geoSky = GeoModel.CreateInstanceFromFile(file);
                                this.m_sceneControl.Scene.TrackingLayer.Add(geoSky, SKY_TAG);
                                File.Delete(file);
                            }
                            this.m_sceneControl.Scene.IsAxesAndGridVisible = false;

                            // Fill3D previews use this fixed camera instead of _camera.
                            Camera cam = new Camera(-0.00023688224, -0.0001852869789, 94.18583035);
                            cam.Heading = 25.59492146;
                            cam.Tilt = 69.1259003327;

                            this.m_sceneControl.Scene.Camera = cam;
                        }
                        this.m_sceneControl.Scene.Render(geometry, m_symbol, m_curGeoStyle3D, m_resources);
                        if (!m_isGetCameraParameter)
                        {
                            // Only on the first render after handle creation is the scene camera
                            // copied into _camera, which is the camera given to a newly created
                            // scene.
                            _camera.Altitude = m_sceneControl.Scene.Camera.Altitude;
                            _camera.Heading = m_sceneControl.Scene.Camera.Heading;
                            _camera.Latitude = m_sceneControl.Scene.Camera.Latitude;
                            _camera.Longitude = m_sceneControl.Scene.Camera.Longitude;
                            _camera.Tilt = m_sceneControl.Scene.Camera.Tilt;
                            m_isGetCameraParameter = true;
                        }
                        m_sceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
		
		/// <summary>
		/// 获取几何对象
		/// </summary>
		/// <param name="type">符号类型。</param>
		/// <returns>指定类型的符号几何对象。</returns>
		private Geometry GetGeometry(SymbolType type)
		{
            // Returns null for types that have no case here, such as ModelLine, or when building
            // the shape fails.
            Geometry geometry = null;
            try
            {
                switch (type)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                        if (m_geometry != null && m_geometry.Type == GeometryType.GeoPoint)
                        {
                            geometry = m_geometry;
                        }
                        else
                        {
                            geometry = this.GetSymbolMarkerPosition();
                        }
                        break;
                    case SymbolType.Line:
                    case SymbolType.Line3D:                    
                    case SymbolType.Pipe:
                        geometry = this.GetSymbolLinePosition();
                        break;
                    case SymbolType.Fill:
                    case SymbolType.Fill3D:
                        if (m_geometry != null && m_geometry.Type == GeometryType.GeoRegion)
                        {
                            geometry = m_geometry;
                        }
                        else
                        {
                            geometry = this.GetSymbolFillPosition();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
			return geometry;
		}

        /// <summary>
        /// 返回点几何对象
        /// </summary>
        /// <returns>点几何对象。</returns>
        private Geometry GetSymbolMarkerPosition()
        {
            // The marker sits at the origin, the centre of the view bounds set in
            // InitializeMapControl.
            Point2D point = new Point2D(0, 0);
            return new GeoPoint(point);
        }

		/// <summary>
		/// 返回线几何对象
		/// </summary>
		/// <returns>线几何对象。</returns>
		private Geometry GetSymbolLinePosition()
		{
			GeoLine geoLine = new GeoLine();
			Point2Ds pPoints = new Point2Ds();
            // Only the 2D Line type follows m_rectangle and the straight toggle; Line3D and Pipe
            // use the fixed segment below.
            if (m_symbolType == SymbolType.Line)
            {
                if (this.m_isStraight)
                {
                    // Horizontal line through y = 0 across the full width of the box.
                    pPoints.Add(new Point2D(this.m_rectangle.Left, 0));
                    pPoints.Add(new Point2D(this.m_rectangle.Right, 0));
                }
                else
                {
                    // The zigzag has four points in three equal spans, going between the bottom
                    // and top edges. For the box from -99.2 to 99.2 the span is 66.13, so the x
                    // values are -99.2, -33.07, 33.07 and 99.2.
                    double x = this.m_rectangle.Left;
                    double y = this.m_rectangle.Bottom;
                    double span = this.m_rectangle.Width / 3;
                    //端点
                    pPoints.Add(new Point2D(x, y));
                    //第一个顶点
                    x = x + span;
                    y = this.m_rectangle.Top;
                    pPoints.Add(new Point2D(x, y));
                    //第二个顶点
                    x = x + span;
                    y = this.m_rectangle.Bottom;
                    pPoints.Add(new Point2D(x, y));
                    //端点
                    x = this.m_rectangle.Right;
                    y = this.m_rectangle.Top;
                    pPoints.Add(new Point2D(x, y));
                }
            }
            else
            {
                // Fixed 140-unit segment for the 3D scene, independent of the control's size.
                Point2D stPoint = new Point2D(-70, 0);
                Point2D endpoint = new Point2D(70, 0);
                pPoints.Add(stPoint);
                pPoints.Add(endpoint);
            }
            geoLine.AddPart(pPoints);
			return geoLine;
		}

		/// <summary>
		/// 返回面几何对象
		/// </summary>
		/// <returns>面几何对象。</returns>
		private Geometry GetSymbolFillPosition()
		{
			GeoRegion realRegion = new GeoRegion();
			Point2Ds pPoints = new Point2Ds();
            // The 2D fill uses the four corners of m_rectangle without repeating the first point;
            // the 3D branch closes its 400x400 square by adding the first point again.
            if (m_symbolType == SymbolType.Fill)
            {
                Point2D stPoint = new Point2D(this.m_rectangle.Left, this.m_rectangle.Bottom);
                Point2D endPoint = new Point2D(this.m_rectangle.Left, this.m_rectangle.Top);
                Point2D endPoint1 = new Point2D(this.m_rectangle.Right, this.m_rectangle.Top);
                Point2D endPoint2 = new Point2D(this.m_rectangle.Right, this.m_rectangle.Bottom);
                pPoints.Add(stPoint);
                pPoints.Add(endPoint);
                pPoints.Add(endPoint1);
                pPoints.Add(endPoint2);
            }
            else
            {
                Point2D point1 = new Point2D(-200, -200);
                Point2D point2 = new Point2D(-200, 200);
                Point2D point3 = new Point2D(200, 200);
                Point2D point4 = new Point2D(200, -200);
                pPoints.Add(point1);
                pPoints.Add(point2);
                pPoints.Add(point3);
                pPoints.Add(point4);
                pPoints.Add(point1);
            }
            realRegion.AddPart(pPoints);
			return realRegion;
        }
		
		/// <summary>
		/// 更新数据
		/// </summary>
		private void UpdateData()
		{
            // Rebuilds the 2D preview. It draws only when the map has a workspace and a 2D style
            // exists; otherwise the layer stays empty and the map is refreshed.
            try
            {
                if (m_mapControl != null)
                {
                    m_DynamicLayer.Clear();
                    if (m_mapControl.Map.Workspace != null && m_curGeoStyle != null)
                    {
                        Geometry geometry = this.GetGeometry(m_symbolType);
						// The geometry carries the working style, so width and zoom changes show
						// on the next rebuild.
						geometry.Style = m_curGeoStyle;
                        m_DynamicLayer.Add(geometry, PREVIEW_TAG);
                        this.RefreshMapControl();
                    }
                    else
                    {
                        m_mapControl.Map.RefreshTrackingLayer();
                        m_mapControl.Map.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
		
		/// <summary>
		/// Ties symbol size to the zoom factor. With a map scale of 0.002, zoom 4 gives SymbolScale
		/// 0.0005 and zoom 0.5 gives 0.004.
		/// </summary>
		private void RefreshMapControl()
		{
            try
            {
                if (this.m_mapControl != null)
                {
                    this.m_DynamicLayer.IsSymbolScalable = true;
                    this.m_baseScale = this.m_mapControl.Map.Scale;
                    this.m_DynamicLayer.SymbolScale = this.m_baseScale / this.m_zoomScale;
                    this.m_mapControl.Map.RefreshTrackingLayer();
                    this.m_mapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
		}
        #endregion 

		#region 工具栏事件
		/// <summary>
		/// The Tag always equals m_isStraight; a click flips both, redraws, and then shows the
		/// other mode's icon and text (the no-straight-line image while the line is straight).
		/// </summary>
		private void m_toolStripButtonIsStraight_Click(object sender, EventArgs e)
		{
			if (this.m_toolStripButtonIsStraight.Tag != null)
			{
				bool isvalue = Convert.ToBoolean(this.m_toolStripButtonIsStraight.Tag);
				this.m_isStraight = !isvalue;
				this.UpdateData();
				if (this.m_isStraight)
				{
					this.m_toolStripButtonIsStraight.Image = SuperMap.UI.Properties.ControlsResources.Image_NoStraightLine16;
					this.m_toolStripButtonIsStraight.Text = SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_NoStraightLine;
				}
				else
				{
					this.m_toolStripButtonIsStraight.Image = SuperMap.UI.Properties.ControlsResources.Image_StraightLine16;
					this.m_toolStripButtonIsStraight.Text = SuperMap.UI.Properties.StringResources.String_SymbolPreviewPanel_StraightLine;
				}
				this.m_toolStripButtonIsStraight.Tag = !isvalue;
			}
		}
		
		/// <summary>
		/// Moves to the next item, which is a smaller factor, and stops at the last item (50%); the
		/// combo's change event does the redraw.
		/// </summary>
		private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
		{
			//保证缩小
			if (this.m_toolStripComboBox.SelectedIndex < this.m_toolStripComboBox.Items.Count - 1)
			{
				this.m_toolStripComboBox.SelectedIndex = this.m_toolStripComboBox.SelectedIndex + 1;
			}
		}
		
		/// <summary>
		/// Moves to the previous item, which is a larger factor, and stops at the first item
		/// (400%).
		/// </summary>
		private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
		{
			//保证放大
			if (this.m_toolStripComboBox.SelectedIndex > 0)
			{
				this.m_toolStripComboBox.SelectedIndex = this.m_toolStripComboBox.SelectedIndex - 1;
			}
		}
		
		/// <summary>
		/// Searches the items for the one whose data is exactly 1.0 and selects it, which resets
		/// the zoom to 100%.
		/// </summary>
		private void m_toolStripButtonEqualScale_Click(object sender, EventArgs e)
		{
            //比例1设置为默认比例
            if (this.m_toolStripComboBox.Items.Count > 0)
            {
                ComboBoxItemObject item = null;
                for (int i = 0; i < m_toolStripComboBox.Items.Count; i++)
                {
                    item = this.m_toolStripComboBox.Items[i] as ComboBoxItemObject;
                    if (item != null && item.Data != null)
                    {
                        double scale = Convert.ToDouble(item.Data);
                        if (scale == 1.0)
                        {
                            this.m_toolStripComboBox.SelectedIndex = i;
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Data that converts to zero or a negative number is ignored, so m_zoomScale stays
		/// positive and the division in RefreshMapControl stays defined.
		/// </summary>
		private void m_toolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_toolStripComboBox.SelectedIndex >= 0)
			{
				ComboBoxItemObject item = this.m_toolStripComboBox.SelectedItem as ComboBoxItemObject;
                if (item != null && item.Data != null)
                {
                    double scale = Convert.ToDouble(item.Data);
                    if (scale > 0)
                    {
                        m_zoomScale = scale;
                        this.RefreshMapControl();
                    }
                }
			}
		}
		
		/// <summary>
		/// Only the 2D working style is changed; 3D previews ignore the spinner. The spinner's
		/// minimum of 0.1 keeps the value positive.
		/// </summary>
		private void m_doubleUpDownControlWidth_ValueChanged(object sender, EventArgs e)
		{
			double value = this.m_doubleUpDownControlWidth.Value;
            if (value > 0 && this.m_curGeoStyle != null)
            {
                this.m_curGeoStyle.LineWidth = value;
                this.UpdateData();
            }
		}
		#endregion

        /// <summary>
        /// The scene control may already be out of Controls because HandleDestroyed removes it, so
        /// it is disposed here directly, together with the map control and the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_mapControl != null)
                {
                    m_mapControl.Dispose();
                    m_mapControl = null;
                }

                if (m_sceneControl != null)
                {
                    m_sceneControl.Dispose();
                    m_sceneControl = null;
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Data.GeoStyle geoStyle1 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.EditHandleOptions editHandleOptions1 = new SuperMap.UI.EditHandleOptions();
            SuperMap.Data.GeoStyle geoStyle2 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoRegion geoRegion1 = new SuperMap.Data.GeoRegion();
            SuperMap.Mapping.GridSetting gridSetting1 = new SuperMap.Mapping.GridSetting();
            SuperMap.Data.GeoStyle geoStyle3 = new SuperMap.Data.GeoStyle();
            SuperMap.Data.GeoStyle geoStyle4 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.SnapSetting snapSetting1 = new SuperMap.UI.SnapSetting();
            SuperMap.Data.GeoStyle geoStyle5 = new SuperMap.Data.GeoStyle();
            SuperMap.UI.VectorizationSetting vectorizationSetting1 = new SuperMap.UI.VectorizationSetting();
            this.m_mapControl = new SuperMap.UI.MapControl();
            m_DynamicLayer = new SuperMap.Mapping.DynamicLayer();
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonIsStraight = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonEqualScale = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelWidth = new System.Windows.Forms.ToolStripLabel();
            this.m_doubleUpDownControlWidth = new SuperMap.UI.DoubleUpDownControl();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mapControl
            // 
            this.m_mapControl.Action = SuperMap.UI.Action.Pan;
            this.m_mapControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            geoStyle1.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle1.FillBackOpaque = true;
            geoStyle1.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle1.FillGradientAngle = 0;
            geoStyle1.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle1.FillGradientOffsetRatioX = 0;
            geoStyle1.FillGradientOffsetRatioY = 0;
            geoStyle1.FillOpaqueRate = 100;
            geoStyle1.FillSymbolID = 1;
            geoStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))),
                ((int)(((byte)(50)))));
            geoStyle1.LineSymbolID = 2;
            geoStyle1.LineWidth = 0.1;
            geoStyle1.MarkerAngle = 0;
            geoStyle1.MarkerSymbolID = 0;
            this.m_mapControl.AssistantRegionStyle = geoStyle1;
            this.m_mapControl.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mapControl.HandleOptions = editHandleOptions1;
            this.m_mapControl.InteractionMode = SuperMap.UI.InteractionMode.Editing;
            this.m_mapControl.IsCursorCustomized = false;
            this.m_mapControl.IsMultiLayerEditEnabled = false;
            this.m_mapControl.IsWaitCursorEnabled = true;
            this.m_mapControl.Location = new System.Drawing.Point(0, 28);           
            geoStyle2.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle2.FillBackOpaque = true;
            geoStyle2.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle2.FillGradientAngle = 0;
            geoStyle2.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle2.FillGradientOffsetRatioX = 0;
            geoStyle2.FillGradientOffsetRatioY = 0;
            geoStyle2.FillOpaqueRate = 100;
            geoStyle2.FillSymbolID = 0;
            geoStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
                ((int)(((byte)(0)))));
            geoStyle2.LineSymbolID = 0;
            geoStyle2.LineWidth = 0.1;
            geoStyle2.MarkerAngle = 0;
            geoStyle2.MarkerSymbolID = 0;
            this.m_mapControl.Map.BackgroundStyle = geoStyle2;
            geoRegion1.ID = 0;
            geoRegion1.Style = null;
            this.m_mapControl.Map.ClipRegion = geoRegion1;
            geoStyle3.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle3.FillBackOpaque = false;
            geoStyle3.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle3.FillGradientAngle = 0;
            geoStyle3.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle3.FillGradientOffsetRatioX = 0;
            geoStyle3.FillGradientOffsetRatioY = 0;
            geoStyle3.FillOpaqueRate = 100;
            geoStyle3.FillSymbolID = 0;
            geoStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
                ((int)(((byte)(0)))));
            geoStyle3.LineSymbolID = 0;
            geoStyle3.LineWidth = 0.1;
            geoStyle3.MarkerAngle = 0;
            geoStyle3.MarkerSymbolID = 0;
            gridSetting1.DashStyle = geoStyle3;
            gridSetting1.HorizontalSpacing = 0;
            gridSetting1.IsSizeFixed = false;
            gridSetting1.IsSnapable = false;
            gridSetting1.IsVisible = false;
            geoStyle4.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle4.FillBackOpaque = false;
            geoStyle4.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle4.FillGradientAngle = 0;
            geoStyle4.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle4.FillGradientOffsetRatioX = 0;
            geoStyle4.FillGradientOffsetRatioY = 0;
            geoStyle4.FillOpaqueRate = 100;
            geoStyle4.FillSymbolID = 0;
            geoStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))),
                ((int)(((byte)(0)))));
            geoStyle4.LineSymbolID = 0;
            geoStyle4.LineWidth = 0.1;
            geoStyle4.MarkerAngle = 0;
            geoStyle4.MarkerSymbolID = 0;
            gridSetting1.SolidStyle = geoStyle4;
            gridSetting1.Type = SuperMap.Mapping.GridType.Lines;
            gridSetting1.VerticalSpacing = 0;
            this.m_mapControl.Map.Grid = gridSetting1;
            this.m_mapControl.Map.ImageSize = new System.Drawing.Size(246, 134);
            this.m_mapControl.Map.IsCustomBoundsEnabled = false;
            this.m_mapControl.Map.IsDisableDynamicEffect = false;
            this.m_mapControl.Map.IsFillMarkerAngleFixed = true;
            this.m_mapControl.Map.IsModified = true;
            this.m_mapControl.Map.IsOverlapDisplayed = false;
            this.m_mapControl.Map.IsSymbolFillIgnored = false;
            this.m_mapControl.Map.IsVisibleScalesEnabled = false;
            this.m_mapControl.Map.MaxScale = 1E+12;
            this.m_mapControl.Map.MaxVisibleVertex = 36000;
            this.m_mapControl.Map.MinScale = 0;
            this.m_mapControl.Map.Name = "UntitledMap";
            this.m_mapControl.Map.Resources = null;
            this.m_mapControl.Map.VisibleScales = new double[0];
            this.m_mapControl.MarginPanEnabled = true;
            this.m_mapControl.MarginPanPercent = 0.5D;
            this.m_mapControl.Name = "m_mapControl";
            this.m_mapControl.RefreshAtTracked = true;
            this.m_mapControl.RefreshInInvalidArea = false;
            this.m_mapControl.SelectionMode = SuperMap.UI.SelectionMode.Click;
            this.m_mapControl.SelectionPixelTolerance = 1;
            this.m_mapControl.SelectionTolerance = 1D;
            this.m_mapControl.Size = new System.Drawing.Size(248, 136);
            snapSetting1.FixedAngle = 90D;
            snapSetting1.FixedLength = 1000D;
            snapSetting1.IsSnappedLineBroken = false;
            snapSetting1.MaxSnappedCount = 500;
            snapSetting1.MinSnappedLength = 50;
            snapSetting1.Tolerance = 3;
            this.m_mapControl.SnapSetting = snapSetting1;
            this.m_mapControl.TabIndex = 0;
            geoStyle5.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            geoStyle5.FillBackOpaque = true;
            geoStyle5.FillForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))),
                ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            geoStyle5.FillGradientAngle = 0;
            geoStyle5.FillGradientMode = SuperMap.Data.FillGradientMode.None;
            geoStyle5.FillGradientOffsetRatioX = 0;
            geoStyle5.FillGradientOffsetRatioY = 0;
            geoStyle5.FillOpaqueRate = 100;
            geoStyle5.FillSymbolID = 1;
            geoStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))),
                ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            geoStyle5.LineSymbolID = 0;
            geoStyle5.LineWidth = 0.1;
            geoStyle5.MarkerAngle = 0;
            geoStyle5.MarkerSymbolID = 0;
            this.m_mapControl.TrackingStyle = geoStyle5;
            this.m_mapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            vectorizationSetting1.AutoPan = true;
            vectorizationSetting1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),
                ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            vectorizationSetting1.ColorTolerance = 32;
            vectorizationSetting1.Filter = 0.7;
            vectorizationSetting1.RasterLayer = null;
            vectorizationSetting1.Smoothness = 2;
            this.m_mapControl.VectorizationSetting = vectorizationSetting1;
            this.m_mapControl.Visible = false;

            this.m_mapControl.Map.DynamicLayers.Add(this.m_DynamicLayer, true);
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonIsStraight,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonZoomIn,
            this.m_toolStripButtonZoomOut,
            this.m_toolStripButtonEqualScale,
            this.m_toolStripComboBox,
            this.m_toolStripSeparator2,
            this.m_toolStripLabelWidth});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(248, 25);
            this.m_toolStrip.TabIndex = 1;
            // 
            // m_toolStripButtonIsStraight
            // 
            this.m_toolStripButtonIsStraight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonIsStraight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonIsStraight.Name = "m_toolStripButtonIsStraight";
            this.m_toolStripButtonIsStraight.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonIsStraight.Click += new System.EventHandler(this.m_toolStripButtonIsStraight_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonZoomIn
            // 
            this.m_toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonZoomIn.Name = "m_toolStripButtonZoomIn";
            this.m_toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonZoomIn.Click += new System.EventHandler(this.m_toolStripButtonZoomIn_Click);
            // 
            // m_toolStripButtonZoomOut
            // 
            this.m_toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonZoomOut.Name = "m_toolStripButtonZoomOut";
            this.m_toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonZoomOut.Click += new System.EventHandler(this.m_toolStripButtonZoomOut_Click);
            // 
            // m_toolStripButtonEqualScale
            // 
            this.m_toolStripButtonEqualScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonEqualScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonEqualScale.Name = "m_toolStripButtonEqualScale";
            this.m_toolStripButtonEqualScale.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonEqualScale.Click += new System.EventHandler(this.m_toolStripButtonEqualScale_Click);
            // 
            // m_toolStripComboBox
            // 
            this.m_toolStripComboBox.AutoSize = false;
            this.m_toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBox.Name = "m_toolStripComboBox";
            this.m_toolStripComboBox.Size = new System.Drawing.Size(55, 25);
            this.m_toolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBox_SelectedIndexChanged);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelWidth
            // 
            this.m_toolStripLabelWidth.Name = "m_toolStripLabelWidth";
            this.m_toolStripLabelWidth.Size = new System.Drawing.Size(45, 22);
            this.m_toolStripLabelWidth.Text = "Width:";
            // 
            // m_doubleUpDownControlWidth
            // 
            this.m_doubleUpDownControlWidth.Digits = 1;
            this.m_doubleUpDownControlWidth.Increment = 0.1D;
            this.m_doubleUpDownControlWidth.Location = new System.Drawing.Point(205, 2);
            this.m_doubleUpDownControlWidth.Margin = new System.Windows.Forms.Padding(0);
            this.m_doubleUpDownControlWidth.MaxValue = ((double)(10));
            this.m_doubleUpDownControlWidth.MinValue = 0.1D;
            this.m_doubleUpDownControlWidth.Name = "m_doubleUpDownControlWidth";
            this.m_doubleUpDownControlWidth.Size = new System.Drawing.Size(43, 20);
            this.m_doubleUpDownControlWidth.TabIndex = 2;
            this.m_doubleUpDownControlWidth.Value = 0.1D;
            this.m_doubleUpDownControlWidth.ValueChanged += new System.EventHandler(this.m_doubleUpDownControlWidth_ValueChanged);
            // 
            // SymbolPreviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_mapControl);
            this.Controls.Add(this.m_doubleUpDownControlWidth);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "SymbolPreviewPanel";
            this.Size = new System.Drawing.Size(248, 164);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
