// Stands in for the absent map object model: called members only, written from their callers.
// The view is worked out for real from a centre, a resolution (map units per pixel) and the
// image size in pixels; map units are taken as metres shown at 96 pixels per inch.
using System;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public partial class Map
    {
        private const double PixelsPerMeter = 96 / 0.0254;
        private const double MetersPerLogicalUnit = 0.0001;

        private Workspace m_workspace;
        private Resources m_resources;
        private Point2D m_center = new Point2D(0, 0);
        private double m_resolution = 1;
        private Size m_imageSize;

        public Workspace Workspace
        {
            get => m_workspace;
            set => m_workspace = value;
        }

        /// <summary>The symbol resources the map draws with: those set, else its workspace's.</summary>
        public Resources Resources
        {
            get => m_resources ?? m_workspace?.Resources;
            set => m_resources = value;
        }

        public TrackingLayer TrackingLayer { get; } = new TrackingLayer();

        public DynamicLayers DynamicLayers { get; } = new DynamicLayers();

        public GridSetting Grid { get; set; }
        public GeoStyle BackgroundStyle { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public Unit DistanceUnit { get; set; } = Unit.Meter;
        public double Angle { get; set; }
        public Rectangle2D CustomBounds { get; set; }
        public bool IsCustomBoundsEnabled { get; set; }

        /// <summary>The size in pixels of the image the map is drawn into; its control sets it.</summary>
        public Size ImageSize
        {
            get => m_imageSize;
            set => m_imageSize = value;
        }

        public Point2D Center
        {
            get => m_center;
            set => m_center = value;
        }

        /// <summary>One to how many: a metre on screen shows 1/Scale metres of the map.</summary>
        public double Scale
        {
            get => 1 / (m_resolution * PixelsPerMeter);
            set
            {
                if (value > 0) m_resolution = 1 / (value * PixelsPerMeter);
            }
        }

        public Rectangle2D ViewBounds
        {
            get
            {
                double halfWidth = Width / 2.0 * m_resolution, halfHeight = Height / 2.0 * m_resolution;
                return new Rectangle2D(m_center.X - halfWidth, m_center.Y - halfHeight, m_center.X + halfWidth, m_center.Y + halfHeight);
            }
            set
            {
                m_center = value.Center;
                double resolution = Math.Max(value.Width / Width, value.Height / Height);
                if (resolution > 0) m_resolution = resolution;
            }
        }

        private int Width => Math.Max(m_imageSize.Width, 1);
        private int Height => Math.Max(m_imageSize.Height, 1);

        /// <summary>Reading a stored map is the engine's work: nothing is opened.</summary>
        public bool Open(string name)
        {
            return false;
        }

        /// <summary>
        /// Shows the whole map and redraws. The layers' extent is the engine's to read, so only
        /// enabled custom bounds change the view.
        /// </summary>
        public void ViewEntire()
        {
            if (IsCustomBoundsEnabled) ViewBounds = CustomBounds;
            Refresh();
        }

        /// <summary>Multiplies the scale by the ratio: above 1 zooms in.</summary>
        public void Zoom(double ratio)
        {
            if (ratio > 0) m_resolution /= ratio;
        }

        /// <summary>Moves the centre by dx, dy map units.</summary>
        public void Pan(double dx, double dy)
        {
            m_center = new Point2D(m_center.X + dx, m_center.Y + dy);
        }

        public Point2D PixelToMap(Point point)
        {
            return PixelToMap((double)point.X, point.Y);
        }

        public Point MapToPixel(Point2D point)
        {
            return new Point((int)Math.Round(Width / 2.0 + (point.X - m_center.X) / m_resolution),
                (int)Math.Round(Height / 2.0 - (point.Y - m_center.Y) / m_resolution));
        }

        /// <summary>Logical units are tenths of a millimetre on screen, measured from the top left.</summary>
        public Point2D LogicalToMap(Point2D point)
        {
            double pixels = MetersPerLogicalUnit * PixelsPerMeter;
            return PixelToMap(point.X * pixels, point.Y * pixels);
        }

        public Point2D MapToLogical(Point2D point)
        {
            double pixels = MetersPerLogicalUnit * PixelsPerMeter;
            return new Point2D((Width / 2.0 + (point.X - m_center.X) / m_resolution) / pixels,
                (Height / 2.0 - (point.Y - m_center.Y) / m_resolution) / pixels);
        }

        private Point2D PixelToMap(double x, double y)
        {
            return new Point2D(m_center.X + (x - Width / 2.0) * m_resolution, m_center.Y - (y - Height / 2.0) * m_resolution);
        }
    }
}
