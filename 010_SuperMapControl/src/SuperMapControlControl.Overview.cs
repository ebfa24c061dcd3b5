using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMapControl
{
    public partial class SuperMapControlControl
    {
        /// <summary>
        /// Builds the controls, binds the navigation control to the main map and wires the
        /// overview: it follows the main map's view and moves the main map when clicked or dragged.
        /// </summary>
        public SuperMapControlControl()
        {
            InitializeComponent();
            mapNavigationControl_SuperMap.MapControl = mapControl1;
            mapControl1.Map.Drawn += new MapDrawnEventHandler(MainMapDrawnHandler);
            mapControl_eagleEye.MouseDown += new MouseEventHandler(EagleEyeMapMouseDownHandler);
            mapControl_eagleEye.MouseMove += new MouseEventHandler(EagleEyeMapMouseMoveHandler);
            mapControl_eagleEye.MouseUp += new MouseEventHandler(EagleEyeMapMouseUpHandler);
            mapControl_eagleEye.ActionCursorChanging += new SuperMap.UI.ActionCursorChangingEventHandler(EagleEyeMapCursorChangedHandler);
        }

        /// <summary>
        /// Shows the main map's view as a rectangle on the overview's tracking layer and keeps it
        /// in m_engleRectangle.
        /// </summary>
        private void DisplayRect(Rectangle2D rect2D)
        {
            m_engleRectangle = rect2D;
            GeoRegion region = new GeoRegion(new Point2Ds(new Point2D[] {
                new Point2D(rect2D.Left, rect2D.Bottom), new Point2D(rect2D.Left, rect2D.Top),
                new Point2D(rect2D.Right, rect2D.Top), new Point2D(rect2D.Right, rect2D.Bottom) }));
            TrackingLayer trackingLayer = mapControl_eagleEye.Map.TrackingLayer;
            trackingLayer.Clear();
            trackingLayer.Add(region, "");
            mapControl_eagleEye.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// Drags the overview rectangle with the left button: the rectangle and the main map's
        /// centre move by the same map distance, and m_isMoveEngleRect stays set until mouse-up.
        /// </summary>
        private void EagleEyeMapMouseMoveHandler(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !(m_pointBefore is System.Drawing.Point pointBefore)
                || !(m_engleRectangle is Rectangle2D rect2D) || e.Location == pointBefore)
            {
                return;
            }
            m_isMoveEngleRect = true;
            Point2D before = mapControl_eagleEye.Map.PixelToMap(pointBefore);
            Point2D now = mapControl_eagleEye.Map.PixelToMap(e.Location);
            double dx = now.X - before.X, dy = now.Y - before.Y;
            this.DisplayRect(new Rectangle2D(OffsetPoint(new Point2D(rect2D.Left, rect2D.Bottom), dx, dy),
                OffsetPoint(new Point2D(rect2D.Right, rect2D.Top), dx, dy)));
            mapControl1.Map.Center = OffsetPoint(mapControl1.Map.Center, dx, dy);
            mapControl1.Map.Refresh();
            m_pointBefore = e.Location;
        }
    }
}
