/*
 * A compact numeric slider for one color channel: it paints a label with the current value, a gray
 * bar filled in proportion to that value and a three-pixel gradient ribbon along its bottom edge.
 * Dragging with the left button changes the value, while a click without movement opens an
 * embedded NumericOnlyTextBox for typed entry; Enter commits and closes it, Escape closes it, and
 * each parseable edit is also applied. ColorElement picks the range, label and unit through
 * SetColorElement, and must be set before Value because clamping in SetValue uses that range. The
 * four Parameter properties hold the other channels of the color and feed SetParameter, which
 * recolors the ribbon. A static flag and the static NextTabTextBox are shared by all instances so
 * that Tab moves from one control's editor straight into the next one's.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class ColorTextBox : UserControl
    {
        /// <summary>
        /// Used after a drag to put the hidden cursor back at the point that matches the new value.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        /// <summary>
        /// Raised on every drag step, when a drag ends, on Enter and on every parseable edit in the
        /// text box; the Value setter does not raise it.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised when the edit box loses focus for any reason other than a Tab key press, with the
        /// inner text box as sender.
        /// </summary>
        public event EventHandler TextBoxEndEdit;

        #region //定义属性

        /// <summary>
        /// Stored in the element's internal units, for example 0 to 1 for CMYK or 0 to 255 for
        /// alpha. Setting it clamps through SetValue, closes an open edit box and repaints.
        /// </summary>
        public double Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
                SetValue();
                if (m_textBox.Enabled)
                {
                    m_textBox.Visible = false;
                    m_textBox.Enabled = false;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// First channel of the edited color (R, C or H depending on the mode), read by
        /// SetParameter to build the ribbon gradient. In RGB and alpha modes it is cast to int and
        /// passed to Color.FromArgb, so it must lie in 0 to 255.
        /// </summary>
        public double Parameter_R_C_H
        {
            get
            {
                return m_parameter_R_C_H;
            }
            set
            {
                m_parameter_R_C_H = value;
                SetParameter();
            }
        }

        /// <summary>
        /// Second channel (G, M or S); each assignment recolors the ribbon through SetParameter.
        /// </summary>
        public double Parameter_G_M_S
        {
            get
            {
                return m_parameter_G_M_S;
            }
            set
            {
                m_parameter_G_M_S = value;
                SetParameter();
            }
        }

        /// <summary>
        /// Third channel (B, Y or brightness); in HSB mode it is the brightness used for the
        /// saturation ribbon.
        /// </summary>
        public double Parameter_B_Y_B
        {
            get
            {
                return m_parameter_B_Y_B;
            }
            set
            {
                m_parameter_B_Y_B = value;
                SetParameter();
            }
        }

        /// <summary>
        /// CMYK key channel; only the CMYK cases of SetParameter read it.
        /// </summary>
        public double Parameter_K
        {
            get
            {
                return m_parameter_K;
            }
            set
            {
                m_parameter_K = value;
                SetParameter();
            }
        }

        /// <summary>
        /// Setting it updates the range, label and unit but neither reclamps nor re-renders the
        /// current value text, so assign Value afterwards.
        /// </summary>
        internal ColorElement ColorElement
        {
            get
            {
                return m_colorElement;
            }
            set
            {
                m_colorElement = value;
                SetColorElement();
            }
        }

        /// <summary>
        /// Reports the focus of the inner edit box rather than of the control itself, so it is true
        /// only while typing.
        /// </summary>
        public override bool Focused
        {
            get
            {
                return m_textBox.Focused;
            }
        }

        /// <summary>
        /// Static and shared by every instance: the control that receives focus when Tab leaves the
        /// last ColorTextBox of its parent. When it is null, focus falls back to the parent's first
        /// control.
        /// </summary>
        public static TextBox NextTabTextBox
        {
            get
            {
                return g_NextTabTextBox;
            }
            set
            {
                g_NextTabTextBox = value;
            }
        }
        #endregion
        //定义字段

        private Brush _brushBackground = new SolidBrush(Color.FromArgb(227, 227, 227));

        /// <summary>
        /// Gray border, drawn both when the edit box is hidden and when it is shown.
        /// </summary>
        private Pen _penBorder = new Pen(Color.FromArgb(200, 200, 200));

        private double m_value;

        /// <summary>
        /// Range bounds set by SetColorElement; both stay 0 until a ColorElement is assigned.
        /// </summary>
        private double m_minValue;

        private double m_maxValue;

        /// <summary>
        /// Unit suffix selectors for the painted text; SetText checks percent first.
        /// </summary>
        private bool m_isPercent;

        private bool m_isDegree;

        private string m_textheader;

        private double m_parameter_R_C_H;

        private double m_parameter_G_M_S;

        private double m_parameter_B_Y_B;

        private double m_parameter_K;

        private ColorElement m_colorElement;

        private static TextBox g_NextTabTextBox;

        private NumericOnlyTextBox m_textBox;

        /// <summary>
        /// Last mouse position during a drag. It is updated after every applied step so that each
        /// move adds only the newly travelled distance.
        /// </summary>
        private Point _mousePoint;

        /// <summary>
        /// Set once a drag has changed the value, so mouse-up restores the cursor instead of
        /// opening the edit box.
        /// </summary>
        private bool _isMouseMove = false;

        /// <summary>
        /// Static so that it survives focus moving from one instance to another. The edit box's
        /// PreviewKeyDown sets it, LostFocus reads it and the next control's OnGotFocus clears it.
        /// </summary>
        internal static bool _isPressTabKeyOnTextBox = false;

        /// <summary>
        /// Fraction of the range covered by m_value, used for the bar width and for the cursor
        /// position after a drag.
        /// </summary>
        private double m_percent;

        /// <summary>
        /// Full painted label, such as the header, the rounded number and its unit suffix.
        /// </summary>
        private string m_textPaint;

        /// <summary>
        /// The rounded number alone, put into the edit box when it opens.
        /// </summary>
        private string m_textInput;

        /// <summary>
        /// Ribbon gradient, rebuilt on every resize to fit the new width.
        /// </summary>
        private LinearGradientBrush m_brushRibbon;

        private IContainer components;

        #region //定义方法
        /// <summary>
        /// Builds the edit box and sets the size only at run time, so the designer shows a bare
        /// control. The edit box sits at (1,1) inside the one-pixel border, starts hidden and
        /// disabled, and is enabled only while editing.
        /// </summary>
        public ColorTextBox()
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                m_textBox = new NumericOnlyTextBox();
                m_textBox.BorderStyle = BorderStyle.None;
                m_textBox.Location = new Point(1, 1);
                m_textBox.BackColor = ColorParameter.ColorTextBoxBackColor;
                m_textBox.Width = Width - 2;
                m_textBox.Font = ColorParameter.DefaultTextFont;
                m_textBox.Enabled = false;
                m_textBox.Visible = false;
                m_textBox.KeyDown += m_textBox_KeyDown;
                m_textBox.LostFocus += m_textBox_LostFocus;
                m_textBox.TextChanged += m_textBox_TextChanged;
                m_textBox.PreviewKeyDown += m_textBox_PreviewKeyDown;
                this.Controls.Add(m_textBox);

                this.BackColor = ColorParameter.ColorTextBoxBackColor;
                this.Font = ColorParameter.DefaultTextFont;
                // Height of 20 is scaled for high DPI. Setting Size also runs OnSizeChanged, which
                // fits the edit box width and rebuilds the ribbon.
                int size=ObjectsToolkit.GetHighDPIValue(20);
                this.Size = new Size(75,size);
                this.DoubleBuffered = true;

                TabIndex = 0;
                Cursor = Cursors.Hand;
                m_parameter_R_C_H = 0;
                m_parameter_G_M_S = 0;
                m_parameter_B_Y_B = 0;
                m_parameter_K = 0;
                // The ribbon occupies the bottom three pixels inside the border; for a height of
                // 20 it spans y 16 to 18.
                m_brushRibbon = new LinearGradientBrush(new Rectangle(1, Height - 1 - 3, Width - 2, 3), Color.White, Color.Black, LinearGradientMode.Horizontal);
            }
        }

        /// <summary>
        /// Records where a left-button press starts so OnMouseMove can measure horizontal travel.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _mousePoint = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                // Each pixel of travel maps to the full range spread over the inner width, and the
                // step is then divided by three for finer control. With Width 75 and an RGB range,
                // moving 3 pixels gives 3*255/73 ≈ 10.48, so the value rises by about 3.49.
                int count = e.Location.X - _mousePoint.X;
                double dvalue = count * (m_maxValue - m_minValue) / (Width - 2);
                if (Math.Abs(dvalue) > 0)
                {
                    // The cursor is hidden once per drag, which pairs with the single Cursor.Show
                    // in OnMouseUp.
                    if (_isMouseMove == false)
                    {
                        Cursor.Hide();
                    }
                    _isMouseMove = true;
                    m_value += dvalue / 3;
                    // While dragging, alpha is held at 1 or above, so a drag cannot reach full
                    // transparency.
                    if (m_colorElement == ColorElement.A)
                    {
                        if (m_value <= 1)
                        {
                            m_value = 1;
                        }
                    }
                    // SetValue clamps the value to the range and refreshes the percent and text
                    // before the repaint and the event.
                    SetValue();
                    _mousePoint = e.Location;
                    Invalidate();
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Ends a left-button gesture. After a drag, it puts the cursor at the x position matching
        /// the new value, vertically centered, shows it and raises ValueChanged once more. A press
        /// without any value change counts as a click and opens the edit box.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                if (_isMouseMove)
                {
                    // With Width 75 and m_percent 0.5, the cursor lands at x 36 in client
                    // coordinates.
                    Point locationCursor = PointToScreen(new Point((int)((Width - 2) * m_percent), Height / 2));

                    SetCursorPos(locationCursor.X, locationCursor.Y);
                    Cursor.Show();
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                else
                {
                    ShowTextBox();
                }
                _isMouseMove = false;
            }
        }

        /// <summary>
        /// Loads the bare number into the edit box, enables and shows it and gives it focus;
        /// OnPaint then draws only the border, so the label does not show beside it.
        /// </summary>
        internal void ShowTextBox()
        {
            this.m_textBox.Text = this.m_textInput;
            this.m_textBox.Enabled = true;
            this.m_textBox.Visible = true;
            this.m_textBox.Focus();
            Invalidate();
        }

        /// <summary>
        /// Enter parses the text and, if it is a number, converts it from displayed to stored units
        /// before committing. For CMYK, saturation and brightness, 45 becomes 0.45; for alpha, 50
        /// becomes 127.5, which rounds to 128, and 0 becomes 1. Unparseable text leaves the value
        /// unchanged. Both keys close the box, but Escape does not parse.
        /// </summary>
        private void m_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                double dvalue = m_value;
                bool isOk = double.TryParse(m_textBox.Text, out dvalue);
                if (isOk)
                {
                    switch (m_colorElement)
                    {
                        case ColorElement.CMYK_C:
                        case ColorElement.CMYK_M:
                        case ColorElement.CMYK_Y:
                        case ColorElement.CMYK_K:
                        case ColorElement.HSB_S:
                        case ColorElement.HSB_B:
                            dvalue = dvalue / 100;
                            break;
                        case ColorElement.A:
                            dvalue = dvalue * 2.55;
                            dvalue = Math.Round(dvalue, 0);
                            dvalue = dvalue == 0 ? 1 : dvalue;
                            break;
                    }
                    this.m_value = dvalue;
                    SetValue();
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                this.m_textBox.Visible = false;
                this.m_textBox.Enabled = false;
                Invalidate();
            }
            else if (e.KeyData == Keys.Escape)
            {
                this.m_textBox.Visible = false;
                this.m_textBox.Enabled = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Records whether this key was Tab, so that LostFocus and the next control's OnGotFocus
        /// can tell Tab navigation apart from other focus loss.
        /// </summary>
        private void m_textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ColorTextBox._isPressTabKeyOnTextBox = e.KeyData == Keys.Tab;
        }

        /// <summary>
        /// When focus arrives by Tab from another editor, opens the edit box at once and consumes
        /// the flag so that a later plain focus does not open it.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_isPressTabKeyOnTextBox)
            {
                ShowTextBox();
                _isPressTabKeyOnTextBox = false;
            }
        }

        /// <summary>
        /// Applies each parseable edit as the user types, with the same unit conversion as Enter,
        /// so the value follows the typing; partial input such as an empty box fails to parse and
        /// is ignored. The Enabled and Visible check skips the change caused when ShowTextBox loads
        /// the text while the box is still disabled.
        /// </summary>
        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            if (this.m_textBox.Enabled && this.m_textBox.Visible)
            {
                double dvalue = m_value;
                bool isOk = double.TryParse(m_textBox.Text, out dvalue);
                if (isOk)
                {
                    switch (m_colorElement)
                    {
                        case ColorElement.CMYK_C:
                        case ColorElement.CMYK_M:
                        case ColorElement.CMYK_Y:
                        case ColorElement.CMYK_K:
                        case ColorElement.HSB_S:
                        case ColorElement.HSB_B:
                            dvalue = dvalue / 100;
                            break;
                        case ColorElement.A:
                            dvalue = dvalue * 2.55;
                            dvalue = Math.Round(dvalue, 0);
                            dvalue = dvalue == 0 ? 1 : dvalue;
                            break;
                    }
                    this.m_value = dvalue;
                    SetValue();
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Closes the edit box on any focus loss. After a Tab, only the last ColorTextBox in its
        /// parent's Controls collection moves focus itself, to NextTabTextBox or else to the
        /// parent's first control; other instances do nothing more. Without Tab, TextBoxEndEdit is
        /// raised instead.
        /// </summary>
        private void m_textBox_LostFocus(object sender, EventArgs e)
        {
            this.m_textBox.Visible = false;
            this.m_textBox.Enabled = false;
            Invalidate();
            if (_isPressTabKeyOnTextBox)
            {
                int index = this.Parent.Controls.GetChildIndex(this);
                if (index == this.Parent.Controls.Count - 1)
                {
                    if (g_NextTabTextBox == null)
                    {
                        this.Parent.Controls[0].Focus();
                    }
                    else
                    {
                        g_NextTabTextBox.Focus();
                    }
                }
            }
            else
            {
                if (TextBoxEndEdit != null)
                {
                    TextBoxEndEdit(sender, e);
                }
            }
        }

        /// <summary>
        /// Fits the edit box to the inner width and replaces the ribbon brush, whose rectangle is
        /// fixed when it is created, with a new white-to-black one. The hue element then receives
        /// its spectrum blend again, since SetParameter has no hue case to recolor it.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.m_textBox.Width = Width - 2;
            if (m_brushRibbon != null)
            {
                m_brushRibbon.Dispose();
            }
            m_brushRibbon = new LinearGradientBrush(new Rectangle(1, Height - 1 - 3, Width - 2, 3), Color.White, Color.Black, LinearGradientMode.Horizontal);
            if (m_colorElement == ColorElement.HSB_H)
            {
                ColorBlend cb = new ColorBlend();
                // Seven stops at sixths of the width (red, yellow, green, cyan, blue, magenta and
                // red again) span hue 0 to 360 degrees.
                cb.Colors = new[]{
                                    Color.FromArgb(255,0,0),
                                    Color.FromArgb(255,255,0),
                                    Color.FromArgb(0,255,0),
                                    Color.FromArgb(0,255,255),
                                    Color.FromArgb(0,0,255),
                                    Color.FromArgb(255,0,255),
                                    Color.FromArgb(255,0,0)
                                    };

                cb.Positions = new[]{
                                        0.0f,
                                        0.16666f,
                                        0.33333f,
                                        0.5f,
                                        0.66666f,
                                        0.83333f,
                                        1.0f
                                        };
                this.m_brushRibbon.InterpolationColors = cb;
            }
        }

        /// <summary>
        /// With the edit box hidden, paints the value bar, the ribbon, the border and the label;
        /// with the box shown, paints only the border around it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_textBox.Visible == false)
            {
                // Bar width follows m_percent, and its height of Height-6 ends one pixel above the
                // ribbon; for Width 75 and R 128 the bar is 73*0.502 ≈ 36 pixels wide.
                e.Graphics.FillRectangle(_brushBackground, new Rectangle(1, 1, (int)((Width - 2) * m_percent), Height - 3 - 2 - 1));
                // For alpha, tiles the transparency image across the ribbon strip first so the
                // semi-transparent gradient is drawn over it, and clips the last tile to the
                // remaining width. With Width 75 and a 10-pixel image, tiles start at 1, 11, … 71,
                // and the last one is 3 pixels wide.
                if (m_colorElement == ColorElement.A)
                {
                    int ribbonWidthImage = Properties.ControlsResources.Image_ColorButton_Transparent.Width;
                    int count = 1;
                    int ribbonWidthDraw = 0;
                    while (count < Width - 1)
                    {
                        ribbonWidthDraw = Width - 1 - count;
                        if (ribbonWidthDraw >= ribbonWidthImage)
                        {
                            ribbonWidthDraw = ribbonWidthImage;
                        }
                        e.Graphics.DrawImageUnscaledAndClipped(Properties.ControlsResources.Image_ColorButton_Transparent, new Rectangle(count, Height - 1 - 3, ribbonWidthDraw, 3));
                        count += ribbonWidthImage;
                    }
                }
                e.Graphics.FillRectangle(m_brushRibbon, new Rectangle(1, Height - 1 - 3, Width - 2, 3));
                e.Graphics.DrawRectangle(_penBorder, new Rectangle(0, 0, Width - 1, Height - 1));
                // Text is laid out in the clip rectangle, which covers the whole control on a full
                // repaint.
                TextRenderer.DrawText(e.Graphics, m_textPaint, Font, e.ClipRectangle, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
            }
            else
            {
                e.Graphics.DrawRectangle(_penBorder, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }

        /// <summary>
        /// Clamps m_value into the range and derives m_percent. Every range set by SetColorElement
        /// starts at 0, so the fraction is value over max, for example 128/255 ≈ 0.502. The range
        /// must already be set by SetColorElement.
        /// </summary>
        private void SetValue()
        {
            if (m_value < m_minValue)
            {
                m_value = m_minValue;
            }
            if (m_value > m_maxValue)
            {
                m_value = m_maxValue;
            }
            m_percent = m_value / (m_maxValue - m_minValue);
            SetText();
        }

        /// <summary>
        /// Builds both strings from the stored value in display units: CMYK, saturation and
        /// brightness are multiplied by 100 and alpha is divided by 2.55, so stored alpha 128 shows
        /// as 50 and stored alpha 1 as 0. The painted label adds the header and the percent or
        /// degree suffix, while the edit-box text is the number alone.
        /// </summary>
        private void SetText()
        {
            double dvalue = m_value;
            switch (m_colorElement)
            {
                case ColorElement.CMYK_C:
                case ColorElement.CMYK_M:
                case ColorElement.CMYK_Y:
                case ColorElement.CMYK_K:
                case ColorElement.HSB_S:
                case ColorElement.HSB_B:
                    dvalue = dvalue * 100;
                    break;
                case ColorElement.A:
                    dvalue /= 2.55;
                    break;
            }
            m_textPaint = m_textheader + " " + Math.Round(dvalue, 0).ToString();
            m_textInput = Math.Round(dvalue, 0).ToString();
            if (m_isPercent)
            {
                m_textPaint += "%";
            }
            else if (m_isDegree)
            {
                m_textPaint += StringResources.String_Degree;
            }
        }

        /// <summary>
        /// Sets the range, label and unit for each element. Alpha is stored 0 to 255 but flagged as
        /// a percent, since SetText divides it by 2.55. Only the hue case touches the ribbon, and
        /// only when the ribbon brush already exists.
        /// </summary>
        private void SetColorElement()
        {
            switch (m_colorElement)
            {
                case ColorElement.RGB_R:
                    m_minValue = 0;
                    m_maxValue = 255;
                    m_isPercent = false;
                    m_isDegree = false;
                    m_textheader = "R";
                    break;
                case ColorElement.RGB_G:
                    m_minValue = 0;
                    m_maxValue = 255;
                    m_isPercent = false;
                    m_isDegree = false;
                    m_textheader = "G";
                    break;
                case ColorElement.RGB_B:
                    m_minValue = 0;
                    m_maxValue = 255;
                    m_isPercent = false;
                    m_isDegree = false;
                    m_textheader = "B";
                    break;
                case ColorElement.CMYK_C:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "C";
                    break;
                case ColorElement.CMYK_M:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "M";
                    break;
                case ColorElement.CMYK_Y:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "Y";
                    break;
                case ColorElement.CMYK_K:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "K";
                    break;
                case ColorElement.HSB_H:
                    m_minValue = 0;
                    m_maxValue = 360;
                    m_isPercent = false;
                    m_isDegree = true;
                    m_textheader = "H";
                    if (m_brushRibbon != null)
                    {
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = new[]{
                                    Color.FromArgb(255,0,0),
                                    Color.FromArgb(255,255,0),
                                    Color.FromArgb(0,255,0),
                                    Color.FromArgb(0,255,255),
                                    Color.FromArgb(0,0,255),
                                    Color.FromArgb(255,0,255),
                                    Color.FromArgb(255,0,0)
                                    };

                        cb.Positions = new[]{
                                        0.0f,
                                        0.16666f,
                                        0.33333f,
                                        0.5f,
                                        0.66666f,
                                        0.83333f,
                                        1.0f
                                        };
                        this.m_brushRibbon.InterpolationColors = cb;
                    }
                    break;
                case ColorElement.HSB_S:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "S";
                    break;
                case ColorElement.HSB_B:
                    m_minValue = 0;
                    m_maxValue = 1;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "B";
                    break;
                case ColorElement.A:
                    m_minValue = 0;
                    m_maxValue = 255;
                    m_isPercent = true;
                    m_isDegree = false;
                    m_textheader = "A";
                    break;
            }
        }

        /// <summary>
        /// Recolors the ribbon so that only the edited channel sweeps from its minimum to its
        /// maximum, while the other channels keep their parameter values; for RGB_G with R 200 and
        /// B 50 it runs from (200, 0, 50) to (200, 255, 50). Alpha runs from transparent to opaque
        /// in the current RGB color. Hue has no case, so its spectrum stays. The ribbon brush must
        /// already exist, which is the case only at run time.
        /// </summary>
        private void SetParameter()
        {
            switch (m_colorElement)
            {
                case ColorElement.RGB_R:
                    m_brushRibbon.LinearColors = new[] { Color.FromArgb(0, (int)m_parameter_G_M_S, (int)m_parameter_B_Y_B), Color.FromArgb(255, (int)m_parameter_G_M_S, (int)m_parameter_B_Y_B) };
                    break;
                case ColorElement.RGB_G:
                    m_brushRibbon.LinearColors = new[] { Color.FromArgb((int)m_parameter_R_C_H, 0, (int)m_parameter_B_Y_B), Color.FromArgb((int)m_parameter_R_C_H, 255, (int)m_parameter_B_Y_B) };
                    break;
                case ColorElement.RGB_B:
                    m_brushRibbon.LinearColors = new[] { Color.FromArgb((int)m_parameter_R_C_H, (int)m_parameter_G_M_S, 0), Color.FromArgb((int)m_parameter_R_C_H, (int)m_parameter_G_M_S, 255) };
                    break;
                case ColorElement.CMYK_C:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.CMYK2RGB(0, m_parameter_G_M_S, m_parameter_B_Y_B, m_parameter_K), ColorTransform.CMYK2RGB(1, m_parameter_G_M_S, m_parameter_B_Y_B, m_parameter_K) };
                    break;
                case ColorElement.CMYK_M:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.CMYK2RGB(m_parameter_R_C_H, 0, m_parameter_B_Y_B, m_parameter_K), ColorTransform.CMYK2RGB(m_parameter_R_C_H, 1, m_parameter_B_Y_B, m_parameter_K) };
                    break;
                case ColorElement.CMYK_Y:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.CMYK2RGB(m_parameter_R_C_H, m_parameter_G_M_S, 0, m_parameter_K), ColorTransform.CMYK2RGB(m_parameter_R_C_H, m_parameter_G_M_S, 1, m_parameter_K) };
                    break;
                case ColorElement.CMYK_K:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.CMYK2RGB(m_parameter_R_C_H, m_parameter_G_M_S, m_parameter_B_Y_B, 0), ColorTransform.CMYK2RGB(m_parameter_R_C_H, m_parameter_G_M_S, m_parameter_B_Y_B, 1) };
                    break;
                case ColorElement.HSB_S:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.HSBToColor(m_parameter_R_C_H, 0, m_parameter_B_Y_B), ColorTransform.HSBToColor(m_parameter_R_C_H, 1, m_parameter_B_Y_B) };
                    break;
                case ColorElement.HSB_B:
                    m_brushRibbon.LinearColors = new[] { ColorTransform.HSBToColor(m_parameter_R_C_H, m_parameter_G_M_S, 0), ColorTransform.HSBToColor(m_parameter_R_C_H, m_parameter_G_M_S, 1) };
                    break;
                case ColorElement.A:
                    m_brushRibbon.LinearColors = new[] { Color.FromArgb(0, (int)m_parameter_R_C_H, (int)m_parameter_G_M_S, (int)m_parameter_B_Y_B), Color.FromArgb(255, (int)m_parameter_R_C_H, (int)m_parameter_G_M_S, (int)m_parameter_B_Y_B) };
                    break;
            }
            Invalidate();
        }

        #endregion

        /// <summary>
        /// Releases the designer container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates a components container and sets font-based autoscaling; the
        /// constructor calls it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
