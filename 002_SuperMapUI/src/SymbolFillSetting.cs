/*
 * Edits the fill settings of either a 2D GeoStyle or a 3D GeoStyle3D, whichever was assigned last,
 * as recorded in m_curStyleType. Assigning a style raises m_isInitialize, copies the style's
 * values into the controls through UpdateControlValue, raises the matching change event once, and
 * then lowers the flag. While the flag is down, the control handlers write each user edit back
 * into the current style object and raise GeoStyleChanged or GeoStyle3DChanged. The symbol button
 * opens a dialog on a clone of the style and reassigns the style only on OK. CreateLineBitmap
 * redraws the button's preview after every load. Exceptions are caught in each step and shown
 * through TraceMessage.Show instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// SymbolFill 设置控件
    /// </summary>
    internal partial class SymbolFillSetting : UserControl, ISymbolSetting
    {
        /// <summary>
        /// Backing delegate for the explicit GeoStyleChanged accessors; OnGeoStyleChanged invokes
        /// it with the current m_geoStyle.
        /// </summary>
        event GeoStyleChangedEventHandler geoStyleChanged;

        public event GeoStyleChangedEventHandler GeoStyleChanged
        {
            add { geoStyleChanged += value; }
            remove { geoStyleChanged -= value; }
        }

        /// <summary>
        /// Backing delegate for GeoStyle3DChanged; OnGeoStyle3DChanged invokes it with the current
        /// m_geoStyle3D.
        /// </summary>
        event GeoStyle3DChangedEventHandler geoStyle3DChanged;

        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged
        {
            add { geoStyle3DChanged += value; }
            remove { geoStyle3DChanged -= value; }
        }

        /// <summary>
        /// 几何对象风格
        /// </summary>
        private GeoStyle m_geoStyle;
        /// <summary>
        /// The getter returns the object the control edits in place, so user edits show up in that
        /// object before the change event fires.
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // A null assignment is ignored, which keeps the previous style and the previous
                // m_curStyleType.
                if (value != null)
                {
                    // The flag is raised before the controls are filled so that the ValueChanged,
                    // ColorChanged and CheckedChanged events caused by the programmatic
                    // assignments do not write back into the style or raise extra events; a single
                    // OnGeoStyleChanged follows instead.
                    m_isInitialize = true;
                    // From here on every handler edits m_geoStyle; any earlier m_geoStyle3D
                    // reference is kept but no longer touched.
                    m_curStyleType = StyleType.Style;
                    this.m_geoStyle = value;
                    UpdateControlValue();
                    OnGeoStyleChanged();
                    m_isInitialize = false;
                }
            }

        }

        /// <summary>
        /// 三维几何对象风格
        /// </summary>
        private GeoStyle3D m_geoStyle3D;
        public GeoStyle3D GeoStyle3D
        {
            get
            {
                return m_geoStyle3D;
            }
            set
            {
                if (value != null)
                {
                    m_isInitialize = true;
                    // Switches the handlers to the 3D object; UpdateControlValue then hides the
                    // opacity row and disables the background-opaque box.
                    m_curStyleType = StyleType.Style3D;
                    this.m_geoStyle3D = value;
                    UpdateControlValue();
                    OnGeoStyle3DChanged();
                    m_isInitialize = false;
                }
            }

        }

        /// <summary>
        /// Handed to the symbol dialog in m_buttonLineSet_Click; the separate Resources property is
        /// the one used for the fill-library lookup and for drawing the preview.
        /// </summary>
        public Resources ResourcesOwner { get; set; }

        /// <summary>
        /// 风格库
        /// </summary>
        private Resources m_resources;
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                // Null is ignored here, so once a library has been set it cannot be cleared
                // through this property.
                if (value != null)
                {

                    m_resources = value;
                }
            }
        }

        /// <summary>
        /// 线型符号库
        /// </summary>
        private SymbolLineLibrary m_symbolLineLib;
        public SymbolLineLibrary SymbolLineLibrary
        {
            get
            {
                return m_symbolLineLib;
            }
            set
            {
                m_symbolLineLib = value;
            }
        }

        /// <summary>
        /// 是否选择透明度
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                // Only the foreground button's alpha setting is reported and changed; the
                // constructor keeps alpha off on the background button. The value is also passed
                // to the symbol dialog.
                return m_buttonForeColor != null && m_buttonForeColor.AlphaEnabled;
            }
            set
            {
                if (m_buttonForeColor != null)
                {
                    m_buttonForeColor.AlphaEnabled = value;
                }
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolFillSetting()
        {
            // The order matters: InitializeComponent creates the controls, InitializControls then
            // sets their ranges and combo items and wires the opacity and angle handlers, and
            // InitialResource replaces the designer texts with localized strings.
            InitializeComponent();
            InitializControls();
            InitialResource();

            m_symbolLineLib = null;
            // Left true after construction, so every handler stays inert until a GeoStyle or
            // GeoStyle3D is first assigned and the setter lowers the flag.
            m_isInitialize = true;
            this.m_curStyleType = StyleType.Style;

            m_buttonBackColor.AlphaEnabled = false;
        }


        /// <summary>
        /// 是否禁用透明度设置控件
        /// </summary>
        private bool m_opaqueControlUserEnabled;
        internal bool OpaqueControlUserEnabled
        {
            get
            {
                return m_opaqueControlUserEnabled;
            }
            set
            {
                // Setting false disables the opacity control at once. Setting true does not enable
                // it; UpdateControlValue reads the flag the next time a 2D style with a non-solid
                // symbol ID is loaded.
                m_opaqueControlUserEnabled = value;
                if (!m_opaqueControlUserEnabled)
                {
                    m_OpaqueRateControl.Enabled = false;
                }
            }
        }
        #region ConfigurePanel接口的实现
        public void RefreshPanel(SuperMap.Data.GeoStyle3D geoStyle3D)
        {
            // Goes through the property setter, so null is ignored and the 3D change event is
            // raised after the controls are refreshed.
            this.GeoStyle3D = geoStyle3D;
        }

        public void RefreshPanel(SuperMap.Data.GeoStyle geoStyle)
        {

            // Same routing for the 2D style: the controls are reloaded and GeoStyleChanged is
            // raised.
            this.GeoStyle = geoStyle;
        }

        /// <summary>
        /// Guards all user-edit handlers; true during construction and for the duration of each
        /// style assignment.
        /// </summary>
        private bool m_isInitialize = false;
        private StyleType m_curStyleType;
        public SymbolType Type
        {
            get
            {
                // Always Fill for this panel, whichever style type is loaded.
                return SymbolType.Fill;
            }
        }
        #endregion
        private void InitialResource()
        {
            // Overwrites the designer's English texts with resource strings; the percent and
            // degree labels keep the same positions.
            this.m_labelOpaqueRate.Text = Properties.StringResources.String_Label_OpaqueRate;
            this.m_labelForeColor.Text = Properties.StringResources.String_Label_ForeColor;
            this.m_labelBackColor.Text = Properties.StringResources.String_Label_BackColor;
            this.m_labelLineSet.Text = Properties.StringResources.String_Label_LineTypeSelect;
            this.label1.Text = Properties.StringResources.String_Percent;

            this.m_labelYOffset.Text = Properties.StringResources.String_Label_YOffsetRate;
            this.m_labelXOffset.Text = Properties.StringResources.String_Label_XOffsetRate;
            this.m_labelOffsetAngle.Text = Properties.StringResources.String_Label_OffsetAngle;
            this.m_labelGradientMode.Text = Properties.StringResources.String_Label_GradientMode;
            this.label3.Text = Properties.StringResources.String_Percent;
            this.label2.Text = Properties.StringResources.String_Percent;
        }

        private void InitializControls()
        {
            m_opaqueControlUserEnabled = true;
            // These ranges replace the designer's 0..100 minimum for the offsets, so X and Y
            // accept -100..100, the angle 0..360 and the opacity 0..100.
            this.m_YOffsetControl.Initialize(-100, 100, 0);
            this.m_XOffsetControl.Initialize(-100, 100, 0);
            this.m_OffsetAngleControl.Initialize(0, 360, 0);
            this.m_OpaqueRateControl.Initialize(0, 100, 0);
            // The item order must stay Linear, Radial, Square, because FillGradientMode2Index and
            // Index2FillGradientMode translate positions 0, 1 and 2 in that order.
            this.m_comboBoxGradientMode.Items.AddRange(new object[] {     
                Properties.StringResources.String_FillGradientMode_Linear ,
                Properties.StringResources.String_FillGradientMode_Radial ,
                Properties.StringResources.String_FillGradientMode_Square});

            // These two handlers are attached here rather than in the designer, unlike the X and Y
            // offset handlers.
            m_OpaqueRateControl.ValueChanged += new EventHandler(m_OpaqueRateControl_ValueChanged);
            m_OffsetAngleControl.ValueChanged += new EventHandler(m_OffsetAngleControl_ValueChanged);
        }

        /// <summary>
        /// Called only from the two style setters, so m_isInitialize is true throughout and none of
        /// the control assignments below reach the style.
        /// </summary>
        private void UpdateControlValue()
        {
            try
            {
                if (m_curStyleType == StyleType.Style)
                {

                    this.m_buttonForeColor.Enabled = true;
                    this.m_buttonForeColor.Color = m_geoStyle.FillForeColor;
                    this.m_buttonBackColor.Enabled = true;
                    this.m_buttonBackColor.Color = m_geoStyle.FillBackColor;
                    // The check box is the inverse of FillBackOpaque. For example, with
                    // FillBackOpaque true the box is unchecked and the background color button is
                    // enabled; with false the box is checked and the button is disabled.
                    this.m_checkBoxBackOpaque.Checked = !m_geoStyle.FillBackOpaque;
                    this.m_checkBoxBackOpaque.Enabled = true;
                    this.m_buttonBackColor.Enabled = m_geoStyle.FillBackOpaque;

                    // For IDs 1 through 7 the opacity control is only disabled, and its value is
                    // left as it was. Any other ID shows 100 minus FillOpaqueRate, so a rate of 30
                    // displays as 70.
                    int symbolID = m_geoStyle.FillSymbolID;
                    //实心填充符号
                    if (symbolID >= 1 && symbolID <= 7)
                    {
                        this.m_OpaqueRateControl.Enabled = false;
                    }
                    else
                    {
                        this.m_OpaqueRateControl.Enabled = this.m_opaqueControlUserEnabled;
                        this.m_OpaqueRateControl.Value = Convert.ToInt32(100 - this.m_geoStyle.FillOpaqueRate);
                    }


                    //实心符号无填充纹理颜色 实心符号和颜色本身和颜色填充符号的背景色都禁用
                    if (this.m_resources != null)
                    {
                        // When the library resolves the ID to a solid fill, this overrides the
                        // colors set above. Both color buttons then show SystemColors.Control and
                        // are disabled along with the check box. Because m_isInitialize is set,
                        // those placeholder colors are never written into the style.
                        SymbolFill tempFill = m_resources.FillLibrary.FindSymbol(symbolID) as SymbolFill;
                        if (tempFill != null && tempFill.IsSolidFill())
                        {
                            this.m_buttonForeColor.Color = SystemColors.Control;
                            this.m_buttonBackColor.Color = SystemColors.Control;
                            this.m_buttonForeColor.Enabled = false;
                            this.m_buttonBackColor.Enabled = false;
                            this.m_checkBoxBackOpaque.Enabled = false;
                            this.m_checkBoxBackOpaque.Enabled = false;
                        }
                    }
                    //渐变模式
                    if (m_geoStyle.FillGradientMode == FillGradientMode.None ||
                        m_geoStyle.FillGradientMode == FillGradientMode.Conical)
                    {
                        // None and Conical both leave gradient off. Assigning Checked raises
                        // CheckedChanged, whose first line also syncs the group box; the rest of
                        // that handler is skipped during initialization.
                        this.m_gradientgroupBox.Enabled = this.m_checkBoxFillGradient.Checked = false;
                    }
                    else
                    {
                        this.m_gradientgroupBox.Enabled = this.m_checkBoxFillGradient.Checked = true;
                    }
                    // None and Conical have no combo entry and map to index 0, so the combo then
                    // shows Linear while the gradient box is unchecked.
                    this.m_comboBoxGradientMode.SelectedIndex = FillGradientMode2Index(this.m_geoStyle.FillGradientMode);
                    this.m_OffsetAngleControl.Value = Convert.ToInt32(this.m_geoStyle.FillGradientAngle);
                    this.m_XOffsetControl.Value = this.m_geoStyle.FillGradientOffsetRatioX;
                    this.m_YOffsetControl.Value = this.m_geoStyle.FillGradientOffsetRatioY;
                    //透明度标签和控件置为可见
                    label1.Visible = true;
                    m_labelOpaqueRate.Visible = true;
                    m_OpaqueRateControl.Visible = true;
                }
                else if (m_curStyleType == StyleType.Style3D)
                {
                    m_buttonForeColor.Color = m_geoStyle3D.FillForeColor;
                    m_buttonBackColor.Color = m_geoStyle3D.FillBackColor;
                    m_checkBoxBackOpaque.Checked = false;
                    m_checkBoxBackOpaque.Enabled = false;
                    m_buttonBackColor.Enabled = true;
                    //渐变模式
                    if (m_geoStyle3D.FillGradientMode == FillGradientMode.None ||
                        m_geoStyle3D.FillGradientMode == FillGradientMode.Conical)
                    {
                        this.m_gradientgroupBox.Enabled = this.m_checkBoxFillGradient.Checked = false;
                    }
                    else
                    {
                        this.m_gradientgroupBox.Enabled = this.m_checkBoxFillGradient.Checked = true;
                    }
                    this.m_comboBoxGradientMode.SelectedIndex = FillGradientMode2Index(this.m_geoStyle3D.FillGradientMode);
                    this.m_OffsetAngleControl.Value = Convert.ToInt32(m_geoStyle3D.FillGradientAngle);
                    this.m_XOffsetControl.Value = m_geoStyle3D.FillGradientOffsetRatioX;
                    this.m_YOffsetControl.Value = m_geoStyle3D.FillGradientOffsetRatioY;
                    //透明度标签和控件置为不可见
                    label1.Visible = false;
                    m_labelOpaqueRate.Visible = false;
                    m_OpaqueRateControl.Visible = false;
                }
                //更新线型图片
                CreateLineBitmap();
            }
            catch (Exception ex)
            {
                // The error is only displayed, so the controls may be left partly updated from the
                // new style.
                TraceMessage.Show(ex);
            }
        }
        //创建线型图片
        private void CreateLineBitmap()
        {
            // The previous preview is disposed before it is replaced, because this method creates
            // a new bitmap on every call and the button holds the only reference.
            if (m_buttonLineSet.Image != null)
            {
                m_buttonLineSet.Image.Dispose();
                m_buttonLineSet.Image = null;
            }
            // The bitmap is not disposed here: it is handed to the button as its Image and
            // released on the next call.
            Bitmap _bmp = new Bitmap(m_buttonLineSet.Width, m_buttonLineSet.Height);
            using (Graphics gp = Graphics.FromImage(_bmp))
            {
                Point2Ds ps = new Point2Ds();
                // The line runs from 1/7 to 6/7 of the width, one pixel above the vertical middle,
                // using integer division. At the designer size of 103×27 it goes from (14, 12) to
                // (88, 12).
                ps.Add(new Point2D(m_buttonLineSet.Width / 7, m_buttonLineSet.Height / 2 - 1));
                ps.Add(new Point2D(m_buttonLineSet.Width * 6 / 7, m_buttonLineSet.Height / 2 - 1));
                GeoLine geoLine = new GeoLine(ps);
                if (m_curStyleType == StyleType.Style)
                {
                    // In 2D mode the line is drawn with the edited style itself, so the preview
                    // reflects its line color, symbol and width.
                    geoLine.Style = m_geoStyle;
                }
                else if (m_curStyleType == StyleType.Style3D)
                {
                    if (geoLine.Style == null)
                    {
                        geoLine.Style = new GeoStyle();
                    }
                    // Only the line color, symbol ID and width are copied from the 3D style into a
                    // 2D GeoStyle, because GeoLine carries a GeoStyle.
                    geoLine.Style.LineColor = m_geoStyle3D.LineColor;
                    geoLine.Style.LineSymbolID = m_geoStyle3D.LineSymbolID;
                    geoLine.Style.LineWidth = m_geoStyle3D.LineWidth;
                }
                // Drawing uses m_resources, not ResourcesOwner, and fills with the button's own
                // background color.
                Toolkit.Draw(geoLine, m_resources, gp, m_buttonLineSet.BackColor);
                m_buttonLineSet.Image = _bmp;
            }
        }
        #region 窗口控件事件
        private void m_buttonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the handlers below, this one is skipped while a style is being loaded;
                // otherwise it writes to whichever style m_curStyleType selects and raises only
                // that type's event.
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        this.m_geoStyle.FillForeColor = m_buttonForeColor.Color;
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        m_geoStyle3D.FillForeColor = m_buttonForeColor.Color;
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Writes the background color to the current style. The button's enabled state is managed
        /// by UpdateControlValue and the back-opaque handler, not here.
        /// </summary>
        private void m_buttonBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        this.m_geoStyle.FillBackColor = m_buttonBackColor.Color;
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.FillBackColor = m_buttonBackColor.Color;
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_checkBoxBackOpaque_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    // Only the 2D style has FillBackOpaque; in 3D mode the box is disabled by
                    // UpdateControlValue. Checking the box sets FillBackOpaque to false and
                    // disables the background color button, matching the inversion used when
                    // loading.
                    if (m_curStyleType == StyleType.Style)
                    {
                        m_buttonBackColor.Enabled = !m_checkBoxBackOpaque.Checked;
                        m_geoStyle.FillBackOpaque = !m_checkBoxBackOpaque.Checked;
                        OnGeoStyleChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_OpaqueRateControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        // This is the inverse of the load conversion: a displayed 70 stores
                        // FillOpaqueRate 30.
                        this.m_geoStyle.FillOpaqueRate = 100 - this.m_OpaqueRateControl.Value;
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        // The 3D style has no opacity rate, so the value is turned into an alpha
                        // by ObjectsToolkit.GetAlphaFromOpaqueRate and applied to the foreground
                        // color, keeping its RGB.
                        int alpha = ObjectsToolkit.GetAlphaFromOpaqueRate(100 - this.m_OpaqueRateControl.Value);
                        this.m_geoStyle3D.FillForeColor = Color.FromArgb(alpha, m_geoStyle3D.FillForeColor);
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_checkBoxFillGradient_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs even during initialization, so the group box follows the check box for
                // both programmatic and user changes.
                this.m_gradientgroupBox.Enabled = this.m_checkBoxFillGradient.Checked;
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        if (!this.m_checkBoxFillGradient.Checked)
                        {
                            // Unchecking stores None. Checking again restores the mode from the
                            // combo's current selection, so the previous type choice survives a
                            // toggle.
                            this.m_geoStyle.FillGradientMode = FillGradientMode.None;
                        }
                        else
                        {
                            this.m_geoStyle.FillGradientMode = Index2FillGradientMode(this.m_comboBoxGradientMode.SelectedIndex);
                        }
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        if (!this.m_checkBoxFillGradient.Checked)
                        {
                            this.m_geoStyle3D.FillGradientMode = FillGradientMode.None;
                        }
                        else
                        {
                            this.m_geoStyle3D.FillGradientMode = Index2FillGradientMode(this.m_comboBoxGradientMode.SelectedIndex);
                        }
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The combo position is translated back through Index2FillGradientMode. A combo change
        /// therefore always writes one of Linear, Radial or Square, or None when nothing is
        /// selected.
        /// </summary>
        private void m_comboBoxGradientMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        this.m_geoStyle.FillGradientMode = Index2FillGradientMode(this.m_comboBoxGradientMode.SelectedIndex);
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.FillGradientMode = Index2FillGradientMode(this.m_comboBoxGradientMode.SelectedIndex);
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_OffsetAngleControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        // The integer angle from the control, 0..360, is stored as a double.
                        this.m_geoStyle.FillGradientAngle = Convert.ToDouble(this.m_OffsetAngleControl.Value);
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.FillGradientAngle = Convert.ToDouble(this.m_OffsetAngleControl.Value);
                        OnGeoStyle3DChanged();
                    }

                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_XOffsetControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        // The X offset is copied straight from the control in the -100..100 range
                        // set in InitializControls; the Y handler below mirrors this.
                        this.m_geoStyle.FillGradientOffsetRatioX = this.m_XOffsetControl.Value;
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.FillGradientOffsetRatioX = this.m_XOffsetControl.Value;
                        OnGeoStyle3DChanged();
                    }

                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_YOffsetControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitialize)
                {
                    if (m_curStyleType == StyleType.Style)
                    {
                        this.m_geoStyle.FillGradientOffsetRatioY = this.m_YOffsetControl.Value;
                        OnGeoStyleChanged();
                    }
                    else if (m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.FillGradientOffsetRatioY = this.m_YOffsetControl.Value;
                        OnGeoStyle3DChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_buttonLineSet_Click(object sender, EventArgs e)
        {
            SymbolDialogInternalForm form = null;
            try
            {
                // The dialog is configured for line symbols with ResourcesOwner, the foreground
                // button's alpha setting and a size scaled for high DPI.
                form = new SymbolDialogInternalForm();
                form.Resources = ResourcesOwner;
                form.SymbolType = SymbolType.Line;
                form.AlphaEnabled = AlphaEnabled;
                form.Size = ObjectsToolkit.GetHighDPISize(form.Size);
                if (m_curStyleType == StyleType.Style)
                {
                    //由于可能会取消修改风格，所以不要操作原来的GeoStyle
                    form.GeoStyle = m_geoStyle.Clone();
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning through the property on OK reloads every control from the
                        // returned style, switches nothing else, and raises GeoStyleChanged once.
                        GeoStyle = form.GeoStyle;
                    }
                }
                else if (m_curStyleType == StyleType.Style3D)
                {
                    //由于可能会取消修改风格，所以不要操作原来的GeoStyle
                    form.GeoStyle3D = m_geoStyle3D.Clone();
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning the returned 3D style through the property reloads the
                        // controls and raises GeoStyle3DChanged.
                        GeoStyle3D = form.GeoStyle3D;
                    }
                }
                //更新线型图片
                CreateLineBitmap();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // Disposal sits after the try/catch so the form is released even when an exception was
            // caught and shown.
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
        }
        #endregion
        #region 事件触发

        private void OnGeoStyleChanged()
        {
            // Raised only when there are subscribers. The arguments carry the same m_geoStyle
            // object the control keeps editing, not a snapshot.
            if (geoStyleChanged != null)
            {
                geoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
            }
        }

        private void OnGeoStyle3DChanged()
        {
            // Same pattern for the 3D event, passing the current m_geoStyle3D.
            if (geoStyle3DChanged != null)
            {
                geoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_geoStyle3D));
            }
        }

        #endregion

        #region 风格之间切换
        private int FillGradientMode2Index(FillGradientMode mode)
        {
            // Linear, Radial and Square map to 0, 1 and 2, matching the combo order. Every other
            // mode, including None and Conical, falls through to 0.
            int iRet = 0;
            switch (mode)
            {
                case FillGradientMode.Linear:
                    {
                        iRet = 0;
                        break;
                    }
                case FillGradientMode.Radial:
                    {
                        iRet = 1;
                        break;
                    }
                case FillGradientMode.Square:
                    {
                        iRet = 2;
                        break;
                    }
            }
            return iRet;
        }

        private FillGradientMode Index2FillGradientMode(int index)
        {
            // The inverse mapping of FillGradientMode2Index. An index of -1 (no combo selection),
            // or any value past 2, yields None.
            FillGradientMode tmp = FillGradientMode.None;
            switch (index)
            {
                case 0:
                    {
                        tmp = FillGradientMode.Linear;
                        break;
                    }
                case 1:
                    {
                        tmp = FillGradientMode.Radial;
                        break;
                    }
                case 2:
                    {
                        tmp = FillGradientMode.Square;
                        break;
                    }
                default:
                    tmp = FillGradientMode.None;
                    break;
            }
            return tmp;
        }

        #endregion
    }

}
