using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 精确编辑输入框: a box on a map control that shows one coordinate (X or Y) of the point
    /// under the mouse, beside the cursor, until the user types a value into it; then it is
    /// locked and keeps the typed value. The editors read the typed value from Text.
    /// </summary>
    internal class PrecisionEditorTextBox : TextBox
    {
        private MapControl m_mapControl;
        private Coordinate m_coordinate;
        private Point2D m_origin;
        private int m_offsetX;
        private int m_offsetY;
        private bool m_locked;
        private bool m_isFlipVertical;
        private bool m_precisionVisible;
        private bool m_isRefreshingText;
        private string m_stringFormat;

        public PrecisionEditorTextBox(MapControl mapControl, Coordinate coordinate)
        {
            m_mapControl = mapControl;
            m_coordinate = coordinate;
            m_origin = Point2D.Empty;
            m_precisionVisible = true;
            m_stringFormat = "F2";
            this.Width = ObjectsToolkit.GetHighDPIValue(80);
            this.BorderStyle = BorderStyle.FixedSingle;
            m_mapControl.Controls.Add(this);
            m_mapControl.MouseMove += new MouseEventHandler(MapControl_MouseMove);
        }

        /// <summary>
        /// The map point the box is shown at until the mouse moves over the map.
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
                PlaceAtOrigin();
            }
        }

        /// <summary>
        /// Pixels from the cursor to the box, across.
        /// </summary>
        public int OffsetX
        {
            get
            {
                return m_offsetX;
            }
            set
            {
                m_offsetX = value;
                PlaceAtOrigin();
            }
        }

        /// <summary>
        /// Pixels from the cursor to the box, down.
        /// </summary>
        public int OffsetY
        {
            get
            {
                return m_offsetY;
            }
            set
            {
                m_offsetY = value;
                PlaceAtOrigin();
            }
        }

        /// <summary>
        /// True once the user has typed a value: the mouse no longer changes it.
        /// </summary>
        public bool Locked
        {
            get
            {
                return m_locked;
            }
            set
            {
                m_locked = value;
            }
        }

        /// <summary>
        /// Y is shown measured down from the top of the map's custom bounds.
        /// </summary>
        public bool IsFlipVertical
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

        /// <summary>
        /// Whether the box follows the mouse; the editors turn it off while the box is hidden.
        /// </summary>
        public bool PrecisionVisible
        {
            get
            {
                return m_precisionVisible;
            }
            set
            {
                m_precisionVisible = value;
            }
        }

        /// <summary>
        /// The format of the value shown, as double.ToString takes it.
        /// </summary>
        public string StringFormat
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
        /// Shows the coordinate of a map point, unless the user has typed one.
        /// </summary>
        public void RefreshLocationText(Point2D point)
        {
            if (!m_locked)
            {
                double value = point.X;
                if (m_coordinate == Coordinate.Y)
                {
                    value = m_isFlipVertical ? m_mapControl.Map.CustomBounds.Height - point.Y : point.Y;
                }
                m_isRefreshingText = true;
                this.Text = value.ToString(m_stringFormat);
                m_isRefreshingText = false;
            }
        }

        /// <summary>
        /// Stops following the mouse: the box then shows what RefreshLocationText hands it.
        /// </summary>
        public void ReleaseMapControlEvent()
        {
            m_mapControl.MouseMove -= new MouseEventHandler(MapControl_MouseMove);
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_precisionVisible)
            {
                PlaceAt(e.Location);
                RefreshLocationText(m_mapControl.Map.PixelToMap(e.Location));
            }
        }

        private void PlaceAtOrigin()
        {
            if (!m_origin.IsEmpty)
            {
                PlaceAt(m_mapControl.Map.MapToPixel(m_origin));
            }
        }

        private void PlaceAt(Point point)
        {
            this.Location = new Point(point.X + m_offsetX, point.Y + m_offsetY);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_isRefreshingText)
            {
                m_locked = true;
            }
            base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_mapControl != null)
            {
                ReleaseMapControlEvent();
                if (!m_mapControl.IsDisposed)
                {
                    m_mapControl.Controls.Remove(this);
                }
                m_mapControl = null;
            }
            base.Dispose(disposing);
        }
    }
}
