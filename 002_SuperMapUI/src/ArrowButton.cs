/*
 * A narrow arrow button that, when clicked, pops up a drop-down holding a slider tied to the
 * linked TextBoxButton's range and value. Mouse events move m_buttonState between Normal, Flat
 * (hover and after release), Pushed (pressed) and, through SetEnable, Inactive, and each change
 * calls Invalidate so the Paint handler redraws. Painting asks UIEnvriment.Render for the button
 * face and arrow colour for that state. m_textBoxButton must be assigned before the first click,
 * because the click reads its MaxValue, MinValue, Value, Increment and LargeChange, and slider
 * changes are written back to its Value.
 */
namespace SuperMap.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

#pragma warning disable 0618

    internal class ArrowButton : UserControl
    {
        /// <summary>
        /// Set by IntegerUpDownControl to its sibling value box, so the slider and the box share
        /// one value.
        /// </summary>
        internal TextBoxButton m_textBoxButton;
        /// <summary>
        /// Chooses both the face drawn by DrawButton and the arrow colour from GetArrowColor.
        /// </summary>
        private System.Windows.Forms.ButtonState m_buttonState;

        public ArrowButton()
        {
            this.Paint += SplitButton_Paint;
            this.MouseDown += SplitButton_MouseDown;
            this.MouseUp += SplitButton_MouseUp;
            this.MouseEnter += SplitButton_MouseEnter;
            this.MouseLeave += SplitButton_MouseLeave;
            m_buttonState = ButtonState.Normal;
            this.Click += SplitButton_Click;
        }

        public void SetEnable(bool enable)
        {
            if (enable)
            {
                m_buttonState = ButtonState.Normal;
            }
            else
            {
                m_buttonState = ButtonState.Inactive;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Background erasing is suppressed; SplitButton_Paint covers the area itself with
        /// DrawButton.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        private void SplitButton_Click(object sender, EventArgs e)
        {
            // A new drop-down and slider are built on every click.
            CustomizeToolStripDropDown dpw = new CustomizeToolStripDropDown();
            dpw.DropShadowEnabled = false;
            dpw.AutoSize = true;
            dpw.LayoutStyle = ToolStripLayoutStyle.Flow;
            dpw.Padding = new Padding(0, 0, 0, -1);

            TrackBar tyUpDownBar = new TrackBar();
            tyUpDownBar.Size = new Size(100, 14);
            tyUpDownBar.Dock = System.Windows.Forms.DockStyle.Fill;
            // The width comes from the parent's client area, so the pop-up spans the whole
            // composite control and not only the 14-pixel arrow column.
            tyUpDownBar.Width = Parent.ClientSize.Width;
            tyUpDownBar.MaxValue = this.m_textBoxButton.MaxValue;
            tyUpDownBar.MinValue = this.m_textBoxButton.MinValue;
            tyUpDownBar.Value = this.m_textBoxButton.Value;
            tyUpDownBar.Increment = m_textBoxButton.Increment;
            tyUpDownBar.LargeChange = m_textBoxButton.LargeChange;
            // The handler is attached only after Value has been copied from the box, so that
            // initial assignment does not trigger bar_ValueChanged.
            tyUpDownBar.ValueChanged += new EventHandler(bar_ValueChanged);
            tyUpDownBar.Padding = new Padding(-2);
            tyUpDownBar.Dock = System.Windows.Forms.DockStyle.Fill;

            ToolStripControlHost myHost = new ToolStripControlHost(tyUpDownBar);
            myHost.Dock = System.Windows.Forms.DockStyle.Fill;
            myHost.Padding = new Padding(-2);
            dpw.Items.Add(myHost);

            // Anchored at the parent's bottom-left corner in screen coordinates, so the pop-up
            // opens directly below the control.
            dpw.Show(Parent.PointToScreen(new Point(0, Parent.ClientRectangle.Bottom)));
            myHost.Control.Focus();
        }

        private void bar_ValueChanged(object sender, EventArgs e)
        {
            TrackBar bar = sender as TrackBar;
            // Goes through TextBoxButton.Value, which clamps to its range and raises its
            // ValueChanged, and that reaches IntegerUpDownControl's ValueChanged.
            m_textBoxButton.Value = bar.Value;
        }

        private void SplitButton_MouseLeave(object sender, EventArgs e)
        {
            m_buttonState = ButtonState.Normal;
            this.Invalidate();
        }

        private void SplitButton_MouseEnter(object sender, EventArgs e)
        {
            m_buttonState = ButtonState.Flat;
            this.Invalidate();
        }

        private void SplitButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The pointer is still over the button on release, so it goes back to the hover look,
            // not to Normal.
            m_buttonState = ButtonState.Flat;
            this.Invalidate();
        }

        private void SplitButton_MouseDown(object sender, MouseEventArgs e)
        {
            m_buttonState = ButtonState.Pushed;
            this.Invalidate();
        }

        private void DrawArrow(Graphics graphics, Color arrowColor)
        {
            // The triangle is centred on the client area. For a 14x20 client the middle is (7,10),
            // giving the points (5,6), (5,14) and (9,10): a right-pointing arrow 4 wide and 8
            // tall.
            Point middleP = new Point(this.ClientRectangle.Left + this.ClientRectangle.Width / 2, this.ClientRectangle.Top + this.ClientRectangle.Height / 2);
            Point p1 = new Point(middleP.X - 2, middleP.Y - 4);
            Point p2 = new Point(middleP.X - 2, middleP.Y + 4);
            Point p3 = new Point(middleP.X + 2, middleP.Y);
            Point[] points = new Point[] { p1, p2, p3 };
            SolidBrush brush = new SolidBrush(arrowColor);
            graphics.FillPolygon(brush, points);
            brush.Dispose();
        }

        private void SplitButton_Paint(object sender, PaintEventArgs e)
        {
            Color arrowColor = UIEnvriment.Render.GetArrowColor(m_buttonState);
            // The border is drawn on top, right and bottom only; the left side is the edge shared
            // with the value box.
            UIEnvriment.Render.DrawButton(e.Graphics, e.ClipRectangle, m_buttonState, UIRender.BorderStyle.Top | UIRender.BorderStyle.Right | UIRender.BorderStyle.Bottom);
            DrawArrow(e.Graphics, arrowColor);
        }
    }
#pragma warning restore 0618
}
