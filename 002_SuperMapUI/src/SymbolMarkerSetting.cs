/*
 * Edits the marker part of a GeoStyle through a WinForms panel. Assigning GeoStyle, or calling
 * RefreshPanel, finds the marker symbol, loads size, angle, colour and opacity into the controls,
 * and enables or disables them by symbol kind. Each user edit writes straight into the held
 * GeoStyle object and then raises GeoStyleChanged. Two flags gate the handlers: m_isInitialize
 * holds them back while a style loads, and m_bSendMessage stops the four size handlers from
 * re-entering each other while one updates its linked boxes. Symbol size and display size are kept
 * in step through the symbol's Compute methods, and m_rate keeps the width-to-height proportion
 * while the lock box is ticked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
namespace SuperMap.UI
{
    /// <summary>
    /// SymbolMarker面板类
    /// <para>
    /// 支持矢量点符号、矢量文字符号。角度设置对系统符号无效，颜色设置对光栅点符号无效。
    /// </para>
    /// </summary>
    internal class SymbolMarkerSetting : UserControl, ISymbolSetting
    {
        private Label m_labelDegree;
        private Label m_labelMarkerColor;
        private ColorButton m_buttonMarkerColor;
        private Label m_labelMarkerAngle;
        private Label m_labelMarkerWidth;
        private Label label6;
        private Label m_labelOpaqueRate;
        private Label label2;
        private Label m_labelMarkerHeight;
        private Label label1;
        private CheckBox m_checkBoxChangeWidthAndHeight;
        private GroupBox m_groupBoxMarkerSize;
        private DoubleUpDownControl m_markerHeightControl;
        private IntegerUpDownControl m_OpaqueRateControl;
        private DoubleUpDownControl m_markerAngleControl;
        private DoubleUpDownControl m_markerWidthControl;
        /// <summary>
        /// Shared tooltip that explains why the colour button or the opacity box is disabled; it is
        /// created on components, so the Dispose override releases it with that container.
        /// </summary>
        private ToolTip m_toolTipColorDisable;
        /// <summary>
        /// Label behind the colour button; its edge around the button raises the mouse events that
        /// show the disabled-colour tip.
        /// </summary>
        private Label m_labelColorBottom;
        /// <summary>
        /// Same role as m_labelColorBottom, for the opacity box and the no-opacity tip.
        /// </summary>
        private Label m_labelOpaqueBottom;
        private GroupBox m_groupBoxDisplaySize;
        private Label m_displayHeight;
        private Label m_displayWidth;
        private Label label3;
        private Label label4;
        private DoubleUpDownControl m_displayHeightControl;
        private DoubleUpDownControl m_displayWidthControl;
        private Label m_labelSymbolType;
        private TextBox m_textBoxSymbolType;
        /// <summary>
        /// The style being edited; handlers assign its properties directly, so the instance given
        /// to GeoStyle is changed in place.
        /// </summary>
        private GeoStyle m_geoStyle;
        /// <summary>
        /// 当风格发生改变时发生
        /// </summary>	
        public event GeoStyleChangedEventHandler GeoStyleChanged;
        /// <summary>
        /// 获取或者设置GeoStyle对象
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // A null value is ignored and the panel keeps showing the previous style.
                if (value != null)
                {
                    // While this is set, every size, angle, opacity, colour and lock handler
                    // returns without writing loaded values back into the style or raising
                    // GeoStyleChanged.
                    this.m_isInitialize = true;

                    m_geoStyle = value;
                    // InitialMarker must run before UpdateControlValue, because the display-size
                    // conversion there depends on the m_symbol and m_isSymbolMarker it sets.
                    InitialMarker(m_geoStyle);
                    UpdateControlValue();

                    this.m_isInitialize = false;
                }
            }
        }

        /// <summary>
        /// Supplies the marker library that InitialMarker searches when the style itself yields no
        /// symbol, so it should be set before such a style is assigned.
        /// </summary>
        private Resources m_resources;
        /// <summary>
        /// 获取或者设置SymbolMarker属性面板的资源对象。
        /// <para>通过它可以访问各种资源，如各种符号库</para>
        /// </summary>
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        /// <summary>
        /// Cleared by a size handler while it changes the other size boxes, so their handlers
        /// return at once instead of calling back into each other; UpdateControlValue clears it the
        /// same way.
        /// </summary>
        private bool m_bSendMessage = true;
        /// <summary>
        /// True when m_symbol is a plain marker whose Compute methods convert between symbol and
        /// display size; when false, both conversion methods return their input.
        /// </summary>
        private bool m_isSymbolMarker = true;
        /// <summary>
        /// Symbol resolved for the current style by InitialMarker; null means none was found, which
        /// the panel shows as a system symbol.
        /// </summary>
        private Symbol m_symbol;
        /// <summary>
        /// Width divided by height, applied while the lock box is ticked; for example 4 by 2 gives
        /// 2, so a new width of 6 sets the height to 3.
        /// </summary>
        private double m_rate = 1.0;
        /// <summary>
        /// Raised only for the duration of the GeoStyle setter.
        /// </summary>
        private bool m_isInitialize;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolMarkerSetting()
        {
            InitializeComponent();
            InitializeResources();
            m_isInitialize = false;
            // These bounds match the designer's MinValue and MaxValue: -1 to 500 for the four size
            // boxes, 0 to 360 for the angle and 0 to 100 for opacity.
            this.m_markerWidthControl.Initialize(-1.0, 500.0, 0);
            this.m_markerHeightControl.Initialize(-1.0, 500.0, 0);
            this.m_displayWidthControl.Initialize(-1.0, 500.0, 0);
            this.m_displayHeightControl.Initialize(-1.0, 500.0, 0);
            this.m_markerAngleControl.Initialize(0.0, 360.0, 0);
            this.m_OpaqueRateControl.Initialize(0, 100, 0);

            // Size, angle and opacity handlers are attached here; the colour button and lock box
            // handlers are attached in InitializeComponent.
            this.m_markerWidthControl.ValueChanged += new EventHandler(m_markerWidthControl_ValueChanged);
            this.m_markerHeightControl.ValueChanged += new EventHandler(m_markerHeightControl_ValueChanged);
            this.m_markerAngleControl.ValueChanged+=new EventHandler(m_markerAngleControl_ValueChanged);
            this.m_OpaqueRateControl.ValueChanged+=new EventHandler(m_OpaqueRateControl_ValueChanged);
            this.m_displayWidthControl.ValueChanged += new EventHandler(m_displayWidthControl_ValueChanged);
            this.m_displayHeightControl.ValueChanged += new EventHandler(m_displayHeightControl_ValueChanged);

            // Each bottom label is moved 5 px left and 2 px up and made 5 px wider and 2 px taller
            // than its control, so it frames that control.
            this.m_labelColorBottom.Location = new Point(this.m_buttonMarkerColor.Location.X - 5, this.m_buttonMarkerColor.Location.Y - 2);
            this.m_labelColorBottom.Size = new Size(this.m_buttonMarkerColor.Size.Width + 5, this.m_buttonMarkerColor.Size.Height + 2);
            this.m_labelOpaqueBottom.Location = new Point(this.m_OpaqueRateControl.Location.X - 5, this.m_OpaqueRateControl.Location.Y - 2);
            this.m_labelOpaqueBottom.Size = new Size(this.m_OpaqueRateControl.Size.Width + 5, this.m_OpaqueRateControl.Size.Height + 2);
        }

        /// <summary>
        /// 初始化相关的资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with localised strings; all four mm unit
            // labels use the same string.
            this.m_labelDegree.Text = StringResources.String_AngleUnit_Degree;
            this.m_labelMarkerColor.Text = StringResources.String_Label_SymbolColor;
            this.m_labelMarkerAngle.Text = StringResources.String_GeometryPropertyTextControl_LabelRotation;
            this.m_labelMarkerWidth.Text = StringResources.String_Label_MarkerWidth;
            this.label6.Text = StringResources.String_SymbolMarker_mm;
            this.m_labelOpaqueRate.Text = StringResources.String_Label_OpaqueRate;
            this.label2.Text = StringResources.String_Percent;
            this.m_labelMarkerHeight.Text = StringResources.String_Label_MarkerHeight;
            this.label1.Text = StringResources.String_SymbolMarker_mm;
            this.m_checkBoxChangeWidthAndHeight.Text = StringResources.String_CheckBox_ChangeMarkerWidthAndHeight;
            this.m_groupBoxMarkerSize.Text = StringResources.String_GroupBox_MarkerSize;
            this.m_groupBoxDisplaySize.Text = StringResources.String_DisplaySize;
            this.label3.Text = StringResources.String_SymbolMarker_mm;
            this.label4.Text = StringResources.String_SymbolMarker_mm;
            this.m_displayHeight.Text = StringResources.String_DisplayHeight;
            this.m_displayWidth.Text = StringResources.String_DisplayWidth;
            this.m_labelSymbolType.Text = StringResources.String_LabelSymbolType;
        }

        /// <summary>
        /// 更新控件数据。
        /// </summary>
        public void UpdateControlValue()
        {
            try
            {
                // The marker colour is kept in the style's LineColor, which the colour handler
                // also writes.
                this.m_buttonMarkerColor.Color = m_geoStyle.LineColor;                
                this.m_markerWidthControl.Value = m_geoStyle.MarkerSize.Width;
                // A negative height is replaced by the width and the squared size is written back
                // into the style, so 5 by -1 becomes 5 by 5.
                if (m_geoStyle.MarkerSize.Height < 0)
                {
                    m_geoStyle.MarkerSize = new Size2D(m_geoStyle.MarkerSize.Width, m_geoStyle.MarkerSize.Width); 
                    this.m_markerHeightControl.Value = m_geoStyle.MarkerSize.Width;
                }
                else
                {
                    this.m_markerHeightControl.Value = m_geoStyle.MarkerSize.Height;
                }
                // The angle goes through Convert.ToInt32, so a stored 12.6 degrees is shown as 13.
                this.m_markerAngleControl.Value = Convert.ToInt32(m_geoStyle.MarkerAngle);
                // The box shows transparency, 100 minus the opaque rate, so a rate of 80 shows as
                // 20.
                this.m_OpaqueRateControl.Value = 100 - m_geoStyle.FillOpaqueRate;
                // The box is ticked while m_isInitialize holds its handler back, so the proportion
                // it locks is taken here from the loaded size; a 0 or -1 size locks one to one.
                this.m_checkBoxChangeWidthAndHeight.Checked = true;
                m_rate = m_markerWidthControl.Value > 0 && m_markerHeightControl.Value > 0 ? m_markerWidthControl.Value / m_markerHeightControl.Value : 1;
                // With the flag cleared, the display boxes' handlers do not convert these values
                // back into symbol sizes.
                m_bSendMessage = false;
                this.m_displayWidthControl.Value = GetMarkerDisplayValue(m_markerWidthControl.Value, true);
                this.m_displayHeightControl.Value = GetMarkerDisplayValue(m_markerHeightControl.Value, false);
                m_bSendMessage = true;
            }
            catch (Exception ex)
            {
                // Any failure is reported through TraceMessage.Show and the remaining assignments
                // in the try block are skipped.
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// True enables the angle and lock boxes; false disables both and sets the angle box to 0.
        /// </summary>
        private void DisableControlsForSystemSymbol(bool enable)
        {
            m_markerAngleControl.Enabled = enable;
            m_checkBoxChangeWidthAndHeight.Enabled = enable;
            if (!enable)
            {
                m_markerAngleControl.Value = 0;
            }
        }

        /// <summary>
        /// 根据GeoStyle设置Marker初始状态
        /// </summary>
        /// <param name="geoStyle">GeoStyle</param>
        private void InitialMarker(GeoStyle geoStyle)
        {
            try
            {
                // Each load starts by enabling both controls again, so a previous style without a
                // symbol does not leave them disabled.
                DisableControlsForSystemSymbol(true);
                // The symbol comes from the style through ObjectsToolkit and, failing that, from
                // the Resources marker library by MarkerSymbolID; if m_resources is null at that
                // point, the exception is caught and shown.
                m_symbol = ObjectsToolkit.GetSymbolInStyle(geoStyle, SymbolType.Marker);
                if (m_symbol == null)
                {
                    m_symbol = m_resources.MarkerLibrary.FindSymbol(geoStyle.MarkerSymbolID);
                }
                if (m_symbol != null)
                {
                    // Plain markers keep display-size editing; 3D markers disable it, blank the
                    // display height text and clear m_isSymbolMarker so no display conversion is
                    // attempted.
                    if (m_symbol.Type == SymbolType.Marker)
                    {
                        m_displayHeightControl.Enabled = true;
                        m_displayWidthControl.Enabled = true;
                        m_isSymbolMarker = true;
                    }
                    else if (m_symbol.Type == SymbolType.Marker3D)
                    {
                        m_displayHeightControl.Enabled = false;
                        m_displayWidthControl.Enabled = false;
                        m_displayHeightControl.ValueUpDown.Text = String.Empty;
                        m_isSymbolMarker = false;
                    }
                }
                else
                {
                    // No symbol was found, so angle and lock are turned off; InitialMarker runs
                    // inside the GeoStyle setter, where the angle handler is held back.
                    DisableControlsForSystemSymbol(false);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 根据传入的GeoStyle设置SymbolMarker面板
        /// </summary>
        /// <param name="geoStyle">GeoStyle</param>
        public void RefreshPanel(GeoStyle geoStyle)
        {
            // Loading through the setter runs InitialMarker and UpdateControlValue first, so
            // m_symbol and m_isSymbolMarker below describe this style.
            this.GeoStyle = geoStyle;
            SymbolMarkerType symbolMarkerType = SymbolMarkerType.Null;
            // A plain marker is classified by ObjectsToolkit, a 3D marker is treated as Raster,
            // and anything else stays Null.
            if (m_isSymbolMarker)
            {
                symbolMarkerType = ObjectsToolkit.GetSymbolMarkerType((SymbolMarker)this.m_symbol);
            }
            else
            {
                if (this.m_symbol != null && this.m_symbol is SymbolMarker3D)
                {
                    symbolMarkerType = SymbolMarkerType.Raster;
                }
            }
            switch (symbolMarkerType)
            {
                case SymbolMarkerType.Vector:
                case SymbolMarkerType.Text:
                    // A MarkerSymbolID below 1 turns angle and lock off again. This call and the
                    // opacity reset below run after m_isInitialize is cleared, so their handlers
                    // are not held back.
                    if (geoStyle.MarkerSymbolID < 1)
                    {
                        DisableControlsForSystemSymbol(false);
                    }
                    
                    // Vector and text markers take a colour but not opacity, whose box is disabled
                    // and set to 0.
                    this.m_buttonMarkerColor.Enabled = true;
                    this.m_OpaqueRateControl.Enabled = false;
                    this.m_OpaqueRateControl.Value = 0;
                    m_isSymbolMarker = true;
                    break;
                // Raster markers, 3D included, take opacity but not colour.
                case SymbolMarkerType.Raster:
                    this.m_buttonMarkerColor.Enabled = false;
                    this.m_OpaqueRateControl.Enabled = true;
                    m_isSymbolMarker = false;
                    break;
                // With no classified symbol, or a Mix, neither colour nor opacity is offered.
                case SymbolMarkerType.Null:
                case SymbolMarkerType.Mix:
                    this.m_buttonMarkerColor.Enabled = false;
                    this.m_OpaqueRateControl.Enabled = false;
                    m_isSymbolMarker = false;
                    break;
                default:
                    break;
            }
            // The read-only type box shows the 3D caption, the caption for the classified type, or
            // the system-symbol caption when no symbol was found.
            if (this.m_symbol != null)
            {
                if (this.m_symbol is SymbolMarker3D)
                {
                    this.m_textBoxSymbolType.Text = StringResources.String_SymbolMarkerType_3D;
                }
                else
                {
                    this.m_textBoxSymbolType.Text = ObjectsToolkit.GetSymbolMarkerTypeCaption(symbolMarkerType);
                } 
            }
            else
            {
                this.m_textBoxSymbolType.Text = StringResources.String_SymbolMarkerType_System;
            }            
        }

        /// <summary>
        /// 获取标注面板所支持的符号类型
        /// </summary>
        public SymbolType Type
        {
            get
            {
                return SymbolType.Marker;
            }
        }

        /// <summary>
        /// 根据传入的GeoStyle3D设置SymbolMarker面板
        /// </summary>
        /// <param name="geoStyle3D">GeoStyle3D</param>
        public void RefreshPanel(GeoStyle3D geoStyle3D)
        {
        }        

        /// <summary>
        /// 符号宽度输入框数值改变时进行的处理。
        /// </summary>
        /// <param name="sender">object类型</param>
        /// <param name="e">EventArgs类型</param>
        private void m_markerWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on user edits: it is skipped while a style loads and while another
                // size handler is updating this box.
                if (this.m_isInitialize != true && m_bSendMessage)
                {
                    // The flag is cleared before the linked boxes change so that their handlers
                    // return early, and it is set again before the event so that later edits are
                    // handled.
                    m_bSendMessage = false;
                    if (m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        // With the lock on, height follows width through m_rate: a rate of 2 and a
                        // width of 6 give a height of 3, and its display value is then recomputed.
                        m_markerHeightControl.Value = m_markerWidthControl.Value / m_rate;
                        m_displayHeightControl.Value = GetMarkerDisplayValue(m_markerHeightControl.Value, false);
                    }
                    m_displayWidthControl.Value = GetMarkerDisplayValue(m_markerWidthControl.Value, true);
                    m_bSendMessage = true;
                    // The style receives both boxes' current values, so width and height stay
                    // paired even when only one of them changed.
                    m_geoStyle.MarkerSize = new Size2D(this.m_markerWidthControl.Value, this.m_markerHeightControl.Value);
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 符号高度输入框数值改变时进行的处理。
        /// </summary>
        /// <param name="sender">object类型</param>
        /// <param name="e">EventArgs类型</param>
        private void m_markerHeightControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isInitialize != true && m_bSendMessage)
                {
                    m_bSendMessage = false;
                    if (m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        // Mirror of the width handler: width is height times m_rate, so a rate of
                        // 2 and a height of 3 give a width of 6.
                        m_markerWidthControl.Value = m_markerHeightControl.Value * m_rate;
                        m_displayWidthControl.Value = GetMarkerDisplayValue(m_markerWidthControl.Value, true);
                    }
                    m_displayHeightControl.Value = GetMarkerDisplayValue(m_markerHeightControl.Value, false);
                    m_bSendMessage = true;
                    m_geoStyle.MarkerSize = new Size2D(this.m_markerWidthControl.Value, this.m_markerHeightControl.Value);
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Converts a symbol size to a display size: the value is multiplied by 10, truncated to an
        /// int, passed to ComputeDisplayWidth or ComputeDisplayHeight, and the result is divided by
        /// 10. For example, 2.35 becomes 23, and a returned 30 shows as 3.0. A value of -1, or any
        /// value without a plain marker symbol, is returned unchanged.
        /// </summary>
        private double GetMarkerDisplayValue(double symbolValue, bool isWidthValue)
        {
            double result = symbolValue;
            if (symbolValue == -1)
            {
                result = -1;
            }
            else if (m_symbol != null && m_isSymbolMarker)
            {
                if (isWidthValue)
                {
                    result = ((SymbolMarker)m_symbol).ComputeDisplayWidth((int)(symbolValue * 10));
                }
                else
                {
                    result = ((SymbolMarker)m_symbol).ComputeDisplayHeight((int)(symbolValue * 10));
                } 
                result/=10;
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetMarkerDisplayValue, using ComputeSymbolWidth or ComputeSymbolHeight with
        /// the same multiply by 10, truncate and divide by 10 steps; -1, a missing symbol or a
        /// non-plain symbol passes the value through.
        /// </summary>
        private double GetMarkerSymbolValue(double displayValue, bool isWidthValue)
        {
            double result = displayValue;
            if (displayValue == -1)
            {
                result = -1;
            }
            else if (m_symbol != null && m_isSymbolMarker)
            {
                if (isWidthValue)
                {
                    result = ((SymbolMarker)m_symbol).ComputeSymbolWidth((int)(displayValue * 10));
                }
                else
                {
                    result = ((SymbolMarker)m_symbol).ComputeSymbolHeight((int)(displayValue * 10));
                } 
                result/=10;
            }
            return result;
        }

        private void m_displayWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isInitialize != true && m_bSendMessage)
                {
                    m_bSendMessage = false;
                    // The typed display width becomes a symbol width first; with the lock on,
                    // height and display height then follow from that width.
                    m_markerWidthControl.Value = GetMarkerSymbolValue(m_displayWidthControl.Value, true);
                    if (m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        m_markerHeightControl.Value =  m_markerWidthControl.Value / m_rate;
                        m_displayHeightControl.Value = GetMarkerDisplayValue(m_markerHeightControl.Value, false);
                    }
                    m_bSendMessage = true;
                    m_geoStyle.MarkerSize = new Size2D(this.m_markerWidthControl.Value, this.m_markerHeightControl.Value);
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 激发GeoStyle改变事件
        /// </summary>
        private void OnGeoStyleChanged()
        {
            // Raised only when a handler is attached; subscribers receive m_geoStyle through
            // GeoStyleChangedEventArgs.
            if (GeoStyleChanged != null)
            {
                GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
            }
        }

        private void m_displayHeightControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isInitialize != true && m_bSendMessage)
                {
                    m_bSendMessage = false;
                    // Height version of the display handler: display height becomes symbol height,
                    // then with the lock on the width is height times m_rate and the display width
                    // is recomputed.
                    m_markerHeightControl.Value = GetMarkerSymbolValue(m_displayHeightControl.Value,false);
                    if (m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        m_markerWidthControl.Value = m_markerHeightControl.Value * m_rate;
                        m_displayWidthControl.Value = GetMarkerDisplayValue(m_markerWidthControl.Value, true);
                    }
                    m_bSendMessage = true;
                    m_geoStyle.MarkerSize = new Size2D(this.m_markerWidthControl.Value, this.m_markerHeightControl.Value);
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_markerAngleControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Angle and opacity handlers check only m_isInitialize, because they update no
                // other box.
                if (this.m_isInitialize != true)
                {
                    this.m_geoStyle.MarkerAngle = Convert.ToDouble(this.m_markerAngleControl.Value);
                    this.OnGeoStyleChanged();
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
                if (this.m_isInitialize != true)
                {
                    // The box holds transparency, so its value is stored back as 100 minus it; 30
                    // becomes an opaque rate of 70.
                    this.m_geoStyle.FillOpaqueRate = 100 - this.m_OpaqueRateControl.Value;
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 获取或设置颜色按钮是否可设置Alpha值
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                // Reports false whenever the colour button field is null.
                return m_buttonMarkerColor != null && m_buttonMarkerColor.AlphaEnabled;
            }
            set
            {
                if (m_buttonMarkerColor != null)
                {
                    m_buttonMarkerColor.AlphaEnabled = value;
                }
            }
        }

        /// <summary>
        /// 颜色按钮颜色改变时
        /// </summary>
        /// <param name="sender">object类型</param>
        /// <param name="e">EventArgs类型</param>
        private void m_buttonMarkerColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isInitialize != true)
                {
                    // The picked colour goes into LineColor, the same field UpdateControlValue
                    // reads the marker colour from.
                    m_geoStyle.LineColor = m_buttonMarkerColor.Color;
                    this.OnGeoStyleChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_checkBoxChangeWidthAndHeight_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user tick recomputes m_rate; unticking keeps the old rate, which the size
                // handlers do not use while the box is clear.
                if (this.m_isInitialize != true)
                {
                    if (m_checkBoxChangeWidthAndHeight.Checked == true)
                    {
                        // A 0 in either box cannot give a proportion, so both boxes become 0 with
                        // rate 1; a -1 in either makes both -1. Otherwise the rate is width over
                        // height, so 4 by 2 gives 2. The rate is set before the boxes change, so
                        // any size handler that runs meanwhile already uses it.
                        if (m_markerHeightControl.Value == 0 || m_markerWidthControl.Value == 0)
                        {
                            m_rate = 1;
                            m_markerHeightControl.Value = 0;
                            m_markerWidthControl.Value = 0;
                        }
                        else if (m_markerHeightControl.Value == -1 || m_markerWidthControl.Value == -1)
                        {
                            m_rate = 1;
                            m_markerHeightControl.Value = -1;
                            m_markerWidthControl.Value = -1;
                        }
                        else
                        {
                            m_rate = m_markerWidthControl.Value / m_markerHeightControl.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_labelOpaqueBottom_MouseEnter(object sender, EventArgs e)
        {
            // The no-opacity tip is shown only while the opacity box is disabled.
            if (!m_OpaqueRateControl.Enabled)
            {
                //鼠标在显示出来时会有一个偏移，计算一下偏移的数值。
                int offX = this.Cursor.Size.Width;
                int offY = this.Cursor.Size.Height;
                m_toolTipColorDisable.Show(StringResources.String_Label_ColorSettingTipNoOpaqueRate, m_OpaqueRateControl, offX, offY);
            }
        }

        private void m_labelOpaqueBottom_MouseLeave(object sender, EventArgs e)
        {
            // Hidden on leave whether or not it was shown.
            m_toolTipColorDisable.Hide(m_OpaqueRateControl);
        }

        private void m_labelColorBottom_MouseEnter(object sender, EventArgs e)
        {
            // The colour tip is shown only while the colour button is disabled.
            if (!m_buttonMarkerColor.Enabled)
            {
                //鼠标在显示出来时会有一个偏移，计算一下偏移的数值。
                int offX = this.Cursor.Size.Width;
                int offY = this.Cursor.Size.Height;
                m_toolTipColorDisable.Show(StringResources.String_Label_ColorSettingTip, m_buttonMarkerColor, offX, offY);
            }
        }

        private void m_labelColorBottom_MouseLeave(object sender, EventArgs e)
        {
            m_toolTipColorDisable.Hide(m_buttonMarkerColor);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it also releases the tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // When disposing, the colour button is released here directly, and the field is set
            // to null so AlphaEnabled still works after disposal.
            if (disposing && m_buttonMarkerColor != null)
            {
                m_buttonMarkerColor.Dispose();
                m_buttonMarkerColor = null;
            }
            base.Dispose(disposing);

        }        

        #region 控件代码
        private IContainer components;

        /// <summary>
        /// Designer layout: creates the labels, up-down boxes, colour button and read-only type
        /// box, fills the display-size and marker-size group boxes, attaches the colour and lock
        /// handlers, and adds the two bottom labels last among the panel's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelDegree = new System.Windows.Forms.Label();
            this.m_labelMarkerColor = new System.Windows.Forms.Label();
            this.m_labelMarkerAngle = new System.Windows.Forms.Label();
            this.m_labelMarkerWidth = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_labelOpaqueRate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_labelMarkerHeight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_checkBoxChangeWidthAndHeight = new System.Windows.Forms.CheckBox();
            this.m_groupBoxMarkerSize = new System.Windows.Forms.GroupBox();
            this.m_markerHeightControl = new DoubleUpDownControl();
            this.m_markerWidthControl = new DoubleUpDownControl();
            this.m_toolTipColorDisable = new System.Windows.Forms.ToolTip(this.components);
            this.m_labelColorBottom = new System.Windows.Forms.Label();
            this.m_labelOpaqueBottom = new System.Windows.Forms.Label();
            this.m_groupBoxDisplaySize = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_displayHeightControl = new DoubleUpDownControl();
            this.m_displayWidthControl = new DoubleUpDownControl();
            this.m_displayHeight = new System.Windows.Forms.Label();
            this.m_displayWidth = new System.Windows.Forms.Label();
            this.m_OpaqueRateControl = new IntegerUpDownControl();
            this.m_markerAngleControl = new DoubleUpDownControl();
            this.m_buttonMarkerColor = new SuperMap.UI.ColorButton();
            this.m_labelSymbolType = new System.Windows.Forms.Label();
            this.m_textBoxSymbolType = new System.Windows.Forms.TextBox();
            this.m_groupBoxMarkerSize.SuspendLayout();
            this.m_groupBoxDisplaySize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDegree
            // 
            this.m_labelDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelDegree.AutoSize = true;
            this.m_labelDegree.Location = new System.Drawing.Point(188, 213);
            this.m_labelDegree.Name = "m_labelDegree";
            this.m_labelDegree.Size = new System.Drawing.Size(41, 12);
            this.m_labelDegree.TabIndex = 8;
            this.m_labelDegree.Text = "Degree";
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(8, 190);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 3;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_labelMarkerAngle
            // 
            this.m_labelMarkerAngle.AutoSize = true;
            this.m_labelMarkerAngle.Location = new System.Drawing.Point(8, 213);
            this.m_labelMarkerAngle.Name = "m_labelMarkerAngle";
            this.m_labelMarkerAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerAngle.TabIndex = 6;
            this.m_labelMarkerAngle.Text = "MarkerAngle:";
            // 
            // m_labelMarkerWidth
            // 
            this.m_labelMarkerWidth.AutoSize = true;
            this.m_labelMarkerWidth.Location = new System.Drawing.Point(6, 17);
            this.m_labelMarkerWidth.Name = "m_labelMarkerWidth";
            this.m_labelMarkerWidth.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerWidth.TabIndex = 0;
            this.m_labelMarkerWidth.Text = "MarkerWidth:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(196, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "mm";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(8, 238);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 9;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(189, 238);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "%";
            // 
            // m_labelMarkerHeight
            // 
            this.m_labelMarkerHeight.AutoSize = true;
            this.m_labelMarkerHeight.Location = new System.Drawing.Point(6, 40);
            this.m_labelMarkerHeight.Name = "m_labelMarkerHeight";
            this.m_labelMarkerHeight.Size = new System.Drawing.Size(83, 12);
            this.m_labelMarkerHeight.TabIndex = 3;
            this.m_labelMarkerHeight.Text = "MarkerHeight:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "mm";
            // 
            // m_checkBoxChangeWidthAndHeight
            // 
            this.m_checkBoxChangeWidthAndHeight.AutoSize = true;
            this.m_checkBoxChangeWidthAndHeight.Location = new System.Drawing.Point(10, 163);
            this.m_checkBoxChangeWidthAndHeight.Name = "m_checkBoxChangeWidthAndHeight";
            this.m_checkBoxChangeWidthAndHeight.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxChangeWidthAndHeight.TabIndex = 2;
            this.m_checkBoxChangeWidthAndHeight.Text = "LockWidthHeight";
            this.m_checkBoxChangeWidthAndHeight.UseVisualStyleBackColor = true;
            this.m_checkBoxChangeWidthAndHeight.CheckedChanged += new System.EventHandler(this.m_checkBoxChangeWidthAndHeight_CheckedChanged);
            // 
            // m_groupBoxMarkerSize
            // 
            this.m_groupBoxMarkerSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_groupBoxMarkerSize.Controls.Add(this.label1);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_markerHeightControl);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelMarkerHeight);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_markerWidthControl);
            this.m_groupBoxMarkerSize.Controls.Add(this.label6);
            this.m_groupBoxMarkerSize.Controls.Add(this.m_labelMarkerWidth);
            this.m_groupBoxMarkerSize.Location = new System.Drawing.Point(2, 95);
            this.m_groupBoxMarkerSize.Name = "m_groupBoxMarkerSize";
            this.m_groupBoxMarkerSize.Size = new System.Drawing.Size(220, 66);
            this.m_groupBoxMarkerSize.TabIndex = 1;
            this.m_groupBoxMarkerSize.TabStop = false;
            this.m_groupBoxMarkerSize.Text = "MarkerSize";
            // 
            // m_markerHeightControl
            // 
            this.m_markerHeightControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_markerHeightControl.Digits = 1;
            this.m_markerHeightControl.Increment = 1;
            this.m_markerHeightControl.Location = new System.Drawing.Point(103, 40);
            this.m_markerHeightControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerHeightControl.MaxValue = 500;
            this.m_markerHeightControl.MinValue = -1;
            this.m_markerHeightControl.Name = "m_markerHeightControl";
            this.m_markerHeightControl.Size = new System.Drawing.Size(84, 18);
            this.m_markerHeightControl.TabIndex = 4;
            this.m_markerHeightControl.Value = 0.1;
            // 
            // m_markerWidthControl
            // 
            this.m_markerWidthControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_markerWidthControl.Digits = 1;
            this.m_markerWidthControl.Increment = 1;
            this.m_markerWidthControl.Location = new System.Drawing.Point(103, 16);
            this.m_markerWidthControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerWidthControl.MaxValue = 500;
            this.m_markerWidthControl.MinValue = -1;
            this.m_markerWidthControl.Name = "m_markerWidthControl";
            this.m_markerWidthControl.Size = new System.Drawing.Size(84, 17);
            this.m_markerWidthControl.TabIndex = 1;
            this.m_markerWidthControl.Value = 0.1;
            // 
            // m_labelColorBottom
            // 
            this.m_labelColorBottom.Location = new System.Drawing.Point(102, 184);
            this.m_labelColorBottom.Name = "m_labelColorBottom";
            this.m_labelColorBottom.Size = new System.Drawing.Size(87, 22);
            this.m_labelColorBottom.TabIndex = 5;
            this.m_labelColorBottom.MouseEnter += new System.EventHandler(this.m_labelColorBottom_MouseEnter);
            this.m_labelColorBottom.MouseLeave += new System.EventHandler(this.m_labelColorBottom_MouseLeave);
            // 
            // m_labelOpaqueBottom
            // 
            this.m_labelOpaqueBottom.Location = new System.Drawing.Point(98, 211);
            this.m_labelOpaqueBottom.Name = "m_labelOpaqueBottom";
            this.m_labelOpaqueBottom.Size = new System.Drawing.Size(86, 18);
            this.m_labelOpaqueBottom.TabIndex = 13;
            this.m_labelOpaqueBottom.MouseEnter += new System.EventHandler(this.m_labelOpaqueBottom_MouseEnter);
            this.m_labelOpaqueBottom.MouseLeave += new System.EventHandler(this.m_labelOpaqueBottom_MouseLeave);
            // 
            // m_groupBoxDisplaySize
            // 
            this.m_groupBoxDisplaySize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_groupBoxDisplaySize.Controls.Add(this.label3);
            this.m_groupBoxDisplaySize.Controls.Add(this.label4);
            this.m_groupBoxDisplaySize.Controls.Add(this.m_displayHeightControl);
            this.m_groupBoxDisplaySize.Controls.Add(this.m_displayWidthControl);
            this.m_groupBoxDisplaySize.Controls.Add(this.m_displayHeight);
            this.m_groupBoxDisplaySize.Controls.Add(this.m_displayWidth);
            this.m_groupBoxDisplaySize.Location = new System.Drawing.Point(2, 26);
            this.m_groupBoxDisplaySize.Name = "m_groupBoxDisplaySize";
            this.m_groupBoxDisplaySize.Size = new System.Drawing.Size(220, 65);
            this.m_groupBoxDisplaySize.TabIndex = 0;
            this.m_groupBoxDisplaySize.TabStop = false;
            this.m_groupBoxDisplaySize.Text = "DisplaySize";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(196, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "mm";
            // 
            // m_displayHeightControl
            // 
            this.m_displayHeightControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_displayHeightControl.Digits = 1;
            this.m_displayHeightControl.Increment = 1;
            this.m_displayHeightControl.Location = new System.Drawing.Point(103, 42);
            this.m_displayHeightControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_displayHeightControl.MaxValue = 500;
            this.m_displayHeightControl.MinValue = -1;
            this.m_displayHeightControl.Name = "m_displayHeightControl";
            this.m_displayHeightControl.Size = new System.Drawing.Size(84, 18);
            this.m_displayHeightControl.TabIndex = 4;
            this.m_displayHeightControl.Value = 0.1;
            // 
            // m_displayWidthControl
            // 
            this.m_displayWidthControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_displayWidthControl.Digits = 1;
            this.m_displayWidthControl.Increment = 1;
            this.m_displayWidthControl.Location = new System.Drawing.Point(103, 19);
            this.m_displayWidthControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_displayWidthControl.MaxValue = 500;
            this.m_displayWidthControl.MinValue = -1;
            this.m_displayWidthControl.Name = "m_displayWidthControl";
            this.m_displayWidthControl.Size = new System.Drawing.Size(84, 17);
            this.m_displayWidthControl.TabIndex = 1;
            this.m_displayWidthControl.Value = 0.1;
            // 
            // m_displayHeight
            // 
            this.m_displayHeight.AutoSize = true;
            this.m_displayHeight.Location = new System.Drawing.Point(6, 44);
            this.m_displayHeight.Name = "m_displayHeight";
            this.m_displayHeight.Size = new System.Drawing.Size(89, 12);
            this.m_displayHeight.TabIndex = 3;
            this.m_displayHeight.Text = "DisplayHeight:";
            // 
            // m_displayWidth
            // 
            this.m_displayWidth.AutoSize = true;
            this.m_displayWidth.Location = new System.Drawing.Point(6, 20);
            this.m_displayWidth.Name = "m_displayWidth";
            this.m_displayWidth.Size = new System.Drawing.Size(83, 12);
            this.m_displayWidth.TabIndex = 0;
            this.m_displayWidth.Text = "DisplayWidth:";
            // 
            // m_OpaqueRateControl
            // 
            this.m_OpaqueRateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OpaqueRateControl.Increment = 0;
            this.m_OpaqueRateControl.Location = new System.Drawing.Point(105, 235);
            this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OpaqueRateControl.MaxValue = 100;
            this.m_OpaqueRateControl.MinValue = 0;
            this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
            this.m_OpaqueRateControl.Size = new System.Drawing.Size(81, 18);
            this.m_OpaqueRateControl.TabIndex = 10;
            this.m_OpaqueRateControl.Value = 0;
            // 
            // m_markerAngleControl
            // 
            this.m_markerAngleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_markerAngleControl.Digits = 1;
            this.m_markerAngleControl.Increment = 1;
            this.m_markerAngleControl.Location = new System.Drawing.Point(105, 210);
            this.m_markerAngleControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerAngleControl.MaxValue = 360;
            this.m_markerAngleControl.MinValue = 0;
            this.m_markerAngleControl.Name = "m_markerAngleControl";
            this.m_markerAngleControl.Size = new System.Drawing.Size(81, 18);
            this.m_markerAngleControl.TabIndex = 7;
            this.m_markerAngleControl.Value = 0;
            // 
            // m_buttonMarkerColor
            // 
            this.m_buttonMarkerColor.AlphaEnabled = false;
            this.m_buttonMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMarkerColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonMarkerColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonMarkerColor.Location = new System.Drawing.Point(104, 185);
            this.m_buttonMarkerColor.Name = "m_buttonMarkerColor";
            this.m_buttonMarkerColor.ShowOtherColor = false;
            this.m_buttonMarkerColor.Size = new System.Drawing.Size(83, 20);
            this.m_buttonMarkerColor.TabIndex = 4;
            this.m_buttonMarkerColor.UseVisualStyleBackColor = true;
            this.m_buttonMarkerColor.ColorChanged += new System.EventHandler(this.m_buttonMarkerColor_ColorChanged);
            // 
            // m_labelSymbolType
            // 
            this.m_labelSymbolType.AutoSize = true;
            this.m_labelSymbolType.Location = new System.Drawing.Point(3, 4);
            this.m_labelSymbolType.Name = "m_labelSymbolType";
            this.m_labelSymbolType.Size = new System.Drawing.Size(71, 12);
            this.m_labelSymbolType.TabIndex = 14;
            this.m_labelSymbolType.Text = "SymbolType:";
            // 
            // m_textBoxSymbolType
            // 
            this.m_textBoxSymbolType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxSymbolType.Location = new System.Drawing.Point(105, 1);
            this.m_textBoxSymbolType.Name = "m_textBoxSymbolType";
            this.m_textBoxSymbolType.ReadOnly = true;
            this.m_textBoxSymbolType.Size = new System.Drawing.Size(110, 21);
            this.m_textBoxSymbolType.TabIndex = 15;
            // 
            // SymbolMarkerSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxSymbolType);
            this.Controls.Add(this.m_labelSymbolType);
            this.Controls.Add(this.m_checkBoxChangeWidthAndHeight);
            this.Controls.Add(this.m_groupBoxDisplaySize);
            this.Controls.Add(this.m_groupBoxMarkerSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_OpaqueRateControl);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_markerAngleControl);
            this.Controls.Add(this.m_labelDegree);
            this.Controls.Add(this.m_labelMarkerColor);
            this.Controls.Add(this.m_buttonMarkerColor);
            this.Controls.Add(this.m_labelMarkerAngle);
            this.Controls.Add(this.m_labelColorBottom);
            this.Controls.Add(this.m_labelOpaqueBottom);
            this.Name = "SymbolMarkerSetting";
            this.Size = new System.Drawing.Size(223, 266);
            this.m_groupBoxMarkerSize.ResumeLayout(false);
            this.m_groupBoxMarkerSize.PerformLayout();
            this.m_groupBoxDisplaySize.ResumeLayout(false);
            this.m_groupBoxDisplaySize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
