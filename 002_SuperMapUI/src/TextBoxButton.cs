/*
 * A painted box showing an integer, which turns into an editable borderless TextBox when clicked.
 * Value is clamped to [MinValue, MaxValue]; a real change raises ValueChanged and repaints. Typed
 * text is parsed on every change and again when focus is lost, and text that fails to parse is
 * replaced by the current value. The mouse wheel steps by Increment, or by 10 × Increment with
 * Ctrl held, and ignores a step that would leave the range. Painting composes the face and text in
 * an off-screen bitmap and draws it in one call.
 */
namespace SuperMap.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

#pragma warning disable 0618

    internal class TextBoxButton : UserControl
    {
        /// <summary>
        /// Hidden except while editing; ShowTextBox places it over the painted face.
        /// </summary>
        private TextBox m_textBox;
        private System.Windows.Forms.ButtonState m_buttonState;
        private int m_maxValue;
        private int m_minValue;
        private int m_increment;
        private int m_largeChange;
        /// <summary>
        /// Always within the bounds that applied when it was set; the MinValue and MaxValue setters
        /// do not re-clamp it.
        /// </summary>
        private int m_value;

        internal TextBoxButton()
        {
            this.m_textBox = new TextBox();
            this.m_textBox.Visible = false;
            this.m_textBox.BorderStyle = BorderStyle.None;
            this.m_textBox.LostFocus += new EventHandler(m_textBox_LostFocus);
            this.m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);
            this.Controls.Add(m_textBox);
            this.Click += new EventHandler(_TextBoxButton_Click);
            this.MouseEnter += new EventHandler(_TextBoxButton_MouseEnter);
            this.MouseLeave += new EventHandler(_TextBoxButton_MouseLeave);
            this.m_textBox.MouseWheel += new MouseEventHandler(m_textBox_MouseWheel);
            this.m_increment = 1;
            this.m_largeChange = 10;
        }

        private void m_textBox_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    // Reads the text box rather than m_value; text that does not parse throws into
                    // the catch below.
                    int v = System.Convert.ToInt32(this.m_textBox.Text);

                    if ((Keys.Control & ModifierKeys) == Keys.Control)
                    {
                        // With Increment 1 and Ctrl held, one forward notch adds 10.
                        v = v + 10 * this.Increment;
                    }
                    else
                    {
                        v = v + this.Increment;
                    }
                    // An overshooting step is dropped, not clamped. At 98 with a maximum of 100, a
                    // Ctrl step to 108 leaves the text unchanged.
                    if (v <= this.m_maxValue)
                    {
                        // Setting Text fires m_textBox_TextChanged, which parses the text and
                        // assigns Value.
                        this.m_textBox.Text = v.ToString();
                        this.m_textBox.SelectAll();
                    }
                }
                else
                {
                    int v = System.Convert.ToInt32(this.m_textBox.Text);
                    if ((Keys.Control & ModifierKeys) == Keys.Control)
                        v = v - 10 * this.Increment;
                    else
                        v = v - this.Increment;
                    if (v >= this.m_minValue)
                    {
                        this.m_textBox.Text = v.ToString();
                        this.m_textBox.SelectAll();
                    }

                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        public void SetEnable(bool enable)
        {
            if (enable)
            {
                m_buttonState = System.Windows.Forms.ButtonState.Normal;
            }
            else
            {
                m_buttonState = System.Windows.Forms.ButtonState.Inactive;
            }

            this.Invalidate();
        }

        private void _TextBoxButton_MouseLeave(object sender, EventArgs e)
        {
            // Checking for Inactive keeps hovering from replacing the disabled look.
            if (this.Enabled && m_buttonState != System.Windows.Forms.ButtonState.Inactive)
            {
                this.m_buttonState = System.Windows.Forms.ButtonState.Normal;
                this.Invalidate();
            }
        }

        private void _TextBoxButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled && m_buttonState != System.Windows.Forms.ButtonState.Inactive)
            {
                this.m_buttonState = System.Windows.Forms.ButtonState.Flat;
                this.Invalidate();
            }
        }

        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text is skipped while typing, so the box can be cleared without reverting;
                // the value stays as it was.
                if (!string.IsNullOrEmpty(m_textBox.Text))
                {
                    // 如果最小值小于 0，那么允许输入负号（-）
                    if ((m_minValue < 0 && m_textBox.Text.Equals("-")) == false)
                    {
                        int v = System.Convert.ToInt32(this.m_textBox.Text);
                        this.Value = v;
                    }
                }
            }
            catch
            {
                // Reached when the text does not parse, for example letters, a number outside the
                // int range, or "-" when the minimum is not negative. Reverting the text raises
                // TextChanged again, this time with parsable text.
                this.m_textBox.Text = this.Value.ToString();
            }
        }

        private void m_textBox_LostFocus(object sender, EventArgs e)
        {
            m_textBox.Visible = false;
            // Clearing ActiveControl keeps focus from staying on the hidden editor.
            this.ActiveControl = null;
            try
            {
                // The final parse turns leftover empty or "-" text into an exception, so it
                // reverts to the current value.
                int v = System.Convert.ToInt32(this.m_textBox.Text);
                this.Value = v;
            }
            catch
            {
                this.m_textBox.Text = this.Value.ToString();
            }
        }

        private void ShowTextBox()
        {
            Point p = new Point();
            p.X = 1;
            // Centres the font vertically: a height of 20 and a font height of 13 give y = 3.
            p.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
            m_textBox.Bounds = new Rectangle(p.X, p.Y, this.Width - 2, this.Height - 2);
            // Text is reloaded from the value in every state except Inactive, where it is cleared.
            if (m_buttonState != ButtonState.Inactive)
            {
                m_textBox.Text = m_value.ToString();
            }
            else if (m_buttonState == ButtonState.Inactive)
            {
                m_textBox.Text = string.Empty;
            }
            m_textBox.Visible = true;
            m_textBox.BringToFront();
            // Focusing the editor means a later LostFocus will hide it and commit its text.
            this.ActiveControl = m_textBox;
        }

        private void DrawString(Graphics graphics, Color color)
        {
            SolidBrush brush = new SolidBrush(color);
            Point p = new Point();
            p.X = 0;
            p.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
            // Draws Value, not the text box's contents.
            graphics.DrawString(this.Value.ToString(), this.Font, brush, p);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole frame is drawn into the bitmap first, then copied to the screen with one
            // DrawImage.
            Bitmap bitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);
            Graphics g = Graphics.FromImage(bitmap);
            UIEnvriment.Render.DrawButton(g, this.ClientRectangle, m_buttonState);
            Color textColor = UIEnvriment.Render.GetTextColor(m_buttonState);
            DrawString(g, textColor);
            g.Dispose();
            e.Graphics.DrawImage(bitmap, 0, 0);
            bitmap.Dispose();
        }

        private void _TextBoxButton_Click(object sender, EventArgs e)
        {
            // Opening only when hidden prevents a repeat click from reloading the text in the
            // middle of an edit.
            if (m_textBox.Visible == false)
            {
                ShowTextBox();
            }
        }

        #region 内部

        internal int MaxValue
        {
            get { return m_maxValue; }
            // Stores the bound without adjusting m_value; IntegerUpDownControl moves Value inside
            // the bound before calling this.
            set { m_maxValue = value; }
        }

        internal int MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// 变化的增量
        /// </summary>
        internal int Increment
        {
            get { return m_increment; }
            set { m_increment = value; }
        }

        /// <summary>
        /// 按下了 Ctrl, 变化的增量为 Increment * LargeChange
        /// </summary>
        internal int LargeChange
        {
            get { return m_largeChange; }
            set { m_largeChange = value; }
        }

        internal int Value
        {
            get { return m_value; }
            set
            {
                int v = value;
                // Clamp example: with a range of 0..100, assigning 150 gives v = 100.
                if (value > m_maxValue)
                {
                    v = m_maxValue;
                }
                else if (value < m_minValue)
                {
                    v = m_minValue;
                }

                // 使 TextBox 显示数，但是无其它事件发生
                if (v != value)
                {
                    // When the text does change, TextChanged re-enters this setter with 100. That
                    // nested call stores 100 and raises ValueChanged, so the outer call then finds
                    // v equal to m_value and only invalidates. The event is raised once.
                    this.m_textBox.Text = v.ToString();
                }

                if (v != this.m_value)
                {
                    this.m_value = v;
                    this.OnValueChanged();
                }
                else
                {
                    // Even when the value is unchanged, the box repaints.
                    Invalidate();
                }
            }
        }

        internal event EventHandler ValueChanged;

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
            Invalidate();
        }
        #endregion 内部
    }
#pragma warning restore 0618
}
