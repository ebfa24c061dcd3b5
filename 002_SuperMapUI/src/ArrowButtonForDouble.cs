/*
 * A drop-down button that sits beside a numeric text box. Mouse enter, press, release and leave
 * move it between Flat, Pushed and Normal states, and each change repaints a right-pointing
 * triangle over a state-dependent button face. A click opens a borderless drop-down holding a
 * TrackBarForDouble. The slider is seeded from the linked text box's range, value and step sizes,
 * and every slider change is written straight back to that text box. The link is made through
 * m_textBoxButton, which must be set before the first click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    internal class ArrowButtonForDouble : UserControl
    {
        /// <summary>
        /// The linked text box. It supplies MaxValue, MinValue, Value, Increment and LargeChange to
        /// each new slider and receives the slider's changes. The click handler reads it without a
        /// null check, so it has to be assigned first.
        /// </summary>
        internal TextBoxButtonForDouble m_textBoxButton;
        /// <summary>
        /// Chooses both the face DrawButton paints and the arrow colour. Each handler that changes
        /// it also calls Invalidate, so the new state shows at once.
        /// </summary>
        private ButtonState m_buttonState;

        public ArrowButtonForDouble()
            : base()
        {
            this.Paint += new PaintEventHandler(SplitButton_Paint);
            this.MouseDown += new MouseEventHandler(SplitButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(SplitButton_MouseUp);
            this.MouseEnter += new System.EventHandler(SplitButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(SplitButton_MouseLeave);
            this.m_buttonState = ButtonState.Normal;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Click += new System.EventHandler(SplitButton_Click);
        }

        /// <summary>
        /// Disabled shows as Inactive and enabled resets to Normal. A later mouse enter or press
        /// still overwrites this state, because those handlers do not check Enabled.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (enable)
            {
                this.m_buttonState = ButtonState.Normal;
            }
            else
            {
                this.m_buttonState = ButtonState.Inactive;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Deliberately empty so the base class does not fill the background first; the Paint
        /// handler's DrawButton paints the face itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        private void SplitButton_Click(object sender, EventArgs e)
        {
            // A new drop-down and slider are built on every click, so each opening starts from the
            // text box's current value and range.
            CustomizeToolStripDropDown dropDown = new CustomizeToolStripDropDown();
            dropDown.DropShadowEnabled = false;
            dropDown.LayoutStyle = ToolStripLayoutStyle.Table;
            dropDown.Padding = new Padding(0, 0, 0, -1);

            TrackBarForDouble trackBar = new TrackBarForDouble();
            trackBar.Size = new Size(100, 14);
            trackBar.Dock = DockStyle.Fill;
            // Stretches the slider to the parent's client width, so the drop-down lines up with
            // the whole composite control, not just this narrow button.
            trackBar.Width = this.Parent.ClientSize.Width;
            trackBar.MaxValue = m_textBoxButton.MaxValue;
            trackBar.MinValue = m_textBoxButton.MinValue;
            trackBar.Value = m_textBoxButton.Value;
            trackBar.Increment = m_textBoxButton.Increment;
            trackBar.LargeChange = m_textBoxButton.LargeChange;
            trackBar.ValueChanged += new EventHandler(bar_ValueChanged);
            trackBar.Padding = new Padding(-2);
            trackBar.Dock = DockStyle.Fill;

            ToolStripControlHost host = new ToolStripControlHost(trackBar);
            host.Dock = DockStyle.Fill;
            host.Padding = new Padding(-2);
            dropDown.Items.Add(host);
            // Converts the parent's bottom-left corner to screen coordinates, so the drop-down
            // opens directly under the parent control.
            dropDown.Show(this.Parent.PointToScreen(new Point(0, this.Parent.ClientRectangle.Bottom)));
            host.Control.Focus();
        }

        private void bar_ValueChanged(object sender, EventArgs e)
        {
            TrackBarForDouble trackBar = sender as TrackBarForDouble;
            // Copies each slider change into the text box. How that value is validated or clamped
            // depends on the text box's Value setter.
            m_textBoxButton.Value = trackBar.Value;
        }

        private void SplitButton_MouseLeave(object sender, EventArgs e)
        {
            this.m_buttonState = ButtonState.Normal;
            this.Invalidate();
        }

        private void SplitButton_MouseEnter(object sender, EventArgs e)
        {
            this.m_buttonState = ButtonState.Flat;
            this.Invalidate();
        }

        private void SplitButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_buttonState = ButtonState.Flat;
            this.Invalidate();
        }

        private void SplitButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_buttonState = ButtonState.Pushed;
            this.Invalidate();
        }

        private void DrawArrow(Graphics graphics, Color arrowColor)
        {
            // The triangle is 4 px wide and 8 px tall, centred in the client area. For a 14x20
            // button the centre is (7,10), which gives vertices (5,6), (5,14) and (9,10).
            Point center = new Point(this.ClientRectangle.Left + this.ClientRectangle.Width / 2,
                this.ClientRectangle.Top + this.ClientRectangle.Height / 2);
            Point[] points = new Point[]
            {
                new Point(center.X - 2, center.Y - 4),
                new Point(center.X - 2, center.Y + 4),
                new Point(center.X + 2, center.Y)
            };
            SolidBrush brush = new SolidBrush(arrowColor);
            graphics.FillPolygon(brush, points);
            brush.Dispose();
        }

        private void SplitButton_Paint(object sender, PaintEventArgs e)
        {
            Color arrowColor = UIEnvriment.Render.GetArrowColor(m_buttonState);
            // Asks for Top, Right and Bottom borders only, with no Left flag, so the face joins
            // the text box in the column to its left without a divider.
            UIEnvriment.Render.DrawButton(e.Graphics, e.ClipRectangle, m_buttonState, UIRender.BorderStyle.Top | UIRender.BorderStyle.Right | UIRender.BorderStyle.Bottom);
            DrawArrow(e.Graphics, arrowColor);
        }
    }
}
