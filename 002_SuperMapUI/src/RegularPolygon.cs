/*
 * Lets the user drag out a circle on a MapControl and turns it into a regular polygon, pentagram
 * or hexagram, which is added to the marker editor's edit layer. Run saves the control's track
 * mode, switches it to circle tracking and attaches the handlers. While the user drags, the
 * Tracking handler redraws one tagged preview on the tracking layer. When the drag ends, the
 * Tracked handler builds the final shape, styles it from the editor's stroke preset, and adds it
 * (plus an optional circle) in one edit-history batch. Right click, Escape or a change of map
 * action detach the handlers and restore the saved track mode, and the shape options are read from
 * the fields at each event.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// 正多边形工具类，多边形以及五角星、六角星
    /// </summary>
    internal class RegularPolygon
    {
        // 特殊多边形类型
        public enum SpecialPolygons
        {
            //没有特殊多边形
            None = 0,

            // 五角星多边形
            Pentagram,

            // 六角星多边形
            Hexagram,
        }

        #region field
        /// <summary>
        /// Tag put on every preview item in the tracking layer. RemoveTrackLayerGeometry finds
        /// previews by it, and the cancel handlers treat a tagged item as a drag still in progress.
        /// </summary>
        private const string TAGSTRING = "RegularPolygon";

        /// <summary>
        /// 圆心是否固定
        /// </summary>
        private bool m_fixedCenter;

        /// <summary>
        /// 圆心坐标
        /// </summary>
        private Point2D m_center;

        /// <summary>
        /// 半径是否固定
        /// </summary>
        private bool m_fixedRadius;

        /// <summary>
        /// 半径
        /// </summary>
        private double m_radius;

        /// <summary>
        /// 角度是否固定
        /// </summary>
        private bool m_fixedAngle;

        /// <summary>
        /// 角度
        /// </summary>
        private double m_angle;

        /// <summary>
        /// 是否保留圆
        /// </summary>
        private bool m_keepCircle;

        /// <summary>
        /// 生成的是否是一个面和线
        /// </summary>
        private bool m_isRegion;

        /// <summary>
        /// 则是否是内切圆的正多边形，默认false为外接圆
        /// </summary>
        private bool m_isInnerCircle;

        /// <summary>
        /// 是否绘制特殊多边形
        /// </summary>
        private SpecialPolygons m_specialPolygon;

        /// <summary>
        /// 多边形边数
        /// </summary>
        private int m_edges;

        /// <summary>
        /// markereditor对象
        /// </summary>
        MarkerEditor m_markerEditor;

        /// <summary>
        /// mapcontrol对象
        /// </summary>
        MapControl m_mapControl;

        /// <summary>
        /// 工具执行前TrackMode
        /// </summary>
        TrackMode m_beforeMode;

        /// <summary>
        /// 当前设置的geoline的oStyle样式
        /// </summary>
        GeoStyle m_geoLineStyle;

        /// <summary>
        /// 绘制正多边形时是否已经清空
        /// </summary>
        private bool _isSelectionCleared = false;
        #endregion field

        #region properties
        /// <summary>
        /// 获或设圆心是否固定
        /// </summary>
        public bool FixedCenter
        {
            get
            {
                return m_fixedCenter;
            }
            set
            {
                m_fixedCenter = value;
            }
        }

        /// <summary>
        /// 获取或设置圆心坐标
        /// </summary>
        public Point2D Center
        {
            get
            {
                return m_center;
            }
            set
            {
                m_center = value;
            }
        }

        /// <summary>
        /// 获取或设置半径是否固定
        /// </summary>
        public bool FixedRadius
        {
            get
            {
                return m_fixedRadius;
            }
            set
            {
                m_fixedRadius = value;
            }
        }

        /// <summary>
        /// 获取或设置半径
        /// </summary>
        public double Radius
        {
            get
            {
                return m_radius;
            }
            set
            {
                // Zero or negative values are ignored and the old radius is kept, so the radius
                // forced by FixedRadius stays positive.
                if (value > 0)
                {
                    m_radius = value;
                }
            }
        }


        /// <summary>
        /// 获取或设置角度是否固定
        /// </summary>
        public bool FixedAngle
        {
            get
            {
                return m_fixedAngle;
            }
            set
            {
                m_fixedAngle = value;
            }
        }

        /// <summary>
        /// 获取或设置角度
        /// </summary>
        public double Angle
        {
            get
            {
                return m_angle;
            }
            set
            {
                m_angle = value;
            }
        }


        /// <summary>
        /// 获取或设置是否保留圆
        /// </summary>
        public bool KeepCircle
        {
            get
            {
                return m_keepCircle;
            }
            set
            {
                m_keepCircle = value;
            }
        }

        /// <summary>
        /// 获取或设置生成的是否是面
        /// </summary>
        public bool IsRegion
        {
            get
            {
                return m_isRegion;
            }
            set
            {
                m_isRegion = value;
            }
        }

        /// <summary>
        /// 获取或设置是否是内切圆
        /// </summary>
        public bool IsInnerCircle
        {
            get
            {
                return m_isInnerCircle;
            }
            set
            {
                m_isInnerCircle = value;
            }
        }

        public SpecialPolygons SpecialPolygon
        {
            get
            {
                return m_specialPolygon;
            }
            set
            {
                m_specialPolygon = value;
                // Choosing a star forces 5 or 6 edges, and the Edges setter refuses changes while
                // a star is set. So edges is 5 or 6 whenever SpecialPolygon is not None, which
                // GetSpecialGeometry relies on. Setting None keeps the last edge count.
                if (m_specialPolygon == SpecialPolygons.Pentagram)
                {
                    m_edges = 5;
                }
                else if (m_specialPolygon == SpecialPolygons.Hexagram)
                {
                    m_edges = 6;
                }
            }
        }


        /// <summary>
        /// 获取或设置边数
        /// </summary>
        public int Edges
        {
            get
            {
                return m_edges;
            }
            set
            {
                // Values below 3 are ignored, and so is every value while a star type is set. An
                // Edges assignment made before SpecialPolygon is set back to None is therefore
                // lost.
                if (value >= 3 && m_specialPolygon == SpecialPolygons.None)
                {
                    m_edges = value;
                }
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// With a null editor no map control is taken, and Run returns at once. The defaults give a
        /// triangle of radius 20 centred at half of MAP_VIEWBOUNDS on both axes. The blue style is
        /// the preview line style and also the base copied for the final shape.
        /// </summary>
        public RegularPolygon(MarkerEditor markerEditor)
        {
            m_markerEditor = markerEditor;
            if (this.m_markerEditor != null)
            {
                m_mapControl = m_markerEditor.MarkerEditField.MapControl;
            }

            m_specialPolygon = SpecialPolygons.None;
            m_isRegion = false;
            m_isInnerCircle = false;
            m_edges = 3;
            m_keepCircle = false;
            m_fixedCenter = false;
            m_fixedRadius = false;
            m_fixedAngle = false;

            int mapViewBounds = UIBase.SymbolMarker.MAP_VIEWBOUNDS / 2;
            m_center = new Point2D(mapViewBounds, mapViewBounds);
            m_radius = 20;
            m_angle = 0;

            m_geoLineStyle = new GeoStyle();
            m_geoLineStyle.LineColor = Color.Blue;

            this._isSelectionCleared = false;
        }
        #endregion

        // 执行当前工具
        public void Run()
        {
            // Both the editor and its map control are needed, because every handler works on them.
            if (m_markerEditor == null || m_mapControl == null)
            {
                return;
            }

            // The mode is saved before it is switched, so each exit path can restore it. Register
            // runs after Action is changed, so the tool's own switch does not fire its
            // ActionChanged handler. Run should not be called again while the handlers are
            // attached, or each handler is attached twice.
            m_beforeMode = m_mapControl.TrackMode;
            m_mapControl.Action = Action.CreateCircle;
            m_mapControl.TrackMode = TrackMode.Track;
            Register();

            //左键点击定义了圆心，则将此点作为鼠标的左键按下事件，进行后面的逻辑判断
            if (m_fixedCenter)
            {
                // For a fixed centre, the selection is cleared and the flag is set before the
                // simulated press. The MouseDown handler, already attached, then skips clearing.
                // The press at the centre's pixel position starts the circle there, and focus lets
                // Escape reach the KeyUp handler.
                if (!this._isSelectionCleared)
                {
                    //清空featureSelection中的选择集
                    m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection.Clear();
                    this._isSelectionCleared = true;
                }

                Point m_pt = m_mapControl.Map.MapToPixel(m_center);
                m_mapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, m_pt.X, m_pt.Y, 0));
                m_mapControl.Focus();
            }
        }

        /// <summary>
        /// 跟踪过程绘制正多边形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mapControl_Tracking(object sender, TrackingEventArgs e)
        {
            // With isTracking true, the helper removes the previous preview first, so at most one
            // tagged preview exists. A null circle or zero radius at the start of a drag yields
            // null, and nothing is drawn.
            GeoCircle geoCircle = e.Geometry as GeoCircle;
            GeoLine geoLine = GetRegularPolygonFromCircle(geoCircle, e.CurrentAzimuth, true);
            if (geoLine != null)
            {
                m_mapControl.Map.TrackingLayer.Add(geoLine, TAGSTRING);
            }
        }

        /// <summary>
        /// track结束后绘制正多边形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Handlers are detached before Action is set to MarkerEdit, so the ActionChanged
            // handler does not run for the tool's own change.
            RemoveTrackLayerGeometry();
            UnRegister();

            m_mapControl.TrackMode = m_beforeMode;
            m_mapControl.Action = Action.MarkerEdit;

            GeoRegion geoRegion = e.Geometry as GeoRegion;
            GeoLine geoLine = geoRegion.ToLine(3);
            // The circle is rebuilt from the first three points of the tracked region's first
            // part. The helper below may overwrite its radius when FixedRadius is set, and the
            // kept circle later reuses this same object.
            GeoCircle geoCircle = new GeoCircle(geoLine[0][0], geoLine[0][1], geoLine[0][2]);
            GeoLine polyGeom = GetRegularPolygonFromCircle(geoCircle, e.Azimuth, false);
            Geometry resultGeometry = null;
            // The outline is closed, so the region version covers the same ring as the line
            // version.
            if (m_isRegion)
            {
                resultGeometry = polyGeom.ConvertToRegion();
            }
            else
            {
                resultGeometry = polyGeom;
            }

            if (resultGeometry != null)
            {
                SymbolMarkerStrokeStyle strokeStyle = m_markerEditor.GetStrokePreStyle();
                // The style starts as a copy of the preview style, and the stroke preset then
                // overwrites its line and fill settings. The fill settings only show on a region.
                GeoStyle geoStyle = new GeoStyle(polyGeom.Style);

                geoStyle.LineWidth = strokeStyle.LineWidth;
                geoStyle.LineSymbolID = (int)strokeStyle.PenType;
                geoStyle.LineColor = strokeStyle.LineColor;
                geoStyle.FillSymbolID = ObjectsToolkit.GetFillSymbolID(strokeStyle.BrushType);
                geoStyle.FillForeColor = strokeStyle.FillColor;
                geoStyle.FillGradientMode = strokeStyle.GradientType;
                geoStyle.FillBackColor = strokeStyle.GradientBackColor;
                geoStyle.FillGradientOffsetRatioX = strokeStyle.GradientOffsetX;
                geoStyle.FillGradientOffsetRatioY = strokeStyle.GradientOffsetY;
                geoStyle.FillGradientAngle = strokeStyle.GradientRadian;

                //是否透明
                bool isTransPercentFixed = strokeStyle.IsTransPercentFixed;
                geoStyle.FillBackOpaque = isTransPercentFixed;
                // Example: TransPercent 30 gives FillOpaqueRate 70, and the line symbol changes
                // from the pen type to symbol 5. TransPercent 0 keeps the pen type. When
                // transparency is not fixed, the fill is fully opaque.
                if (isTransPercentFixed)
                {
                    int transPercent = strokeStyle.TransPercent;
                    geoStyle.FillOpaqueRate = 100 - transPercent;
                    geoStyle.LineSymbolID = transPercent == 0 ? (int)strokeStyle.PenType : 5;
                }
                else
                {
                    geoStyle.FillOpaqueRate = 100;
                    geoStyle.LineSymbolID = (int)strokeStyle.PenType;
                }

                // The batch groups the shape and the optional circle into one undo step. Each
                // EditHistory.Add records the editor's recordset right after the matching
                // AddGeometry.
                m_mapControl.EditHistory.BatchBegin();
                // The value -1 marks an object not added here. ID1 is the kept circle and ID2 is
                // the shape.
                int newGeometryID1 = -1;
                int newGeometryID2 = -1;

                resultGeometry.Style = geoStyle;
                newGeometryID2 = m_markerEditor.AddGeometry(resultGeometry);
                m_mapControl.EditHistory.Add(EditType.Add, m_markerEditor.MarkerEditField.MarkerEditorModel.Recordset, true);

                //按住CTRL执行保留圆
                if (m_keepCircle || Control.ModifierKeys == Keys.Control)
                {
                    // The circle is kept when KeepCircle is set, or when Ctrl alone is held on
                    // release, since the comparison is exact. Its segment count is a multiple of
                    // the edge count, and it turns by the same angle as the polygon, so a circle
                    // vertex lies at each polygon vertex. It uses the unenlarged circle, so with
                    // IsInnerCircle it is the inscribed circle; otherwise it passes through the
                    // vertices.
                    int segmentCount = GetSegmentCountFromEdges();
                    GeoLine circleGeometry = geoCircle.ConvertToLine(segmentCount);
                    if (m_fixedAngle)
                    {
                        circleGeometry.Rotate(geoCircle.Center, m_angle);
                    }
                    else
                    {
                        circleGeometry.Rotate(geoCircle.Center, 90 - e.Azimuth);
                    }

                    circleGeometry.Style = geoStyle;
                    newGeometryID1 = m_markerEditor.AddGeometry(circleGeometry);
                    m_mapControl.EditHistory.Add(EditType.Add, m_markerEditor.MarkerEditField.MarkerEditorModel.Recordset, true);
                }
                m_mapControl.EditHistory.BatchEnd();
                //选中新增的对象
                if (newGeometryID1 != -1)
                {
                    m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection.Add(newGeometryID1);
                }
                if (newGeometryID2 != -1)
                {
                    m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection.Add(newGeometryID2);
                }

                m_mapControl.Map.Refresh();
                m_markerEditor.DoGeometrySelectChanged();
            }
        }

        /// <summary>
        /// 鼠标停止跟踪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // While a preview exists, a right click cancels only the current drag and the tool
            // stays active. Otherwise it exits the tool, the same rule Escape follows.
            if (e.Button == MouseButtons.Right)
            {
                //停止TRACK
                if (m_mapControl.Map.TrackingLayer.IndexOf(TAGSTRING) > -1)
                {
                    RemoveTrackLayerGeometry();
                }
                else //停止RegularPolygon工具
                {
                    UnRegister();
                    m_mapControl.TrackMode = m_beforeMode;
                    m_mapControl.Action = Action.MarkerEdit;
                }
            }
        }

        /// <summary>
        ///  左键按下清空上一次选中的对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mapControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is set once and not reset in this class. Later presses, including those
            // after a later Run on the same instance, keep the selection.
            if (e.Button == MouseButtons.Left)
            {
                if (!this._isSelectionCleared)
                {
                    //清空featureSelection中的选择集
                    m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection.Clear();
                    this._isSelectionCleared = true;
                }
            }
        }

        /// <summary>
        /// ESC视为取消track
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mapControl_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData must equal Escape exactly, so Escape with a modifier held is ignored.
            if (e.KeyData == Keys.Escape) //Esc
            {
                if (m_mapControl.Map.TrackingLayer.IndexOf(TAGSTRING) > -1)
                {
                    RemoveTrackLayerGeometry();
                }
                else
                {
                    UnRegister();
                    m_mapControl.TrackMode = m_beforeMode;
                    m_mapControl.Action = Action.MarkerEdit;
                }
            }
        }

        /// <summary>
        /// 地图工具发生改变，取消track
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Another action took over, so the handlers are detached and the track mode is
            // restored. Action is left as the new tool set it.
            UnRegister();
            m_mapControl.TrackMode = m_beforeMode;
        }

        /// <summary>
        /// 由GeoCircle得到GeoLine的正多边形
        /// </summary>
        /// <returns></returns>
        private GeoLine GetRegularPolygonFromCircle(GeoCircle geoCircle, double currentAzimuth, bool isTracking)
        {
            GeoLine geoLine = null;

            // A null circle or a non-positive radius returns null with nothing removed.
            if (geoCircle != null && geoCircle.Radius > 0)
            {
                GeoCircle newGeoCircle = geoCircle;
                if (m_fixedRadius)
                {
                    // This writes into the caller's circle, not a copy, so Tracked's circle also
                    // takes the fixed radius.
                    geoCircle.Radius = m_radius;
                }
                if (m_isInnerCircle)
                {
                    // Here the dragged radius is the distance to the edge midpoints, and the
                    // vertex radius is r / cos(π/n). Example: n=6, r=10 gives 10/0.866 ≈ 11.55;
                    // n=3, r=10 gives 20.
                    double radius = geoCircle.Radius / Math.Cos(Math.PI / m_edges);
                    newGeoCircle = new GeoCircle(geoCircle.Center, radius);
                }

                if (isTracking)
                {
                    RemoveTrackLayerGeometry();
                }

                geoLine = GetGeoLineRegularPolygon(newGeoCircle);
                geoLine.Style = m_geoLineStyle;

                if (m_specialPolygon != SpecialPolygons.None)
                {
                    GeoLine specialGeoLine = GetSpecialGeometry(newGeoCircle);
                    Point2Ds pnts = specialGeoLine[0];
                    Point2Ds pnts2 = geoLine[0];
                    // Insertion runs from the highest index down, so the lower indices stay valid.
                    // Inner point Q(i-1) goes to index i, between P(i-1) and P(i). For a pentagram
                    // the 6 points P0..P4,P0 become P0,Q0,P1,Q1,…,P4,Q4,P0, which is 11 points.
                    // The star's own closing point is not used.
                    for (int i = m_edges; i > 0; --i)
                    {
                        pnts2.Insert(i, pnts[i - 1]);
                    }
                }

                // The rotation comes after the star points are inserted, so both rings turn
                // together about the centre. It is the fixed angle, or 90 minus the live azimuth;
                // for example, azimuth 30 gives 60.
                if (m_fixedAngle)
                {
                    geoLine.Rotate(newGeoCircle.Center, m_angle);
                }
                else
                {
                    geoLine.Rotate(newGeoCircle.Center, 90 - currentAzimuth);
                }
            }

            return geoLine;
        }

        /// <summary>
        /// 由圆得到GeoLine的正多边形
        /// </summary>
        /// <param name="geoCircle"></param>
        /// <returns></returns>
        private GeoLine GetGeoLineRegularPolygon(GeoCircle geoCircle)
        {
            // Only the first n converted points are taken, and the first point is appended, so the
            // ring always has n+1 points and is closed explicitly.
            GeoLine tempLine = geoCircle.ConvertToLine(m_edges);
            Point2Ds pnts = tempLine[0];
            Point2Ds pnts2 = new Point2Ds();
            for (int i = 0; i < m_edges; i++)
            {
                Point2D pnt2d = pnts[i];
                pnts2.Add(pnt2d);
            }
            pnts2.Add(pnts[0]);

            GeoLine geoLine = new GeoLine(pnts2);

            return geoLine;
        }

        /// <summary>
        /// 获得特殊多边形对应的基础多边形
        /// </summary>
        /// <param name="geoCircle"></param>
        /// <returns></returns>
        private GeoLine GetSpecialGeometry(GeoCircle geoCircle)
        {
            GeoLine specialGeoLine = null;

            if (m_specialPolygon != SpecialPolygons.None)
            {
                // The inner radius is the outer radius divided by the factor. For radius 100 that
                // gives about 38.2 for the pentagram and 57.7 for the hexagram.
                double radiusFactor = 0;
                if (m_edges == 5) //5角星
                {
                    radiusFactor = 2.618;
                }
                else if (m_edges == 6) //6角星
                {
                    radiusFactor = 1.732;
                }
                GeoCircle circle = new GeoCircle(geoCircle.Center, geoCircle.Radius / radiusFactor);

                // The circle is split into 2n segments, and the odd indices 1, 3, …, 2n-1 give n
                // points. Each of these sits halfway in index between two neighbours of the
                // n-segment vertex set.
                int segmentCount = m_edges * 2;
                GeoLine tempLine = circle.ConvertToLine(segmentCount);
                Point2Ds pnts = tempLine[0];
                Point2Ds pnts2 = new Point2Ds();
                for (int i = 1; i < segmentCount; i += 2)
                {
                    Point2D pnt2d = pnts[i];
                    pnts2.Add(pnt2d);
                }
                // The ring is closed with its first odd point; the caller's insertion loop reads
                // only indices 0..n-1.
                pnts2.Add(pnts[1]);

                specialGeoLine = new GeoLine(pnts2);
            }

            return specialGeoLine;
        }

        #region 事件的注册\注销

        /// <summary>
        /// 事件注册
        /// </summary>
        private void Register()
        {
            // Register pairs with UnRegister. Removing with a new delegate works because delegates
            // compare equal by target and method.
            m_mapControl.ActionChanged += new ActionChangedEventHandler(m_mapControl_ActionChanged);
            m_mapControl.Tracking += new TrackingEventHandler(m_mapControl_Tracking);
            m_mapControl.Tracked += new TrackedEventHandler(m_mapControl_Tracked);
            m_mapControl.MouseClick += new MouseEventHandler(m_mapControl_MouseClick);
            m_mapControl.MouseDown += new MouseEventHandler(m_mapControl_MouseDown);
            m_mapControl.KeyUp += new KeyEventHandler(m_mapControl_KeyUp);
        }

        /// <summary>
        /// 事件注销
        /// </summary>
        private void UnRegister()
        {
            m_mapControl.ActionChanged -= new ActionChangedEventHandler(m_mapControl_ActionChanged);
            m_mapControl.Tracking -= new TrackingEventHandler(m_mapControl_Tracking);
            m_mapControl.Tracked -= new TrackedEventHandler(m_mapControl_Tracked);
            m_mapControl.MouseClick -= new MouseEventHandler(m_mapControl_MouseClick);
            m_mapControl.MouseDown -= new MouseEventHandler(m_mapControl_MouseDown);
            m_mapControl.KeyUp -= new KeyEventHandler(m_mapControl_KeyUp);
        }
        #endregion

        // 清除TrackingLayer间隔过程绘制的图
        private void RemoveTrackLayerGeometry()
        {
            // IndexOf is repeated after each removal until no tagged item is left. The tracking
            // layer is refreshed even when nothing was removed.
            int index = m_mapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
            while (index > -1)
            {
                m_mapControl.Map.TrackingLayer.Remove(index);
                index = m_mapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
            }

            m_mapControl.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// 从多边形边数获得圆的段数
        /// </summary>
        /// <returns></returns>
        private int GetSegmentCountFromEdges()
        {
            // Returns the smallest multiple of the edge count that is at least 72. Example: 5
            // edges gives 75, 6 gives 72, 7 gives 77, and 80 gives 80.
            int ratio = 1;
            int segmentCount = ratio * m_edges;
            while (segmentCount < 72)
            {
                ratio += 1;
                segmentCount = ratio * m_edges;
            }
            return segmentCount;
        }
    }
}
