/*
 * Implements the editor for the marker symbols that a 3D line symbol carries: the user draws lines
 * and shapes on a MarkerEditField map, and every geometry there is kept in step with one stroke of
 * m_editingSymbol. Drawing, pasting, deleting, vertex editing and Ctrl+Z each arrive as MapControl
 * events, which RegisterEvents wires up once the window handle exists. Each handler converts or
 * splits the new geometry, rebuilds or patches the strokes, refreshes the selected strokes and
 * raises the public events. A drawing session with no symbol yet gets its first geometry saved as
 * a new marker in the inline marker library of Resources, so Resources must be set before the user
 * draws. Both the base point and the symbol name can be edited, and existing markers can be
 * imported from a copy of the library.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using Environment = System.Environment;

namespace SuperMap.UI
{
	/// <summary>
	/// m_selectedStrokes and m_editingSymbol belong to the caller after the events fire, so
	/// handlers of SelectedMarkerStrokesChanged or AfterSymbolEdited read them through the public
	/// properties rather than receiving them in the event arguments.
	/// </summary>
	internal class SymbolLine3DMarkerEdit : UserControl
	{
		#region 事件

		//选定元素的改变之后发生的事件
		public event System.EventHandler SelectedMarkerStrokesChanged;
		//单点符号保存到线符号库之后发生的事件
		public event System.EventHandler AfterSymbolAddToLibrary;
		//当符号进行编辑之后发生的事件
		public event System.EventHandler AfterSymbolEdited;
		//当符号名称改变时发生的事件
		public event System.EventHandler SymbolNameChanged;

		#endregion

		#region 私有变量
		//当前使用的符号库
		private SuperMap.Data.Resources m_resources;
		//当前正在编辑的符号
		private SuperMap.Data.SymbolMarker m_editingSymbol = null;
		//存储当前在 SymbolMarker 类中选择的符号元素，如在文本框中选择的元素。
		private List<SuperMap.Data.SymbolMarkerStroke> m_selectedStrokes = null;
		//控制是否正在执行设置选中项
		private bool _isSettingSelectedGeometries = false;
		//当前用户执行的编辑动作。
		private ActionMode m_actionMode = null;
		//绘制时使用的地图量算对象
		private MapMeasure m_mapMeasure = null;
		/// <summary>
		/// Side length of the edit-field extent used by FillEditField when it turns symbol bounds
		/// into map coordinates, with Y flipped against this value.
		/// </summary>
		private readonly int Map_Bounds = 100;//符号大小
		//当删除图形是符号中与删除的图形相关联的符号元素的索引
		private List<int> m_deletingStrokeIndexList = new List<int>();
		//记录当前被添加的图形的ID，用来在符号矫正后选中添加的几何图形
		private List<int> m_addedGeometriesIDList = new List<int>();
		//当前符号的基点
		private Point2D m_basePoint;
		//是否是粘贴的图形
		private bool _isPaste = false;
		//是否进行右键操作
		private bool _needVisibleContextMenuStrip = true;
		//存储已经添加到库中的系列符号的ID
		private List<int> m_addedToLibraryIDs = new List<int>();
		#endregion

		#region 公开属性
		//用于影响符号编辑跳框中符号数据的符号库
		public Resources Resources
		{
			get
			{
				return m_resources;
			}
			set
			{
				// The IDs collected for the previous library are dropped even when value is null,
				// while a null value leaves m_resources pointing at the previous library.
				m_addedToLibraryIDs.Clear();
				if (value != null)
				{
					m_resources = value;//记录符号库
				}
			}
		}
		/// <summary>
		/// 当前选中的符号。
		/// </summary>
		public SymbolMarker SymbolMarker
		{
			get
			{
				return this.m_editingSymbol;
			}
			set
			{
				//清除掉编辑器中的数据。
				ClearEditField();

				// The edit field is cleared first so that its geometries never outlive the symbol
				// they described; the selection list and pending added-geometry IDs are then reset
				// for the new symbol.
				this.m_editingSymbol = value;
                m_selectedStrokes.Clear();
                this.m_addedGeometriesIDList.Clear();
                
				// FillEditField records the ID of each geometry it adds, so the SetSelectedStrokes
				// call that follows selects every geometry of the loaded symbol and fills
				// m_selectedStrokes with all its strokes. A null value leaves an empty field.
				if (value != null)
				{
                    //将符号呈现在编辑框中
					FillEditField(this.m_editingSymbol);

                    //设置编辑器中图形的选中状态
					SetSelectedStrokes();
				}

				// Runs on the null path too, so the vertex buttons turn off and unchecked once the
				// field is empty.
				SetVertexButtonEnabled();
			}
		}
        /// <summary>
        /// 编辑器中图形对应的符号元素的集合
        /// </summary>
		public List<SymbolMarkerStroke> SelectedMarkerStrokes
		{
			get
			{
				return this.m_selectedStrokes;
			}
		}
        /// <summary>
        /// 方向标符号编辑跳框新加到线符号库的符号的 ID 的集合
        /// </summary>
        public List<int> AddedToLibraryIDs
        {
            get
            {
                return m_addedToLibraryIDs;
            }
        }
		#endregion

		#region 构造函数
		/// <summary>
		/// 插入线标符号，构造函数，初始化编辑器和控件、变量
		/// </summary>
		public SymbolLine3DMarkerEdit()
		{
			// InitializeComponent must run first: InitializeMarkerEditField sends m_toolStrip to
			// the back, and SetCheckBoxLocation and Initialize read designer-created controls.
			InitializeComponent();

			//添加MarkerEditField控件
			InitializeMarkerEditField();

            // Positions the auto-break check box over the reserved toolbar label, since a plain
            // CheckBox cannot be a ToolStrip item.
            SetCheckBoxLocation();

			//初始化显示字符串
			Initialize();

			//初始化变量
			m_resources = null;
			// Default base point is the centre of the unit square that MapControl_PointInputed
			// also uses for base points.
			m_basePoint = new Point2D(0.5, 0.5);
			// MapMeasure is bound to the same MapControl that draws, so OpenAssistantor can start
			// measuring on it.
			m_mapMeasure = new MapMeasure(this.m_markerEditField.MapControl);
			// The field opens in Pan; the create buttons switch it to drawing and
			// MapControl_Tracked returns it to Pan.
			this.m_markerEditField.MapControl.Action = SuperMap.UI.Action.Pan;
			this.m_markerEditField.MapControl.ShowPermissionLogo = false;
			this.m_markerEditField.ChangeBaseMarker(this.m_basePoint);
			m_editingSymbol = null;
			m_selectedStrokes = new List<SymbolMarkerStroke>();
			m_actionMode = null;
            m_deletingStrokeIndexList = new List<int>();
            m_addedGeometriesIDList = new List<int>();
            _isPaste = false;
            _needVisibleContextMenuStrip = true;
            m_addedToLibraryIDs = new List<int>();
            // Toolbar and context-menu images are scaled for high-DPI displays through
            // ObjectsToolkit.GetHighDPISize.
            m_toolStrip.ImageScalingSize = ObjectsToolkit.GetHighDPISize(m_toolStrip.ImageScalingSize);          
			// MapControl events are attached only after the handle exists and removed when it is
			// destroyed, so recreating the handle does not leave duplicate subscriptions.
			this.HandleCreated += SymbolLine3DMarkerEdit_HandleCreated;
			this.HandleDestroyed += SymbolLine3DMarkerEdit_HandleDestroyed;
            m_contextMenuStrip.ImageScalingSize = ObjectsToolkit.GetHighDPISize(m_contextMenuStrip.ImageScalingSize);
		}
        #endregion

        #region 公开方法
        /// <summary>
        /// 将 symbolMarker 添加进编辑字段和线符号库。
        /// </summary>
        /// <param name="symbolMarker">需要添加的线符号</param>
		public void AddSymbolToEditFieldAndLibrary(SuperMap.Data.SymbolMarker symbolMarker)
		{
			// Holds a copy of the current symbol so its per-stroke materials and tiling can be
			// reapplied to the rebuilt symbol; it is disposed at the end of the method.
			SuperMap.Data.SymbolMarker keepMarkerInfoMarker = null;

			//弹出对话框询问是否保存已画的线。
			if (this.m_markerEditField.MarkerEditorModel.Recordset != null && this.m_markerEditField.MarkerEditorModel.Recordset.RecordCount > 0)
			{
				// Asked only when the field already holds geometries. Yes keeps them and the
				// imported marker's geometries are added beside them; No clears the field first.
				if (MessageBox.Show(StringResources.String_Line3DEdit_IsKeepGeometry +
					Environment.NewLine + StringResources.String_Line3DEdit_KeepGeoYesNo,
					StringResources.String_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
                    //保存信息     
					if (this.m_editingSymbol != null)
					{
						// A copy is taken because m_editingSymbol is reset to null just below and
						// the rebuilt symbol replaces it.
						keepMarkerInfoMarker = new SymbolMarker(this.m_editingSymbol);
					}
				}
				else
				{
					// Clears only geometries and the name box; m_editingSymbol is dropped a few
					// lines later either way.
					ClearEditField();
				}
			}

			// With no editing symbol, the combined field contents are always saved as a new
			// library marker below instead of patching the old one.
			this.m_editingSymbol = null;
            this.m_addedGeometriesIDList.Clear();

			if (symbolMarker != null)
			{
				// The imported marker is drawn into the field; its geometry IDs land in
				// m_addedGeometriesIDList and are selected later through ChangedSelectedStrokes.
				FillEditField(symbolMarker);

				// The new symbol is built from every geometry in the field, kept and imported
				// alike, and takes the imported marker's name.
				SuperMap.Data.SymbolMarker editFieldSymbol = this.m_markerEditField.MarkerEditorModel.GetSymbolMarker();
				editFieldSymbol.Name = symbolMarker.Name;

				// Materials are carried over by position: stroke i of the kept copy gives its
				// material and TilingU/TilingV to stroke i of the new symbol, and only where the
				// kept stroke has a material.
				if (keepMarkerInfoMarker != null)
				{
					SuperMap.Data.Material material = null;

					for (int i = 0; i < keepMarkerInfoMarker.Count; i++)
					{
						material = keepMarkerInfoMarker[i].GetMaterial();

						if (material != null)
						{
							editFieldSymbol[i].SetMaterial(material);
							editFieldSymbol[i].TilingU = keepMarkerInfoMarker[i].TilingU;
							editFieldSymbol[i].TilingV = keepMarkerInfoMarker[i].TilingV;
						}
					}
				}

				if (this.m_editingSymbol == null)
				{
					// AddSymbolToLibarary replaces m_editingSymbol with the instance stored in the
					// library; on success subscribers are told about the new entry and the
					// selection is refreshed.
					if (AddSymbolToLibarary(editFieldSymbol))
					{
						this.OnAddedSymbolToLiabrary();//线符号保存到库里时发生事件
						ChangedSelectedStrokes();
					}
				}
			}

			SetVertexButtonEnabled();

			// The kept copy was only a source of materials and is disposed whether or not the
			// library add succeeded.
			if (keepMarkerInfoMarker != null)
			{
				keepMarkerInfoMarker.Dispose();
				keepMarkerInfoMarker = null;
			}
		}
        /// <summary>
        /// 缩放全幅显示
        /// </summary>
		internal void MapViewEntire()
		{
			this.m_markerEditField.MapControl.Map.ViewEntire();
		}
        /// <summary>
        /// 根据图元个数判断当前符号元素的合法性
        /// </summary>
        /// <returns>布尔类型</returns>
        internal bool GetSymbolMarkerValid()
        {
            // With no symbol under edit there is nothing to check, so the result is true;
            // otherwise MarkerEditorModel judges the symbol.
            bool symbolvalid = true;

            if (this.m_editingSymbol != null)
            {
                symbolvalid = m_markerEditField.MarkerEditorModel.GetSymbolMarkerValid(m_editingSymbol);
            }
            
            return symbolvalid;
        }
        #endregion

        #region 界面初始化
        /// <summary>
        /// 初始化编辑场控件，并拖拽进当前窗口
        /// </summary>
		private void InitializeMarkerEditField()
		{
			// The edit field is created in code rather than by the designer, then docked to fill
			// the control below the toolbar.
			this.m_markerEditField = new SuperMap.UI.MarkerEditField();
			this.m_markerEditField.GreatView = false;
			this.m_markerEditField.Location = new System.Drawing.Point(0, 25);
			this.m_markerEditField.Name = "m_markerEditField";
			this.m_markerEditField.Size = new System.Drawing.Size(200, 200);
			this.m_markerEditField.TabIndex = 1;
			this.Controls.Add(this.m_markerEditField);
			// Docking is laid out from the back of the z-order, so sending the toolbar back lets
			// it take its strip first and leaves the rest to the Fill-docked edit field.
			this.m_toolStrip.SendToBack();
			this.m_markerEditField.Dock = DockStyle.Fill;
		}
        /// <summary>
        /// 自动打开选项的checkBox在编辑界面上的位置
        /// </summary>
        private void SetCheckBoxLocation()
        {
            // The label is widened to the check box width plus 2 so the toolbar reserves space
            // where the check box will sit.
            Size toolStripLabel1Size = new Size(this.m_checkBoxAutoBreak.Size.Width + 2, this.m_toolStripLabel1.Size.Height);//通过加宽toolstripLabel来达到位置设置的目的
            m_toolStripLabel1.Size = toolStripLabel1Size;
            Point toolStripLabel1Location = m_toolStripLabel1.Bounds.Location;
            // Shifts the check box right by the display scale beyond 100 percent, plus 2; for a
            // SystemDisplayPercent of 1.25 the offset is 25 + 2 = 27 pixels.
            toolStripLabel1Location.X += Convert.ToInt32((ObjectsToolkit.SystemDisplayPercent - 1) * 100) + 2;
            // Centres the check box vertically on the label: with the designer sizes 22 and 16 the
            // offset is 11 - 8 + 1 = 4 pixels.
            toolStripLabel1Location.Y += m_toolStripLabel1.Height / 2 - this.m_checkBoxAutoBreak.Height / 2 +1;

            this.m_checkBoxAutoBreak.Location = toolStripLabel1Location;
        }
        /// <summary>
        /// 编辑器一些本地化字符串的初始化
        /// </summary>
		private void Initialize()
		{
			this.m_checkBoxAutoBreak.Text = StringResources.String_CheckBoxAutoBreak;
			this.m_toolStripButtonCreateCircle.Text = StringResources.String_GeometryType_GeoCircle;
			this.m_toolStripButtonCreateEllipse.Text = StringResources.String_GeometryType_GeoEllipse;
			this.m_toolStripButtonCreateParallelogram.Text = StringResources.String_MarkerEditor_Parallelogram;
			this.m_toolStripButtonCreatePolygon.Text = StringResources.String_StrokeType_Polygone;
			this.m_toolStripButtonCreatePolyline.Text = StringResources.String_GeometryType_GeoLine;
			this.m_toolStripButtonCreateRectangle.Text = StringResources.String_GeometryType_GeoRectangle;
			this.m_toolStripButtonVertexAdd.Text = StringResources.String_MarkerEditor_AddNode;
			this.m_toolStripButtonVertexEdit.Text = StringResources.String_MarkerEditor_EditNodes;
			this.m_toolStripButtonSetBasePoint.Text = StringResources.String_MarkerEditor_SetOrigin;
            this.m_toolStripLabelName.Text = StringResources.String_Bookmark_Name;
            this.m_toolStripMenuItemCopy.Text = StringResources.String_Copy;
            this.m_toolStripMenuItemCut.Text = StringResources.String_Cut;
            this.m_toolStripMenuItemDelete.Text = StringResources.String_Delete;
            this.m_toolStripMenuItemPaste.Text = StringResources.String_Paste;
            this.m_toolStripButtonImportSymbol.Text = StringResources.String_Add;

			this.m_toolStripButtonCreatePolyline.Image = SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreatePolyline;
			this.m_toolStripButtonCreateCircle.Image = SuperMap.UI.Properties.ControlsResources.Image_CreateCircle_Line;
			this.m_toolStripButtonCreateEllipse.Image = SuperMap.UI.Properties.ControlsResources.Image_CreateEllipse_Line;
			this.m_toolStripButtonCreateParallelogram.Image = SuperMap.UI.Properties.ControlsResources.Image_CreateParallelogram_Line;
			this.m_toolStripButtonCreatePolygon.Image = SuperMap.UI.Properties.ControlsResources.Image_CreateCreatePolygon_Line;
			this.m_toolStripButtonCreateRectangle.Image = SuperMap.UI.Properties.ControlsResources.Image_CreateRectangle_Line;
			this.m_toolStripButtonVertexAdd.Image = SuperMap.UI.Properties.ControlsResources.Image_VertexAdd_Line;
			this.m_toolStripButtonVertexEdit.Image = SuperMap.UI.Properties.ControlsResources.Image_VertexEdit_Line;
			this.m_toolStripButtonSetBasePoint.Image = SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Origin;
            this.m_toolStripMenuItemCopy.Image = SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Copy;
            this.m_toolStripMenuItemCut.Image = SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Cut;
            this.m_toolStripMenuItemDelete.Image = SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Delete;
            this.m_toolStripMenuItemPaste.Image = SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Paste;
            this.m_toolStripButtonImportSymbol.Image = SuperMap.UI.Properties.ControlsResources.Image_AddMarkerToLine3DBase;

			// Each create button carries its ActionMode in Tag; toolStripButtonCreate_Click reads
			// it to pick the drawing action and the measuring mode, and BreakUpGeometry only runs
			// while an ActionMode is set.
			this.m_toolStripButtonCreatePolyline.Tag = new ActionMode(SuperMap.UI.Action.CreatePolyline, true, true, ActionType.Line);
			this.m_toolStripButtonCreateCircle.Tag = new ActionMode(SuperMap.UI.Action.CreateCircle, true, false, ActionType.Line);
			this.m_toolStripButtonCreateEllipse.Tag = new ActionMode(SuperMap.UI.Action.CreateEllipse, false, false, ActionType.Line);
			this.m_toolStripButtonCreateParallelogram.Tag = new ActionMode(SuperMap.UI.Action.CreateParallelogram, false, false, ActionType.Line);
			this.m_toolStripButtonCreatePolygon.Tag = new ActionMode(SuperMap.UI.Action.CreatePolygon, true, true, ActionType.Line);
			this.m_toolStripButtonCreateRectangle.Tag = new ActionMode(SuperMap.UI.Action.CreateRectangle, false, false, ActionType.Line);
		}
        /// <summary>
        /// 将 symbolMarker 符号菜单信息进行本地化显示
        /// </summary>
        /// <param name="symbolMarker">需要显示的线标符号</param>
		private void FillEditField(SymbolMarker symbolMarker)
		{
			this.m_toolStripTextBoxName.Text = symbolMarker.Name;

			// Symbol bounds are scaled by inter = SYMBOL_INTER_SIZE / 100 into the edit field and
			// Y is flipped, so a Top of t lands at 100 - t / inter and the symbol draws upright.
			Rectangle2D bounds = symbolMarker.Bounds;
			double inter = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)Map_Bounds;
			bounds = new Rectangle2D(bounds.Left / inter, Map_Bounds - bounds.Top / inter,
				bounds.Right / inter, Map_Bounds - bounds.Bottom / inter);

			// ToGeometry lays the strokes out in that rectangle; the result may be a single
			// geometry or a compound holding one part per stroke.
			SuperMap.Data.Geometry geometry = symbolMarker.ToGeometry(bounds);

			// Only lines are kept in the field: line parts are added as they are, region-like
			// parts are turned into their outline lines, and parts of other types are skipped.
			if (geometry.Type == GeometryType.GeoCompound)
			{
				GeoCompound compound = geometry as GeoCompound;

				if (compound != null)
				{
					for (int i = 0; i < compound.PartCount; i++)
					{
						if (compound[i].Type == GeometryType.GeoLine)
						{
							AddGeometryToRecordset(compound[i]);
						}
						else if (ObjectsToolkit.IsRegionGeometry(compound[i].Type))
						{
							// A failed conversion returns null and that part is left out, so the
							// field can end up with fewer geometries than the symbol has strokes.
							GeoLine line = ObjectsToolkit.ConvertToLine(compound[i]);

							if (line != null)
							{
								AddGeometryToRecordset(line);
							}
						}
					}
				}
			}
			else if (geometry.Type == GeometryType.GeoLine)
			{
				AddGeometryToRecordset(geometry);
			}
			else if (geometry.Type == GeometryType.GeoRegion ||
				geometry.Type == GeometryType.GeoEllipse || geometry.Type == GeometryType.GeoCircle)
			{
				// Single regions, ellipses and circles are added as outline lines; any other
				// single geometry type adds nothing.
				GeoLine line = ObjectsToolkit.ConvertToLine(geometry);

				if (line != null)
				{
					AddGeometryToRecordset(line);
				}
			}

			// The base point is taken from the loaded symbol so later edits and
			// AddSymbolToLibarary keep it, and the marker on the map is moved to match.
			this.m_basePoint = symbolMarker.BasePoint;
			this.m_markerEditField.ChangeBaseMarker(symbolMarker.BasePoint);
			this.m_markerEditField.MapControl.Map.Refresh();
		}
        /// <summary>
        /// 将产生的几何图形添加进m_markerEditField编辑区域中，并限制线宽
        /// </summary>
        /// <param name="geometry">需要添加的几何图形</param>
		private void AddGeometryToRecordset(SuperMap.Data.Geometry geometry)
		{
			int id = -1;

			// Every geometry gets the default style with width 1, whatever style it came with.
			geometry.Style = ObjectsToolkit.DefaultGeoStyle;
			geometry.Style.LineWidth = 1;
			id = this.m_markerEditField.MarkerEditorModel.AddGeometry(geometry);

			// AddGeometry returns -1 on failure; only real IDs are queued for selection by
			// SetSelectedGeometries.
			if (id > -1)
			{
                m_addedGeometriesIDList.Add(id);
			}
		}

        /// <summary>
        /// 清楚编辑区域内的几何图形及名字
        /// </summary>
        private void ClearEditField()
        {
            this.m_toolStripTextBoxName.Text = string.Empty;
            // Removes every record from the edit field's recordset; m_editingSymbol and the
            // selection lists are left for the caller to reset.
            this.m_markerEditField.MarkerEditorModel.Recordset.DeleteAll();
            this.m_markerEditField.MapControl.Map.Refresh();
        }

        /// <summary>
        /// 注册地图控件的相关事件
        /// </summary>
        private void RegisterEvents()
        {
            // Each handler here has a matching removal in UnregisterEvents; adding one without the
            // other leaves a handler attached after the handle is destroyed.
            this.m_markerEditField.MapControl.PreviewKeyDown += new PreviewKeyDownEventHandler(MapControl_PreviewKeyDown);
            this.m_markerEditField.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
            this.m_markerEditField.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
            this.m_markerEditField.MapControl.GeometryModified += new GeometryEventHandler(MapControl_GeometryModified);
            this.m_markerEditField.MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
            this.m_markerEditField.MapControl.GeometriesDeleting += new EventHandler(MapControl_GeometriesDeleting);
            this.m_markerEditField.MapControl.GeometryDeleted += new GeometryEventHandler(MapControl_GeometryDeleted);
            this.m_markerEditField.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
            this.m_markerEditField.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
            this.m_markerEditField.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
        }

        /// <summary>
        /// 进行事件解绑
        /// </summary>
        private void UnregisterEvents()
        {
            this.m_markerEditField.MapControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(MapControl_PreviewKeyDown);
            this.m_markerEditField.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
            this.m_markerEditField.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
            this.m_markerEditField.MapControl.GeometryModified -= new GeometryEventHandler(MapControl_GeometryModified);
            this.m_markerEditField.MapControl.GeometryAdded -= new GeometryEventHandler(MapControl_GeometryAdded);
            this.m_markerEditField.MapControl.GeometriesDeleting -= new EventHandler(MapControl_GeometriesDeleting);
            this.m_markerEditField.MapControl.GeometryDeleted -= new GeometryEventHandler(MapControl_GeometryDeleted);
            this.m_markerEditField.MapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
            this.m_markerEditField.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
            this.m_markerEditField.MapControl.KeyDown -= new KeyEventHandler(MapControl_KeyDown);
        }

        /// <summary>
        /// 当窗体创建之后注册相关事件
        /// </summary>
        private void SymbolLine3DMarkerEdit_HandleCreated(object sender, EventArgs e)
        {
            // Paired with SymbolLine3DMarkerEdit_HandleDestroyed so MapControl events are
            // subscribed exactly while the control has a window handle.
            RegisterEvents();
        }
        /// <summary>
        /// 当释放窗体后解绑事件
        /// </summary>
        private void SymbolLine3DMarkerEdit_HandleDestroyed(object sender, EventArgs e)
        {
            // Dispose removes this handler before nulling m_markerEditField, so this runs only
            // while the edit field still exists.
            UnregisterEvents();
        }
        /// <summary>
        /// mapControl上的图形选择状态改变后发生的事件
        /// 目的1.选定元素改变时发生事件  2.重设图形选择状态
        /// </summary>
        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            //设置相应的按钮可用状态。
            this.SetVertexButtonEnabled();

            // SetSelectedGeometries raises this flag while it adds IDs to the selection, and those
            // changes must not restart the stroke refresh.
            if (this._isSettingSelectedGeometries)
            {
                return;
            }
            // The handler detaches itself around ChangedSelectedStrokes so selection changes made
            // inside it do not re-enter here, then reattaches.
            m_markerEditField.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
            ChangedSelectedStrokes();
            m_markerEditField.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
        }
        /// <summary>
        /// 根据是否有几何图形或者图层是否已选中来设置按钮是否可用。
        /// </summary>
        private void SetVertexButtonEnabled()
        {
            // Vertex tools need exactly one selected geometry: with two selected, or an empty
            // field, both buttons are disabled and unchecked.
            bool isEnabled = this.m_markerEditField.MarkerEditorModel.Recordset.RecordCount > 0 &&
                 this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count == 1;

            this.m_toolStripButtonVertexAdd.Enabled = isEnabled;
            this.m_toolStripButtonVertexEdit.Enabled = isEnabled;

            if (!isEnabled)
            {
                this.m_toolStripButtonVertexAdd.Checked = false;
                this.m_toolStripButtonVertexEdit.Checked = false;
            }
        }
        /// <summary>
        /// 若添加的几何图形在编辑框中转换为线符号并且满足规则、可以添加时，则将添加的图形设置为选中状态
        /// </summary>
        private void SetSelectedGeometries()
        {
            // Flag read by MapControl_GeometrySelectChanged to ignore the selection events caused
            // by the Add calls below.
            this._isSettingSelectedGeometries = true;

            // Selection is added to, not replaced, so geometries the user already selected stay
            // selected along with the newly added ones.
            for (int i = 0; i < this.m_addedGeometriesIDList.Count; i++)
            {
                this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Add(this.m_addedGeometriesIDList[i]);
            }

            this._isSettingSelectedGeometries = false;
        }
        /// <summary>
        /// 将当前m_markerEditField中被选择的几何图形对应的符号元素选中，并记录到m_selectedStrokes中
        /// </summary>
        private void SetSelectedStrokes()
        {
            // Pending added geometries are selected first so their strokes are included in the
            // list rebuilt below.
            this.SetSelectedGeometries();

            int id = 0;
            int index = 0;
            // Each selected record ID is mapped to its position in the recordset by
            // GetIndexFromID, and that position is used as the stroke index in m_editingSymbol.
            int count = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count;
            this.m_selectedStrokes.Clear();

            for (int i = 0; i < count; i++)
            {
                id = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection[i];
                index = this.m_markerEditField.MarkerEditorModel.GetIndexFromID(id);

                // IDs with no matching stroke, or any ID while no symbol is under edit, are
                // skipped, so the list can be shorter than the selection.
                if (index >= 0 && this.m_editingSymbol != null && index < this.m_editingSymbol.Count)
                {
                    this.m_selectedStrokes.Add(this.m_editingSymbol[index]);
                }
            }

            // The pending IDs are consumed here, so each added batch is auto-selected once only.
            this.m_addedGeometriesIDList.Clear();
        }
        /// <summary>
        /// 矫正编辑器中的图标为选中状态，并发生选中变化的事件
        /// </summary>
        private void ChangedSelectedStrokes()
        {
            // Rebuilds m_selectedStrokes before notifying, so subscribers read the new list from
            // SelectedMarkerStrokes.
            SetSelectedStrokes();

            if (this.SelectedMarkerStrokesChanged != null)
            {
                this.SelectedMarkerStrokesChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 操作进行撤销时发生的事件
        /// </summary>
        private void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            // After Ctrl+Z the selected geometries may have been restored to an earlier shape, so
            // each is pushed through MapControl_GeometryModified to rebuild its stroke.
            if (e.Control && e.KeyCode == Keys.Z)
            {
                SuperMap.Mapping.Selection selection = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection;
                int selectedId = 0;

                for (int i = 0; i < selection.Count; i++)
                {
                    selectedId = selection[i];
                    // A synthetic GeometryEventArgs carries each selected ID so the
                    // modified-geometry handler can find the record and its stroke index.
                    this.MapControl_GeometryModified(this.m_markerEditField.MapControl,
                        new GeometryEventArgs(selectedId, false, m_markerEditField.MarkerEditorModel.EditLayer));
                }
            }
        }
        /// <summary>
        /// 当操作为粘贴操作时发生的事件
        /// </summary>
        private void MapControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks the next GeometryAdded as coming from a paste, so MapControl_GeometryAdded
            // skips the conversion and splitting step for it.
            if (e.Control && e.KeyCode == Keys.V)
            {
                this._isPaste = true;
            }
        }
        /// <summary>
        /// 删除几何图形后发生的事件
        /// </summary>
        private void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            // The stroke indexes were captured by MapControl_GeometriesDeleting before the records
            // disappeared; with none captured, or no symbol, only the recordset and buttons
            // refresh.
            if (this.m_editingSymbol != null && m_deletingStrokeIndexList.Count > 0)
            {
                // The list is sorted ascending and walked from the end so removing one stroke does
                // not shift those still to go: for indexes 1 and 3 of five strokes, stroke 3 goes
                // first, then stroke 1.
                for (int i = m_deletingStrokeIndexList.Count - 1; i >= 0; i--)
                {
                    int index = m_deletingStrokeIndexList[i];

                    if (index >= 0 && index < this.m_editingSymbol.Count)
                    {
                        // Indexes out of range for the current symbol are passed over rather than
                        // removed.
                        this.m_editingSymbol.Remove(m_deletingStrokeIndexList[i]);
                    }
                }

                // Clearing the list keeps a later delete from removing these strokes again.
                m_deletingStrokeIndexList.Clear();
                SetSelectedStrokes();
                OnAfterSymbolEdited();//线符号被编辑后发生的事件
            }

            this.m_markerEditField.MarkerEditorModel.Recordset.Refresh();
            SetVertexButtonEnabled();
        }
        /// <summary>
        /// 当删除几何图形之前发生的事件
        /// </summary>
        private void MapControl_GeometriesDeleting(object sender, EventArgs e)
        {
            // Runs before the records are removed, while selection IDs still resolve to recordset
            // positions through GetIndexFromID.
            this.m_deletingStrokeIndexList.Clear();
            Selection selection = m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            int count = selection.Count;

            for (int i = 0; i < count; i++)
            {
                this.m_deletingStrokeIndexList.Add(this.m_markerEditField.MarkerEditorModel.GetIndexFromID(selection[i]));
            }

            // Sorted so MapControl_GeometryDeleted can remove strokes from the highest index down.
            if (this.m_deletingStrokeIndexList.Count > 1)
            {
                this.m_deletingStrokeIndexList.Sort();
            }
        }
        /// <summary>
        /// 添加几何图形后发生的事件
        /// </summary>
        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            // Drawn geometries are converted or split here; a pasted geometry is added as it is
            // and only the flag is reset.
            if (!this._isPaste)
            {
                this.ResetGeometryToEditField(e.ID);
            }

            // The paste flag covers a single GeometryAdded event and is cleared here whichever
            // branch ran.
            this._isPaste = false;

            // The marker is rebuilt from every geometry now in the field, so its strokes follow
            // the recordset order.
            SuperMap.Data.SymbolMarker marker = m_markerEditField.MarkerEditorModel.GetSymbolMarker();

            // Without a symbol under edit, the first drawn geometry creates a new library marker,
            // which then becomes m_editingSymbol.
            if (this.m_editingSymbol == null)
            {
                if (AddSymbolToLibarary(marker))
                {
                    this.OnAddedSymbolToLiabrary();//线符号保存到库里时发生事件
                    this.ChangedSelectedStrokes();
                }
            }
            else
            {
                // With a symbol under edit, its strokes are replaced by the rebuilt ones, keeping
                // per-stroke properties where possible.
                int oldStrokeCount = this.m_editingSymbol.Count;
                int strokeCount = marker.Count;

                // Properties are copied by position only when the stroke count did not shrink; for
                // 3 old strokes and 5 new, strokes 0 to 2 take the old material, tiling and width,
                // while 3 and 4 keep their own.
                if (strokeCount >= oldStrokeCount)
                {
                    for (int i = 0; i < oldStrokeCount; i++)
                    {
                        this.CopyStrokeProperties(marker[i], this.m_editingSymbol[i]);
                    }
                }

                // Old strokes are removed from the last index down so each Remove(i) still
                // addresses an existing stroke.
                for (int i = oldStrokeCount - 1; i >= 0; i--)
                {
                    this.m_editingSymbol.Remove(i);
                }

                // Rebuilt strokes are appended in recordset order, with any line width below 1
                // raised to 1.
                for (int i = 0; i < strokeCount; i++)
                {
                    if (marker[i].LineWidth < 1)
                    {
                        marker[i].LineWidth = 1;
                    }

                    this.m_editingSymbol.Add(marker[i]);
                }

                // SetMaterial gives new strokes a default material and greys out untextured white
                // ones before the selection is refreshed and editors are notified.
                this.SetMaterial(this.m_editingSymbol);
                this.SetSelectedStrokes();
                this.OnAfterSymbolEdited();//线符号被编辑后发生的事件
            }

            this.m_markerEditField.MarkerEditorModel.Recordset.Refresh();
            this.m_markerEditField.MapControl.Map.Refresh();
            SetVertexButtonEnabled();
        }
        /// <summary>
        /// 将新添加的几何图形处理到m_markerEditField中
        /// </summary>
        /// <param name="id">该几何图形的ID</param>
        private void ResetGeometryToEditField(int id)
        {
            // The drawn geometry's ID is queued so it stays selectable if it is kept as drawn;
            // BreakOrAddGeometry swaps it for the IDs of its replacements.
            this.m_addedGeometriesIDList.Clear();
            this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Clear();
            // A missing record leaves the drawn geometry untouched apart from the cleared
            // selection.
            Geometry geometry = this.m_markerEditField.MarkerEditorModel.GetGeometryFromID(id);
            this.m_addedGeometriesIDList.Add(id);

            if (geometry != null)
            {
                // Drawn lines are split into segments when the auto-break box is checked,
                // otherwise re-added with the default style.
                if (geometry.Type == GeometryType.GeoLine)
                {
                    BreakOrAddGeometry(this.m_checkBoxAutoBreak.Checked, geometry, id);
                }
                else if (geometry.Type == GeometryType.GeoCircle && !this.m_checkBoxAutoBreak.Checked)
                {
                    // A circle with auto-break off is kept as a circle record with FillSymbolID
                    // set to 1 and written back, instead of being turned into a line.
                    geometry.Style.FillSymbolID = 1;
                    this.m_markerEditField.MarkerEditorModel.SetGeometry(geometry);
                }
                else
                {
                    // Other shapes are turned into outline lines; a circle reaches this branch
                    // only with auto-break on.
                    GeoLine line = ObjectsToolkit.ConvertToLine(geometry);

                    if (line != null)
                    {
                        // Circle and ellipse outlines are never split, whatever the check box
                        // says.
                        if (geometry.Type == GeometryType.GeoCircle || geometry.Type == GeometryType.GeoEllipse)
                        {
                            BreakOrAddGeometry(false, line, id);
                        }
                        else if (geometry.Type == GeometryType.GeoRegion || geometry.Type == GeometryType.GeoRectangle)
                        {
                            // Region and rectangle outlines follow the auto-break check box.
                            BreakOrAddGeometry(this.m_checkBoxAutoBreak.Checked, line, id);
                        }
                    }
                    else
                    {
                        // A shape that cannot become a line is removed from the field and from the
                        // pending selection.
                        this.m_markerEditField.MarkerEditorModel.Remove(id);

                        m_addedGeometriesIDList.Remove(id);
                    }
                }
            }
        }
        /// <summary>
        /// 添加或删除几何图形
        /// </summary>
        /// <param name="isBreak">条件判断，控制是否进行 BreakUpGeometry 操作</param>
        /// <param name="geometry">需要进行操作的几何图形</param>
        /// <param name="addedID">已有几何图形的ID</param>
        private void BreakOrAddGeometry(bool isBreak, SuperMap.Data.Geometry geometry, int addedID)
        {
            // Resets style and width before the geometry is split or re-added, so every resulting
            // record uses the default style with width 1.
            geometry.Style = ObjectsToolkit.DefaultGeoStyle;
            geometry.Style.LineWidth = 1;

            // When splitting, the original record is removed only if at least one segment was
            // added, so a failed split keeps the drawn geometry.
            if (isBreak)
            {
                //BreakUpGeometry中执行添加几何图形操作
                if (BreakUpGeometry(geometry))
                {
                    // The segments already queued their IDs in BreakUpGeometry; dropping the
                    // original ID leaves only the pieces to be selected.
                    this.m_markerEditField.MarkerEditorModel.Remove(addedID);

                    m_addedGeometriesIDList.Remove(addedID);
                }
            }
            else
            {
                // The non-split path adds a fresh record and then deletes the drawn one, so the
                // kept geometry has a new ID.
                AddGeometryToRecordset(geometry);
                this.m_markerEditField.MarkerEditorModel.Remove(addedID);

                m_addedGeometriesIDList.Remove(addedID);
            }
        }
        /// <summary>
        /// 复制符号元素的材质、纹理重复次数和线宽
        /// </summary>
        private void CopyStrokeProperties(SuperMap.Data.SymbolMarkerStroke newStroke, SuperMap.Data.SymbolMarkerStroke oldStroke)
        {
            // Material is copied only when the old stroke has one; TilingU, TilingV and LineWidth
            // are always copied.
            SuperMap.Data.Material material = oldStroke.GetMaterial();

            if (material != null)
            {
                newStroke.SetMaterial(material);
            }

            newStroke.TilingU = oldStroke.TilingU;
            newStroke.TilingV = oldStroke.TilingV;
            // The width copy overrides whatever width the rebuilt stroke came with.
            newStroke.LineWidth = oldStroke.LineWidth;
        }
        /// <summary>
        /// 当操作附加几何图形修改操作后进行相应矫正
        /// </summary>
        private void MapControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            // Changes only reach the symbol while one is under edit; otherwise the field changes
            // on its own.
            if (this.m_editingSymbol != null)
            {
                SuperMap.Data.Geometry geometry = this.m_markerEditField.MarkerEditorModel.GetGeometryFromID(e.ID);

                if (geometry != null)
                {
                    SuperMap.Data.SymbolMarker tempMarker = new SuperMap.Data.SymbolMarker();
                    // Scales the geometry's bounds from map units into symbol units by
                    // SYMBOL_INTER_SIZE / MAP_VIEWBOUNDS before turning it into strokes.
                    double scale = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                    SuperMap.Data.Rectangle2D bounds = geometry.Bounds;
                    geometry.Resize(new SuperMap.Data.Rectangle2D(bounds.Left * scale,
                        bounds.Bottom * scale, bounds.Right * scale, bounds.Top * scale));
                    // Compound geometries go through FromGeoCompound and everything else through
                    // FromGeometry, both fitted to MARKERBOUDS.
                    SuperMap.Data.GeoCompound compound = geometry as SuperMap.Data.GeoCompound;

                    if (compound != null)
                    {
                        tempMarker.FromGeoCompound(compound, UIBase.SymbolMarker.MARKERBOUDS, true);
                    }
                    else
                    {
                        tempMarker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                    }

                    // The recordset position of the modified record selects which stroke it
                    // replaces.
                    int index = m_markerEditField.MarkerEditorModel.GetIndexFromID(e.ID);

                    // The stroke is replaced only when the geometry became exactly one stroke and
                    // the index is valid; otherwise the symbol is left unchanged and only the map
                    // refreshes.
                    if (tempMarker.Count == 1 && index >= 0 && index < this.m_editingSymbol.Count)
                    {
                        SuperMap.Data.Material material = this.m_editingSymbol[index].GetMaterial();

                        if (material != null)
                        {
                            tempMarker[0].SetMaterial(material);
                        }

                        tempMarker[0].TilingU = this.m_editingSymbol[index].TilingU;
                        tempMarker[0].TilingV = this.m_editingSymbol[index].TilingV;
                        tempMarker[0].LineWidth = this.m_editingSymbol[index].LineWidth;
                        // The old stroke's material, tiling and width were copied onto the new
                        // stroke just before it takes the old one's slot.
                        this.m_editingSymbol[index] = tempMarker[0];

                        SetSelectedStrokes();
                        this.OnAfterSymbolEdited();
                    }

                    this.m_markerEditField.MapControl.Map.Refresh();
                }
            }
        }
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        private void MapControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click while any drawing or editing action is active ends it by switching to
            // Pan instead of opening the menu.
            if (e.Button == MouseButtons.Right)
            {
                if (this.m_markerEditField.MapControl.Action != SuperMap.UI.Action.Pan)
                {
                    this.m_markerEditField.MapControl.Action = SuperMap.UI.Action.Pan;
                }
                else if (_needVisibleContextMenuStrip)
                {
                    // In Pan the menu opens at the click point, unless MapControl_ActionChanged
                    // has just cleared the flag because the action was switched to Pan before this
                    // click arrived, for example by MapControl_Tracked.
                    this.m_contextMenuStrip.Show((sender as MapControl).PointToScreen(e.Location));
                }

                // Reset after every right click so a suppressed menu stays suppressed for one
                // click only.
                _needVisibleContextMenuStrip = true;
            }
            else
            {
                // Any other button closes the context menu.
                this.m_contextMenuStrip.Hide();
            }
        }
        /// <summary>
        /// 跟踪几何图形后恢复平移操作
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Vertex insert and edit stay active after a track so several vertices can be changed
            // in a row; every other action returns to Pan after one shape.
            if (this.m_markerEditField.MapControl.Action != SuperMap.UI.Action.EditVerticeInsert &&
                this.m_markerEditField.MapControl.Action != SuperMap.UI.Action.EditVerticeEdit)
            {
                this.m_markerEditField.MapControl.Action = SuperMap.UI.Action.Pan;
            }

            this.m_markerEditField.MapControl.Map.Refresh();
        }
        /// <summary>
        /// 交互动作改变——用来将toolbar中的按钮和trackaction同步
        /// </summary>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            ToolStripButton button = null;

            // Maps the new action to its toolbar button so the checked button follows the action
            // even when the action changes from the map side.
            switch (e.NewAction)
            {
                case SuperMap.UI.Action.CreatePolyline:
                    button = this.m_toolStripButtonCreatePolyline;
                    break;
                case SuperMap.UI.Action.CreateCircle:
                    button = this.m_toolStripButtonCreateCircle;
                    break;
                case SuperMap.UI.Action.CreateEllipse:
                    button = this.m_toolStripButtonCreateEllipse;
                    break;
                case SuperMap.UI.Action.CreateParallelogram:
                    button = this.m_toolStripButtonCreateParallelogram;
                    break;
                case SuperMap.UI.Action.CreatePolygon:
                    button = this.m_toolStripButtonCreatePolygon;
                    break;
                case SuperMap.UI.Action.CreateRectangle:
                    button = this.m_toolStripButtonCreateRectangle;
                    break;
                case SuperMap.UI.Action.EditVerticeInsert:
                    button = this.m_toolStripButtonVertexAdd;
                    break;
                case SuperMap.UI.Action.EditVerticeEdit:
                    button = this.m_toolStripButtonVertexEdit;
                    break;
                case SuperMap.UI.Action.PointInput:
                    button = this.m_toolStripButtonSetBasePoint;
                    break;
                case SuperMap.UI.Action.Pan:
                    // Switching to Pan clears the menu flag so the right click that caused the
                    // switch does not also open the context menu; the button stays null so all
                    // buttons are unchecked.
                    _needVisibleContextMenuStrip = false;
                    break;
                default:
                    break;
            }

            // Actions without a button, including Pan, reach here with null and leave every tool
            // button unchecked.
            ChangeToolStripButtonChecked(button);
        }
        /// <summary>
        /// 对几何图形仅保留几何节点来分割图形
        /// </summary>
        /// <param name="geometry">需要进行相关处理的几何图形</param>
        /// <returns>返回布尔类型，若节点生成线符号成功则返回 true，否则返回 false。</returns>
        private bool BreakUpGeometry(SuperMap.Data.Geometry geometry)
        {
            // Returns true as soon as any segment is added; with no ActionMode set, for example
            // after the base-point tool cleared it, nothing is split and the result is false.
            bool isSuccess = false;

            try
            {
                // An exception, including a failed GeoLine cast, is caught below, shown through
                // TraceMessage and gives false.
                if (this.m_actionMode != null && geometry != null)
                {
                    int id = 0;
                    // Every geometry passed here is expected to be a line, either drawn as one or
                    // converted by ObjectsToolkit.ConvertToLine.
                    GeoLine geoLine = (GeoLine)geometry;

                    if (geoLine != null)
                    {
                        Point2Ds points = null;
                        Point2Ds breakedPoints = null;
                        GeoLine geoFrag = null;

                        for (int i = 0; i < geoLine.PartCount; i++)
                        {
                            points = geoLine[i];

                            // Each pair of neighbouring points becomes its own two-point line, so
                            // a part with points A, B, C and D gives segments AB, BC and CD; a
                            // part with fewer than two points gives none.
                            for (int j = 1; j < points.Count; j++)
                            {
                                // Segments are not joined across parts, so a two-part line is
                                // split within each part only.
                                breakedPoints = new Point2Ds(new Point2D[] { points[j - 1], points[j] });
                                geoFrag = new GeoLine(breakedPoints);
                                geoFrag.Style = ObjectsToolkit.DefaultGeoStyle;
                                geoFrag.Style.LineWidth = 1;

                                id = this.m_markerEditField.MarkerEditorModel.AddGeometry(geoFrag);
                        
                                m_addedGeometriesIDList.Add(id);

                                // Each segment ID is queued for selection, and the result turns
                                // true once one AddGeometry call returns a real ID.
                                if (id > -1)
                                {
                                    isSuccess = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // TraceMessage reports the error and the method still returns whether any segment
                // was added before it.
                TraceMessage.Show(err);
            }

            return isSuccess;
        }
        /// <summary>
        /// 将线标符号添加到指定的符号库中
        /// </summary>
        /// <param name="marker">需要进行添加的线标符号</param>
        /// <returns>返回布尔类型，若线标符号添加成功则返回 true，否则返回 false。</returns>
        private bool AddSymbolToLibarary(SymbolMarker marker)
        {
            bool isSucceed = false;

            // Only markers with a negative ID are saved, so a marker that already has an ID is not
            // added again and the method returns false.
            if (marker != null && marker.ID < 0)
            {
                // The inline marker library hands out its next free ID through
                // GetAvailableIDGreaterThanNine.
                int id = Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();

                // A marker with no name is named after its new ID.
                if (string.IsNullOrEmpty(marker.Name))
                {
                    marker.Name = id.ToString();
                }

                // The ID must be set before Add so the library stores the marker under that ID.
                marker.SetID(id, false);
                int addedSymbolIndex = Resources.LineLibrary.InlineMarkerLib.Add(marker);
                // The editing symbol becomes the library's stored instance, looked up with the
                // value Add returned, so later edits change the symbol in the library.
                this.m_editingSymbol = Resources.LineLibrary.InlineMarkerLib.FindSymbol(addedSymbolIndex) as SymbolMarker;

                if (this.m_editingSymbol != null)
                {
                    this.SetMaterial(this.m_editingSymbol);
                    this.m_toolStripTextBoxName.Text = this.m_editingSymbol.Name;

                    // The stored symbol takes the editor's current base point if it differs.
                    if (this.m_editingSymbol.BasePoint != this.m_basePoint)
                    {
                        this.m_editingSymbol.BasePoint = this.m_basePoint;
                    }

                    isSucceed = true;

                    // The value Add returned is recorded in AddedToLibraryIDs so callers can see
                    // which entries this editor created; the list is reset when Resources is set.
                    this.m_addedToLibraryIDs.Add(addedSymbolIndex);
                }
            }

            return isSucceed;
        }
        /// <summary>
        /// 新添加的线标符号设定材质
        /// </summary>
        /// <param name="marker">新添加的线标符号</param>
        private void SetMaterial(SuperMap.Data.SymbolMarker marker)
        {
            // Null markers are ignored; otherwise every stroke is checked in turn.
            if (marker != null)
            {
                for (int count = marker.Count, i = 0; i < count; i++)
                {
                    SuperMap.Data.Material material = marker[i].GetMaterial();

                    // A stroke with no material gets a new one with black diffuse and ambient
                    // colours.
                    if (material == null)
                    {
                        material = new Material();
                        material.Diffuse = Color.Black;
                        material.Ambient = Color.Black;
                        marker[i].SetMaterial(material);
                    }
                    else if (string.IsNullOrEmpty(material.TextureFile) &&
                        material.Diffuse == Color.FromArgb(255, 255, 255, 255))
                    {
                        // An untextured material in opaque white is changed to grey 180, 180, 180
                        // for diffuse and ambient, so such strokes do not draw pure white.
                        material.Diffuse = Color.FromArgb(255, 180, 180, 180);
                        material.Ambient = Color.FromArgb(255, 180, 180, 180);
                        marker[i].SetMaterial(material);
                    }
                }
            }
        }
        /// <summary>
        /// 点击绘制图形的按钮，开始相应的绘制操作
        /// </summary>
        private void toolStripButtonCreate_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            // The ActionMode attached in Initialize is stored so BreakUpGeometry and
            // OpenAssistantor can read it.
            this.m_actionMode = (ActionMode)button.Tag;
            // Starts the drawing action and the matching measuring helper together.
            ExcuteEditAction();
        }
        /// <summary>
        /// 设置工具条按钮的选中状态
        /// </summary>
        /// <param name="button">ToolStripButton 类型，用于控制几何图形的编辑</param>
        private void ChangeToolStripButtonChecked(ToolStripButton button)
        {
            // All tool buttons are unchecked first so at most one shows as checked.
            this.m_toolStripButtonCreateCircle.Checked = false;
            this.m_toolStripButtonCreateEllipse.Checked = false;
            this.m_toolStripButtonCreateParallelogram.Checked = false;
            this.m_toolStripButtonCreatePolygon.Checked = false;
            this.m_toolStripButtonCreatePolyline.Checked = false;
            this.m_toolStripButtonCreateRectangle.Checked = false;
            this.m_toolStripButtonVertexAdd.Checked = false;
            this.m_toolStripButtonVertexEdit.Checked = false;
            this.m_toolStripButtonSetBasePoint.Checked = false;

            // A null button leaves every tool unchecked, as for Pan.
            if (button != null)
            {
                button.Checked = true;
            }
        }
        /// <summary>
        /// 开始进行编辑操作
        /// </summary>
        private void ExcuteEditAction()
        {
            // Requires m_actionMode to be set; toolStripButtonCreate_Click sets it just before
            // calling.
            this.m_markerEditField.EditAction = this.m_actionMode.Action;

            OpenAssistantor();
        }
        /// <summary>
        /// 打开测量控件
        /// </summary>
        private void OpenAssistantor()
        {
            // The two ActionMode flags choose the mode: both give Distance_Angle, distance alone
            // gives Distance, angle alone gives Angle, and neither gives None.
            MeasureType measureType = MeasureType.None;

            if (this.m_actionMode.MeasureDistance)
            {
                if (this.m_actionMode.MeasureAngle)
                {
                    measureType = MeasureType.Distance_Angle;
                }
                else
                {
                    measureType = MeasureType.Distance;
                }
            }
            else if (this.m_actionMode.MeasureAngle)
            {
                measureType = MeasureType.Angle;
            }

            // MarkerSize is set on every call before measuring begins.
            this.m_mapMeasure.MarkerSize = 100;
            this.m_mapMeasure.BeginMeasure(measureType);
        }
        /// <summary>
        /// 添加控制节点的操作
        /// </summary>
        private void m_toolStripButtonVertexAdd_Click(object sender, System.EventArgs e)
        {
            // Vertex insertion starts only when something is selected; SetVertexButtonEnabled
            // already restricts the button to exactly one selection.
            if (this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count > 0)
            {
                this.m_markerEditField.EditAction = SuperMap.UI.Action.EditVerticeInsert;
            }
        }
        /// <summary>
        /// 编辑控制节点的操作
        /// </summary>
        private void m_toolStripButtonVertexEdit_Click(object sender, System.EventArgs e)
        {
            if (this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count > 0)
            {
                this.m_markerEditField.EditAction = SuperMap.UI.Action.EditVerticeEdit;
            }
        }
        /// <summary>
        /// 在名称编辑框中按下回车键时修改线标符号名称
        /// </summary>
        private void m_toolStripTextBoxName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the name at once; leaving the box commits it as well through
                // m_toolStripTextBoxName_LostFocus.
                ResetSymbolName(this.m_toolStripTextBoxName.Text);
            }
        }
        /// <summary>
        /// 当编辑框中的文字发生改变且鼠标焦点发生丢失事件，相应改变线标符号名称
        /// </summary>
        private void m_toolStripTextBoxName_LostFocus(object sender, EventArgs e)
        {
            // Runs on every loss of focus, but ResetSymbolName only acts if the text differs from
            // the symbol name.
            ResetSymbolName(this.m_toolStripTextBoxName.Text);
        }
        /// <summary>
        /// 当选择设置起点后的相关操作
        /// </summary>
        private void m_toolStripButtonSetBasePoint_Click(object sender, EventArgs e)
        {
            // Waits for one point click that sets the base point.
            this.m_markerEditField.TrackAction = SuperMap.UI.Action.PointInput;
            // Clearing the ActionMode means BreakUpGeometry will not split lines until a create
            // button is clicked again.
            this.m_actionMode = null;
            // Subscribed per click and removed in MapControl_PointInputed after one point, so each
            // click of this button handles one point.
            this.m_markerEditField.MapControl.PointInputed += new PointInputEventHandler(MapControl_PointInputed);
        }
        /// <summary>
        /// 选择一个新的符号基点
        /// </summary>
        private void MapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            // The point is turned into a fraction of the view and truncated to two decimals: a
            // click at 0.4567 of the width gives x = 0.45.
            double x = (int)(e.X / UIBase.SymbolMarker.MAP_VIEWBOUNDS * 100) / 100.0;
            // Y is measured from the top of the view and flipped, so a click 30 percent down from
            // the top gives y = 0.7.
            double y = (int)((UIBase.SymbolMarker.MAP_VIEWBOUNDS - e.Y) / UIBase.SymbolMarker.MAP_VIEWBOUNDS * 100) / 100.0;

            // Points outside the unit square are ignored, but the tool still returns to Pan and
            // unsubscribes below.
            if (x >= 0 && x <= 1 && y >= 0 && y <= 1)
            {
                m_basePoint.X = x;
                m_basePoint.Y = y;

                m_markerEditField.ChangeBaseMarker(m_basePoint);

                if (this.m_editingSymbol != null)
                {
                    // The base point is written into the symbol only when one is under edit;
                    // otherwise it waits in m_basePoint for the next symbol saved by
                    // AddSymbolToLibarary.
                    this.m_editingSymbol.BasePoint = this.m_basePoint;
                    this.OnAfterSymbolEdited();
                }
            }

            // The tool always ends after one point, whether or not it was accepted.
            this.m_markerEditField.TrackAction = SuperMap.UI.Action.Pan;
            this.m_markerEditField.MapControl.PointInputed -= new PointInputEventHandler(MapControl_PointInputed);
        }
        /// <summary>
        /// 操作符号名称发生改变，将相应事件的订阅者通知
        /// </summary>
        private void ResetSymbolName(string currentText)
        {
            // Nothing happens without a symbol under edit or when the text matches the current
            // name, so SymbolNameChanged fires only on a real rename.
            if (this.m_editingSymbol != null && !currentText.Equals(this.m_editingSymbol.Name))
            {
                this.m_editingSymbol.Name = currentText;

                if (this.SymbolNameChanged != null)
                {
                    this.SymbolNameChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 线标符号保存到库里时发生的操作——发生事件
        /// </summary>
        private void OnAddedSymbolToLiabrary()
        {
            // Raised after AddSymbolToLibarary succeeds, once m_editingSymbol points at the stored
            // marker.
            if (this.AfterSymbolAddToLibrary != null)
            {
                this.AfterSymbolAddToLibrary(this, new EventArgs());
            }
        }
        /// <summary>
        /// 线标符号被编辑后发生的操作——发生事件
        /// </summary>
        private void OnAfterSymbolEdited()
        {
            // Raised after every change that reached m_editingSymbol: strokes added, replaced or
            // removed, or a new base point.
            if (this.AfterSymbolEdited != null)
            {
                this.AfterSymbolEdited(this, new EventArgs());
            }
        }
        /// <summary>
        /// 当ContextMenuStrip菜单显示时发生的事件
        /// </summary>
        private void m_contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            //根据编辑区域是否保存有图形来判断是否可以可对图形进行以下操作
            this.m_toolStripMenuItemCut.Enabled = this.m_markerEditField.MapControl.CanCut;
            this.m_toolStripMenuItemCopy.Enabled = this.m_markerEditField.MapControl.CanCopy;
            this.m_toolStripMenuItemDelete.Enabled = this.m_markerEditField.MapControl.CanDelete;
            this.m_toolStripMenuItemPaste.Enabled = this.m_markerEditField.MapControl.CanPaste;
        }
        /// <summary>
        /// 右键菜单中的剪切、复制、粘贴和删除操作
        /// </summary>
        private void m_toolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            this.m_markerEditField.MapControl.Cut();
        }

        private void m_toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            this.m_markerEditField.MapControl.Copy();
        }

        private void m_toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            // The paste flag brackets the paste so the geometries it adds skip conversion in
            // MapControl_GeometryAdded, and it is cleared even if no geometry arrived.
            this._isPaste = true;
            this.m_markerEditField.MapControl.Paste();
            this._isPaste = false;
        }

        private void m_toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            this.m_markerEditField.MapControl.Delete();
        }

        /// <summary>
        /// 导入符号库中的符号
        /// </summary>
        /// <param name="editingResources">导入的符号上级符号库，该符号库是从当前编辑的符号库中复制出来的</param>
        /// <param name="type">导入的符号类型</param>
        /// <returns>SymbolMarker,返回导入的线标符号</returns>
        private SymbolMarker ImportSymbol(Resources editingResources, SymbolType type)
        {
            Symbol selectingSymbol = null;
            // The dialog is limited to markers of type Mix or Vector.
            JudgeSymbolType judgeType = new JudgeSymbolType(new object[] { SymbolMarkerType.Mix, SymbolMarkerType.Vector });
            // The dialog opens at the parent form's location and returns the chosen symbol, or
            // null when nothing was chosen.
            SymbolLibraryDialog.ShowDialogSelectingSymbol(this.ParentForm.Location, editingResources, type, 0, judgeType, true, out selectingSymbol);
            SymbolMarker marker = null;

            if (selectingSymbol != null)
            {
                // A chosen symbol whose ID is already taken in the inline marker library is copied
                // under a free ID with its name kept, so saving it cannot clash with the existing
                // entry.
                if (Resources.LineLibrary.InlineMarkerLib.Contains(selectingSymbol.ID))
                {
                    int id = Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
                    marker = new SymbolMarker(selectingSymbol as SymbolMarker);
                    marker.Name = selectingSymbol.Name;
                    marker.SetID(id, false);
                }
                else
                {
                    // Otherwise the chosen symbol is used directly with its own ID.
                    marker = selectingSymbol as SymbolMarker;
                }
            }

            return marker;
        }
        /// <summary>
        /// 添加线标符号
        /// </summary>
        private void m_toolStripButtonImportSymbol_Click(object sender, EventArgs e)
        {
            // The dialog browses a temporary library filled from this.Resources through
            // ResetMarkerLibrary, disposed once the import is done.
            Resources tempResources = new Resources();
            tempResources.ResetMarkerLibrary(this.Resources);

            SymbolMarker marker = this.ImportSymbol(tempResources, SymbolType.Marker);

            if (marker != null)
            {
                // The chosen marker goes through the same keep-or-clear prompt and library save as
                // any other added marker.
                this.AddSymbolToEditFieldAndLibrary(marker);
            }

            // Disposed after AddSymbolToEditFieldAndLibrary has drawn and saved the marker.
            tempResources.Dispose();
            tempResources = null;
        }
        #endregion
        #region control获取资源时的析构函数
        /// <summary>
        /// 释放类中的所有资源，包括编辑控件、索引符号，组件资源等。
        /// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets Dispose run more than once without touching a released edit
                // field.
                if (this.m_markerEditField != null)
                {
                    // HandleDestroyed is detached first so the handle teardown in base.Dispose
                    // does not call UnregisterEvents again after m_markerEditField is set to null.
                    this.HandleDestroyed -= SymbolLine3DMarkerEdit_HandleDestroyed;
                    UnregisterEvents();
                    this.m_markerEditField.Dispose();
                    this.m_markerEditField = null;
                }

                // components holds designer-created parts such as the context menu.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose; it owns
        /// m_contextMenuStrip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreatePolyline;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreateCircle;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreateEllipse;
        private MarkerEditField m_markerEditField;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreateParallelogram;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreatePolygon;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonCreateRectangle;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVertexAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVertexEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelName;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxName;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox m_checkBoxAutoBreak;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetBasePoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImportSymbol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonImportSymbol = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonCreatePolyline = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreateCircle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreateEllipse = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreateParallelogram = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreatePolygon = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonCreateRectangle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonVertexAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonVertexEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSetBasePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelName = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripTextBoxName = new System.Windows.Forms.ToolStripTextBox();
            this.m_checkBoxAutoBreak = new System.Windows.Forms.CheckBox();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStrip.SuspendLayout();
            this.m_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonImportSymbol,
            this.toolStripSeparator4,
            this.m_toolStripButtonCreatePolyline,
            this.m_toolStripButtonCreateCircle,
            this.m_toolStripButtonCreateEllipse,
            this.m_toolStripButtonCreateParallelogram,
            this.m_toolStripButtonCreatePolygon,
            this.m_toolStripButtonCreateRectangle,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonVertexAdd,
            this.m_toolStripButtonVertexEdit,
            this.toolStripSeparator1,
            this.m_toolStripButtonSetBasePoint,
            this.toolStripSeparator3,
            this.m_toolStripLabel1,
            this.toolStripSeparator2,
            this.m_toolStripLabelName,
            this.m_toolStripTextBoxName});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(491, 25);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonImportSymbol
            // 
            this.m_toolStripButtonImportSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImportSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImportSymbol.Name = "m_toolStripButtonImportSymbol";
            this.m_toolStripButtonImportSymbol.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonImportSymbol.Text = "Import";
            this.m_toolStripButtonImportSymbol.Click += new System.EventHandler(this.m_toolStripButtonImportSymbol_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonCreatePolyline
            // 
            this.m_toolStripButtonCreatePolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreatePolyline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreatePolyline.Name = "m_toolStripButtonCreatePolyline";
            this.m_toolStripButtonCreatePolyline.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreatePolyline.Text = "toolStripButton1";
            this.m_toolStripButtonCreatePolyline.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonCreateCircle
            // 
            this.m_toolStripButtonCreateCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreateCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreateCircle.Name = "m_toolStripButtonCreateCircle";
            this.m_toolStripButtonCreateCircle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreateCircle.Text = "toolStripButton2";
            this.m_toolStripButtonCreateCircle.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonCreateEllipse
            // 
            this.m_toolStripButtonCreateEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreateEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreateEllipse.Name = "m_toolStripButtonCreateEllipse";
            this.m_toolStripButtonCreateEllipse.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreateEllipse.Text = "toolStripButton3";
            this.m_toolStripButtonCreateEllipse.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonCreateParallelogram
            // 
            this.m_toolStripButtonCreateParallelogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreateParallelogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreateParallelogram.Name = "m_toolStripButtonCreateParallelogram";
            this.m_toolStripButtonCreateParallelogram.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreateParallelogram.Text = "toolStripButton1";
            this.m_toolStripButtonCreateParallelogram.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonCreatePolygon
            // 
            this.m_toolStripButtonCreatePolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreatePolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreatePolygon.Name = "m_toolStripButtonCreatePolygon";
            this.m_toolStripButtonCreatePolygon.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreatePolygon.Text = "toolStripButton2";
            this.m_toolStripButtonCreatePolygon.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripButtonCreateRectangle
            // 
            this.m_toolStripButtonCreateRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCreateRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCreateRectangle.Name = "m_toolStripButtonCreateRectangle";
            this.m_toolStripButtonCreateRectangle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonCreateRectangle.Text = "toolStripButton3";
            this.m_toolStripButtonCreateRectangle.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonVertexAdd
            // 
            this.m_toolStripButtonVertexAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVertexAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVertexAdd.Name = "m_toolStripButtonVertexAdd";
            this.m_toolStripButtonVertexAdd.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVertexAdd.Text = "toolStripButton1";
            this.m_toolStripButtonVertexAdd.Click += new System.EventHandler(this.m_toolStripButtonVertexAdd_Click);
            // 
            // m_toolStripButtonVertexEdit
            // 
            this.m_toolStripButtonVertexEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVertexEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVertexEdit.Name = "m_toolStripButtonVertexEdit";
            this.m_toolStripButtonVertexEdit.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVertexEdit.Text = "toolStripButton2";
            this.m_toolStripButtonVertexEdit.Click += new System.EventHandler(this.m_toolStripButtonVertexEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonSetBasePoint
            // 
            this.m_toolStripButtonSetBasePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetBasePoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetBasePoint.Name = "m_toolStripButtonSetBasePoint";
            this.m_toolStripButtonSetBasePoint.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSetBasePoint.Text = "SetBasePoint";
            this.m_toolStripButtonSetBasePoint.Click += new System.EventHandler(this.m_toolStripButtonSetBasePoint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabel1
            // 
            this.m_toolStripLabel1.AutoSize = false;
            this.m_toolStripLabel1.Name = "m_toolStripLabel1";
            this.m_toolStripLabel1.Size = new System.Drawing.Size(72, 22);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelName
            // 
            this.m_toolStripLabelName.Name = "m_toolStripLabelName";
            this.m_toolStripLabelName.Size = new System.Drawing.Size(46, 22);
            this.m_toolStripLabelName.Text = "Name:";
            // 
            // m_toolStripTextBoxName
            // 
            this.m_toolStripTextBoxName.Name = "m_toolStripTextBoxName";
            this.m_toolStripTextBoxName.Size = new System.Drawing.Size(100, 25);
            this.m_toolStripTextBoxName.LostFocus += new System.EventHandler(this.m_toolStripTextBoxName_LostFocus);
            this.m_toolStripTextBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_toolStripTextBoxName_KeyDown);
            // 
            // m_checkBoxAutoBreak
            // 
            this.m_checkBoxAutoBreak.AutoSize = true;
            this.m_checkBoxAutoBreak.BackColor = System.Drawing.SystemColors.Window;
            this.m_checkBoxAutoBreak.Checked = true;
            this.m_checkBoxAutoBreak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoBreak.Location = new System.Drawing.Point(221, 28);
            this.m_checkBoxAutoBreak.Name = "m_checkBoxAutoBreak";
            this.m_checkBoxAutoBreak.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxAutoBreak.TabIndex = 1;
            this.m_checkBoxAutoBreak.Text = "AutoBreak";
            this.m_checkBoxAutoBreak.UseVisualStyleBackColor = true;
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemCut,
            this.m_toolStripMenuItemCopy,
            this.m_toolStripMenuItemPaste,
            this.m_toolStripMenuItemDelete});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(114, 92);
            this.m_contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_contextMenuStrip_Opening);
            // 
            // m_toolStripMenuItemCut
            // 
            this.m_toolStripMenuItemCut.Name = "m_toolStripMenuItemCut";
            this.m_toolStripMenuItemCut.Size = new System.Drawing.Size(113, 22);
            this.m_toolStripMenuItemCut.Text = "Cut";
            this.m_toolStripMenuItemCut.Click += new System.EventHandler(this.m_toolStripMenuItemCut_Click);
            // 
            // m_toolStripMenuItemCopy
            // 
            this.m_toolStripMenuItemCopy.Name = "m_toolStripMenuItemCopy";
            this.m_toolStripMenuItemCopy.Size = new System.Drawing.Size(113, 22);
            this.m_toolStripMenuItemCopy.Text = "Copy";
            this.m_toolStripMenuItemCopy.Click += new System.EventHandler(this.m_toolStripMenuItemCopy_Click);
            // 
            // m_toolStripMenuItemPaste
            // 
            this.m_toolStripMenuItemPaste.Name = "m_toolStripMenuItemPaste";
            this.m_toolStripMenuItemPaste.Size = new System.Drawing.Size(113, 22);
            this.m_toolStripMenuItemPaste.Text = "Paste";
            this.m_toolStripMenuItemPaste.Click += new System.EventHandler(this.m_toolStripMenuItemPaste_Click);
            // 
            // m_toolStripMenuItemDelete
            // 
            this.m_toolStripMenuItemDelete.Name = "m_toolStripMenuItemDelete";
            this.m_toolStripMenuItemDelete.Size = new System.Drawing.Size(113, 22);
            this.m_toolStripMenuItemDelete.Text = "Delete";
            this.m_toolStripMenuItemDelete.Click += new System.EventHandler(this.m_toolStripMenuItemDelete_Click);
            // 
            // SymbolLine3DMarkerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxAutoBreak);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "SymbolLine3DMarkerEdit";
            this.Size = new System.Drawing.Size(491, 412);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
