/*
 * Lets the user type exact X and Y map coordinates into two floating text boxes over a MapControl,
 * then feeds them to the map as a simulated left click. BeginEdit must run first. It turns off tab
 * stops on the parent form's other controls, hooks the form's key handling and the map's mouse
 * events, and creates the two boxes. Pressing Enter calls AddPoint, which converts the typed
 * values to a pixel and injects a mouse-down with snap tolerance set to zero. A one-shot
 * PointInputed handler then overwrites the input point with the exact typed values. A change of
 * the map's action calls EndEdit, which disposes the boxes and restores tab stops.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// 精确编辑类
    /// </summary>
    internal class PrecisionEditor
    {
        PrecisionEditorTextBox m_xTextBox;
        PrecisionEditorTextBox m_yTextBox;
        MapControl m_mapControl;
        /// <summary>
        /// Last values parsed by GetPoint, after any flip. mapControl_PointInputed copies them into
        /// the input point, so GetPoint must run before that handler fires.
        /// </summary>
        double m_x, m_y;
        /// <summary>
        /// Last mouse position that was acted on. Moves of one pixel or less on both axes are
        /// ignored.
        /// </summary>
        Point m_beforePoint;
        /// <summary>
        /// Records which box a Tab press should leave. Tab toggles it, and the arrow and page keys
        /// set it.
        /// </summary>
        bool m_isXBoxFouced;
        /// <summary>
        /// Controls whose TabStop BeginEdit turned off. While this list is non-null, an edit is
        /// open, and EndEdit restores these controls and then nulls the list.
        /// </summary>
        List<Control> m_controls;

        /// <summary>
        /// The defaults are origin (0, 100), no vertical flip and format "F2". Change them before
        /// BeginEdit, because BeginEdit copies them into the boxes when it creates them.
        /// </summary>
        public PrecisionEditor(MapControl mapControl)
        {
            m_mapControl = mapControl;
            m_origin = new Point2D(0, 100);
            m_isFlipVertical = false;
            m_stringFormat = "F2";
        }

        /// <summary>
        /// Disposes only the boxes. Unlike EndEdit, it leaves the event handlers and tab stops as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            if (m_xTextBox != null)
            {
                m_xTextBox.Dispose();
                m_xTextBox = null;
            }
            if (m_yTextBox != null)
            {
                m_yTextBox.Dispose();
                m_yTextBox = null;
            }
        }

        private Point2D m_origin;
        /// <summary>
        /// 显示傲到的原点。若为null则在鼠标点击的位置放置。
        /// </summary>
        public Point2D Origin
        {
            get
            {
                return m_origin;
            }
            set
            {
                m_origin = value;
            }
        }

        private bool m_isFlipVertical;
        /// <summary>
        /// 是否进行上下翻转
        /// </summary>
        internal bool IsFlipVertical
        {
            get
            {
                return m_isFlipVertical;
            }
            set
            {
                m_isFlipVertical = value;
            }
        }

        private string m_stringFormat;
        /// <summary>
        /// 数值显示格式
        /// </summary>
        internal string StringFormat
        {
            get
            {
                return m_stringFormat;
            }
            set
            {
                m_stringFormat = value;
            }
        }

        /// <summary>
        /// 开始精确定位功能
        /// </summary>
        public void BeginEdit()
        {
            m_controls = new List<Control>();
            UnableTabStopControl(m_mapControl.ParentForm);
            // KeyPreview lets the form receive Enter, arrow and Tab keys before the focused child
            // control does.
            m_mapControl.ParentForm.KeyPreview = true;
            m_mapControl.ParentForm.KeyDown += new KeyEventHandler(ParentForm_KeyDown);
            m_xTextBox = new PrecisionEditorTextBox(m_mapControl, Coordinate.X);
            m_xTextBox.Origin = m_origin;
            m_xTextBox.OffsetX = 16;
            m_xTextBox.OffsetY = 24;
            m_xTextBox.IsFlipVertical = m_isFlipVertical;
            m_xTextBox.StringFormat = m_stringFormat;

            m_yTextBox = new PrecisionEditorTextBox(m_mapControl, Coordinate.Y);
            m_yTextBox.Origin = m_origin;
            m_yTextBox.OffsetX = m_xTextBox.OffsetX;
            // Places the Y box directly below the X box, one pixel under its bottom edge.
            m_yTextBox.OffsetY = m_xTextBox.OffsetY + m_xTextBox.Height + 1;
            m_yTextBox.IsFlipVertical = m_isFlipVertical;
            m_yTextBox.StringFormat = m_stringFormat;

            m_mapControl.MouseEnter += new EventHandler(MapControl_MouseEnter);
            m_mapControl.MouseLeave += new EventHandler(MapControl_MouseLeave);
            m_mapControl.MouseMove += new MouseEventHandler(MapControl_MouseMove);
            m_mapControl.ActionChanged += new ActionChangedEventHandler(m_mapControl_ActionChanged);
            m_mapControl.Focus();
        }

        /// <summary>
        /// On a move of more than one pixel, a locked box pins the cursor to its typed coordinate.
        /// With both boxes locked, the cursor jumps to the typed point. With only X locked, the
        /// cursor keeps its vertical position but takes the typed X column. With only Y locked, it
        /// keeps its horizontal position and takes the typed Y row.
        /// </summary>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (Math.Abs(e.X - m_beforePoint.X) > 1 || Math.Abs(e.Y - m_beforePoint.Y) > 1)
            {
                if (m_xTextBox != null && m_yTextBox != null)
                {
                    Point point = m_mapControl.PointToScreen(GetPoint());
                    if (m_xTextBox.Locked && m_yTextBox.Locked)
                    {
                        Cursor.Position = point;
                    }
                    else if (m_xTextBox.Locked)
                    {
                        Cursor.Position = new Point(point.X, Cursor.Position.Y);
                    }
                    else if (m_yTextBox.Locked)
                    {
                        Cursor.Position = new Point(Cursor.Position.X, point.Y);
                    }
                }
                m_beforePoint = e.Location;
            }
        }

        /// <summary>
        /// Hides both boxes. The box with focus is hidden last.
        /// </summary>
        private void MapControl_MouseLeave(object sender, EventArgs e)
        {
            if (m_xTextBox.Focused)
            {
                SetBoxVisible(false, m_yTextBox);
                SetBoxVisible(false, m_xTextBox);
            }
            else
            {
                SetBoxVisible(false, m_xTextBox);
                SetBoxVisible(false, m_yTextBox);
            }
        }

        /// <summary>
        /// Shows the boxes again only while an edit is open, that is, while the X box exists.
        /// </summary>
        private void MapControl_MouseEnter(object sender, EventArgs e)
        {
            if (m_xTextBox != null)
            {
                if (m_xTextBox.Focused)
                {
                    SetBoxVisible(true, m_yTextBox);
                    SetBoxVisible(true, m_xTextBox);
                }
                else
                {
                    SetBoxVisible(true, m_xTextBox);
                    SetBoxVisible(true, m_yTextBox);
                }
            }
        }

        /// <summary>
        /// Enter commits the point. Up or PageUp focuses X, and Down or PageDown focuses Y. Tab
        /// alternates between the two boxes, starting with X.
        /// </summary>
        private void ParentForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AddPoint();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp)
            {
                if (m_xTextBox != null)
                {
                    m_isXBoxFouced = true;
                    m_xTextBox.Focus();
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown)
            {
                if (m_xTextBox != null)
                {
                    m_isXBoxFouced = false;
                    m_yTextBox.Focus();
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (!m_isXBoxFouced)
                {
                    m_isXBoxFouced = true;
                    m_xTextBox.Focus();
                }
                else
                {
                    m_isXBoxFouced = false;
                    m_yTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Any action change ends the edit. It also detaches this handler itself, because EndEdit
        /// removes only the mouse and key handlers.
        /// </summary>
        private void m_mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            EndEdit();
            MapControl mapControl = sender as MapControl;
            if (mapControl.IsDisposed == false)
            {
                mapControl.ActionChanged -= new ActionChangedEventHandler(m_mapControl_ActionChanged);
            }
        }

        /// <summary>
        /// 结束精确定位功能
        /// </summary>
        public void EndEdit()
        {
            try
            {
                //元素得释放需要注意一下顺序
                if (m_xTextBox != null)
                {
                    m_xTextBox.Dispose();
                    m_xTextBox = null;
                }
                if (m_controls != null)
                {
                    // These handlers are removed only while an edit begun by BeginEdit is still
                    // open, so a repeated EndEdit skips them. ParentForm is reached through the map
                    // control, so the step is skipped once that control is disposed.
                    if (m_mapControl.IsDisposed == false)
                    {
                        m_mapControl.MouseEnter -= new EventHandler(MapControl_MouseEnter);
                        m_mapControl.MouseLeave -= new EventHandler(MapControl_MouseLeave);
                        m_mapControl.MouseMove -= new MouseEventHandler(MapControl_MouseMove);
                        m_mapControl.ParentForm.KeyDown -= new KeyEventHandler(ParentForm_KeyDown);
                    }
                }

                if (m_yTextBox != null)
                {
                    m_yTextBox.Dispose();
                    m_yTextBox = null;
                }
                // Restores TabStop on every control that BeginEdit turned off.
                if (m_controls != null)
                {
                    foreach (Control control in m_controls)
                    {
                        control.TabStop = true;
                    }
                    m_controls.Clear();
                    m_controls = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised during teardown are reported instead of propagated.
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 暂时去掉容器控件子项的tab焦点。
        /// </summary>
        /// <param name="parentControl"></param>
        private void UnableTabStopControl(Control parentControl)
        {
            // Walks the whole control tree recursively, including children of controls that were
            // skipped. Precision text boxes also keep their TabStop.
            foreach (Control control in parentControl.Controls)
            {
                //这里跳跳过MapControl，因为MapControl中会保存Action。
                if (!(control is MapControl) && !(control is PrecisionEditorTextBox) && control.TabStop == true)
                {
                    control.TabStop = false;
                    m_controls.Add(control);
                }
                if (control.Controls.Count > 0)
                {
                    UnableTabStopControl(control);
                }
            }
        }

        /// <summary>
        /// 通过精确定位添加一个点
        /// </summary>
        private void AddPoint()
        {
            try
            {
                if (m_xTextBox != null && m_yTextBox != null)
                {
                    Point point = GetPoint();
                    MouseEventArgs mouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                    // Unlocks both boxes so MapControl_MouseMove stops pinning the cursor after
                    // the commit.
                    m_xTextBox.Locked = false;
                    m_yTextBox.Locked = false;
                    // Subscribes a one-shot handler, which removes itself when it runs.
                    m_mapControl.PointInputed += new PointInputEventHandler(mapControl_PointInputed);
                    //为防止不必要误差，在精确定位时，去除系统容限，直接进入Map事件
                    int defaultTolerance = m_mapControl.SnapSetting.Tolerance;
                    m_mapControl.SnapSetting.Tolerance = 0;
                    m_mapControl.DoMouseDown(mouseEventArgs);
                    // Restores the user's tolerance once the simulated mouse-down has been
                    // handled.
                    m_mapControl.SnapSetting.Tolerance = defaultTolerance;
                }
            }
            catch (Exception e)
            { 
                TraceMessage.Show(e);
            }
        }
        /// <summary>
        /// Text that cannot be converted leaves that axis at 0. With flipping on, y becomes
        /// CustomBounds.Height − y. For example, a height of 100 with a typed 30 gives 70, and that
        /// flipped value is also what m_y keeps. The map point is then converted to a pixel.
        /// </summary>
        private Point GetPoint()
        {
            m_x = 0;
            m_y = 0;
            try
            {
                m_x = Convert.ToDouble(m_xTextBox.Text);
            }
            catch
            {
            }
            try
            {
                m_y = Convert.ToDouble(m_yTextBox.Text);
            }
            catch
            {
            }
            if (m_isFlipVertical)
            {
                m_y = m_mapControl.Map.CustomBounds.Height - m_y;
            }            
            Point2D point2D = new Point2D(m_x, m_y);
            return m_mapControl.Map.MapToPixel(point2D);
        }

        /// <summary>
        /// The mouse-down used an integer pixel, so this handler replaces the input point's
        /// coordinates with the parsed values rather than values taken back from the pixel. It
        /// refreshes the map and then unsubscribes itself.
        /// </summary>
        private void mapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            MapControl mapControl = sender as MapControl;
            int defaultTolerance = mapControl.SnapSetting.Tolerance;
            mapControl.SnapSetting.Tolerance = 0;
            e.X = m_x;
            e.Y = m_y;
            mapControl.Map.Refresh();
            mapControl.SnapSetting.Tolerance = defaultTolerance;
            mapControl.PointInputed -= new PointInputEventHandler(mapControl_PointInputed);
        }


        /// <summary>
        /// Acts only when the visibility actually changes. PrecisionVisible is set before Visible.
        /// </summary>
        private void SetBoxVisible(bool visibe, PrecisionEditorTextBox box)
        {
            if (box != null && box.Visible != visibe)
            {
                box.PrecisionVisible = visibe;
                box.Visible = visibe;
            }
        }

    }
}
