/*
 * Connects the marker editor's toolbar buttons, context menu and edit menu to its embedded map
 * control and editor model. Symbol content is loaded by turning SymbolMarker bounds into edit-map
 * coordinates with the Y axis flipped, and then adding the resulting geometry to the edit layer.
 * Selection changes go through one filter (negative or hidden IDs are dropped), which also decides
 * which toolbar buttons are enabled. A full-screen view moves this control into a borderless modal
 * form and back, using saved parent and size fields and an Esc-polling timer. Multi-object edits
 * such as vertex breaking and centering are wrapped in EditHistory BatchBegin/BatchEnd so that
 * each is undone as one step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using System.Reflection;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using SuperMap.Realspace;



namespace SuperMap.UI
{
    /// <summary>
    /// 矢量符号化编辑器控件类
    /// </summary>
	/// <remarks>
    /// 符号化编辑是指在采用地图控件中编辑、处理、输出以及制作矢量符号面板时所需的处理环境,用户可以对单一显示对
    /// 象的属性进行设置,也可以对编辑区中的显示元素进行任意的矢量操作,并预览编辑结果。符号化编辑可以对符号进
    /// 行编辑和制图。主要提供各种基本绘图功能等操作,可以在符号化编辑器进行的功能包括:符号对象的选择、基本绘
    /// 图工具的选择与设置、几何对象的编辑操作、符号对象的属性查询和编辑、复合符号的编辑等等。
    /// </remarks>
    internal partial class MarkerEditor : UserControl
    {
        /// <summary>
        /// 将SymbolMarker中的内容设置到编辑器里面.
        /// </summary>
        /// <param name="marker">矢量符号数据集</param>
        public void SetSymbolMarker(SymbolMarker marker)
        {
            try
            {
                // Clearing the model first makes this a replace rather than an append, so a null
                // marker simply leaves the editor empty.
                m_markerEditField.MarkerEditorModel.Clear();
                if (marker != null)
                {
                    // The marker's own bounds are rescaled into the edit map's view extent before
                    // conversion, so the geometry lands inside the visible drawing area.
                    Rectangle2D rect = marker.Bounds;
                    //在编辑器中的原点在地图的左下角,XY方向都需要转换

                    double symbolViewBounds = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                    // Each coordinate is divided by the factor SYMBOL_INTER_SIZE / MAP_VIEWBOUNDS,
                    // and the Y values are taken from MAP_VIEWBOUNDS so that the editor's
                    // bottom-left origin matches the symbol's. The second argument comes from Top
                    // and the fourth from Bottom. For instance, with a factor of 2 and a view
                    // bound of 100, a Top of 40 becomes 100 - 40 / 2 = 80.
                    rect = new Rectangle2D(rect.Left / symbolViewBounds, UIBase.SymbolMarker.MAP_VIEWBOUNDS - rect.Top / symbolViewBounds, rect.Right / symbolViewBounds, UIBase.SymbolMarker.MAP_VIEWBOUNDS - rect.Bottom / symbolViewBounds);
                    // Conversion runs on a new SymbolMarker built from the argument rather than on
                    // the caller's marker itself.
                    SymbolMarker outMarker = new SymbolMarker(marker);
                    // Unlike AppendSymbolMarker, this call passes true as the second argument to
                    // ToGeometry.
                    Geometry geometry = outMarker.ToGeometry(rect, true);
                    if (geometry != null)
                    {
                        // A compound result is split into its parts so that each part becomes its
                        // own object in the edit layer and can be selected on its own. Any other
                        // type is added as a single object.
                        if (geometry.Type == GeometryType.GEOCOMPOUND)
                        {
                            GeoCompound gc = geometry as GeoCompound;
                            List<Geometry> geometryList = new List<Geometry>();
                            // Parts are read by position from 0 to PartCount - 1, so the added
                            // objects keep the compound's part order.
                            for (int i = 0; i < gc.PartCount; i++)
                            {
                                geometryList.Add(gc[i]);
                            }
                            AddGeometries(geometryList);
                        }
                        else
                        {
                            AddGeometry(geometry);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only shown, not rethrown. The model has already been cleared by
                // then, so it may be left empty or partly filled.
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 将SymbolMarker中的内容附加到编辑器里面.比如打开一个附带着SymbolLine的线符号，
        /// 那么应该将SymbolMarker添加到已存在的符号下，而不是覆盖原有的符号.
        /// </summary>
        /// <param name="marker">矢量符号数据集</param>
        public void AppendSymbolMarker(SymbolMarker marker)
        {
            try
            {
                // No Clear here, so geometry already in the editor (for example, from a line
                // symbol) is kept and the marker is added alongside it.
                if (marker != null)
                {
                    Rectangle2D rect = marker.Bounds;
                    double symbolViewBounds = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                    rect = new Rectangle2D(rect.Left / symbolViewBounds, UIBase.SymbolMarker.MAP_VIEWBOUNDS - rect.Top / symbolViewBounds, rect.Right / symbolViewBounds, UIBase.SymbolMarker.MAP_VIEWBOUNDS - rect.Bottom / symbolViewBounds);
                    SymbolMarker outMarker = new SymbolMarker(marker);
                    // This call omits the second argument used in SetSymbolMarker. A compound
                    // result is not split but added whole through AddGeometry(geometry, true).
                    Geometry geometry = outMarker.ToGeometry(rect);
                    if (geometry != null)
                    {
                        AddGeometry(geometry, true);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 刷新工具栏上按钮的状态.
        /// </summary>
        /// <param name="ids">矢量对象的索引.</param>
        private void RefreshButtonState(int[] ids)
        {
            // All seven buttons start enabled, and each selected geometry can only disable some of
            // them. The result is therefore the intersection over all selected types, and an empty
            // array leaves every button enabled. For example, a line plus a region disables both
            // conversion buttons and vertex break.
            toolStripButtonLineConvertToRegion.Enabled = true;
            toolStripButtonRegionConvertToLine.Enabled = true;
            toolStripButtonSplit.Enabled = true;
            toolStripButtonClip.Enabled = true;
            toolStripButtonVertexAdd.Enabled = true;
            toolStripButtonVertexEdit.Enabled = true;
            toolStripButtonVertexBreak.Enabled = true;
            foreach (int currentID in ids)
            {
                // Uses the same filter as SetSelectGeometryIDs, so the button state matches the
                // objects that actually end up selected.
                if (currentID < 0 || m_unvisibleGeometryIDs.Contains(currentID))
                {
                    continue;
                }
                Geometry geometry = m_markerEditField.MarkerEditorModel.GetGeometryFromID(currentID);
                GeometryType type = geometry.Type;
                // Lines may become regions, and regions may become lines. Box-like shapes lose the
                // vertex tools. Text, compound and picture objects lose every geometry tool.
                switch (type)
                {
                    case GeometryType.GEOLINE:
                        toolStripButtonRegionConvertToLine.Enabled = false;
                        break;
                    case GeometryType.GEOREGION:
                        toolStripButtonLineConvertToRegion.Enabled = false;
                        toolStripButtonVertexBreak.Enabled = false;
                        break;
                    case GeometryType.GEORECTANGLE:
                    case GeometryType.GEOROUNDRECTANGLE:
                    case GeometryType.GEOCIRCLE:
                    case GeometryType.GEOELLIPSE:
                        toolStripButtonLineConvertToRegion.Enabled = false;
                        toolStripButtonVertexBreak.Enabled = false;
                        toolStripButtonVertexAdd.Enabled = false;
                        toolStripButtonVertexEdit.Enabled = false;
                        break;
                    case GeometryType.GEOTEXT:
                    case GeometryType.GEOTEXT3D:
                    case GeometryType.GEOCOMPOUND:
                    case GeometryType.GEOPICTURE:
                    case GeometryType.GEOPICTURE3D:
                        toolStripButtonLineConvertToRegion.Enabled = false;
                        toolStripButtonRegionConvertToLine.Enabled = false;
                        toolStripButtonSplit.Enabled = false;
                        toolStripButtonClip.Enabled = false;
                        toolStripButtonVertexAdd.Enabled = false;
                        toolStripButtonVertexEdit.Enabled = false;
                        toolStripButtonVertexBreak.Enabled = false;
                        break;
                    // Any geometry type not listed leaves the buttons as they were.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 设置编辑地图中某一几何对象为选中状态,传入的索引由选择列表中进行设置
        /// </summary>
        /// <param name="id">几何对象的Id</param>
        public void SetSelectGeometryId(int id)
        {
            // This single-ID variant neither updates toolbar button state nor m_processingIndex,
            // unlike SetSelectGeometryIDs.
            Selection selection = m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            selection.Clear();
            // A negative or hidden ID leaves the selection empty, but the map is still refreshed
            // so the old highlight disappears.
            if (id >= 0 && !m_unvisibleGeometryIDs.Contains(id))
            {
                selection.Add(id);
            }
            m_markerEditField.MapControl.Map.Refresh();
        }

        /// <summary>
        /// 设置编辑地图中的几何对象为选中状态,索引由选择列表中进行设置；
        /// </summary>
        /// <param name="ids">几何对象的索引数组</param>
        public void SetSelectGeometryIDs(int[] ids)
        {
            Selection selection = m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            selection.Clear();
            // Button state is computed from the raw ID array before the selection is rebuilt; it
            // applies the same filter internally.
            RefreshButtonState(ids);
            foreach (int currentID in ids)
            {
                if (currentID < 0 || m_unvisibleGeometryIDs.Contains(currentID))
                {
                    continue;
                }
                selection.Add(currentID);
            }
            // m_processingIndex is read back from the model only after all IDs have been added, so
            // it reflects the first object actually selected.
            m_processingIndex = m_markerEditField.MarkerEditorModel.GetFirstSelectedIndex();
            m_markerEditField.MapControl.Map.Refresh();
        }

        /// <summary>
        /// 获取选中的几何对象
        /// </summary>
        /// <returns>几何对象的索引的数组</returns>
        public int[] GetSelectGeometryIDs()
        {
            // Copies the selection into a new array in selection order; an empty selection gives a
            // zero-length array.
            Selection selection = m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            int count = selection.Count;
            int[] ids = new int[count];
            for (int i = 0; i < count; i++)
            {
                ids[i] = selection[i];
            }
            return ids;
        }

        /// <summary>
        /// 通过索引值来获取在编辑器环境中的Geometry对象.
        /// </summary>
        /// <param name="index">矢量对象的索引.</param>
        /// <returns>几何对象</returns>
        public Geometry GetGeometryFromIndex(int index)
        {
            // Positions in the model's list and geometry IDs are different numbering schemes. This
            // overload takes a position; GetGeometryFromID takes an ID.
            return m_markerEditField.MarkerEditorModel.GetGeometryFromIndex(index);
        }

        /// <summary>
        /// 通过几何对象的编号(Id),来获取在编辑器中的Geometry对象.
        /// </summary>
        /// <param name="id">几何对象的编号(Id)</param>
        /// <returns>几何对象</returns>
        public Geometry GetGeometryFromID(int id)
        {
            return m_markerEditField.MarkerEditorModel.GetGeometryFromID(id);
        }

        /// <summary>
        /// 通过几何对象的编号(Id),获取其在列表中的索引位置
        /// </summary>
        /// <param name="id">矢量对象的ID【不是索引】</param>
        /// <returns>几何对象的索引</returns>
        public int GetIndexByID(int id)
        {
            // Converts an ID into its list position, for callers that hold IDs from the selection
            // and need indices.
            return m_markerEditField.MarkerEditorModel.GetIndexFromID(id);
        }

        #region 事件

        private void toolStripButtonLargeView_Click(object sender, EventArgs e)
        {
            // The button toggles, so a second click while the large view is open restores the
            // normal layout instead of opening another form.
            if (_largeView)
            {
                // 界面改变
                CloseLargeView();
            }
            else
            {
                #region 大视图相关处理

                // 启动全屏计时器
                m_keyBoardTimer.Start();
                //窗体效果控制
                _largeView = true;
                // The button switches to its "back to normal" tooltip and image while the large
                // view is shown; CloseLargeView switches them back.
                this.toolStripButtonLargeView.ToolTipText = StringResources.String_MarkerEditor_ChangeToNomal;
                this.toolStripButtonLargeView.Image = ControlsResources.Image_SymbolMarkerEditor_NomalView;
                // A new borderless, maximized form hosts the control. The actual move of this
                // control into the form happens in form_Load, once the form starts loading.
                Form form = new Form();
                //放大窗体，取消窗体标题栏
                form.WindowState = FormWindowState.Maximized;
                form.FormBorderStyle = FormBorderStyle.None;
                form.ShowInTaskbar = false;
                // The Load and MouseClick handlers are attached before ShowDialog, so they are in
                // place when the form loads and while it is shown.
                form.Load += new EventHandler(form_Load);
                form.MouseClick += new MouseEventHandler(form_MouseClick);
                System.Drawing.Image img;
                System.Drawing.Graphics g;
                // Only the first entry of Screen.AllScreens is used for the capture, the overlay
                // and (in form_Load) the control's placement.
                Rectangle rect = Screen.AllScreens[0].Bounds;
                //获得屏幕图像，做窗体背景图
                img = new System.Drawing.Bitmap(rect.Width, Screen.AllScreens[0].Bounds.Height);
                g = System.Drawing.Graphics.FromImage(img);
                // The current screen is captured at full size into the bitmap, which then serves
                // as the form's background.
                g.CopyFromScreen(new Point(0, 0), new Point(0, 0), Screen.AllScreens[0].Bounds.Size);
                //在屏幕图像上覆盖黑色矩形，做底色
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, Color.Black)), Screen.AllScreens[0].Bounds);
                form.BackgroundImage = img;
                // ShowDialog blocks here until CloseLargeView closes the form. The timer started
                // above is what lets Esc end this modal loop.
                form.ShowDialog();
                #endregion
            }
        }

        //按下Esc键时退出大视图
        private void m_keyBoardTimer_Tick(object sender, EventArgs e)
        {
            // Polled on every tick while the large view is open; the first tick that sees Esc down
            // restores the editor.
            if (SuperMap.Data.Toolkit.IsEscapeKeyDown())
            {
                CloseLargeView();
            }
        }

        //关闭大视图，编辑器还原至原容器中
        private void CloseLargeView()
        {
            //停止全屏窗口计时器
            m_keyBoardTimer.Stop();
            //换回窗体原样
            this._largeView = false;
            this.toolStripButtonLargeView.ToolTipText = StringResources.String_MarkerEditor_ChangeToLarge;
            this.toolStripButtonLargeView.Image = ControlsResources.Image_SymbolMarkerEditor_LargeView;
            // At this point ParentForm is the full-screen form, because form_Load added this
            // control to it.
            Form form = this.ParentForm;
            // The control is removed from the full-screen form before being added back to its old
            // parent, and only then is that form closed and disposed, which ends ShowDialog.
            form.Controls.Remove(this);
            this.Dock = DockStyle.Fill;
            // Width and height come from the bounds that form_Load saved, and the map control gets
            // its saved size back.
            this.Width = this._size.Width;
            this.Height = this._size.Height;
            this.m_markerEditField.MapControl.Size = this._mapControlSize;
            m_markerEditField.GreatView = false;
            this._preParent.Controls.Add(this);
            form.Close();
            form.Dispose();
        }

        //获取鼠标位置，跳出大视图显示状态
        private void form_MouseClick(object sender, MouseEventArgs e)
        {
            // The click location is in the full-screen form's coordinates, the same space as this
            // control's Bounds, so a click anywhere outside the editor leaves the large view.
            Point currentPoint = e.Location;
            if (!this.Bounds.Contains(currentPoint))
            {
                CloseLargeView();
            }
        }

        //编辑器载入大显示状态
        private void form_Load(object sender, EventArgs e)
        {
            //保存原始尺寸等信息
            this._size = this.Bounds;
            // The map control size is saved along with the editor bounds just above;
            // CloseLargeView restores both.
            this._mapControlSize = this.m_markerEditField.MapControl.Size;
            //在原来父容器中删除编辑器控件
            this._preParent = this.Parent;
            // The old parent is remembered before removal so that CloseLargeView can put the
            // control back where it came from.
            this._preParent.Controls.Remove(this);
            //全屏显示，编辑器控件位置设定
            this.Dock = DockStyle.None;
            Rectangle rect = Screen.AllScreens[0].Bounds;
            int height = rect.Height;
            // GREAT_VIEW_SIZE is set to the screen height minus 140, and the control is made that
            // size plus 90 wide and as tall as the screen. For example, a 1080-pixel screen gives
            // 940, with a control 1030 wide and 1080 tall.
            UIBase.SymbolMarker.GREAT_VIEW_SIZE = height - 140;
            this.Height = height;
            this.Width = UIBase.SymbolMarker.GREAT_VIEW_SIZE + 90;
            m_markerEditField.GreatView = true;
            Form form = sender as Form;
            form.Controls.Add(this);
            Rectangle rect2 = Screen.AllScreens[0].Bounds;
            // Centres the control on the first screen. On a 1920×1080 screen with the sizes above,
            // x = 960 - 515 = 445 and y = 540 - 540 = 0.
            Point point = new Point(rect2.Width / 2 - this.Width / 2, Screen.AllScreens[0].Bounds.Height / 2 - this.Height / 2);
            this.Location = point;
            this.BringToFront();
        }


        //选择
        private void toolStripButtonSelect_Click(object sender, System.EventArgs e)
        {
            // Select2 is also the action that the right-click menu requires before it will open.
            m_markerEditField.MapControl.Action = SuperMap.UI.Action.Select2;
        }

        //平移
        private void toolStripButtonPan_Click(object sender, System.EventArgs e)
        {
            m_markerEditField.MapControl.Action = SuperMap.UI.Action.Pan;
        }

        //放大
        private void toolStripButtonZoomIn_Click(object sender, System.EventArgs e)
        {
            m_markerEditField.MapControl.Action = SuperMap.UI.Action.ZoomIn;
        }

        //缩小
        private void toolStripButtonZoomOut_Click(object sender, System.EventArgs e)
        {
            m_markerEditField.MapControl.Action = SuperMap.UI.Action.ZoomOut;
        }

        //自由缩放
        private void toolStripButtonZoomFree_Click(object sender, System.EventArgs e)
        {
            m_markerEditField.MapControl.Action = SuperMap.UI.Action.ZoomFree;
        }

        //全幅显示
        private void toolStripButtonEntirView_Click(object sender, System.EventArgs e)
        {
            // ViewEntire changes the extent first, and the refresh then redraws the map at the new
            // extent.
            this.m_markerEditField.MapControl.Map.ViewEntire();
            this.m_markerEditField.MapControl.Map.Refresh();
        }

        //刷新
        private void toolStripButtonRefresh_Click(object sender, System.EventArgs e)
        {
            this.m_markerEditField.MapControl.Map.Refresh();
            this.m_markerEditField.MarkerEditorModel.Refresh();
        }

        //拷贝
        private void toolStripButtonCopy_Click(object sender, System.EventArgs e)
        {
            // After each clipboard operation the model is refreshed so that its state matches the
            // map control's edit layer.
            this.m_markerEditField.MapControl.Copy();
            this.m_markerEditField.MarkerEditorModel.Refresh();
        }

        //剪切
        private void toolStripButtonCut_Click(object sender, System.EventArgs e)
        {
            this.m_markerEditField.MapControl.Cut();
            // Cut is followed by the same OnMultiDeleted notification as Delete, because the
            // selected objects leave the layer in both cases.
            this.OnMultiDeleted();
            this.m_markerEditField.MarkerEditorModel.Refresh();
        }

        //粘贴
        private void toolStripButtonPaste_Click(object sender, System.EventArgs e)
        {
            this.m_markerEditField.MapControl.Paste();
            this.m_markerEditField.MarkerEditorModel.Refresh();
        }

        //撤销操作
        private void toolStripButtonUndo_Click(object sender, System.EventArgs e)
        {
            // Undo is followed by a model refresh, and the undo/redo buttons are re-evaluated so
            // that they reflect the new history position.
            this.m_markerEditField.MapControl.Undo();
            this.m_markerEditField.MarkerEditorModel.Refresh();
            SetUndoAndRedoEnable();
        }

        //重做
        private void toolStripButtonRedo_Click(object sender, System.EventArgs e)
        {
            this.m_markerEditField.MapControl.Redo();
            this.m_markerEditField.MarkerEditorModel.Refresh();
            SetUndoAndRedoEnable();
        }

        //删除
        private void toolStripButtonDelete_Click(object sender, System.EventArgs e)
        {
            // Unlike Cut, Delete does not refresh the model here.
            this.m_markerEditField.MapControl.Delete();
            this.OnMultiDeleted();
        }

        /// <summary>
        /// 设置是否可以撤销或重做的按钮的状态.
        /// </summary>
        private void SetUndoAndRedoEnable()
        {
            try
            {
                // Keeps the toolbar buttons and the menu items for undo and redo in step, each
                // pair set from the same CanUndo or CanRedo value.
                if (m_markerEditField != null && m_markerEditField.MapControl != null)
                {
                    bool canUndo = m_markerEditField.MapControl.CanUndo;
                    this.toolStripButtonUndo.Enabled = canUndo;
                    this.toolStripMenuItemUndo.Enabled = canUndo;

                    bool canRedo = m_markerEditField.MapControl.CanRedo;
                    this.toolStripButtonRedo.Enabled = canRedo;
                    this.toolStripMenuItemRedo.Enabled = canRedo;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 设置左下角原点.
        /// </summary>
        private void toolStripButtonOrigin_Click(object sender, System.EventArgs e)
        {
            // Switches tracking to single-point input and sets _isSetOrigin.
            // MapControl_PointInputed then handles the next point and unsubscribes itself, so each
            // click waits for one point.
            m_markerEditField.TrackAction = SuperMap.UI.Action.PointInput;
            m_actionMode = null;
            this._isSetOrigin = true;
            m_markerEditField.MapControl.PointInputed += new PointInputEventHandler(MapControl_PointInputed);
        }

        private void MapControl_PointInputed(object sender, SuperMap.UI.PointInputEventArgs e)
        {
            // The flag ensures that only a point entered after the origin button acts as the
            // origin.
            if (_isSetOrigin)
            {
                if (this.OriginInputed != null)
                {
                    //将坐标转换到左下角为原点的坐标系统中
                    e.Y = UIBase.SymbolMarker.MAP_VIEWBOUNDS - e.Y;
                    // Y is flipped to a bottom-left origin before OriginInputed is raised. For
                    // instance, with MAP_VIEWBOUNDS at 100, a clicked Y of 30 is reported as 70.
                    // The value is changed only when there is a subscriber.
                    OriginInputed(this, e);
                }
                // Tracking goes back to Select2. A new delegate for the same method and target
                // compares equal, so the -= removes the handler added by the origin button.
                m_markerEditField.TrackAction = Action.Select2;
                m_markerEditField.MapControl.PointInputed -= new PointInputEventHandler(MapControl_PointInputed);
                _isSetOrigin = false;
            }
        }

        //添加节点
        private void toolStripButtonVertexAdd_Click(object sender, EventArgs e)
        {
            // The vertex add and vertex edit modes are set on the edit field's EditAction rather
            // than on the map control's Action.
            m_markerEditField.EditAction = SuperMap.UI.Action.VertexAdd;
        }

        //编辑节点
        private void toolStripButtonVertexEdit_Click(object sender, EventArgs e)
        {
            m_markerEditField.EditAction = SuperMap.UI.Action.VertexEdit;
        }

        //打断节点
        //为了实现简单，打断之后，SelectedId是由原来复杂对象的id变为打断之后的相应各个简单对象的id。
        private void toolStripButtonVertexBreak_Click(object sender, EventArgs e)
        {
            // Each selected line part with n points becomes up to n - 1 separate two-point lines,
            // and consecutive points that compare equal are skipped. For example, a part A, B, B,
            // C yields AB and BC. Non-line objects are dropped from the selection and left
            // unchanged.
            Layer currentLayer = m_markerEditField.MarkerEditorModel.EditLayer;
            if (currentLayer.Selection.Count > 0)
            {
                Recordset selectRecordset = currentLayer.Selection.ToRecordset();
                try
                {
                    if (selectRecordset != null)
                    {
                        List<GeoLine> oldGeoLines = new List<GeoLine>();
                        List<GeoLine> newGeoLines = new List<GeoLine>();
                        // Geometry is read and collected first; deleting and adding happen only
                        // after the recordset has been fully walked.
                        while (!selectRecordset.IsEOF)
                        {
                            Geometry geometry = selectRecordset.GetGeometry();
                            if (geometry.Type == GeometryType.GEOLINE)
                            {
                                GeoLine geoLine = geometry as GeoLine;
                                oldGeoLines.Add(geoLine);
                                for (int j = 0; j < geoLine.PartCount; j++)
                                {
                                    Point2Ds point2ds = geoLine[j];
                                    for (int i = 0; i < point2ds.Count - 1; i++)
                                    {
                                        if (point2ds[i] != point2ds[i + 1])
                                        {
                                            Point2Ds point2dss = new Point2Ds(new Point2D[] { point2ds[i], point2ds[i + 1] });
                                            GeoLine geoLine2 = new GeoLine(point2dss);
                                            // Each new segment takes the style of its source line,
                                            // so the broken pieces look like the original.
                                            geoLine2.Style = geoLine.Style;
                                            newGeoLines.Add(geoLine2);
                                        }
                                    }
                                }
                            }
                            else//若不是线对象，就从现有的选择对象中移除。
                            {
                                currentLayer.Selection.Remove(geometry.ID);
                            }
                            selectRecordset.MoveNext();
                        }
                        // The deletions and additions run inside one batch, so a single undo
                        // restores the original lines.
                        m_markerEditField.MapControl.EditHistory.BatchBegin();
                        foreach (GeoLine geoLine in oldGeoLines)
                        {
                            this.DeleteGeometry(geoLine);
                        }
                        // The selection is cleared after the originals are deleted and before the
                        // new objects are added, so it ends up holding only the new pieces.
                        currentLayer.Selection.Clear();
                        List<int> indices = new List<int>();
                        foreach (GeoLine geoLine in newGeoLines)
                        {
                            int index = AddGeometry(geoLine);
                            indices.Add(index);
                            // Each addition is recorded as ADDNEW against the model's recordset,
                            // inside the batch opened above.
                            m_markerEditField.MapControl.EditHistory.Add(SuperMap.Data.EditType.ADDNEW, m_markerEditField.MarkerEditorModel.Recordset, true);
                        }

                        m_markerEditField.MapControl.EditHistory.BatchEnd();
                        currentLayer.Selection.AddRange(indices.ToArray());
                        // The selection is set from the values returned by AddGeometry, and
                        // listeners are then told that it changed.
                        DoGeometrySelectChanged();
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                finally
                {
                    // The recordset is closed and disposed in every case, including after an
                    // exception.
                    if (selectRecordset != null)
                    {
                        selectRecordset.Close();
                        selectRecordset.Dispose();
                        selectRecordset = null;
                    }
                }
            }
        }

        //自动吸附
        private void toolStripButtonSnapable_Click(object sender, EventArgs e)
        {
            // The edit layer snaps whenever the button is checked. The grid layer snaps only if,
            // in addition, the grid setting _gridLayerIsSnapable is on.
            m_markerEditField.MarkerEditorModel.EditLayer.IsSnapable = toolStripButtonSnapable.Checked;
            m_markerEditField.MarkerEditorModel.GridLayer.IsSnapable = toolStripButtonSnapable.Checked && _gridLayerIsSnapable;
            m_markerEditField.MapControl.Map.Refresh();
        }

        //捕捉设置
        private void toolStripButtonSnapSetting_Click(object sender, EventArgs e)
        {
            MapSnapSettingForm msForm = new MapSnapSettingForm();
            // The dialog gets a new SnapSetting built from the current one; the control's setting
            // is replaced only when the dialog returns OK.
            msForm.SnapSetting = new SnapSetting(m_markerEditField.MapControl.SnapSetting);
            if (msForm.ShowDialog() == DialogResult.OK)
            {
                m_markerEditField.MapControl.SnapSetting = msForm.SnapSetting;
            }
        }

        //图像和网格设置
        private void toolStripButtonGridImageSetting_Click(object sender, EventArgs e)
        {
            // The dialog is told whether global snapping is on; GridSnap is pre-filled only in
            // that case.
            GridImageSettingForm gridImageForm = new GridImageSettingForm(toolStripButtonSnapable.Checked);
            if (toolStripButtonSnapable.Checked)
            {
                gridImageForm.GridSnap = this._gridLayerIsSnapable;
            }
            gridImageForm.GridVisible = this.MarkerEditField.MarkerEditorModel.GridLayer.IsVisible;
            gridImageForm.ImageVisible = this.MarkerEditField.MarkerEditorModel.ImageLayer != null;
            gridImageForm.ImageState = this._imageSizeMode;
            gridImageForm.ImageName = this._imageName;
            if (gridImageForm.ShowDialog() == DialogResult.OK)
            {
                this.MarkerEditField.MarkerEditorModel.GridLayer.IsVisible = gridImageForm.GridVisible;
                this._gridLayerIsSnapable = gridImageForm.GridSnap;
                // The grid-snap choice is always stored, but it is applied to the layer only while
                // global snapping is on. Otherwise toolStripButtonSnapable_Click applies it later.
                if (toolStripButtonSnapable.Checked)
                {
                    this.MarkerEditField.MarkerEditorModel.GridLayer.IsSnapable = this._gridLayerIsSnapable;
                }
                // If the image is shown but no name is given, the existing image layer is kept and
                // only the size mode is recorded. Unchecking the option removes the image layer.
                if (gridImageForm.ImageVisible)
                {
                    if (!string.IsNullOrEmpty(gridImageForm.ImageName))
                    {
                        this.MarkerEditField.MarkerEditorModel.AddImageLayer(gridImageForm.ImageName, gridImageForm.ImageState);
                        this._imageName = gridImageForm.ImageName;
                    }
                    this._imageSizeMode = gridImageForm.ImageState;
                }
                else
                {
                    this.MarkerEditField.MarkerEditorModel.RemoveImageLayer();
                }
                this.MarkerEditField.MapControl.Map.Refresh();
            }
        }

        #endregion

        #region 右键菜单

        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {

            MapControl mapControl = sender as MapControl;
            // The menu opens only on a right-button release in Select2 mode while
            // _needMenuStripShow is true. Any other release hides it.
            if (e.Button == MouseButtons.Right &&
                mapControl.Action == Action.Select2 &&
                this._needMenuStripShow)
            {
                this.m_contextMenuStrip.Show(mapControl.PointToScreen(e.Location));
            }
            else
            {
                this.m_contextMenuStrip.Hide();
            }

            // This runs after the check above, so a false flag suppresses the menu only for the
            // current release; every right-button release sets the flag back to true.
            if (e.Button == MouseButtons.Right)
            {
                this._needMenuStripShow = true;
            }

        }

        private void m_contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Opening is cancelled by default and allowed only in Select2 mode, after every item's
            // state has been set.
            e.Cancel = true;
            MapControl mapControl = m_markerEditField.MapControl;
            if (mapControl.Action == SuperMap.UI.Action.Select2)
            {
                bool canCopy = mapControl.CanCopy;
                this.toolStripMenuItemCut.Enabled = mapControl.CanCut;
                this.toolStripMenuItemCopy.Enabled = canCopy;
                this.toolStripMenuItemPaste.Enabled = mapControl.CanPaste;
                this.toolStripMenuItemDelete.Enabled = mapControl.CanDelete;

                // The centering, rotate and transform items are shown only when CanCopy is true.
                this.toolStripSeparator9.Visible = canCopy;
                this.toolStripMenuItemCenters.Visible = canCopy;
                this.toolStripMenuItemRotate.Visible = canCopy;
                this.toolStripMenuItemTransform.Visible = canCopy;

                bool selectExceedOneObject = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count > 1;
                this.toolStripMenuItemCombine.Visible = selectExceedOneObject;
                GeometryType type = this.GetSelectGeometryType();
                bool isCompound = type == GeometryType.GEOCOMPOUND;
                // Separate is offered only when exactly one object is considered and its type is
                // compound.
                bool canSeparate = selectExceedOneObject ? false : isCompound;
                this.toolStripMenuItemSeparate.Visible = canSeparate;

                this.toolStripSeparator6.Visible = selectExceedOneObject;
                this.toolStripMenuItemAlign.Visible = selectExceedOneObject;
                this.toolStripMenuItemSame.Visible = selectExceedOneObject;
                this.toolStripMenuItemSpace.Visible = selectExceedOneObject;

                // Split is offered for a single line-type object, and Clip for a single
                // region-type object. Combining regions requires more than one selected object,
                // all of them regions.
                this.toolStripMenuItemSpiltLine.Visible = (!selectExceedOneObject && ObjectsToolkit.IsLineGeometry(type));
                this.toolStripMenuItemClipRegion.Visible = (!selectExceedOneObject && ObjectsToolkit.IsRegionGeometry(type));
                this.toolStripMenuItemCombineRegions.Visible = (selectExceedOneObject && SelectGeometryIsRegionGeometry());

                // Rotation stays visible but is disabled when the reported type is GEOTEXT.
                this.toolStripMenuItemRotate.Enabled = !(type == GeometryType.GEOTEXT);

                this.toolStripMenuItemProperty.Enabled = MenuItemPropertyIsEnable(canCopy);

                e.Cancel = false;
            }
        }

        private void m_contextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancels this close once if the flag is set, and resets the flag so the next close
            // proceeds.
            e.Cancel = this._isContextMenuStripClose;
            this._isContextMenuStripClose = false;
        }

        private void toolStripMenuItemRotate_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking the anticlockwise rotate item sets the flag, which keeps the menu open
            // through the following close.
            _isContextMenuStripClose = e.ClickedItem == this.toolStripMenuItemAnticlockwise;
        }

        /// <summary>
        /// Returns true when the flag is false or there is no stroke list. For one stroke, it is
        /// false for NODE or an undefined type. For several strokes, it is false when ARC is mixed
        /// with any other type, when the only distinct type is NODE, or when any type is undefined.
        /// An empty list gives true.
        /// </summary>
        private bool MenuItemPropertyIsEnable(bool isEnable)
        {
            bool isAble = true;
            if (isEnable && this.m_symbolMarkerStrokes != null)
            {
                if (this.m_symbolMarkerStrokes.Count > 1)
                {
                    List<StrokeType> oldStrokeType = new List<StrokeType>();
                    foreach (SymbolMarkerStroke item in this.m_symbolMarkerStrokes)
                    {
                        if (!oldStrokeType.Contains(item.Type))
                        {
                            oldStrokeType.Add(item.Type);
                            if (!System.Enum.IsDefined(typeof(StrokeType), item.Type))
                            {
                                isAble = false;
                            }
                        }
                    }
                    // Counts distinct types, not strokes. For example, strokes ARC, ARC and
                    // another type give 2 distinct types and disable the item, while three NODE
                    // strokes give one distinct type, NODE, and also disable it.
                    if ((oldStrokeType.Contains(StrokeType.ARC) && oldStrokeType.Count > 1)
                        || (oldStrokeType.Contains(StrokeType.NODE) && oldStrokeType.Count == 1))
                    {
                        isAble = false;
                    }
                }
                else if (this.m_symbolMarkerStrokes.Count == 1)
                {
                    isAble = m_symbolMarkerStrokes[0].Type != StrokeType.NODE && System.Enum.IsDefined(typeof(StrokeType), m_symbolMarkerStrokes[0].Type);
                }
            }
            return isAble;
        }

        private GeometryType GetSelectGeometryType()
        {
            // GEOTEXT3D is returned when no geometry can be read or an error occurs. That makes
            // isCompound false in the Opening handler.
            GeometryType type = GeometryType.GEOTEXT3D;
            Recordset records = null;
            try
            {
                records = m_markerEditField.MarkerEditorModel.EditLayer.Selection.ToRecordset();
                // Reads only the recordset's current record, so with several objects selected only
                // one type is reported.
                Geometry geometry = records.GetGeometry();
                if (geometry != null)
                {
                    type = geometry.Type;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                if (records != null)
                {
                    records.Dispose();
                }
            }
            return type;
        }

        /// <summary>
        /// 判断多选Geometry是否所有都为面对象.
        /// </summary>
        private bool SelectGeometryIsRegionGeometry()
        {
            Recordset records = null;
            bool isRegion = false;
            try
            {
                records = m_markerEditField.MarkerEditorModel.EditLayer.Selection.ToRecordset();
                // An empty selection returns false. Otherwise every record is visited, and a
                // single non-region type makes the result false.
                if (records != null && records.RecordCount > 0)
                {
                    isRegion = true;
                    while (!records.IsEOF)
                    {
                        Geometry geometry = records.GetGeometry();
                        // A null geometry does not count against the result.
                        if (geometry != null && !ObjectsToolkit.IsRegionGeometry(geometry.Type))
                        {
                            isRegion = false;
                        }
                        records.MoveNext();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                if (records != null)
                {
                    records.Dispose();
                }
            }
            return isRegion;
        }
        #endregion

        #region 菜单按钮处理

        //"菜单栏-编辑-对齐-左对齐
        private void toolStripMenuItemAlignLeft_Click(object sender, EventArgs e)
        {
            // Alignment is done by the map control, and DoGeometriesModified is then called to
            // signal the change.
            m_markerEditField.MapControl.Align(ElementsAlignment.Left);
            DoGeometriesModified();
        }

        //菜单栏-编辑-对齐-水平中间对齐
        private void toolStripMenuItemAlignVMiddle_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.Align(ElementsAlignment.VMiddle);
            DoGeometriesModified();
        }

        //菜单栏-编辑-对齐-右对齐
        private void toolStripMenuItemAlignRight_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.Align(ElementsAlignment.Right);
            DoGeometriesModified();
        }

        //菜单栏-编辑-对齐-上对齐
        private void toolStripMenuItemAlignUp_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.Align(ElementsAlignment.Top);
            DoGeometriesModified();
        }

        //菜单栏-编辑-对齐-垂直中间对齐
        private void toolStripMenuItemAlignHMiddle_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.Align(ElementsAlignment.HMiddle);
            DoGeometriesModified();
        }

        //菜单栏-编辑-对齐-下对齐
        private void toolStripMenuItemAlignBottom_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.Align(ElementsAlignment.Bottom);
            DoGeometriesModified();
        }

        //菜单栏-编辑-中对齐-水平中对齐
        private void toolStripMenuItemHMiddle_Click(object sender, EventArgs e)
        {
            // The three centering items share OffsetGemetry and differ only in the direction they
            // pass.
            this.OffsetGemetry(CenterDirection.Horizontal);
        }

        //菜单栏-编辑-中对齐-垂直中对齐
        private void toolStripMenuItemVMiddle_Click(object sender, EventArgs e)
        {
            this.OffsetGemetry(CenterDirection.Vertical);
        }

        //菜单栏-编辑-中对齐-全处对齐
        private void toolStripMenuItemMiddle_Click(object sender, EventArgs e)
        {
            this.OffsetGemetry(CenterDirection.Both);
        }

        /// <summary>
        /// 偏移符号对象
        /// </summary>
        /// <param name="centerDirection"></param>
        private void OffsetGemetry(CenterDirection centerDirection)
        {
            // The whole selection moves by one common offset, so the centre of its combined bounds
            // lands on MAP_VIEWBOUNDS / 2. For example, with a bound of 100 and a combined centre
            // X of 30, offsetX = 20.
            Recordset geometry = m_markerEditField.MarkerEditorModel.EditLayer.Selection.ToRecordset();
            if (geometry.RecordCount > 0)
            {
                m_markerEditField.MapControl.EditHistory.BatchBegin();
                Geometry offsetGeometry = null;
                Rectangle2D rect = geometry.Bounds;
                double offsetX = 0;
                double offsetY = 0;
                // An axis that is not chosen keeps an offset of 0, so Horizontal leaves Y
                // unchanged and Vertical leaves X unchanged.
                if (centerDirection == CenterDirection.Horizontal || centerDirection == CenterDirection.Both)
                {
                    offsetX = UIBase.SymbolMarker.MAP_VIEWBOUNDS / 2 - rect.Center.X;
                }
                if (centerDirection == CenterDirection.Vertical || centerDirection == CenterDirection.Both)
                {
                    offsetY = UIBase.SymbolMarker.MAP_VIEWBOUNDS / 2 - rect.Center.Y;
                }
                // The recordset is rewound before the loop so that every selected record is
                // visited.
                geometry.MoveFirst();
                while (!geometry.IsEOF)
                {
                    // Each record is added to the history before it is edited, within one batch,
                    // so a single undo moves every object back.
                    m_markerEditField.MapControl.EditHistory.Add(SuperMap.Data.EditType.MODIFY, geometry, true);
                    geometry.Edit();
                    offsetGeometry = geometry.GetGeometry();
                    offsetGeometry.Offset(offsetX, offsetY);
                    geometry.SetGeometry(offsetGeometry);
                    geometry.Update();
                    geometry.MoveNext();
                }
                m_markerEditField.MapControl.EditHistory.BatchEnd();
            }
            // The recordset is disposed and DoGeometriesModified is called even when nothing was
            // selected.
            geometry.Dispose();
            DoGeometriesModified();
        }

        //菜单栏-编辑-同-等宽
        private void toolStripMenuItemSameWidth_Click(object sender, EventArgs e)
        {
            // The same-size and spacing commands are all handed to the map control and then
            // followed by DoGeometriesModified.
            m_markerEditField.MapControl.MakeSameWidth();
            DoGeometriesModified();
        }

        //菜单栏-编辑-同-等高
        private void toolStripMenuItemSameHeight_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.MakeSameHeight();
            DoGeometriesModified();
        }

        //菜单栏-编辑-同-等大
        private void toolStripMenuItemSameBoth_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.MakeSameSize();
            DoGeometriesModified();
        }

        //菜单栏-编辑-间距-水平等间距
        private void toolStripMenuItemHSpace_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.MakeHorizontalSpacingEqual();
            DoGeometriesModified();
        }

        //菜单栏-编辑-间距-垂直等间距
        private void toolStripMenuItemVSpace_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.MakeVerticalSpacingEqual();
            DoGeometriesModified();
        }

        //菜单栏-编辑-间距-同时等间距
        private void toolStripMenuItemSpaceSame_Click(object sender, EventArgs e)
        {
            m_markerEditField.MapControl.MakeSpacingEqual();
            DoGeometriesModified();
        }

        //菜单栏-编辑-重做
        private void toolStripMenuItemRedo_Click(object sender, System.EventArgs e)
        {
            // The menu redo and undo items repeat the toolbar actions, including the model refresh
            // and the undo/redo state update.
            this.m_markerEditField.MapControl.Redo();
            this.m_markerEditField.MarkerEditorModel.Refresh();
            SetUndoAndRedoEnable();
        }

        //菜单栏-编辑-撤销
        private void toolStripMenuItemUndo_Click(object sender, System.EventArgs e)
        {
            this.m_markerEditField.MapControl.Undo();
            this.m_markerEditField.MarkerEditorModel.Refresh();
            SetUndoAndRedoEnable();
        }

        private void MapControl_EditHandleFinish(object sender, EditHandleEventArgs e)
        {
            // A rotation base is stored only when the finished handle is Rotate and a rotate drag
            // was seen starting, and it is taken from the handle's release coordinates.
            if (e.Handle == EditHandle.Rotate && this._useRotationBase)
            {
                this._rotationBase = new Point2D(e.X, e.Y);
            }
            SetUndoAndRedoEnable();
        }

        private void MapControl_EditHandleBegin(object sender, EditHandleEventArgs e)
        {
            // Marks that a rotate drag has begun, which enables MapControl_EditHandleFinish to
            // record the base point.
            if (e.Handle == EditHandle.Rotate)
            {
                this._useRotationBase = true;
            }
            // Undo and redo availability is updated at both the start and the end of a handle
            // drag.
            SetUndoAndRedoEnable();
        }

        #endregion
    }
}
