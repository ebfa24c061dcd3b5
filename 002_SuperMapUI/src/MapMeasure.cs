/*
 * Drives interactive distance and angle measuring on a MapControl. While the control tracks a
 * line, each Tracking event redraws dimension-style assistant geometry on the map's tracking layer
 * and places two borderless text boxes that show the current segment's length and azimuth. The
 * user can instead type a length and an azimuth and press Enter: the next vertex is computed from
 * the last one, kept in m_x/m_y, and sent as a synthetic mouse-down whose PointInputed event is
 * rewritten to the exact coordinates. BeginMeasure must run first: it ends any earlier session,
 * hooks map, form and key events, adds the boxes and turns off tab stops elsewhere on the form.
 * EndMeasure removes the boxes, restores those tab stops, deletes the assistant geometry and
 * unhooks the map and key events. Escape, the end of tracking, form closing and a right-click made
 * outside a pan or zoom action all call EndMeasure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 地图测量工具
    /// </summary>
    internal class MapMeasure
    {
        /// <summary>
        /// Spacing in screen pixels for the assistant geometry. The distance line's parallel is
        /// offset by this much, the azimuth arc radius is this many pixels converted to map units,
        /// and the vertical reference line is this plus 150 pixels long.
        /// </summary>
        static int g_AssistantLineInterval = 50;
        /// <summary>
        /// Line symbol and width given to every assistant geometry through GetDefaultLineStyle.
        /// </summary>
        static int g_LineSymbolID = 2;
        static double g_LineWidth = 0.01;
        /// <summary>
        /// Tracking-layer tags for the distance assistant and the azimuth/angle compound. The Draw
        /// methods find their object by tag and replace it in place, and RemoveLineAssistant
        /// deletes both by these tags.
        /// </summary>
        static string g_assistantLineName = "GeoLineAssistant";
        static string g_assistantArcName = "GeoArcAssistant";

        /// <summary>
        /// Created once in the constructor and reused across sessions. BeginMeasure adds them to
        /// the map control and EndMeasure removes them.
        /// </summary>
        private TextBox m_textBoxAzimuth;
        private TextBox m_textBoxLength;
        private MapControl m_mapControl;
        /// <summary>
        /// Set when the map switches to a pan or zoom action. While it is set, a right-click only
        /// leaves that mode instead of ending the measurement.
        /// </summary>
        private bool m_inPan = false;
        /// <summary>
        /// Angles stored by BuildAngleLine at index (tracked point count - 3). The list is grown
        /// with zeros as vertices are added and cleared by RemoveMeasureInfo.
        /// </summary>
        List<double> m_angles;
        /// <summary>
        /// CurrentAngle from the previous Tracking event. It is written into m_angles on the next
        /// event, so each slot lags the live value by one event.
        /// </summary>
        double m_beforeAngle;
        /// <summary>
        /// CurrentAzimuth from the previous Tracking event.
        /// </summary>
        double m_beforeAzimuth;
        /// <summary>
        /// Counts vertices BuildAngleLine has seen appear. EndMeasure resets it to 0 so counting
        /// restarts with each session.
        /// </summary>
        int m_beforePointsCount;
        /// <summary>
        /// Controls whose TabStop BeginMeasure turned off. EndMeasure sets TabStop back to true on
        /// each one and then drops the list.
        /// </summary>
        List<Control> m_controls;
        /// <summary>
        /// Flipped by every Tab press so that focus alternates between the two boxes.
        /// </summary>
        bool m_isLengthBoxFouced = false;
        /// <summary>
        /// True before the first BeginMeasure and again after the map's form closes. While it is
        /// true, RegisterEvents(false) unhooks nothing and IndexOfTrackingObject finds nothing.
        /// </summary>
        bool m_measureNewMap = true;
        MeasureType m_measureType = MeasureType.None;
        /// <summary>
        /// Scale between the length typed or shown in the box and ground distance; see MarkerSize.
        /// </summary>
        int m_markerSize;
        /// <summary>
        /// Map coordinates of the last fixed vertex. Each ordinary PointInputed event and
        /// BuildAngleLine set them, CalcutePointByAzimuth advances them, and GetLastTrackedLine
        /// uses them as a segment start.
        /// </summary>
        double m_x, m_y;
        /// <summary>
        /// AddPoint sets this just before its synthetic click so that the next PointInputed event
        /// takes m_x/m_y; that event clears it again.
        /// </summary>
        bool m_precisionEditEnable = false;//精度逐点录入正在输入坐标中
        /// <summary>
        /// Read-only from outside; it is None whenever no session is running.
        /// </summary>
        public MeasureType MeasureType
        {
            get
            {
                return m_measureType;
            }
        }
        /// <summary>
        /// Tag of the tracking-layer object that RemoveMeasureInfo deletes.
        /// </summary>
        private readonly string m_mesureLineTag = "mesureLineTag";

        /// <summary>
        /// 标尺大小,单位图上毫米
        /// </summary>
        public int MarkerSize
        {
            // CalcutePointByAzimuth divides typed lengths by this value and SetDistantTextBox
            // multiplies shown lengths by it. It should be non-zero before any length is typed or
            // shown.
            set
            {
                m_markerSize = value;
            }
            get
            {
                return m_markerSize;
            }
        }

        /// <summary>
        /// Only builds the two text boxes here. They are attached to the control later, one session
        /// at a time, by BeginMeasure.
        /// </summary>
        public MapMeasure(MapControl mapControl)
        { 
            m_mapControl = mapControl;
            BuildTextBoxs();
        }

        /// <summary>
        /// 启动量算功能
        /// </summary>
        /// <param name="measureType"></param>
        public void BeginMeasure(MeasureType measureType)
        {
            try
            {
                //为防止其他控件抢去键盘事件
                m_mapControl.ParentForm.KeyPreview = true;
                // Ends any running session first, so its handlers, boxes and tab-stop changes are
                // released before they are set up again. On the very first call m_measureNewMap is
                // still true, so nothing is unhooked.
                EndMeasure(false);
                // Cleared only after that EndMeasure, so later RegisterEvents(false) calls in this
                // session do unhook the handlers added below.
                m_measureNewMap = false;
                m_measureType = measureType;

                RemoveMeasureInfo();
                ChangeMapAction();
                // Hooks handlers only for a real measure type; BeginMeasure(None) leaves the
                // session with no listeners.
                RegisterEvents(m_measureType != MeasureType.None);
                AddTextBoxsToMapCtrl();

                //禁用tab键
                m_controls = new List<Control>();
                // The list must exist before UnableTabStopControl appends to it; EndMeasure relies
                // on it to turn the tab stops back on.
                Form formMap = m_mapControl.ParentForm;
                if (formMap != null)
                {
                    UnableTabStopControl(formMap);
                    formMap.KeyPreview = true;
                }
            }
            catch (Exception e) 
            {
                TraceMessage.Show(e);
            }
        }

        private void ParentForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
        {
            // Enter commits the typed length and azimuth as the next vertex. Tab is taken over to
            // switch between the two boxes, because other tab stops are disabled during measuring.
            if (e.KeyCode == Keys.Return)
            {
                AddPoint();
            }
            else if (e.KeyCode == Keys.Tab)
            {
                //长度所在的文本框是否获得光标
                if (!m_isLengthBoxFouced)
                {
                    // The first Tab after a session starts moves to the azimuth box, the next one
                    // back to the length box, and so on.
                    m_isLengthBoxFouced = true;
                    m_textBoxAzimuth.Focus();
                }
                else
                {
                    m_isLengthBoxFouced = false;
                    m_textBoxLength.Focus();
                }
                
            }
        }

        /// <summary>
        /// 按照文本框指定的方向角, 长度计算下一个坐标点
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Point CalcutePointByAzimuth()
        {
            //地图长度，实地距离
            double mapLenth = double.Parse(m_textBoxLength.Text)/(Convert.ToDouble(m_markerSize))*(UIBase.SymbolMarker.MAP_VIEWBOUNDS);
            // The line above turns the typed length into metres as text / MarkerSize *
            // MAP_VIEWBOUNDS, which is the inverse of SetDistantTextBox. It is then converted to
            // the map's distance unit.
            mapLenth = ConvertDistance(Unit.Meter, m_mapControl.Map.DistanceUnit, mapLenth);
            // Azimuth counts clockwise from north, so 0° moves only +Y and 90° only +X. For
            // example, 30° over 100 units adds 50 to m_x and about 86.6 to m_y.
            m_x += mapLenth * Math.Sin(DegreeStringToRadian(m_textBoxAzimuth.Text));
            m_y += mapLenth * Math.Cos(DegreeStringToRadian(m_textBoxAzimuth.Text));
            // The point is cut to whole numbers for the MouseEventArgs; the exact coordinates stay
            // in m_x/m_y for mapControl_PointInputed.
            return new Point((int)m_x, (int)m_y);
        }
        /// <summary>
        /// Strips the degree sign, parses the rest as degrees and returns radians. For example,
        /// "45" gives about 0.7854. Empty text gives 0, and unparsable text is reported and also
        /// gives 0.
        /// </summary>
        private double DegreeStringToRadian(string text)
        {
            double radian = 0;
            try
            {
                string degreeStyle = StringResources.String_AngleSign_Degree;
                if (text.Contains(degreeStyle))
                {
                    text = text.Replace(degreeStyle, string.Empty); 
                }
                if (text.Length > 0)
                {
                    radian = double.Parse(text)/180*Math.PI;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return radian;
        }

        /// <summary>
        /// 专门给精度录入的回车事件
        /// </summary>
        private void AddPoint()
        {
            try
            {
                //计算点位
                Point point = CalcutePointByAzimuth();
                // Set before the click so the PointInputed event it triggers is rewritten to
                // m_x/m_y instead of the truncated pixel values.
                m_precisionEditEnable = true;
                MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                //增加结点的捕捉设置会导致角度和长度的精度录入出现问题
                int tolerance = m_mapControl.SnapSetting.Tolerance;
                // Snapping is switched off only around the synthetic click, so the computed point
                // is not pulled to a nearby vertex. The user's tolerance is then put back.
                m_mapControl.SnapSetting.Tolerance = 0;
                m_mapControl.DoMouseDown(me);
                m_mapControl.SnapSetting.Tolerance = tolerance;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 逐点录入时优先接管PointInPutedEvent事件
        /// </summary>
        private void mapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            // For the synthetic click from AddPoint, the reported point is replaced with the exact
            // computed coordinates and the flag is cleared. For any other input, the reported
            // point is recorded as the new last vertex.
            if (m_precisionEditEnable)
            {
                e.X = m_x;
                e.Y = m_y;
                m_precisionEditEnable = false;
            }
            else
            {
                //逐点录入时拿到已经录入点的x和y值
                m_x = e.X;
                m_y = e.Y;
            }
        }

        /// <summary>
        /// Builds the azimuth and length boxes the same way: borderless, with mouse events
        /// forwarded to the map and their context menus suppressed.
        /// </summary>
        private void BuildTextBoxs()
        {
            //-------------初始化DIsTextBox-----------------
            m_textBoxAzimuth = new TextBox();
            m_textBoxAzimuth.AutoSize = true;
            // Rebuilding the color from its ARGB value gives a plain color with the window
            // background's current value.
            Color co = System.Drawing.Color.FromArgb(SystemColors.Window.ToArgb());
            m_textBoxAzimuth.BackColor = co;
            
            //隐藏边框
            m_textBoxAzimuth.BorderStyle = BorderStyle.None;
            // Forwarding lets clicks and drags over a box still reach the map beneath it.
            m_textBoxAzimuth.MouseUp += m_textBox_MouseUp;
            m_textBoxAzimuth.MouseDown += m_textBox_MouseDown;
            m_textBoxAzimuth.MouseMove += m_textBox_MouseMove;
            //This flag is used to disable the context menu
            m_textBoxAzimuth.ContextMenuStrip = new ContextMenuStrip();
            // Cancelling Opening stops the strip from showing, and the empty ContextMenu stops the
            // text box's own edit menu.
            m_textBoxAzimuth.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            m_textBoxAzimuth.ContextMenu = new ContextMenu();
            //设置Tabstop值,TextBox将按照这个值来获取焦点
            m_textBoxAzimuth.TabIndex = 1;


            //-------------初始化DisTextBox-----------------
            m_textBoxLength = new TextBox();
            m_textBoxLength.AutoSize = true;
            Color co2 = System.Drawing.Color.FromArgb(SystemColors.Window.ToArgb());
            m_textBoxLength.BackColor = co2;
            //隐藏边框
            m_textBoxLength.BorderStyle = BorderStyle.None;
            m_textBoxLength.MouseUp += m_textBox_MouseUp;
            m_textBoxLength.MouseDown += m_textBox_MouseDown;
            m_textBoxLength.MouseMove += m_textBox_MouseMove;
            m_textBoxLength.ContextMenuStrip = new ContextMenuStrip();
            m_textBoxLength.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            m_textBoxLength.ContextMenu = new ContextMenu();
            // The length box has the lower TabIndex, so it comes first in tab order.
            m_textBoxLength.TabIndex = 0;
        }

        void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Cancels every opening of the boxes' menu strips.
            e.Cancel = true;
        }

        /// <summary>
        /// TextBox mousemove, 发送鼠标事件到MapControl
        /// </summary>
        /// <param name="e"></param>
        void m_textBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Box-local coordinates go through screen coordinates to map-control client
            // coordinates, so the forwarded event lands where the cursor really is.
            Point pScreen = (sender as TextBox).PointToScreen(e.Location);
            Point pClient = m_mapControl.PointToClient(pScreen);
            MouseEventArgs em = new MouseEventArgs(e.Button, e.Clicks, pClient.X, pClient.Y, e.Delta);
            m_mapControl.DoMouseMove(em);
        }

        /// <summary>
        /// TextBox MouseDown, 发送鼠标事件到MapControl
        /// </summary>
        /// <param name="e"></param>
        void m_textBox_MouseDown(object sender, MouseEventArgs e)
        {
            Point pScreen = (sender as TextBox).PointToScreen(e.Location);
            Point pClient = m_mapControl.PointToClient(pScreen);
            MouseEventArgs em = new MouseEventArgs(e.Button, e.Clicks, pClient.X, pClient.Y, e.Delta);
            m_mapControl.DoMouseDown(em);
        }

        /// <summary>
        /// TextBox mouseup, 发送鼠标事件到map control
        /// </summary>
        /// <param name="e"></param>
        void m_textBox_MouseUp(object sender, MouseEventArgs e)
        {
            Point pScreen = (sender as TextBox).PointToScreen(e.Location);
            Point pClient = m_mapControl.PointToClient(pScreen);
            MouseEventArgs em = new MouseEventArgs(e.Button, e.Clicks, pClient.X, pClient.Y, e.Delta);
            m_mapControl.DoMouseUp(em);
            // A right-button release over a box acts like a right-click on the map: it leaves
            // pan/zoom mode, or else ends the measurement.
            if (e.Button == MouseButtons.Right)
            {
                if (m_inPan)
                {
                    m_inPan = false;
                    ChangeMapAction();
                }
                else
                {
                    EndMeasure(false);
                }
            }
        }

        private void RemoveLineAssistant()
        {
            try
            {
                // Deletes the arc compound and the distance assistant separately, each only if its
                // tag is found, then redraws once. Nothing is found while m_measureNewMap is true.
                int index = IndexOfTrackingObject(g_assistantArcName);
                if (index >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                }
                index = IndexOfTrackingObject(g_assistantLineName);
                if (index >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                }
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 结束量算
        /// </summary>
        /// <param name="isChangeAction">是否不切换Action</param>
        private void EndMeasure(bool isChangeAction)
        {
            // Tears down what BeginMeasure set up. The isChangeAction argument only decides
            // whether ChangeMapAction runs at the end.
            try
            {
                //清除TextBoxs
                RemoveTextBoxsFromMapCtrl();
                if (m_controls != null)
                {
                    foreach (Control control in m_controls)
                    {
                        // Every recorded control gets TabStop true, whatever it was before
                        // BeginMeasure.
                        control.TabStop = true;
                    }
                    m_controls.Clear();
                    m_controls = null;
                }
                //清除辅助线、辅助弧
                RemoveLineAssistant();
                //取消监听事件
                RegisterEvents(false);
                m_measureType = MeasureType.None;
                // Resetting the count makes BuildAngleLine treat the next session's vertices as
                // new.
                m_beforePointsCount = 0;
                if (!isChangeAction)
                {
                    ChangeMapAction();
                }
            }
            catch (Exception e) 
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 添加编辑框到磁图ctrl
        /// </summary>
        private void AddTextBoxsToMapCtrl()
        {
            // Kept hidden until the first Tracking event positions and fills them. The Contains
            // checks keep a repeated BeginMeasure from adding a box twice.
            m_textBoxAzimuth.Visible = false;
            if (!m_mapControl.Controls.Contains(m_textBoxAzimuth))
            {
                m_mapControl.Controls.Add(m_textBoxAzimuth);
            }

            m_textBoxLength.Visible = false;
            if (!m_mapControl.Controls.Contains(m_textBoxLength))
            {
                m_mapControl.Controls.Add(m_textBoxLength);
            }
        }

    
        /// <summary>
        /// 从MapControl中清除输入框
        /// </summary>
        private void RemoveTextBoxsFromMapCtrl()
        {
            try
            {
                //清除数据
                m_textBoxAzimuth.Text = string.Empty;
                m_textBoxLength.Text = string.Empty;

                if (!m_measureNewMap || m_mapControl != null)
                {
                    m_mapControl.Controls.Remove(m_textBoxAzimuth);
                    m_mapControl.Controls.Remove(m_textBoxLength);        
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 注册/反注册 事件监听
        /// </summary>
        /// <param name="register"></param>
        private void RegisterEvents(bool register)
        {
            // Registering hooks tracking, the parent form's closing and key events, mouse-down,
            // action changes and point input. Unregistering detaches all but FormClosing, and only
            // while m_measureNewMap is false.
            if (register)
            {
                m_mapControl.Tracking += MapControl_Tracking;
                m_mapControl.Tracked += MapControl_Tracked;
                m_mapControl.ParentForm.FormClosing += formMap_FormClosing;
                //按键事件
                m_mapControl.ParentForm.KeyDown += ParentForm_KeyDown;
                m_mapControl.ParentForm.KeyUp += MapControl_KeyUp;
                //鼠标点击事件
                m_mapControl.MouseDown += MapControl_MouseClick;
                //监听action的切换
                m_mapControl.ActionChanged += m_mapControl_ActionChanged;
                // Mouse-down is routed to MapControl_MouseClick above, which reacts only to the
                // right button.
                m_mapControl.PointInputed += mapControl_PointInputed;
            }
            else
            {
                // After the form has closed, m_measureNewMap is true and no handler is detached.
                if (!m_measureNewMap)
                {
                    m_mapControl.Tracking -= MapControl_Tracking;
                    m_mapControl.Tracked -= MapControl_Tracked;
                    //按键事件
                    m_mapControl.ParentForm.KeyDown -= ParentForm_KeyDown;
                    m_mapControl.ParentForm.KeyUp -= MapControl_KeyUp;
                    //鼠标点击事件
                    m_mapControl.MouseDown -= MapControl_MouseClick;
                    //监听action的切换
                    m_mapControl.ActionChanged -= m_mapControl_ActionChanged;
                    m_mapControl.PointInputed -= mapControl_PointInputed;
                }
            }
        }

        /// <summary>
        /// map control的Action改变
        /// </summary>
        void m_mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Pan and zoom actions hide both boxes and the assistant geometry, and mark m_inPan.
            // Switching to MeasureArea while in that mode just clears the mark.
            if (e.NewAction == SuperMap.UI.Action.Pan ||
                e.NewAction == SuperMap.UI.Action.ZoomIn ||
                e.NewAction == SuperMap.UI.Action.ZoomOut ||
                e.NewAction == SuperMap.UI.Action.ZoomPan)
            {
                m_inPan = true;
                m_textBoxAzimuth.Visible = false;
                m_textBoxLength.Visible = false;
                RemoveLineAssistant();
            }
            else if (m_inPan && e.NewAction == SuperMap.UI.Action.MeasureArea)
            {
                m_inPan = false;
            }
        }

        /// <summary>
        /// 地图窗体关闭
        /// </summary>
        private void formMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends an active session, then marks the map as new so later teardown skips unhooking
            // and tag lookups on it.
            if (m_measureType != MeasureType.None)
            {
                EndMeasure(false);
            }
            m_measureNewMap = true;
        }

        /// <summary>
        /// 鼠标点击在map control上
        /// </summary>
        private void MapControl_MouseClick(Object sender, MouseEventArgs e)
        {
            // A right-click leaves pan/zoom mode if it is active. Otherwise it ends the session
            // and sets the map action to MeasureArea.
            if (e.Button == MouseButtons.Right)
            {
                if (m_inPan)
                {
                    m_inPan = false;
                    ChangeMapAction();
                }
                else
                {
                    EndMeasure(false);
                    m_mapControl.Action = SuperMap.UI.Action.MeasureArea;
                }
            }
        }

        /// <summary>
        /// 键盘按下，控制跳出编辑方式
        /// </summary>
        private void MapControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape on key release ends the session.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                EndMeasure(false);
            }
        }

        /// <summary>
        /// Clears the stored per-vertex angles and removes the object tagged m_mesureLineTag, then
        /// redraws. Other tracking objects stay.
        /// </summary>
        internal void RemoveMeasureInfo()
        {
            if (null != m_angles)
            {
                m_angles.Clear();
            }
            int index = m_mapControl.Map.TrackingLayer.IndexOf(m_mesureLineTag);
            if (index >= 0)
            {
                m_mapControl.Map.TrackingLayer.Remove(index);
            }
            m_mapControl.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// 清楚上一个量算结果集合
        /// </summary>
        public void ClearMeasureResult()
        {
            // Removes every object on the tracking layer, including any assistant geometry, not
            // only measure results.
            m_mapControl.Map.TrackingLayer.Clear();
            m_mapControl.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// Linear scan for the first object whose tag equals the given text. It returns -1 when
        /// there is no match, and always -1 while m_measureNewMap is true.
        /// </summary>
        private int IndexOfTrackingObject(string tag)
        {
            int index = -1;
            if (!m_measureNewMap)
            {
                for (int i = 0; i < m_mapControl.Map.TrackingLayer.Count; ++i)
                {
                    if (m_mapControl.Map.TrackingLayer.GetTag(i).Equals(tag))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// 收到追踪事件
        /// </summary>
        void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            try
            {
                // 绘制辅助线
                switch (m_measureType)
                {
                    // Distance and Angle each redraw and refresh on their own. Distance_Angle
                    // draws both and refreshes once; any other type draws nothing.
                    case MeasureType.Distance:
                        DrawDistanceAssistantLine(e, true);
                        break;
                    case MeasureType.Angle:
                        DrawAngleAssistantLine(e, true);
                        break;
                    case MeasureType.Distance_Angle:
                        DrawDistanceAndAngleAssistantLine(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Finishing the tracked line ends the session.
            EndMeasure(false);
        }

        /// <summary>
        /// 绘制角度长度辅助线
        /// </summary>
        private void DrawDistanceAndAngleAssistantLine(TrackingEventArgs e)
        {
            // Both parts are drawn without refreshing, then the layer is refreshed once for the
            // pair.
            DrawAngleAssistantLine(e, false);
            DrawDistanceAssistantLine(e, false);
            m_mapControl.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// 绘制角度辅助线
        /// </summary>
        private void DrawAngleAssistantLine(TrackingEventArgs e, bool needRefresh)
        {
            GeoCompound geoCompound = BuildAngleLine(e);
            TrackingLayer trackingLayer = m_mapControl.Map.TrackingLayer;
            // Add-or-replace by tag keeps a single arc compound on the layer that is updated on
            // each event.
            int nAssistantLine = trackingLayer.IndexOf(g_assistantArcName);
            if (nAssistantLine < 0)
            {
                trackingLayer.Add(geoCompound, g_assistantArcName);
            }
            else
            {
                trackingLayer.Set(nAssistantLine, geoCompound);
            }
            if (needRefresh)
            {
                m_mapControl.Map.RefreshTrackingLayer();
            }
        }

        /// <summary>
        /// 绘制距离辅助线
        /// </summary>
        private void DrawDistanceAssistantLine(TrackingEventArgs e, bool needRefresh)
        {
            GeoCompound geoCompound = BuildDistanceLine(e);
            TrackingLayer trackingLayer = m_mapControl.Map.TrackingLayer;
            // Same add-or-replace pattern as the angle assistant, under the line tag.
            int nAssistantLine = trackingLayer.IndexOf(g_assistantLineName);
            if (nAssistantLine < 0)
            {
                trackingLayer.Add(geoCompound, g_assistantLineName);
            }
            else
            {
                trackingLayer.Set(nAssistantLine, geoCompound);
            }
            if (needRefresh)
            {
                m_mapControl.Map.RefreshTrackingLayer();
            }
        }

        /// <summary>
        /// 构造角度辅助线和角度指示圆弧
        /// </summary>
        private GeoCompound BuildAngleLine(TrackingEventArgs e)
        {
            // Builds a compound of a vertical reference line, an azimuth arc and an angle arc
            // around the last fixed vertex. It also positions the azimuth box.
            GeoLine geoTrackedLine = GetLastTrackedLine(e);
            Point2Ds trackedPoints = geoTrackedLine[0];
            Point2D point = new Point2D();
            // The last point is the moving cursor, so the second-to-last is the last fixed vertex;
            // saving it into m_x/m_y lets typed input start from it.
            point = trackedPoints[trackedPoints.Count - 2];
            m_x = point.X;
            m_y = point.Y;

            // 1.构造内部辅助线
            System.Drawing.Point point1 = m_mapControl.Map.MapToPixel(point);
            System.Drawing.Point point2 = point1;
            // Screen Y grows downward, so subtracting 200 pixels draws the reference line straight
            // up the screen from the vertex.
            point2.Y -= g_AssistantLineInterval + 150;

            Point2D point2Map = m_mapControl.Map.PixelToMap(point2);

            Point2Ds pts = new Point2Ds();
            pts.Add(point);
            pts.Add(point2Map);
            GeoLine geoLine = new GeoLine(pts);
            geoLine.Style = GetDefaultLineStyle();

            System.Drawing.Point pointDis = point1;
            pointDis.Y -= g_AssistantLineInterval;
            // The map-unit length of 50 screen pixels becomes the azimuth arc radius.
            Point2D pointDisMap = m_mapControl.Map.PixelToMap(pointDis);
            double dis = Math.Abs(pointDisMap.Y - point.Y);
            // The radius is capped at the current segment length so the arc never reaches past the
            // cursor.
            if (dis > e.CurrentLength) 
            {
                dis = e.CurrentLength;
            }

            GeoCompound geoArrow = new GeoCompound();
            geoArrow.AddPart(geoLine);

            // 2.构造角度指示圆弧（辅助弧不能小于1度）
            GeoArc geoinnerArc = null;
            // Turns the clockwise-from-north azimuth into a counter-clockwise-from-east start
            // angle, so the arc sweeps back to north. For example, 30° starts at 60° and sweeps
            // 30°.
            double startAngle = 90 - e.CurrentAzimuth;
            // 第一象限得到的圆弧角度与数学坐标系不同
            if (e.CurrentAzimuth > 90 && dis != 0)
            {
                // Above 90°, 90 - azimuth would go negative, so 360 is added. For example, 120°
                // starts at 330° and sweeps 120°, ending at 450°, which is north again.
                startAngle = 450 - e.CurrentAzimuth;
                geoinnerArc = new GeoArc(point, dis, startAngle, 450 - startAngle);
                geoinnerArc.Style = GetDefaultLineStyle();
                geoArrow.AddPart(geoinnerArc);
            }
            else if (e.CurrentAzimuth != 0 && dis > 0)
            {
                // An azimuth of exactly 0, or a zero radius, draws no azimuth arc.
                geoinnerArc = new GeoArc(point, dis, startAngle, 90 - startAngle);
                geoinnerArc.Style = GetDefaultLineStyle();
                geoArrow.AddPart(geoinnerArc);
            }

            // Runs once for each newly added vertex; m_beforePointsCount follows the tracked point
            // count up.
            if (trackedPoints.Count > m_beforePointsCount)
            {
                if (trackedPoints.Count == 3)
                {
                    FormatDegree(DegreeFormat.Degree, m_beforeAzimuth);
                }
                else if (trackedPoints.Count > 3 && m_angles != null)
                {
                    string tempString1 = FormatDegree(DegreeFormat.Degree, m_beforeAzimuth);
                    string tempString2 = FormatDegree(DegreeFormat.Degree, m_angles[m_angles.Count - 1]);
                }
                ++m_beforePointsCount;
            }
            // 3.构造角度圆弧
            m_beforeAzimuth = e.CurrentAzimuth;
            GeoArc geoArcAngle = null;
            // The angle arc needs a prior segment, so it needs at least three tracked points
            // including the cursor.
            if (trackedPoints.Count >= 3)
            {
                if (null == m_angles)
                {
                    m_angles = new List<double>();
                }
                // Pads with zeros so the index (count - 3) exists. For example, with 3 points,
                // slot 0 must exist.
                while (m_angles.Count <= trackedPoints.Count - 3)
                {
                    m_angles.Add(0.0);
                }
                // Stores the angle from the previous event, then remembers the current one for the
                // next.
                m_angles[trackedPoints.Count - 3] = m_beforeAngle;
                m_beforeAngle = e.CurrentAngle;
                // The arc starts along the current segment's direction, measured counter-clockwise
                // from east.
                double startAngle2 = CalculateAngle(trackedPoints[trackedPoints.Count - 2],
                    trackedPoints[trackedPoints.Count - 1]);
                if (e.CurrentAngle != 0 && dis > 0)
                {
                    // Drawn at twice the azimuth radius so the two arcs do not overlap, and
                    // sweeping CurrentAngle degrees.
                    geoArcAngle = new GeoArc(trackedPoints[trackedPoints.Count - 2],
                        dis * 2, startAngle2, e.CurrentAngle);
                    geoArcAngle.Style = GetDefaultLineStyle();
                    geoArrow.AddPart(geoArcAngle);
                }
            }

            // 4.地图角度发生变化, 旋转arrow
            geoArrow.Rotate(m_mapControl.Map.Center, -m_mapControl.Map.Angle);

            // 方位角放到辅助线垂直延长线上
            System.Drawing.Point geoLineInnerPixel =
                m_mapControl.Map.MapToPixel(geoLine.InnerPoint);

            // The azimuth box goes at the reference line's inner point, or at the arc's inner
            // point when there is an arc. If that point falls outside the control, it goes 20
            // pixels below the cursor.
            if (geoinnerArc != null)
            {
                geoLineInnerPixel = m_mapControl.Map.MapToPixel(geoinnerArc.InnerPoint);
                if (!m_mapControl.DisplayRectangle.Contains(geoLineInnerPixel))
                {
                    //不再地图窗口 
                    geoLineInnerPixel = m_mapControl.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y + 20));

                }
            }
            SetAngleTextBox(e, trackedPoints, geoArcAngle, geoLineInnerPixel);
            return geoArrow;
        }

        /// <summary>
        /// 创造辅助线
        /// </summary>
        private GeoCompound BuildDistanceLine(TrackingEventArgs e)
        {
            // Builds a dimension-line assistant: a copy of the current segment offset by 50 screen
            // pixels, plus connectors back to both ends. It positions and fills the length box;
            // after an exception it returns null.
            GeoCompound geoAssistant = null;
            try
            {
                // 获取地图最新prompt的坐标
                GeoLine geoTrackedLine = GetLastTrackedLine(e);
                Point2Ds innerTrackedPoints = geoTrackedLine[0];
                Point2Ds trackedPoints = new Point2Ds();
                // Only the last segment, from the last fixed vertex to the cursor, is dimensioned.
                trackedPoints.Add(innerTrackedPoints[innerTrackedPoints.Count - 2]);
                trackedPoints.Add(innerTrackedPoints[innerTrackedPoints.Count - 1]);
                GeoLine geoLineTracked = new GeoLine(trackedPoints);
                // 计算辅助线
                Point2D ptZero = m_mapControl.Map.PixelToMap(new Point(0, 0));
                // The map-unit difference between pixel rows 0 and 50 gives the parallel offset,
                // so the gap stays 50 pixels at any scale.
                Point2D ptMove = m_mapControl.Map.PixelToMap(new Point(0, g_AssistantLineInterval));

                GeoLine geoLineParallel = Geometrist.ComputeParallel(geoLineTracked, ptMove.Y - ptZero.Y);
                GeoStyle geoStyle = GetDefaultLineStyle();
                geoLineParallel.Style = geoStyle;

                trackedPoints.Clear();
                // Index [0][0] and [0][1] are the start and end points of each line's first part;
                // each connector joins matching ends of the parallel and the segment.
                trackedPoints.Add(geoLineParallel[0][0]);
                trackedPoints.Add(geoLineTracked[0][0]);
                GeoLine geoLineConnectFirst = new GeoLine(trackedPoints);
                geoLineConnectFirst.Style = geoStyle;

                trackedPoints.Clear();
                trackedPoints.Add(geoLineParallel[0][1]);
                trackedPoints.Add(geoLineTracked[0][1]);
                GeoLine geoLineConnectEnd = new GeoLine(trackedPoints);
                geoLineConnectEnd.Style = geoStyle;


                // Assistant
                geoAssistant = new GeoCompound();
                geoAssistant.AddPart(geoLineConnectFirst);
                geoAssistant.AddPart(geoLineConnectEnd);
                geoAssistant.AddPart(geoLineParallel);

                // 截取辅助线
                trackedPoints.Clear();
                // A rectangle of the current view bounds, used only to test whether the parallel
                // is visible.
                trackedPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Bottom));
                trackedPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Top));
                trackedPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Top));
                trackedPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Bottom));
                GeoRegion clipRgn = new GeoRegion(trackedPoints);

                // The length box moves only when some part of the parallel lies in view. It is
                // placed 2 pixels right of and below the unclipped parallel's inner point.
                GeoLine geoClip = Geometrist.Clip(geoLineParallel, clipRgn) as GeoLine;
                if (geoClip != null)
                {
                    System.Drawing.Point geoClipInnerPixel =
                         m_mapControl.Map.MapToPixel(geoLineParallel.InnerPoint);
                    geoClipInnerPixel.X = geoClipInnerPixel.X + 2;
                    geoClipInnerPixel.Y = geoClipInnerPixel.Y + 2;
                    m_textBoxLength.Location = geoClipInnerPixel;
                }
                // Filled on every Tracking event, with no unit suffix.
                SetDistantTextBox(e, string.Empty);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return geoAssistant;
        }

        /// <summary>
        /// 设置距离文本框
        /// </summary>
        private void SetDistantTextBox(TrackingEventArgs e, string unitString)
        {
            // Shows the current segment length on the MarkerSize scale: map units to metres, then
            // / MAP_VIEWBOUNDS * MarkerSize. Typing that same number back reproduces the distance.
            Unit toUnit = Unit.Meter;

            double totalLength = ConvertDistance(m_mapControl.Map.DistanceUnit,
                            toUnit, e.TotalLength);
            double currentLength =
                 ConvertDistance(m_mapControl.Map.DistanceUnit,
                 toUnit, e.CurrentLength);
            double currentLen = (currentLength / (UIBase.SymbolMarker.MAP_VIEWBOUNDS) *m_markerSize);
            m_textBoxLength.Text = string.Format("{0:F4}{1}", currentLen, unitString);
            // Roughly 7 pixels per character plus 4. For example, "12.3456" has 7 characters,
            // giving 53 pixels.
            m_textBoxLength.Width = m_textBoxLength.Text.Length * 7 + 4;
            m_textBoxLength.Visible = true;
            // Focusing and selecting all lets the user type a new length straight over the shown
            // one.
            m_textBoxLength.Focus();
            m_textBoxLength.SelectAll();
        }
        /// <summary>
        /// 计算开始点到结束点的角度, 在一个区间内的角度值
        /// </summary>
        private double CalculateAngle(Point2D startPoint, Point2D endPoint)
        {
            // Returns the direction from start to end in degrees, counter-clockwise from east, in
            // [0, 360]. On an exception it reports and returns 0.
            double resultAngle = 0;
            try
            {
                Point2Ds points = new Point2Ds();
                points.Add(startPoint);
                points.Add(endPoint);
                GeoLine geoLineStart = new GeoLine(points);
                points.Clear();
                points.Add(endPoint);
                Point2D startPoint2 =
                    new Point2D(startPoint.X + geoLineStart.Length, startPoint.Y);
                points.Add(startPoint2);
                GeoLine geoLineStart2 = new GeoLine(points);
                // With segment length L, a second point is put at distance L due east of the
                // start. The chord c between it and the end gives the angle 2*asin(c/2/L). For
                // example, from (0,0) to (0,1): c = √2, asin(√2/2) = 45°, so 90°.
                resultAngle = Math.Asin((geoLineStart2.Length / 2) / geoLineStart.Length) * 2;
                resultAngle = resultAngle * 180 / Math.PI;
                // The chord method only yields 0–180°, so points below the start are mirrored. For
                // example, from (0,0) to (0,-1): 90° becomes 270°.
                if (startPoint.Y > endPoint.Y)
                {
                    resultAngle = 360 - resultAngle;
                }
            }
            catch(Exception e)
            {
                TraceMessage.Show(e);
            }
            return resultAngle;
        }

        static GeoStyle GetDefaultLineStyle()
        {
            // A new style is built on each call, so no two geometries share one style object.
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.LineColor = UIBase.DEFAULT_COLOR;
            geoStyle.LineSymbolID = g_LineSymbolID;
            geoStyle.LineWidth = g_LineWidth;
            return geoStyle;
        }

        /// <summary>
        /// 移动编辑框
        /// </summary>
        private void MoveTextBox(TextBox textBox, string text, System.Drawing.Point location)
        {
            try
            {
                // Moves and fills the box, then sizes it to the measured text and shows it. The
                // Graphics object is needed only for measuring.
                textBox.Location = location;
                textBox.Text = text;
                Graphics graphics = textBox.CreateGraphics();
                SizeF sizeF = graphics.MeasureString(text, textBox.Font);
                textBox.Size = new System.Drawing.Size((int)sizeF.Width, (int)sizeF.Height);
                graphics.Dispose();
                textBox.Show();
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 设置角度编辑框
        /// </summary>
        private void SetAngleTextBox(
            TrackingEventArgs e,
            Point2Ds points,
            GeoArc geoArcAngle,
            System.Drawing.Point geoArcAzimuthInnerPixel)
        {
            try
            {
                // 方位角编辑框: 方位角
                string strAzimuth = string.Empty;
                // Shows only the azimuth, in degrees with two decimals.
                DegreeFormat degreeFormat = DegreeFormat.Degree;
                strAzimuth = FormatDegree(degreeFormat, e.CurrentAzimuth);
                MoveTextBox(m_textBoxAzimuth, strAzimuth, geoArcAzimuthInnerPixel);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ChangeMapAction()
        {

        }

        /// <summary>
        /// 读取最近跟踪到的辅助线
        /// </summary>
        /// <returns></returns>
        private GeoLine GetLastTrackedLine(TrackingEventArgs e)
        {
            // A tracked line or region holds every vertex put in so far and the moving point last,
            // the region's ring then closing back to its first point; for any other geometry, or
            // none yet, the segment from the last vertex to the cursor is made.
            if (e.Geometry is GeoLine)
            {
                return (GeoLine)e.Geometry;
            }
            if (e.Geometry is GeoRegion)
            {
                Point2Ds ring = ((GeoRegion)e.Geometry)[0].Clone();
                // Dropping the ring's closing point leaves the vertices in input order, with the
                // moving point last, as for a tracked line.
                ring.Remove(ring.Count - 1);
                return new GeoLine(ring);
            }

            Point2D point2DCursor = m_mapControl.Map.PixelToMap(
                m_mapControl.PointToClient(System.Windows.Forms.Cursor.Position));

            // With no tracked geometry, the segment runs from the stored last vertex to the
            // cursor's map position.
            Point2D point2DLast = new Point2D(m_x, m_y);

            return new GeoLine(new Point2Ds(new[]{point2DLast, point2DCursor}));
        }

        /// <summary>
        /// 禁用控件及子控件Tabstop属性
        /// </summary>
        /// <param name="parentControl"></param>
        private void UnableTabStopControl(Control parentControl)
        {
            // Recurses through the whole control tree. Each child except the two measure boxes is
            // switched off and recorded for EndMeasure; the top control is switched off but not
            // recorded.
            parentControl.TabStop = false;
            foreach (Control control in parentControl.Controls)
            {
                if (control != m_textBoxAzimuth && control != m_textBoxLength)
                {
                    control.TabStop = false;
                    m_controls.Add(control);
                }
                //递归
                if (control.Controls.Count > 0)
                {
                    UnableTabStopControl(control);
                }
            }
        }

        /// <summary>
        /// 格式化角度
        /// </summary>
        /// <param name="degreeFormat">指定角度的内部格式.</param>
        /// <param name="degree">degree in the GeoAngle type.</param>
        /// <returns>角度格式化后的信息</returns>
        private static string FormatDegree(DegreeFormat degreeFormat, double degree)
        {
            // Degree gives two decimals plus the degree string. On an exception, or for a format
            // not listed, an empty string is returned.
            string formatedString = string.Empty;
            try
            {
                switch (degreeFormat)
                {
                    case DegreeFormat.Degree:
                        formatedString = string.Format("{0:F2}{1}", degree, StringResources.String_Degree);
                        break;
                    case DegreeFormat.DDMMSS:
                        {
                            // Splits the absolute value and puts the sign back on degrees only.
                            // For example, -12.5125 gives dd 12, minutes floor(30.75) = 30,
                            // seconds 0.75*60 = 45.00, shown as -12°30'45.00".
                            bool negative = degree < 0;
                            if (negative)
                            {
                                degree = Math.Abs((double)degree);
                            }
                            double dd = Math.Floor(degree);
                            double mm = Math.Floor((degree - dd) * 60);
                            double ss = ((degree - dd) * 60 - mm) * 60;
                            if (negative)
                            {
                                dd = -dd;
                            }
                            formatedString = string.Format("{0}{1}{2}{3}{4:F2}{5}",
                                dd.ToString("0"),
                                StringResources.String_AngleSign_Degree,
                                mm.ToString("0"),
                                "'",
                                ss,
                                "\"");
                        }
                        break;
                    case DegreeFormat.Radian:
                        formatedString = string.Format("{0:F2}{1}",
                             degree * Math.PI / 180, StringResources.String_AngleUnit_Second);
                        break;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return formatedString;
        }

        /// <summary>
        /// 距离单位换算
        /// </summary>
        private static double ConvertDistance(Unit srcUnit, Unit desUnit, double distance)
        {
            // Equal units return the distance unchanged; on an exception the original value is
            // returned.
            double desDistance = distance;
            try
            {
                if (srcUnit != desUnit)
                {
                    // The integer value of each Unit member is used as its size, so the factor is
                    // their ratio. For example, if the source value is 10 times the target value,
                    // 3 becomes 30.
                    desDistance = distance * ((double)(int)srcUnit / (int)desUnit);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }

            return desDistance;
        }

        /// <summary>
        /// 面积单位换算
        /// </summary>
        internal static double ConvertArea(Unit srcUnit, Unit desUnit, double area)
        {
            double desArea = area;
            try
            {
                if (srcUnit != desUnit)
                {
                    // Area scales with the square of the length ratio. For example, a length ratio
                    // of 10 multiplies an area of 3 by 100, giving 300.
                    desArea = area * Math.Pow((double)(int)srcUnit / (int)desUnit, 2);
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return desArea;
        }
    }
}
