// The map control's tracking: the create, free-hand and measure actions turn clicks into a
// point, line, region or circle, raising PointInputed for each point put in, Tracking as the
// mouse moves and Tracked when the geometry is done. Adding it to a layer's data in TrackMode.Edit
// is the engine's work, so it is only handed to the Tracked listeners.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public partial class MapControl
    {
        private readonly List<Point2D> m_trackPoints = new List<Point2D>();

        public event PointInputEventHandler PointInputed;
        public event TrackingEventHandler Tracking;
        public event TrackedEventHandler Tracked;

        private static bool IsTrackAction(Action action)
        {
            return IsPointAction(action) || IsLineAction(action) || IsRegionAction(action) || action == Action.CreateCircle;
        }

        private static bool IsPointAction(Action action) => action == Action.CreatePoint || action == Action.PointInput;
        private static bool IsLineAction(Action action) => action == Action.CreatePolyline || action == Action.FreeLine;
        private static bool IsRegionAction(Action action) => action == Action.CreatePolygon || action == Action.FreePolygon || action == Action.MeasureArea;
        private static bool IsFreeHand(Action action) => action == Action.FreeLine || action == Action.FreePolygon;

        /// <summary>A left click puts a point in; a double or right click ends a line or region.</summary>
        private void TrackMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                FinishTracking();
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (e.Clicks > 1 && m_trackPoints.Count > 0)
            {
                FinishTracking();
                return;
            }
            Point2D point = m_map.PixelToMap(e.Location);
            PointInputEventArgs input = new PointInputEventArgs(point.X, point.Y);
            PointInputed?.Invoke(this, input);
            m_trackPoints.Add(new Point2D(input.X, input.Y));
            if (IsPointAction(m_action) || (m_action == Action.CreateCircle && m_trackPoints.Count == 2)) FinishTracking();
        }

        /// <summary>Raises Tracking with the geometry as it would be with the mouse's point put in.</summary>
        private void TrackMouseMove(MouseEventArgs e)
        {
            if (m_trackPoints.Count == 0) return;
            Point2D point = m_map.PixelToMap(e.Location);
            if (IsFreeHand(m_action) && e.Button == MouseButtons.Left)
            {
                m_trackPoints.Add(point);
            }
            List<Point2D> points = new List<Point2D>(m_trackPoints);
            if (!IsFreeHand(m_action)) points.Add(point);
            int last = points.Count - 1;
            double total = 0;
            for (int i = 1; i < points.Count; i++) total += Distance(points[i - 1], points[i]);
            double azimuth = last > 0 ? Azimuth(points[last - 1], points[last]) : 0;
            double angle = last > 1 ? Angle(Azimuth(points[last - 2], points[last - 1]), azimuth) : 0;
            double length = last > 0 ? Distance(points[last - 1], points[last]) : 0;
            Tracking?.Invoke(this, new TrackingEventArgs(ToGeometry(points), length, total, angle, azimuth));
        }

        /// <summary>Ends a free-hand line or region when the button comes up.</summary>
        private void TrackMouseUp(MouseEventArgs e)
        {
            if (IsFreeHand(m_action) && e.Button == MouseButtons.Left) FinishTracking();
        }

        /// <summary>Hands the tracked geometry to the Tracked listeners, if it has points enough.</summary>
        private void FinishTracking()
        {
            List<Point2D> points = new List<Point2D>(m_trackPoints);
            m_trackPoints.Clear();
            Geometry geometry = ToGeometry(points);
            if (geometry == null) return;
            double azimuth = points.Count > 1 ? Azimuth(points[points.Count - 2], points[points.Count - 1]) : 0;
            Tracked?.Invoke(this, new TrackedEventArgs(geometry, azimuth));
            if (RefreshAtTracked) m_map.Refresh();
        }

        private void CancelTracking()
        {
            m_trackPoints.Clear();
        }

        /// <summary>The action's geometry through the points; null when they are too few for it.</summary>
        private Geometry ToGeometry(List<Point2D> points)
        {
            if (IsPointAction(m_action)) return points.Count > 0 ? new GeoPoint(points[0]) : null;
            if (m_action == Action.CreateCircle) return points.Count > 1 ? new GeoCircle(points[0], Distance(points[0], points[1])) : null;
            if (IsLineAction(m_action)) return points.Count > 1 ? new GeoLine(new Point2Ds(points.ToArray())) : null;
            return points.Count > 2 ? new GeoRegion(new Point2Ds(points.ToArray())) : null;
        }

        private static double Distance(Point2D a, Point2D b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
        }

        /// <summary>The angle, in [0, 180] degrees, at the vertex between a segment and the next.</summary>
        private static double Angle(double azimuthBefore, double azimuthAfter)
        {
            double turn = Math.Abs(azimuthAfter - azimuthBefore) % 360;
            return 180 - (turn > 180 ? 360 - turn : turn);
        }

        /// <summary>The bearing from a to b in degrees clockwise from north, in [0, 360).</summary>
        private static double Azimuth(Point2D a, Point2D b)
        {
            double degrees = Math.Atan2(b.X - a.X, b.Y - a.Y) * 180 / Math.PI;
            return degrees < 0 ? degrees + 360 : degrees;
        }
    }
}
