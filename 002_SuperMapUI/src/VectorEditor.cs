/*
 * Lets the user choose a 2D vector by clicking. An arrow runs from the control's centre to the
 * clicked pixel. The centre stands for 0, and half the width maps to half the X range
 * (XMax−XMin)/2, with Y mapped the same way against the height. The X and Y properties convert
 * between the stored pixel point and these values. While the mouse is inside, a dashed arrow
 * follows it with a coordinate readout, and a click replaces the point and raises PointAdded.
 */
namespace SuperMap.UI {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// 二维向量编辑控件
    /// </summary>
    internal class VectorEditor : UserControl {

        /// <summary>
        /// Last mouse position, used only for the dashed tracking arrow and its readout.
        /// </summary>
        Point m_mousePoint;

        /// <summary>
        /// 直线终端在控件上的坐标
        /// </summary>
        List<Point> m_linePoints;

        /// <summary>
        /// True between mouse enter and leave; turns the tracking arrow and readout on.
        /// </summary>
        bool m_drawDashLine;

        private IContainer components = null;

        public event EventHandler PointAdded;

        public VectorEditor() {
            InitializeComponent();

            m_linePoints = new List<Point>();

            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>
        /// 向x轴正向
        /// </summary>
        public double X {
            get {
                double x = 0;
                if (m_linePoints.Count > 0) {
                    // The value is truncated to a whole number. With range ±10 and width 80, pixel
                    // 61 gives (21/40)·10 = 5.25, returned as 5. With no point yet the getter
                    // returns 0.
                    x = (int)CalcX(m_linePoints[0].X);
                }
                return x;
            }
            
            set {

                // Out-of-range values are dropped silently. The new point keeps the current pixel
                // Y, or pixel row 0 if there is no point yet.
                if (value >= m_XMin && value <= m_XMax) {
                    Point newPoint = new Point(CalPointX(value),
                        m_linePoints.Count > 0 ? m_linePoints[0].Y : 0);
                    m_linePoints.Clear();
                    m_linePoints.Add(newPoint);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 向y轴正向
        /// </summary>
        public double Y {
            get {
                double x = 0;
                if (m_linePoints.Count > 0) {
                    x = (int)CalcY(m_linePoints[0].Y);
                }
                return x;
            }

            set {

                // Same as the X setter: values outside YMin..YMax are ignored, and the current
                // pixel X is kept.
                if (value >= m_YMin && value <= m_YMax) {
                    Point newPoint = new Point(m_linePoints.Count > 0 ? m_linePoints[0].X : 0,
                        CalPointY(value));
                    m_linePoints.Clear();
                    m_linePoints.Add(newPoint);
                    this.Invalidate();
                }
            }
        }

        private Point m_centerPoint;

        /// <summary>
        /// 中心点
        /// </summary>
        Point Center {
            // Recomputed from the current size on every read, so resizing moves the origin; 80×80
            // gives (40,40).
            get {
                m_centerPoint.X = (int)(this.Width / 2.0);
                m_centerPoint.Y = (int)(this.Height / 2.0);
                return m_centerPoint;
            }
        }

        private double m_XMin;

        /// <summary>
        /// X的最小值
        /// </summary>
        public double XMin {
            get { return m_XMin; }
            set { m_XMin = value; }
        }

        private double m_XMax;

        /// <summary>
        /// X的最大值
        /// </summary>
        public double XMax {
            get { return m_XMax; }
            set { m_XMax = value; }
        }

        private double m_YMin;

        /// <summary>
        /// Y的最小值
        /// </summary>
        public double YMin {
            get { return m_YMin; }
            set { m_YMin = value; }
        }

        private double m_YMax;

        /// <summary>
        /// Y的最大值
        /// </summary>
        public double YMax {
            get { return m_YMax; }
            set { m_YMax = value; }
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            m_mousePoint = e.Location;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            if (this.DesignMode) {
                return;
            }

            SmoothingMode oldMode = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The chosen vector is drawn as a semi-transparent arrow with a filled head scaled
            // from the pen width.
            if (m_linePoints.Count > 0) {
                Pen pen = new Pen(Color.FromArgb(220, UIBase.DEFAULT_COLOR));
                pen.CustomEndCap = new AdjustableArrowCap(pen.Width * 4, pen.Width * 7, true);
                e.Graphics.DrawLine(pen, Center, m_linePoints[0]);
                pen.Dispose();
            }

            if (m_drawDashLine) {
                // Y is negated for the readout because screen Y grows downward. With height 80 and
                // range ±10, pixel y 20 gives CalcY −5 and a readout of 5.
                int x = (int)CalcX(m_mousePoint.X);
                int y = -(int)CalcY(m_mousePoint.Y);
                e.Graphics.DrawString(string.Format("X:{0},Y:{1}", x, y), Font, new SolidBrush(Color.Black), 2f, 5f);

                Pen pen = new Pen(Color.FromArgb(170, Color.Gray));
                pen.DashStyle = DashStyle.DashDot;
                pen.CustomEndCap = new AdjustableArrowCap(pen.Width * 8, pen.Width * 10, false);
                e.Graphics.DrawLine(pen, Center, m_mousePoint);
                pen.Dispose();
            }


            e.Graphics.SmoothingMode = oldMode;
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // A click keeps only this one point, stored as raw pixels with no range check;
            // PointAdded lets the owner read X and Y back.
            m_linePoints.Clear();
            m_linePoints.Add(e.Location);
            m_mousePoint = e.Location;

            if (PointAdded != null) {
                PointAdded(this, new EventArgs());
            }
        }

        protected override void OnMouseEnter(EventArgs e) {
            m_drawDashLine = true;
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) {
            m_drawDashLine = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// Pixel to value: with width 80 and range −10..10, pixel 60 gives (20/40)·10 = 5.
        /// </summary>
        private double CalcX(int pointX) {
            return ((pointX - Center.X) / (this.Width / 2.0)) * ((m_XMax - m_XMin) / 2.0);
        }

        /// <summary>
        /// Value to pixel, the inverse of CalcX. When truncation lands exactly on the centre for a
        /// nonzero value, it moves one pixel toward that value's sign so the arrow still shows a
        /// direction. With range ±10 and width 80, 0.2 gives 40.8, truncated to 40, then bumped to
        /// 41.
        /// </summary>
        private int CalPointX(double x) {
            int pointX = (int)((x / ((m_XMax - m_XMin) / 2.0)) * (this.Width / 2.0) + Center.X);
            if (pointX == Center.X) {
                if (x > 0) {
                    pointX++;
                } else if(x < 0) {
                    pointX--;
                }
            }
            return pointX;
        }

        private double CalcY(int pointY) {

            return (pointY - Center.Y) / (this.Height / 2.0) * ((m_YMax - m_YMin) / 2.0);
        }

        private int CalPointY(double y) {
            // Same mapping and one-pixel nudge as CalPointX, using the height and the Y range.
            int pointY = (int)((y / ((m_YMax - m_YMin) / 2.0)) * (this.Height / 2.0) + Center.Y);

            if (pointY == Center.Y) {
                if (y > 0) {
                    pointY++;
                } else if (y < 0) {
                    pointY--;
                }
            }
            return pointY;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
