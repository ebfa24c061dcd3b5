/*
 * Edits the line color and line width of either a 2D GeoStyle or a GeoStyle3D, whichever was
 * assigned last, and reports each edit through GeoStyleChanged or GeoStyle3DChanged. Assigning a
 * style, through its property or RefreshPanel, does three things while a flag keeps the change
 * handlers quiet: it records which kind is active, sets up the width spinner and unit label (for
 * 3D styles, by the line symbol found in Resources), and copies the style's values into the
 * controls. After that, the spinner and color button handlers write user changes straight into the
 * active style object and raise the matching event. Resources should be set before a 3D style is
 * assigned, because the symbol lookup happens during assignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号线类型的设置控件
    /// </summary>
    internal class SymbolLineSetting : UserControl, ISymbolSetting
    {
        #region 内部成员变量定义
        /// <summary>
        /// Backing delegate for GeoStyleChanged; it is null when no handler is attached, which
        /// OnGeoStyleChanged checks before invoking it.
        /// </summary>
        private GeoStyleChangedEventHandler ev = null;
        private GeoStyle3DChangedEventHandler ew = null;
        /// <summary>
        /// The 2D style being edited; the handlers change this same object in place rather than
        /// building a new one.
        /// </summary>
        private GeoStyle m_geoStyle = null;
        private GeoStyle3D m_geoStyle3D = null;
        private Resources m_resources;
        /// <summary>
        /// True while controls are being filled from a style, so the change handlers ignore the
        /// events that filling causes. It starts true and first turns false at the end of a
        /// GeoStyle or GeoStyle3D assignment, so user edits made before any style is assigned are
        /// written nowhere.
        /// </summary>
        private bool m_isInitialize;
        /// <summary>
        /// Selects which of m_geoStyle and m_geoStyle3D the handlers and UpdateControlValue use;
        /// only the most recently assigned kind is active.
        /// </summary>
        private StyleType m_curStyleType;
        /// <summary>
        /// Symbol type the width spinner was last set up for, so InitializeControls reconfigures
        /// only when it changes. Marker is a value no 3D branch sets up, so the next 3D assignment
        /// always reconfigures.
        /// </summary>
        private SymbolType m_preSymbolType;
        #endregion 

        #region 构造函数
        /// <summary>
        /// 符号线类型的设置控件构造函数
        /// </summary>
        public SymbolLineSetting()
        {
            InitializeComponent();
            this.ProcessUIString();

            // Keeps both handlers inert until a style is assigned; otherwise they would
            // dereference a null style.
            this.m_isInitialize = true;
            this.m_curStyleType = StyleType.Style;
            this.m_lineWidthControl.Initialize(0.1, 20, 0.1);

            this.m_resources = null;
            this.m_preSymbolType = SymbolType.Marker;

            // The width spinner is wired here and the color button in InitializeComponent; both
            // handlers check m_isInitialize before writing.
            this.m_lineWidthControl.ValueChanged += new EventHandler(m_lineWidthControl_ValueChanged);
        }
        #endregion

        #region 对外属性
        /// <summary>
        /// 几何风格改变后触发的事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged
        {
            add
            {
                GeoStyleChangedEventHandler handler;
                GeoStyleChangedEventHandler comparand;
                // Lock-free add: combine with the delegate read, and store the result only if the
                // field still holds that value. If another thread changed it in between,
                // CompareExchange returns the newer value and the loop retries with it.
                handler = this.ev;
                do
                {
                    comparand = handler;
                    GeoStyleChangedEventHandler handler3 = (GeoStyleChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<GeoStyleChangedEventHandler>(ref this.ev, handler3, comparand);
                }
                while (handler != comparand);
            }
            remove
            {
                GeoStyleChangedEventHandler handler;
                GeoStyleChangedEventHandler comparand;
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not
                // attached leaves the invocation list unchanged.
                handler = this.ev;
                do
                {
                    comparand = handler;
                    GeoStyleChangedEventHandler handler3 = (GeoStyleChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<GeoStyleChangedEventHandler>(ref this.ev, handler3, comparand);
                }
                while (handler != comparand);
            }
        }
        /// <summary>
        /// 三维几何风格属性改变后触发的事件
        /// </summary>
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged
        {
            add
            {
                GeoStyle3DChangedEventHandler handler;
                GeoStyle3DChangedEventHandler comparand;
                // Same compare-and-swap retry pattern as GeoStyleChanged, applied to the 3D
                // delegate field.
                handler = this.ew;
                do
                {
                    comparand = handler;
                    GeoStyle3DChangedEventHandler handler3 = (GeoStyle3DChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<GeoStyle3DChangedEventHandler>(ref this.ew, handler3, comparand);
                }
                while (handler != comparand);
            }
            remove
            {
                GeoStyle3DChangedEventHandler handler;
                GeoStyle3DChangedEventHandler comparand;
                // Same compare-and-swap removal as GeoStyleChanged, on the 3D delegate field.
                handler = this.ew;
                do
                {
                    comparand = handler;
                    GeoStyle3DChangedEventHandler handler3 = (GeoStyle3DChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<GeoStyle3DChangedEventHandler>(ref this.ew, handler3, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// 设置或获取控件的几何风格
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // A null assignment is ignored and keeps both the previous style and the previous
                // mode.
                if (value != null)
                {
                    m_isInitialize = true;
                    this.m_geoStyle = value;
                    this.m_curStyleType = StyleType.Style;
                    // The flag brackets both calls so that value changes on the controls are not
                    // written back into the style as user edits.
                    this.InitializeControls();
                    this.UpdateControlValue();
                    m_isInitialize = false;
                }
            }
        }

        /// <summary>
        /// 设置或获取控件的三维几何风格
        /// </summary>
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
                    this.m_geoStyle3D = value;
                    this.m_curStyleType = StyleType.Style3D;
                    // InitializeControls must run first, because UpdateControlValue checks the 3D
                    // width against the spinner range that InitializeControls sets up.
                    this.InitializeControls();
                    this.UpdateControlValue();
                    m_isInitialize = false;
                }
            }
        }

        /// <summary>
        /// 设置或获取控件的资源
        /// </summary>
        public Resources Resources
        {
            get { return m_resources; }
            set { m_resources = value; }
        }

        /// <summary>
        /// 获取或者设置是否支持透明色
        /// ture：支持。false：不支持
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                // Reports false when the color button is absent, instead of throwing.
                return (this.m_buttonLineColor != null && this.m_buttonLineColor.AlphaEnabled);
            }
            set
            {
                if (this.m_buttonLineColor != null)
                {
                    this.m_buttonLineColor.AlphaEnabled = value;
                }
            }
        }
        #endregion 对外属性

        #region 核心方法
        /// <summary>
        /// 刷新控件
        /// </summary>
        /// <param name="geoStyle">几何风格</param>
        public void RefreshPanel(GeoStyle geoStyle)
        {
            // Same as assigning GeoStyle, so a null style leaves the panel unchanged.
            this.GeoStyle = geoStyle;
        }
        /// <summary>
        /// 获取控件的类型
        /// </summary>
        public SymbolType Type
        {
            get { return SymbolType.Line; }
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        /// <param name="geoStyle3D">三维几何风格</param>
        public void RefreshPanel(GeoStyle3D geoStyle3D)
        {
            this.GeoStyle3D = geoStyle3D;
        }

        /// <summary>
        /// 根据几何风格更新内部各控件的状态
        /// </summary>
        public void UpdateControlValue()
        {
            // Only the active style kind is read; the other style field may still be null.
            if (this.m_curStyleType == StyleType.Style)
            {
                m_buttonLineColor.Color = m_geoStyle.LineColor;
                m_lineWidthControl.Value = m_geoStyle.LineWidth;
            }
            else if (this.m_curStyleType == StyleType.Style3D)
            {
                m_buttonLineColor.Color = m_geoStyle3D.LineColor;
                // A 3D width outside the spinner's current range is not shown as it is. The
                // spinner and the style are both reset to 1 and GeoStyle3DChanged is raised, even
                // during an assignment, because this call is not guarded by m_isInitialize. For
                // example, a width of 0 against a minimum of 0.1 becomes 1.
                if (m_geoStyle3D.LineWidth >= m_lineWidthControl.MinValue &&
                    m_geoStyle3D.LineWidth <= m_lineWidthControl.MaxValue)
                {
                    m_lineWidthControl.Value = m_geoStyle3D.LineWidth;
                }
                else
                {
                    m_lineWidthControl.Value = 1;
                    m_geoStyle3D.LineWidth = m_lineWidthControl.Value;
                    this.OnGeoStyle3DChanged();
                    
                }
            }
        }
        #endregion

        #region UI和字符串处理
        private void ProcessUIString()
        {
            // Replaces the designer's fixed English label texts with localized strings. The tip
            // label is cleared, and nothing else in this control sets its text.
            this.m_labelLineWidth.Text = StringResources.String_Label_LineWidth;
            this.m_labelLineColor.Text = StringResources.String_Label_LineColor;

            this.m_labelWidthUnit.Text = StringResources.String_SymbolMarker_mm;

            this.m_labelTip.Text = string.Empty;
        }
        #endregion

        #region 内部其他函数
        /// <summary>
        /// 根据三维几何类型初始化控件状态并设置相关控件内容
        /// </summary>
        private void InitializeControls()
        {
            // 2D styles get the same unit label and spinner setup as the constructor. Resetting
            // m_preSymbolType to Marker makes the next 3D assignment reconfigure, whatever its
            // symbol.
            if (this.m_curStyleType == StyleType.Style)
            {
                m_labelWidthUnit.Text = StringResources.String_SymbolMarker_mm;
                m_lineWidthControl.Initialize(0.1, 20, 0.1);
                m_lineWidthControl.Digits = 1;
                m_lineWidthControl.Increment = 0.1;
                this.m_preSymbolType = SymbolType.Marker;
            }
            else if (this.m_curStyleType == StyleType.Style3D)
            {
                Symbol tempSymbol = null;
                if (this.m_resources != null && this.m_geoStyle3D != null)
                {
                    // Looks up the 3D style's line symbol by ID in the line library. Without
                    // Resources, or when no symbol matches, the fallback branch below applies.
                    tempSymbol = this.m_resources.LineLibrary.FindSymbol(this.m_geoStyle3D.LineSymbolID);
                }
                if (tempSymbol != null)
                {
                    // Reconfigures only when the symbol type differs from the last setup, so
                    // reassigning a style with the same kind of symbol keeps the spinner as it is.
                    // A type other than Line3D or Line still updates m_preSymbolType but leaves
                    // the spinner untouched.
                    if (tempSymbol.Type != this.m_preSymbolType)
                    {
                        if (tempSymbol.Type == SymbolType.Line3D)
                        {
                            m_labelWidthUnit.Text = StringResources.String_Label_Unit_m;
                            // Line3D symbols get their own unit label and spinner setup, with one
                            // decimal digit and a step of 1.
                            m_lineWidthControl.Initialize(0.1, 1000, 20);
                            m_lineWidthControl.Digits = 1;
                            m_lineWidthControl.Increment = 1;
                        }
                        else if (tempSymbol.Type == SymbolType.Line)
                        {
                            // Plain Line symbols use whole-number widths: zero decimal digits and
                            // a step of 1.
                            m_labelWidthUnit.Text = StringResources.String_LayoutSetting_LabelDPIUnit;
                            m_lineWidthControl.Initialize(1, 100, 1);
                            m_lineWidthControl.Digits = 0;
                            m_lineWidthControl.Increment = 1;
                        }
                        this.m_preSymbolType = tempSymbol.Type;
                    }
                }
                else
                {
                    // When no symbol is found, the plain Line setup applies and is recorded as
                    // Line, so later lookups that also fail skip reconfiguring.
                    if (this.m_preSymbolType != SymbolType.Line)
                    {
                        m_labelWidthUnit.Text = StringResources.String_LayoutSetting_LabelDPIUnit;
                        m_lineWidthControl.Initialize(1, 100, 1);
                        m_lineWidthControl.Digits = 0;
                        m_lineWidthControl.Increment = 1;
                        this.m_preSymbolType = SymbolType.Line;
                    }
                }
            }

        }

        private void m_lineWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while a style is being loaded, so filling the spinner does not come back
                // as a user change.
                if (!this.m_isInitialize)
                {
                    double lineWidth = m_lineWidthControl.Value;
                    if (this.m_curStyleType == StyleType.Style)
                    {
                        // Writes into the style object in place, then notifies listeners.
                        m_geoStyle.LineWidth = lineWidth;
                        this.OnGeoStyleChanged();
                    }
                    else if (this.m_curStyleType == StyleType.Style3D)
                    {
                        m_geoStyle3D.LineWidth = lineWidth;
                        this.OnGeoStyle3DChanged();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the style or from event handlers are shown through TraceMessage
                // instead of propagating into the WinForms event loop.
                TraceMessage.Show(ex);
            }
        }

        private void m_buttonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the width handler: skip while loading, update the active style's
                // LineColor, then raise the matching event.
                if (!this.m_isInitialize)
                {
                    if (this.m_curStyleType == StyleType.Style)
                    {
                        this.m_geoStyle.LineColor = m_buttonLineColor.Color;
                        this.OnGeoStyleChanged();
                    }
                    else if (this.m_curStyleType == StyleType.Style3D)
                    {
                        this.m_geoStyle3D.LineColor = m_buttonLineColor.Color;
                        this.OnGeoStyle3DChanged();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        private void OnGeoStyleChanged()
        {
            // Raises nothing when no handler is attached; the event args are built from
            // m_geoStyle, the object the handlers just changed.
            if (this.ev != null)
            {
                GeoStyleChangedEventArgs e = new GeoStyleChangedEventArgs(this.m_geoStyle);
                this.ev(this, e);
            }
        }
        private void OnGeoStyle3DChanged()
        {
            if (this.ew != null)
            {
                GeoStyle3DChangedEventArgs e = new GeoStyle3DChangedEventArgs(this.m_geoStyle3D);
                this.ew(this, e);
            }
        }
        #endregion 

        #region UI方法
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base UserControl disposes the
            // child controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;

        private ColorButton m_buttonLineColor;
        private System.Windows.Forms.Label m_labelLineColor;
        private System.Windows.Forms.Label m_labelLineWidth;
        private System.Windows.Forms.Label m_labelWidthUnit;
        /// <summary>
        /// Width spinner whose unit label, digits and step InitializeControls reconfigures whenever
        /// the style kind or the 3D symbol type changes.
        /// </summary>
        private DoubleUpDownControl m_lineWidthControl;
        private System.Windows.Forms.Label m_labelTip;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            m_labelLineColor = new System.Windows.Forms.Label();
            m_labelLineWidth = new System.Windows.Forms.Label();
            m_labelWidthUnit = new System.Windows.Forms.Label();
            m_labelTip = new System.Windows.Forms.Label();
            m_lineWidthControl = new DoubleUpDownControl();
            m_buttonLineColor = new ColorButton();
            SuspendLayout();
            // 
            // m_labelLineColor
            // 
            m_labelLineColor.AutoSize = true;
            m_labelLineColor.Location = new System.Drawing.Point(5, 61);
            m_labelLineColor.Name = "m_labelLineColor";
            m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            m_labelLineColor.TabIndex = 3;
            m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            m_labelLineWidth.AutoSize = true;
            m_labelLineWidth.Location = new System.Drawing.Point(5, 18);
            m_labelLineWidth.Name = "m_labelLineWidth";
            m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            m_labelLineWidth.TabIndex = 0;
            m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_labelWidthUnit
            // 
            m_labelWidthUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_labelWidthUnit.AutoSize = true;
            m_labelWidthUnit.Location = new System.Drawing.Point(165, 18);
            m_labelWidthUnit.Name = "m_labelWidthUnit";
            m_labelWidthUnit.Size = new System.Drawing.Size(17, 12);
            m_labelWidthUnit.TabIndex = 2;
            m_labelWidthUnit.Text = "mm";
            // 
            // m_labelTip
            // 
            m_labelTip.AutoSize = true;
            m_labelTip.Location = new System.Drawing.Point(5, 41);
            m_labelTip.Name = "m_labelTip";
            m_labelTip.Size = new System.Drawing.Size(0, 12);
            m_labelTip.TabIndex = 5;
            // 
            // m_lineWidthControl
            // 
            m_lineWidthControl.Digits = 1;
            m_lineWidthControl.Increment = 0.1;
            m_lineWidthControl.Location = new System.Drawing.Point(84, 14);
            m_lineWidthControl.Margin = new Padding(0);
            m_lineWidthControl.MaxValue = 20;
            m_lineWidthControl.MinValue = 0.1;
            m_lineWidthControl.Name = "m_lineWidthControl";
            m_lineWidthControl.Size = new System.Drawing.Size(74, 20);
            m_lineWidthControl.TabIndex = 1;
            m_lineWidthControl.Value = 0.1;
            // 
            // m_buttonLineColor
            // 
            m_buttonLineColor.AlphaEnabled = false;
            m_buttonLineColor.BackColor = System.Drawing.SystemColors.Control;
            m_buttonLineColor.Color = System.Drawing.Color.Transparent;
            m_buttonLineColor.Location = new System.Drawing.Point(84, 57);
            m_buttonLineColor.Name = "m_buttonLineColor";
            m_buttonLineColor.ShowOtherColor = false;
            m_buttonLineColor.Size = new System.Drawing.Size(74, 20);
            m_buttonLineColor.TabIndex = 4;
            m_buttonLineColor.UseVisualStyleBackColor = true;
            m_buttonLineColor.ColorChanged += new EventHandler(m_buttonLineColor_ColorChanged);
            // 
            // SymbolLineSetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_labelTip);
            Controls.Add(m_lineWidthControl);
            Controls.Add(m_labelWidthUnit);
            Controls.Add(m_buttonLineColor);
            Controls.Add(m_labelLineColor);
            Controls.Add(m_labelLineWidth);
            Name = "SymbolLineSetting";
            Size = new System.Drawing.Size(210, 90);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        #endregion
    }
}
