// The map control: it shows a map and turns the mouse into the map actions (select, pan, zoom,
// track geometry). Drawing the map is the engine's work, so the control draws nothing but its
// background; the view it navigates is the map's own, worked out for real.
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public partial class MapControl : UserControl
    {
        /// <summary>The cursors the control shows for its actions.</summary>
        public static class Cursors
        {
            public static Cursor Arrow { get; set; } = System.Windows.Forms.Cursors.Arrow;
            public static Cursor CreatePoint { get; set; } = System.Windows.Forms.Cursors.Cross;
        }

        /// <summary>Mouse moves shorter than this, in pixels, count as a click rather than a drag.</summary>
        private const int ClickTolerance = 3;

        private readonly Map m_map = new Map();
        private Action m_action = Action.Select;
        private Point m_downPoint;
        private Point m_lastPoint;
        private bool m_isDragging;

        public event ActionChangedEventHandler ActionChanged;
        public event ActionCursorChangingEventHandler ActionCursorChanging;

        public MapControl()
        {
            // The map's image size follows the client size, set here and on every resize, so
            // pixel-to-map conversions use the current size.
            m_map.ImageSize = ClientSize;
        }

        public Map Map => m_map;

        /// <summary>What the mouse does; a change raises ActionChanged and shows the action's cursor.</summary>
        public Action Action
        {
            get => m_action;
            set
            {
                // Setting the same action does nothing: no event, and any drag or track carries
                // on.
                if (m_action == value) return;
                Action oldAction = m_action;
                // A drag or track in progress is dropped first, so a later mouse-up cannot finish
                // it under the new action.
                EndMouseAction();
                m_action = value;
                ActionChanged?.Invoke(this, new ActionChangedEventArgs(oldAction, value));
                ShowActionCursor();
            }
        }

        public TrackMode TrackMode { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public InteractionMode InteractionMode { get; set; }
        public SnapSetting SnapSetting { get; set; } = new SnapSetting();
        public EditHandleOptions HandleOptions { get; set; } = new EditHandleOptions();
        public VectorizationSetting VectorizationSetting { get; set; } = new VectorizationSetting();
        public bool IsCursorCustomized { get; set; }
        public bool IsWaitCursorEnabled { get; set; } = true;
        public bool IsMultiLayerEditEnabled { get; set; }
        public bool MarginPanEnabled { get; set; } = true;
        public double MarginPanPercent { get; set; } = 0.5;
        public bool RefreshAtTracked { get; set; } = true;
        public bool RefreshInInvalidArea { get; set; }
        public bool RollingWheelWithoutDelay { get; set; }
        public bool ShowPermissionLogo { get; set; }
        public double SelectionTolerance { get; set; } = 1;
        public int SelectionPixelTolerance { get; set; } = 1;

        /// <summary>Whether the map is redrawn on a timer while the view changes; the engine draws, so nothing is timed.</summary>
        public void SetRefreshTimer(bool enabled)
        {
        }

        public Point MapToPixel(Point2D point)
        {
            return m_map.MapToPixel(point);
        }

        /// <summary>Acts as if the mouse went down on the control.</summary>
        public void DoMouseDown(MouseEventArgs e)
        {
            // This goes through OnMouseDown, so MouseDown handlers run as for a real press.
            OnMouseDown(e);
        }

        public void DoMouseMove(MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        public void DoMouseUp(MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            m_map.ImageSize = ClientSize;
            base.OnSizeChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ShowActionCursor();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Track actions take every button and never use the drag state below.
            if (IsTrackAction(m_action))
            {
                TrackMouseDown(e);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            m_downPoint = m_lastPoint = e.Location;
            m_isDragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsTrackAction(m_action))
            {
                TrackMouseMove(e);
                return;
            }
            if (!m_isDragging) return;
            if (m_action == Action.Pan)
            {
                // The map distance between the previous and current mouse points, reversed, moves
                // the view against the drag. Dragging 10 pixels right at 2 map units per pixel
                // pans by -20 in X.
                Point2D from = m_map.PixelToMap(m_lastPoint), to = m_map.PixelToMap(e.Location);
                m_map.Pan(from.X - to.X, from.Y - to.Y);
                m_map.Refresh();
            }
            // The last point is updated on every move, so each pan covers only the step since the
            // previous move.
            m_lastPoint = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (IsTrackAction(m_action))
            {
                TrackMouseUp(e);
                return;
            }
            if (!m_isDragging || e.Button != MouseButtons.Left) return;
            m_isDragging = false;
            // It is a click when both axes stay within 3 pixels of the press. From (100,100),
            // releasing at (103,98) is a click; releasing at (104,100) is a drag.
            bool isClick = Math.Abs(e.X - m_downPoint.X) <= ClickTolerance && Math.Abs(e.Y - m_downPoint.Y) <= ClickTolerance;
            switch (m_action)
            {
                case Action.ZoomIn:
                    if (isClick) ZoomAt(e.Location, 2);
                    else m_map.ViewBounds = ToMapBounds(m_downPoint, e.Location);
                    m_map.Refresh();
                    break;
                case Action.ZoomOut:
                    if (isClick) ZoomAt(e.Location, 0.5);
                    else
                    {
                        // The whole view shrinks into the dragged box.
                        Rectangle2D box = ToMapBounds(m_downPoint, e.Location), view = m_map.ViewBounds;
                        m_map.Center = box.Center;
                        // The box's share of the view, taking the smaller axis. For a view 1000 by
                        // 1000 and a box 250 by 400, this gives Zoom(0.25).
                        m_map.Zoom(Math.Min(box.Width / view.Width, box.Height / view.Height));
                    }
                    m_map.Refresh();
                    break;
                case Action.Select:
                case Action.Select2:
                case Action.SelectPlus:
                    // With SelectionPixelTolerance 1, a click at (50,50) queries the map box
                    // between pixels (49,49) and (51,51).
                    Select(isClick ? Inflate(e.Location, SelectionPixelTolerance) : ToMapBounds(m_downPoint, e.Location));
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The control owns its map, so the map is disposed with it.
            if (disposing) m_map.Dispose();
            base.Dispose(disposing);
        }

        private void ZoomAt(Point point, double ratio)
        {
            // The clicked point becomes the centre before zooming, so it stays under the view's
            // centre.
            m_map.Center = m_map.PixelToMap(point);
            m_map.Zoom(ratio);
        }

        private Rectangle2D ToMapBounds(Point a, Point b)
        {
            Point2D p = m_map.PixelToMap(a), q = m_map.PixelToMap(b);
            // Min and Max make the box the same whichever way the drag went.
            return new Rectangle2D(Math.Min(p.X, q.X), Math.Min(p.Y, q.Y), Math.Max(p.X, q.X), Math.Max(p.Y, q.Y));
        }

        private Rectangle2D Inflate(Point point, int pixels)
        {
            return ToMapBounds(new Point(point.X - pixels, point.Y - pixels), new Point(point.X + pixels, point.Y + pixels));
        }

        /// <summary>Drops a drag or a track in progress.</summary>
        private void EndMouseAction()
        {
            m_isDragging = false;
            CancelTracking();
        }

        /// <summary>Shows the action's cursor, or the one an ActionCursorChanging handler picks.</summary>
        private void ShowActionCursor()
        {
            // With a customised cursor, nothing is changed and ActionCursorChanging is not raised.
            if (IsCursorCustomized) return;
            Cursor cursor = m_action == Action.Pan ? System.Windows.Forms.Cursors.Hand
                : m_action == Action.ZoomIn || m_action == Action.ZoomOut || IsTrackAction(m_action) ? Cursors.CreatePoint
                : Cursors.Arrow;
            ActionCursorChangingEventArgs e = new ActionCursorChangingEventArgs(cursor);
            ActionCursorChanging?.Invoke(this, e);
            // A handler may replace FollowingCursor; whatever it leaves there is shown.
            Cursor = e.FollowingCursor;
        }
    }
}
