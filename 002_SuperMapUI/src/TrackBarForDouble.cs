/*
 * A custom-painted horizontal slider for double values: a round minus button on the left, a plus
 * button on the right, and an axis with a draggable thumb between them. A mouse press works out
 * which part was hit. A press on the minus or plus button steps by Increment. A press on the bare
 * axis steps by LargeChange toward the pointer. A press on the thumb starts a drag, mapping
 * pointer X linearly onto MinValue..MaxValue. A 100 ms timer repeats the press step while the
 * button is held. Every path goes through the Value setter, which raises ValueChanged only on a
 * real in-range change. The control paints into an off-screen bitmap.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Security.Permissions;

namespace SuperMap.UI
{
    internal class TrackBarForDouble : UserControl
    {
        private double m_maxValue;
        private double m_minValue;
        private double m_value;
        private System.EventHandler m_valueChanged;
        /// <summary>
        /// Auto-repeat timer. It exists only between a mouse press and release, or until the
        /// pointer strays more than 5 px from m_beforeLocation.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Point where the current press began. Timer ticks replay ChangeValue at this point, not
        /// at the live pointer position.
        /// </summary>
        private Point m_beforeLocation;
        /// <summary>
        /// Tick counter for the current press. The first tick is skipped, so repeating starts about
        /// 200 ms after the press and then runs every 100 ms.
        /// </summary>
        private int m_flag;
        private double m_increment;
        private double m_largeChange;
        /// <summary>
        /// True while the thumb is being dragged. While it is set, ChangeValue does nothing, and
        /// MouseMove maps the pointer X straight to Value.
        /// </summary>
        private bool m_thumbing;
        private IContainer components = null;
        private Color m_signColor = Color.FromArgb(75, 93, 116);
        /// <summary>
        /// Thumb size in pixels. Half the width (integer 5) is trimmed from each end of the axis,
        /// so the thumb's centre can reach both ends without overhanging the buttons.
        /// </summary>
        private int m_thumbWidth = 11,
                    m_thumbHeight = 15;
        private ButtonState m_subtractionSignState,
                            m_plusSignState,
                            m_thumbState;
        internal TrackBarForDouble()
        {
            this.InitializeComponent();
            this.MouseMove += new MouseEventHandler(_TrackBar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(_TrackBar_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(_TrackBar_MouseDown);
            this.MouseEnter += new System.EventHandler(_TrackBar_MouseEnter);
            this.MouseLeave += new System.EventHandler(_TrackBar_MouseLeave);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(_TrackBar_MouseWheel);
            // Defaults are written to the fields directly, so no ValueChanged event is raised
            // during construction.
            this.m_maxValue = 100;
            this.m_minValue = 0;
            this.m_value = 0;
            this.m_increment = 1;
            this.m_largeChange = 10;
            this.m_thumbing = false;
        }

        private void _TrackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // Holding Ctrl makes the step ten times larger. The result is clamped before it is
                // assigned: with Value 95, Increment 1 and Ctrl held, 105 becomes MaxValue 100.
                // This matters because the setter ignores out-of-range values rather than clamping
                // them.
                double increment = m_increment;
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    increment = m_increment * 10;
                }
                if (e.Delta > 0)
                {
                    double temp = this.Value + increment;
                    this.Value = temp < this.MaxValue ? temp : this.MaxValue;
                }
                else
                {
                    double temp = this.Value - increment;
                    this.Value = temp > this.MinValue ? temp : this.MinValue;
                }
            }
        }

        /// <summary>
        /// No check against MinValue or the current Value. Callers must keep Min ≤ Value ≤ Max
        /// themselves, because the thumb ratio divides by Max − Min.
        /// </summary>
        internal double MaxValue
        {
            get
            {
                return m_maxValue;
            }
            set
            {
                this.m_maxValue = value;
            }
        }

        internal double MinValue
        {
            get
            {
                return m_minValue;
            }
            set
            {
                this.m_minValue = value;
            }
        }

        internal double Value
        {
            get
            {
                return m_value;
            }
            set
            {
                // An out-of-range value is dropped, not clamped. With range 0..100, setting 120
                // leaves Value unchanged and raises no event. Assigning the current value is also
                // silent.
                if (this.m_value != value && value >= this.m_minValue && value <= this.m_maxValue)
                {
                    this.m_value = value;
                    this.OnValueChanged();
                }
                // Repaints even when the value was rejected, so hover and press state changes that
                // route through here still show.
                this.Invalidate();
            }
        }

        private void OnValueChanged()
        {
            if (m_valueChanged != null)
            {
                m_valueChanged(this, new EventArgs());
            }
        }

        internal event System.EventHandler ValueChanged
        {
            add
            {
                // Adds the handler with a compare-exchange loop. If another thread swapped the
                // delegate between the read and the exchange, the loop retries, so no subscription
                // is lost.
                System.EventHandler previous;
                EventHandler current = this.m_valueChanged;
                do
                {
                    previous = current;
                    System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.m_valueChanged, combined, previous);
                }
                while ((current != previous));
            }
            remove
            {
                System.EventHandler previous;
                EventHandler current = this.m_valueChanged;
                do
                {
                    previous = current;
                    System.EventHandler removed = (System.EventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.m_valueChanged, removed, previous);
                }
                while ((current != previous));
            }
        }

        /// <summary>
        /// Leaving the control clears all hover highlights; entering resets them the same way, and
        /// MouseMove then applies the hover state.
        /// </summary>
        private void _TrackBar_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.m_plusSignState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_thumbState = ButtonState.Normal;
                this.Invalidate();
            }
        }

        private void _TrackBar_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.m_plusSignState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_thumbState = ButtonState.Normal;
                this.Invalidate();
            }
        }

        private void _TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                Rectangle plusSignBounds = this.GetPlusSignBounds();
                Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                Rectangle thumbBounds = this.GetThumbBounds();
                // Hit tests run in the order plus, minus, thumb. A press on bare axis changes no
                // state here, but ChangeValue still acts on it.
                if (plusSignBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Pushed;
                    m_subtractionSignState = ButtonState.Normal;
                    m_thumbState = ButtonState.Normal;
                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Normal;
                    m_subtractionSignState = ButtonState.Pushed;
                    m_thumbState = ButtonState.Normal;
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Normal;
                    m_subtractionSignState = ButtonState.Normal;
                    m_thumbState = ButtonState.Flat;
                    m_thumbing = true;
                    // Capturing the mouse keeps MouseMove and MouseUp arriving after the pointer
                    // leaves the control, so a drag can continue past its edges.
                    this.Capture = true;
                }
                // Applies one step immediately. For a thumb press m_thumbing is already true, so
                // this only repaints.
                this.ChangeValue(e.Location);
                // A timer is started for every kind of press. For thumb drags its ticks are
                // no-ops, because ChangeValue returns early while m_thumbing is set.
                this.RegisterTimer(e.Location);
                this.Invalidate();
            }
        }

        private void RegisterTimer(Point location)
        {
            // Disposes any previous timer first, so at most one timer is ever ticking.
            this.UnRegisterTimer();
            this.m_timer = new Timer();
            this.m_timer.Interval = 100;
            m_flag = 0;
            this.m_timer.Tick += new EventHandler(m_timer_Tick);
            this.m_timer.Start();
            this.m_beforeLocation = location;
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            if (m_flag > 0)
            {
                this.ChangeValue(m_beforeLocation);
            }
            m_flag++;
        }

        private void UnRegisterTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                // Detaches the handler before disposing. Removing with a new delegate instance
                // works because delegate equality compares target and method.
                m_timer.Tick -= new EventHandler(m_timer_Tick);
                m_timer.Dispose();
                m_timer = null;
            }
        }

        private void _TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                m_plusSignState = ButtonState.Normal;
                m_subtractionSignState = ButtonState.Normal;
                m_thumbState = ButtonState.Normal;
                this.UnRegisterTimer();
                this.Invalidate();
            }
            // Releasing capture and ending the drag happen even when the control is disabled, so a
            // drag never stays stuck on.
            this.Capture = false;
            m_thumbing = false;
        }

        private void ChangeValue(Point location)
        {
            if (!m_thumbing)
            {
                Rectangle plusSignBounds = this.GetPlusSignBounds();
                Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                Rectangle thumbBounds = this.GetThumbBounds();

                if (plusSignBounds.Contains(location))
                {
                    // The plus and minus buttons step by Increment, clamped to the range before
                    // assignment, because the Value setter would drop an overshoot instead of
                    // clamping it.
                    double temp = Value + Increment;
                    this.Value = temp < this.MaxValue ? temp : this.MaxValue;
                }
                else if (subtractionSignBounds.Contains(location))
                {

                    double temp = this.Value - this.Increment;
                    this.Value = temp > this.MinValue ? temp : this.MinValue;
                }
                else if (!thumbBounds.Contains(location))
                {
                    Rectangle valueAreaBounds = this.GetValueAreaBounds();
                    // Converts the pointer X to a value on the axis. With the default 150 px
                    // width, the value area starts at x=24 and is 101 px wide. A click at x=100 on
                    // range 0..100 maps to 76/101·100 ≈ 75.2.
                    double location2 = m_minValue + (1d * (location.X - valueAreaBounds.Left) / valueAreaBounds.Width) * (m_maxValue - m_minValue);
                    double tempvalue = this.m_largeChange;
                    // Steps by LargeChange toward the pointer but never past its value. From 50
                    // with LargeChange 10 and target 75.2, the steps go 60, 70, then 75.2. Once
                    // the thumb covers the pointer, the thumb check above stops further steps.
                    if (location.X > thumbBounds.Right)
                    {
                        double temp = this.Value + tempvalue;
                        temp = temp < location2 ? temp : location2;
                        this.Value = temp < this.MaxValue ? temp : this.MaxValue;
                    }
                    else
                    {
                        double temp = this.Value - tempvalue;
                        temp = temp > location2 ? temp : location2;
                        this.Value = temp > this.MinValue ? temp : this.MinValue;
                    }
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// 增量值
        /// </summary>
        internal double Increment
        {
            get
            {
                return m_increment;
            }
            set
            {
                // Zero and negative values are silently ignored, so the previous step is kept.
                if (value > 0)
                {
                    this.m_increment = value;
                }
            }
        }

        /// <summary>
        /// 点击轴是值跳转的大小
        /// </summary>
        internal double LargeChange
        {
            get
            {
                return m_largeChange;
            }
            set
            {
                // Zero and negative values are ignored here too, so a click on the axis always
                // moves by a positive amount.
                if (value > 0)
                {
                    this.m_largeChange = value;
                }
            }
        }

        private void _TrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                Rectangle plusSignBounds = this.GetPlusSignBounds();
                Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                Rectangle thumbBounds = this.GetThumbBounds();

                if (m_thumbing)
                {
                    Rectangle valueAreaBounds = this.GetValueAreaBounds();
                    Point location2 = new Point(e.X, e.Y);
                    // While dragging, the pointer X is clamped to the value area, so dragging past
                    // either end gives exactly MinValue or MaxValue and never an out-of-range
                    // value the setter would drop.
                    if (location2.X > valueAreaBounds.Right)
                    {
                        location2.X = valueAreaBounds.Right;
                    }
                    else if (location2.X < valueAreaBounds.Left)
                    {
                        location2.X = valueAreaBounds.Left;
                    }
                    Value = m_minValue + (1d * (location2.X - valueAreaBounds.Left) / valueAreaBounds.Width) * (m_maxValue - m_minValue);
                }
                else if (plusSignBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Flat;
                    m_subtractionSignState = ButtonState.Normal;
                    m_thumbState = ButtonState.Normal;

                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Normal;
                    m_subtractionSignState = ButtonState.Flat;
                    m_thumbState = ButtonState.Normal;
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    m_plusSignState = ButtonState.Normal;
                    m_subtractionSignState = ButtonState.Normal;
                    m_thumbState = ButtonState.Flat;
                }
                this.Invalidate();
            }

            Point temp = e.Location;
            // Moving more than 5 px from the press point in X or Y cancels auto-repeat, so holding
            // a button and then wandering off stops the stepping.
            if (Math.Abs(temp.X - m_beforeLocation.X) > 5 ||
                            Math.Abs(e.Location.Y - m_beforeLocation.Y) > 5)
            {
                this.UnRegisterTimer();
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(150, 20);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Always reports 150×20, whatever size is proposed.
            return DefaultSize;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private Rectangle GetSubtractionSignBounds()
        {
            int width = 16,
                height = 16;
            Point point = new Point();
            point.X = this.ClientRectangle.Left + 2;
            // Centres the 16-px circle vertically and insets it 2 px from the left edge. At height
            // 20 this gives (2,2,16,16).
            point.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - height) / 2;
            return new Rectangle(point.X, point.Y, width, height);
        }

        private Rectangle GetPlusSignBounds()
        {
            int width = 16,
                height = 16;
            Point point = new Point();
            // Mirrors the minus button at the right edge. At width 150 this gives (132,2,16,16),
            // with Right at 148.
            point.X = this.ClientRectangle.Right - width - 2;
            point.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - height) / 2;
            return new Rectangle(point.X, point.Y, width, height);
        }

        private void DrawSubtractionSign(Graphics graphics)
        {
            Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
            UIEnvriment.Render.DrawBackground(graphics, subtractionSignBounds, m_subtractionSignState);
            Color color = UIEnvriment.Render.GetBorderColor(m_subtractionSignState);
            Pen borderPen = new Pen(color);
            graphics.DrawEllipse(borderPen, subtractionSignBounds);
            borderPen.Dispose();

            // An 8×8 box centred in the circle holds the sign. For bounds (2,2,16,16) the 2-px
            // line runs from (6,10) to (14,10).
            Rectangle signBounds = new Rectangle(subtractionSignBounds.Left + subtractionSignBounds.Width / 2 - 4,
                subtractionSignBounds.Top + subtractionSignBounds.Height / 2 - 4,
                8,
                8);
            Pen pen = new Pen(this.m_signColor, 2);
            graphics.DrawLine(pen, new Point(signBounds.Left, signBounds.Top + signBounds.Height / 2),
                new Point(signBounds.Right, signBounds.Top + signBounds.Height / 2));
            pen.Dispose();
        }

        private void DrawPlusSign(Graphics graphics)
        {
            Rectangle plusSignBounds = this.GetPlusSignBounds();
            UIEnvriment.Render.DrawBackground(graphics, plusSignBounds, m_plusSignState);
            Color color = UIEnvriment.Render.GetBorderColor(m_plusSignState);
            Pen borderPen = new Pen(color);
            graphics.DrawEllipse(borderPen, plusSignBounds);
            borderPen.Dispose();

            // Right − Width/2 equals Left + Width/2 when the width is even, so this centres the
            // same way as the minus sign. For (132,2,16,16) the cross is centred at (140,10).
            Rectangle signBounds = new Rectangle(plusSignBounds.Right - plusSignBounds.Width / 2 - 4,
                plusSignBounds.Top + plusSignBounds.Height / 2 - 4,
                8,
                8);
            Pen pen = new Pen(this.m_signColor, 2);
            graphics.DrawLine(pen, new Point(signBounds.Left + signBounds.Width / 2, signBounds.Top),
                new Point(signBounds.Left + signBounds.Width / 2, signBounds.Bottom));
            graphics.DrawLine(pen, new Point(signBounds.Left, signBounds.Top + signBounds.Height / 2),
                new Point(signBounds.Right, signBounds.Top + signBounds.Height / 2));
            pen.Dispose();
        }

        private Rectangle GetValueAreaBounds()
        {
            Rectangle axisBounds = GetAxisBounds();
            // Trims half a thumb from the left and a whole thumb width overall. At width 150 the
            // axis (19,0,112,20) becomes a value area of (24,0,101,20).
            return new Rectangle(axisBounds.Left + m_thumbWidth / 2, axisBounds.Top, axisBounds.Width - m_thumbWidth, axisBounds.Height);
        }

        private Rectangle GetThumbBounds()
        {
            Rectangle valueAreaBounds = GetValueAreaBounds();

            int height = 7;
            int width = valueAreaBounds.Width;
            // The thumb centre sits at a fraction of the value area equal to the value's fraction
            // of the range. Value 50 of 0..100 gives left = (int)(24 + 101·0.5) = 74, so the thumb
            // is (69,3,11,15).
            double ratio = (m_value - m_minValue) / (m_maxValue - m_minValue);
            int left = (int)(valueAreaBounds.Left + width * ratio);
            Rectangle thumbBounds = new Rectangle(left - m_thumbWidth / 2,
                valueAreaBounds.Top + valueAreaBounds.Height / 2 - height,
                m_thumbWidth,
                m_thumbHeight);

            return thumbBounds;
        }

        private void DrawThumb(Graphics graphics)
        {
            Rectangle thumbBounds = this.GetThumbBounds();
            UIEnvriment.Render.DrawButton(graphics, thumbBounds, m_thumbState);
        }

        private Rectangle GetAxisBounds()
        {
            Rectangle plusSignBounds = this.GetPlusSignBounds();
            Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
            // The axis spans the gap between the two circles, less 1 px at each side. At width
            // 150: 150 − 16 − 16 − 2 − 2 − 2 = 112, starting at x = 2 + 16 + 1 = 19.
            int width = this.ClientRectangle.Width - subtractionSignBounds.Width - plusSignBounds.Width - subtractionSignBounds.Left - (this.ClientRectangle.Right - plusSignBounds.Right) - 2;
            Rectangle axisBounds = new Rectangle(this.ClientRectangle.Left + subtractionSignBounds.Left + subtractionSignBounds.Width + 1,
                this.ClientRectangle.Top,
                width,
                this.ClientRectangle.Height);
            return axisBounds;
        }

        private void DrawAxis(Graphics graphics)
        {
            Rectangle axisBounds = this.GetAxisBounds();
            Color color = Color.FromArgb(255, 255, 255);
            Pen curPen = new Pen(color);
            // Two 1-px lines: white on the middle row and blue on the row above (y=10 and y=9 at
            // height 20), which draws the axis as a thin groove.
            graphics.DrawLine(curPen, new Point(axisBounds.Left, axisBounds.Top + axisBounds.Height / 2),
                new Point(axisBounds.Right, axisBounds.Top + axisBounds.Height / 2));
            curPen.Dispose();
            curPen = new Pen(Color.FromArgb(116, 150, 194));
            graphics.DrawLine(curPen, new Point(axisBounds.Left, axisBounds.Top + axisBounds.Height / 2 - 1),
                new Point(axisBounds.Right, axisBounds.Top + axisBounds.Height / 2 - 1));
            curPen.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything is composed in a client-sized bitmap and drawn once. This works together
            // with the empty OnPaintBackground, so the parts never appear half drawn.
            Bitmap drawBitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);
            Graphics buffer = Graphics.FromImage(drawBitmap);
            UIEnvriment.Render.DrawButton(buffer, e.ClipRectangle, ButtonState.Normal);
            //存在闪烁情况的时候使用此方法
            this.DrawSubtractionSign(buffer);
            this.DrawPlusSign(buffer);
            this.DrawAxis(buffer);
            this.DrawThumb(buffer);
            buffer.Dispose();
            e.Graphics.DrawImage(drawBitmap, 0, 0);
            drawBitmap.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TrackBarForDouble
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(0);
            this.Name = "TrackBarForDouble";
            this.Size = new Size(200, 69);
            this.ResumeLayout(false);
        }
    }
}
