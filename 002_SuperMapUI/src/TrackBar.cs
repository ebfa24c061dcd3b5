/*
 * Draws and drives a horizontal slider: a round minus button at the left edge, a round plus button
 * at the right edge, a two-tone axis between them, and a thumb placed along the axis in proportion
 * to Value within MinValue..MaxValue. All mouse input ends in the Value setter, which accepts only
 * in-range changes and raises ValueChanged. Pressing a button steps by Increment, pressing the
 * bare axis pages by LargeChange toward the pressed point, dragging the thumb maps pointer X
 * straight to a value, and the wheel steps by Increment (ten times that with Ctrl held). A press
 * starts a 100 ms timer that repeats the step at the pressed point until release, or until the
 * pointer moves more than 5 pixels. Each paint builds the whole picture in an off-screen bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class TrackBar : UserControl
    {
        /// <summary>
        /// Colour of the plus and minus strokes inside the round buttons.
        /// </summary>
        private Color m_signColor = Color.FromArgb(75, 93, 116);
        private int m_maxValue;
        private int m_minValue;
        private int m_value;
        /// <summary>
        /// Backing delegate for the ValueChanged event accessors.
        /// </summary>
        private EventHandler m_valueChanged;
        /// <summary>
        /// Repeat timer for a held press. It is non-null only between a press and the release or
        /// cancellation.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Point of the last press. Timer repeats reuse it, and MouseMove measures drift away from
        /// it.
        /// </summary>
        private Point m_beforeLocation;
        /// <summary>
        /// Counts timer ticks since the press. The first tick is skipped, so repeats begin on the
        /// second tick.
        /// </summary>
        private int m_flag;
        private int m_increment;
        private int m_largeChange;
        /// <summary>
        /// True while the thumb is being dragged. During a drag ChangeValue changes nothing, and
        /// MouseMove maps X to Value instead.
        /// </summary>
        private bool m_thumbing;
        /// <summary>
        /// Thumb size in pixels. Half the width is trimmed from each end of the axis, so the thumb
        /// centre can reach both ends without leaving the axis.
        /// </summary>
        private int m_thumbWidth = 11;
        private int m_thumbHeight = 15;
        /// <summary>
        /// Visual state of each part: Normal by default, Flat when hovered or when the thumb is
        /// pressed, and Pushed when a button is pressed.
        /// </summary>
        private ButtonState m_subtractionSignState;
        private ButtonState m_plusSignState;
        private ButtonState m_thumbState;

        internal TrackBar()
        {
            InitializeComponent();
            this.MouseMove += new MouseEventHandler(_TrackBar_MouseMove);
            this.MouseUp += new MouseEventHandler(_TrackBar_MouseUp);
            this.MouseDown += new MouseEventHandler(_TrackBar_MouseDown);
            this.MouseEnter += new EventHandler(_TrackBar_MouseEnter);
            this.MouseLeave += new EventHandler(_TrackBar_MouseLeave);
            this.MouseWheel += new MouseEventHandler(_TrackBar_MouseWheel);
            // Defaults to the range 0..100 starting at 0, stepping by 1 and paging by 10.
            m_maxValue = 100;
            m_minValue = 0;
            m_value = 0;
            m_increment = 1;
            m_largeChange = 10;
            m_thumbing = false;
        }

        /// <summary>
        /// Steps Value and clamps it to the range. With Ctrl held the step is Increment times ten,
        /// so Value 95 with Increment 1 and a forward notch gives 105, which is clamped to 100. A
        /// zero Delta takes the decrease branch.
        /// </summary>
        private void _TrackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                int increment = this.m_increment;
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    increment = this.m_increment * 10;
                }

                if (e.Delta > 0)
                {
                    int wheelValue = Value + increment;
                    Value = wheelValue < MaxValue ? wheelValue : MaxValue;
                }
                else
                {
                    int wheelValue = Value - increment;
                    Value = wheelValue > MinValue ? wheelValue : MinValue;
                }
            }
        }

        /// <summary>
        /// Sets the bound without clamping the current Value, which can then lie outside the range
        /// until it next changes.
        /// </summary>
        internal int MaxValue
        {
            get
            {
                return this.m_maxValue;
            }
            set
            {
                this.m_maxValue = value;
            }
        }

        internal int MinValue
        {
            get
            {
                return this.m_minValue;
            }
            set
            {
                this.m_minValue = value;
            }
        }

        internal int Value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                // A value outside MinValue..MaxValue, or equal to the current one, is ignored and
                // raises no event. With range 0..100, setting 150 leaves Value unchanged. The
                // control repaints either way.
                if (this.m_value != value && value >= m_minValue && value <= this.m_maxValue)
                {
                    this.m_value = value;
                    OnValueChanged();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raised synchronously from inside the Value setter, so handlers already see the new value
        /// stored.
        /// </summary>
        private void OnValueChanged()
        {
            if (this.m_valueChanged != null)
            {
                m_valueChanged(this, new EventArgs());
            }
        }

        internal event EventHandler ValueChanged
        {
            add
            {
                this.m_valueChanged += value;
            }
            remove
            {
                this.m_valueChanged -= value;
            }
        }

        /// <summary>
        /// Resets all three parts to Normal so that no hover or pressed highlight is left behind.
        /// MouseEnter below does the same.
        /// </summary>
        private void _TrackBar_MouseLeave(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.m_plusSignState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_thumbState = ButtonState.Normal;
                this.Invalidate();
            }
        }

        private void _TrackBar_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.m_plusSignState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_thumbState = ButtonState.Normal;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Marks which part was hit, applies one step at once, and starts the repeat timer for a
        /// held press. A thumb hit starts a drag and captures the mouse, so MouseMove and MouseUp
        /// keep arriving after the pointer leaves the control.
        /// </summary>
        private void _TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                Rectangle plusSignBounds = GetPlusSignBounds();
                Rectangle subtractionSignBounds = GetSubtractionSignBounds();
                Rectangle thumbBounds = GetThumbBounds();
                if (plusSignBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Pushed;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_thumbState = ButtonState.Normal;
                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Pushed;
                    this.m_thumbState = ButtonState.Normal;
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_thumbState = ButtonState.Flat;
                    this.m_thumbing = true;
                    this.Capture = true;
                }

                // ChangeValue changes nothing for a thumb hit, because m_thumbing is already set,
                // so pressing the thumb does not move it.
                ChangeValue(e.Location);
                RegisterTimer(e.Location);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Any previous timer is removed first, so only one repeat timer runs at a time. The first
        /// tick at 100 ms is skipped, so a held press repeats from about 200 ms and then every 100
        /// ms.
        /// </summary>
        private void RegisterTimer(Point location)
        {
            UnRegisterTimer();
            this.m_timer = new Timer();
            this.m_timer.Interval = 100;
            this.m_flag = 0;
            this.m_timer.Tick += new EventHandler(m_timer_Tick);
            this.m_timer.Start();
            this.m_beforeLocation = location;
        }

        /// <summary>
        /// Repeats use the stored press point, not the current pointer position.
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            if (this.m_flag > 0)
            {
                ChangeValue(m_beforeLocation);
            }

            this.m_flag++;
        }

        /// <summary>
        /// Stops, unhooks and disposes the timer, then clears the field. Does nothing when no timer
        /// exists.
        /// </summary>
        private void UnRegisterTimer()
        {
            if (this.m_timer != null)
            {
                this.m_timer.Stop();
                this.m_timer.Tick -= new EventHandler(m_timer_Tick);
                this.m_timer.Dispose();
                this.m_timer = null;
            }
        }

        /// <summary>
        /// The timer and part states are reset only when the control is enabled.
        /// </summary>
        private void _TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                this.m_plusSignState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_thumbState = ButtonState.Normal;
                UnRegisterTimer();
                this.Invalidate();
            }

            // Release always ends capture and dragging, even when the control is disabled, so it
            // cannot be left in drag mode.
            this.Capture = false;
            this.m_thumbing = false;
        }

        /// <summary>
        /// Applies one step for a press at location. A button hit steps by Increment, clamped to
        /// the range. An axis hit outside the thumb pages by LargeChange but never past the value
        /// under the pointer. A thumb hit changes nothing.
        /// </summary>
        private void ChangeValue(Point location)
        {
            if (!m_thumbing)
            {
                Rectangle plusSignBounds = GetPlusSignBounds();
                Rectangle subtractionSignBounds = GetSubtractionSignBounds();
                Rectangle thumbBounds = GetThumbBounds();
                if (plusSignBounds.Contains(location))
                {
                    int addValue = Value + Increment;
                    Value = addValue < MaxValue ? addValue : MaxValue;
                }
                else if (subtractionSignBounds.Contains(location))
                {
                    int subValue = Value - Increment;
                    Value = subValue > MinValue ? subValue : MinValue;
                }
                else if (!thumbBounds.Contains(location))
                {
                    Rectangle positonBounds = GetValueAreaBounds();
                    // Maps pointer X linearly onto the range. On a 150-pixel-wide control the
                    // value area starts at X 24 and is 101 pixels wide, so with range 0..100 a
                    // press at X 85 maps to about 60.4, truncated to 60.
                    double mapValue = m_minValue + 1.0 * (location.X - positonBounds.Left) / positonBounds.Width * (m_maxValue - m_minValue);

                    int tmpValue = (int)mapValue;
                    int largeChange = this.m_largeChange;
                    // Paging right from Value 20 toward that 60 gives 30, then 40, 50 and 60 on
                    // timer repeats. After that the cap at the pointer value holds it at 60.
                    // Paging left mirrors this, taking the larger of the two values.
                    if (location.X > thumbBounds.Right)
                    {
                        int tValue = Value + largeChange;
                        tValue = tValue < tmpValue ? tValue : tmpValue;
                        Value = tValue < MaxValue ? tValue : MaxValue;
                    }
                    else
                    {
                        int tValue = Value - largeChange;
                        tValue = tValue > tmpValue ? tValue : tmpValue;
                        Value = tValue > MinValue ? tValue : MinValue;
                    }
                }
            }
            this.Invalidate();
        }

        internal int Increment
        {
            get
            {
                return this.m_increment;
            }
            set
            {
                // Zero or negative steps are ignored, so the last positive step stays in effect.
                if (value > 0)
                {
                    this.m_increment = value;
                }
            }
        }

        internal int LargeChange
        {
            get
            {
                return this.m_largeChange;
            }
            set
            {
                // Zero or negative page sizes are ignored in the same way.
                if (value > 0)
                {
                    this.m_largeChange = value;
                }
            }
        }

        /// <summary>
        /// While dragging, X is clamped to the value area and mapped onto the range, so dragging
        /// past either end gives the bound. For example, X 200 on a 150-pixel control clamps to 125
        /// and maps to 100. Otherwise the part under the pointer is marked Flat as hovered, which
        /// also replaces a Pushed state once the mouse moves.
        /// </summary>
        private void _TrackBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Enabled)
            {
                Rectangle plusSignBounds = GetPlusSignBounds();
                Rectangle subtractionSignBounds = GetSubtractionSignBounds();
                Rectangle thumbBounds = GetThumbBounds();
                if (this.m_thumbing)
                {
                    Rectangle valueBounds = GetValueAreaBounds();
                    Point p = new Point(e.X, e.Y);
                    if (p.X > valueBounds.Right)
                        p.X = valueBounds.Right;
                    else if (p.X < valueBounds.Left)
                        p.X = valueBounds.Left;

                    double ratio = m_minValue + 1.0 * (p.X - valueBounds.Left) / valueBounds.Width * (m_maxValue - m_minValue);
                    this.Value = (int)ratio;
                }
                else if (plusSignBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Flat;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_thumbState = ButtonState.Normal;
                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Flat;
                    this.m_thumbState = ButtonState.Normal;
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_thumbState = ButtonState.Flat;
                }

                this.Invalidate();
            }

            Point p2 = e.Location;
            // Moving more than 5 pixels from the press point, on either axis, cancels the
            // held-press repeat.
            if (Math.Abs(p2.X - m_beforeLocation.X) > 5 || Math.Abs(e.Location.Y - m_beforeLocation.Y) > 5)
            {
                UnRegisterTimer();
            }
        }

        protected override Size DefaultSize
        {
            get
            { 
                return new Size(150, 20);
            }
        }

        /// <summary>
        /// Always reports DefaultSize, whatever size is proposed.
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            return this.DefaultSize;
        }

        /// <summary>
        /// Left empty because OnPaint covers the whole client area with its bitmap, so any erase
        /// would be drawn over anyway.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// A 16-by-16 button 2 pixels in from the left edge and centred vertically. On a
        /// 20-pixel-high control its top is at 2.
        /// </summary>
        private Rectangle GetSubtractionSignBounds()
        {
            int surfaceH = 16;
            int surfaceW = 16;
            Point p = new Point();
            p.X = this.ClientRectangle.Left + 2;
            p.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - surfaceH) / 2;
            return new Rectangle(p.X, p.Y, surfaceW, surfaceH);
        }

        /// <summary>
        /// Mirror image of the minus button, ending 2 pixels before the right edge. On a 150-pixel
        /// control it spans X 132 to 148.
        /// </summary>
        private Rectangle GetPlusSignBounds()
        {
            int signH = 16;
            int signW = 16;
            Point p = new Point();
            p.X = this.ClientRectangle.Right - signW - 2;
            p.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - signH) / 2;
            return new Rectangle(p.X, p.Y, signW, signH);
        }

        private void DrawSubtractionSign(Graphics graphics)
        {
            Rectangle subtractionSignBounds = GetSubtractionSignBounds();
            UIEnvriment.Render.DrawBackground(graphics, subtractionSignBounds, this.m_subtractionSignState);
            Color borderColor = UIEnvriment.Render.GetBorderColor(this.m_subtractionSignState);
            Pen p = new Pen(borderColor);
            graphics.DrawEllipse(p, subtractionSignBounds);
            p.Dispose();
            // An 8-by-8 box centred in the button, with a 2-pixel horizontal stroke drawn through
            // its middle.
            Rectangle signBounds = new Rectangle(subtractionSignBounds.Left + subtractionSignBounds.Width / 2 - 4, subtractionSignBounds.Top + subtractionSignBounds.Height / 2 - 4, 8, 8);
            p = new Pen(m_signColor, 2);
            graphics.DrawLine(p, new Point(signBounds.Left, signBounds.Top + signBounds.Height / 2), new Point(signBounds.Right, signBounds.Top + signBounds.Height / 2));
            p.Dispose();
        }

        private void DrawPlusSign(Graphics graphics)
        {
            Rectangle plusSignBounds = GetPlusSignBounds();
            UIEnvriment.Render.DrawBackground(graphics, plusSignBounds, this.m_plusSignState);
            Color borderColor = UIEnvriment.Render.GetBorderColor(this.m_plusSignState);
            Pen p = new Pen(borderColor);
            graphics.DrawEllipse(p, plusSignBounds);
            p.Dispose();
            //中的+
            Rectangle signBounds = new Rectangle(plusSignBounds.Right - plusSignBounds.Width / 2 - 4, plusSignBounds.Top + plusSignBounds.Height / 2 - 4, 8, 8);
            // Half the width back from Right gives the same centre as the minus sign, which uses
            // Left plus half the width. The plus sign adds a vertical stroke to the horizontal
            // one.
            p = new Pen(m_signColor, 2);
            graphics.DrawLine(p, new Point(signBounds.Left + signBounds.Width / 2, signBounds.Top), new Point(signBounds.Left + signBounds.Width / 2, signBounds.Bottom));
            graphics.DrawLine(p, new Point(signBounds.Left, signBounds.Top + signBounds.Height / 2), new Point(signBounds.Right, signBounds.Top + signBounds.Height / 2));
            p.Dispose();
        }

        /// <summary>
        /// The axis shrunk by half the thumb width at each end. Values map onto this span so that
        /// the thumb stays on the axis at both extremes.
        /// </summary>
        private Rectangle GetValueAreaBounds()
        {
            Rectangle axisBounds = GetAxisBounds();
            return new Rectangle(axisBounds.Left + this.m_thumbWidth / 2, axisBounds.Top, axisBounds.Width - m_thumbWidth, axisBounds.Height);
        }

        private Rectangle GetThumbBounds()
        {
            Rectangle valueBounds = GetValueAreaBounds();
            int thumbH = 7;

            int areaW = valueBounds.Width;
            // Fraction of the range covered by Value. At 60 of 0..100 on a 150-pixel control, the
            // centre is 24 + 101 × 0.6 = 84.6, truncated to 84, so the thumb spans X 79 to 90.
            double ratio = 1.0 * (this.m_value - this.m_minValue) / (this.m_maxValue - this.m_minValue);
            int rX = (int)(valueBounds.Left + areaW * ratio);
            // The thumb top sits 7 pixels above the vertical centre and the thumb is 15 pixels
            // high, so it straddles the axis line.
            return new Rectangle(rX - m_thumbWidth / 2, valueBounds.Top + valueBounds.Height / 2 - thumbH, m_thumbWidth, m_thumbHeight);
        }

        private void DrawThumb(Graphics graphics)
        {
            Rectangle thumbBounds = GetThumbBounds();

            UIEnvriment.Render.DrawButton(graphics, thumbBounds, this.m_thumbState);
        }

        private Rectangle GetAxisBounds()
        {
            Rectangle plusSignBounds = GetPlusSignBounds();
            Rectangle subtractionSignBounds = GetSubtractionSignBounds();

            // Width left between the buttons after the 2-pixel outer margins and a 1-pixel gap on
            // each side. On a 150-pixel control this is 112 pixels, starting at X 19.
            int valueAreaW = this.ClientRectangle.Width - subtractionSignBounds.Width - plusSignBounds.Width - subtractionSignBounds.Left - (this.ClientRectangle.Right - plusSignBounds.Right) - 2;
            return new Rectangle(this.ClientRectangle.Left + subtractionSignBounds.Left + subtractionSignBounds.Width + 1, this.ClientRectangle.Top, valueAreaW, this.ClientRectangle.Height);
        }

        private void DrawAxis(Graphics graphics)
        {
            Rectangle valueAreaBounds = GetAxisBounds();
            // A white line on the centre row with a blue line one row above gives the axis a
            // grooved look.
            Color shadowColor = Color.FromArgb(255, 255, 255);
            Pen p = new Pen(shadowColor);
            graphics.DrawLine(p, new Point(valueAreaBounds.Left, valueAreaBounds.Top + valueAreaBounds.Height / 2), new Point(valueAreaBounds.Right, valueAreaBounds.Top + valueAreaBounds.Height / 2));
            p.Dispose();
            p = new Pen(Color.FromArgb(116, 150, 194));
            graphics.DrawLine(p, new Point(valueAreaBounds.Left, valueAreaBounds.Top + valueAreaBounds.Height / 2 - 1), new Point(valueAreaBounds.Right, valueAreaBounds.Top + valueAreaBounds.Height / 2 - 1));
            p.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything is drawn into an off-screen bitmap and copied to the screen in one step.
            // The thumb is drawn last so that it sits on top of the axis.
            Bitmap memoryImage = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);
            Graphics g = Graphics.FromImage(memoryImage);
            UIEnvriment.Render.DrawButton(g, e.ClipRectangle, ButtonState.Normal);
            this.DrawSubtractionSign(g);
            this.DrawPlusSign(g);
            this.DrawAxis(g);
            this.DrawThumb(g);
            g.Dispose();
            e.Graphics.DrawImage(memoryImage, 0, 0);
            memoryImage.Dispose();
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TrackBar";
            this.Size = new System.Drawing.Size(200, 69);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
