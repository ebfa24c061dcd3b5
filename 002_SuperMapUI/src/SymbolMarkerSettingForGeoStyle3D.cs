/*
 * Edits the marker size, colour and opacity of a GeoStyle3D in a panel of up-down controls and a
 * colour button. Each user change is written straight into the held style object, and then
 * GeoStyle3DChanged is raised. Assigning GeoStyle3D, or calling RefreshPanel with a GeoStyle3D,
 * fills the controls while m_isInitialize is true, so the value-changed handlers ignore those
 * updates from code. Resources must be set before the style is assigned, because the marker symbol
 * is looked up in them to decide which controls are enabled. The control handlers are attached
 * only while the window handle exists.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using System.Drawing.Design;
namespace SuperMap.UI
{
    /// <summary>
    /// <para>marker符号(点符号)的设置面板，用户可以在面板上设置marker符号的大小，marker符号的颜色属性，marker符号的不透明度 </para>
    /// </summary>
    internal class SymbolMarkerSettingForGeoStyle3D : UserControl, ISymbolSetting
    {
        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;
        /// <summary>
        /// Edited in place: every change from the controls mutates this object, and the change
        /// event passes this same instance.
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// <para>面板为之服务的GeoStyle3D对象</para>
        /// </summary>
        /// <value>GeoStyle3D对象</value>
        public SuperMap.Data.GeoStyle3D GeoStyle3D
        {
            get
            {
                return m_geoStyle3D;
            }
            set
            {
                // Assigning null is ignored, so the panel keeps showing and editing the previous
                // style.
                if (value != null)
                {
                    m_geoStyle3D = value;
                    // Raised around the refresh so the ValueChanged and ColorChanged handlers
                    // neither write the values back nor raise GeoStyle3DChanged.
                    m_isInitialize = true;
                    UpdateControlValue();
                    m_isInitialize = false;
                }
            }
        }

        private Data.Resources m_resources = null;
        /// <summary>
        /// 符号对应的资源对象，资源包含前景色、marker符号等信息
        /// </summary>
        public SuperMap.Data.Resources Resources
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
        /// 是否支持透明通道颜色设置
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                // Reports false while the colour button does not exist rather than throwing.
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
        /// The GeoStyle overload has an empty body; only the GeoStyle3D overload below changes the
        /// panel.
        /// </summary>
        public void RefreshPanel(GeoStyle geoStyle)
        {
        }
        public SymbolType Type
        {
            get
            {
                return SymbolType.Marker;
            }
        }
        /// <summary>
        /// True while controls are being filled from code. It starts true in the constructor and is
        /// cleared only by the first non-null style assignment, so handlers never touch a null
        /// m_geoStyle3D.
        /// </summary>
        private bool m_isInitialize;
        /// <summary>
        /// The symbol found in the marker library for MarkerSymbolID; it is null when the lookup
        /// finds nothing or no lookup has run.
        /// </summary>
        private SymbolMarker m_symbolMarker;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private IntegerUpDownControl m_OpaqueRateControl;
        private System.Windows.Forms.Label m_labelOpaqueRate;
        private DoubleUpDownControl m_markerSizeControl;
        private System.Windows.Forms.Label m_labelSizeUnit;
        private System.Windows.Forms.Label m_labelMarkerColor;
        private ColorButton m_buttonMarkerColor;
        private System.Windows.Forms.Label m_labelMarkerSize;
        private System.Windows.Forms.Label m_labelOpaqueBottom;
        private System.Windows.Forms.Label m_labelColorBottom;
        private System.Windows.Forms.ToolTip m_toolTipDisable;
        private System.Windows.Forms.TextBox m_textBoxSymbolType;
        private System.Windows.Forms.Label m_labelSymbolType;
        public void RefreshPanel(GeoStyle3D geoStyle3D)
        {
            this.GeoStyle3D = geoStyle3D;
        }
        /// <summary>
        /// <para>marker符号设置基准类构造函数</para>
        /// </summary>
        public SymbolMarkerSettingForGeoStyle3D()
        {
            InitializeComponent();

            InitializeResources();
            // Stays true until a style is assigned, so any edit made before then is discarded
            // instead of dereferencing the null style.
            m_isInitialize = true;
            m_resources = null;
            m_symbolMarker = null;

            // The control handlers are subscribed on HandleCreated and removed on HandleDestroyed,
            // so edits reach the style only while the panel has a window handle.
            this.HandleCreated += new EventHandler(SymbolMarkerStyle3DSetting_HandleCreated);
            this.HandleDestroyed += new EventHandler(SymbolMarkerStyle3DSetting_HandleDestroyed);
        }
        /// <summary>
        /// <para>初始化资源文件。</para>
        /// </summary>
        private void InitializeResources()
        {
            this.m_labelMarkerSize.Text = StringResources.String_labelSymbolSize;
            this.m_labelMarkerColor.Text = StringResources.String_Label_SymbolColor;
            this.m_labelOpaqueRate.Text = StringResources.String_Label_OpaqueRate;
            this.m_labelSizeUnit.Text = StringResources.String_LayoutSetting_LabelDPIUnit;
            this.label2.Text = StringResources.String_Percent;
            this.m_labelSymbolType.Text = StringResources.String_LabelSymbolType;
        }
        /// <summary>
        /// <para>更新设置面板上的控件</para>
        /// </summary>
        private void UpdateControlValue()
        {
            m_markerSizeControl.Value = m_geoStyle3D.MarkerSize;
            // Shown with alpha forced to 255; transparency is edited separately through the
            // opacity control.
            m_buttonMarkerColor.Color = System.Drawing.Color.FromArgb(255, m_geoStyle3D.MarkerColor);
            // The control shows 100 minus the opaque rate derived from the alpha: an opaque rate
            // of 80 displays as 20.
            m_OpaqueRateControl.Value = (100 - ObjectsToolkit.GetOpaqueRateFromAlpha(m_geoStyle3D.MarkerColor.A));
            // Without resources, the enabled states and the type text keep whatever they showed
            // before.
            if (m_resources != null && m_geoStyle3D != null)
            {
                m_symbolMarker = m_resources.MarkerLibrary.FindSymbol(m_geoStyle3D.MarkerSymbolID) as SymbolMarker;
                if (m_symbolMarker != null)
                {
                    SymbolMarkerType symbolMarkerType = ObjectsToolkit.GetSymbolMarkerType(m_symbolMarker);
                    switch (symbolMarkerType)
                    {
                        // For vector symbols the colour is editable and opacity is disabled, with
                        // its display reset to 0; the flag is still set, so the reset is not
                        // written back.
                        case SymbolMarkerType.Vector:
                            m_buttonMarkerColor.Enabled = true;
                            m_OpaqueRateControl.Enabled = false;
                            m_OpaqueRateControl.Value = 0;
                            break;
                        // For raster symbols only opacity is editable, keeping the value computed
                        // above.
                        case SymbolMarkerType.Raster:
                            m_buttonMarkerColor.Enabled = false;
                            m_OpaqueRateControl.Enabled = true;
                            break;
                        // For empty or mixed symbols neither colour nor opacity can be edited.
                        case SymbolMarkerType.Null:
                        case SymbolMarkerType.Mix:
                            m_buttonMarkerColor.Enabled = false;
                            m_OpaqueRateControl.Enabled = false;
                            m_OpaqueRateControl.Value = 0;
                            break;
                    }
                    m_textBoxSymbolType.Text = ObjectsToolkit.GetSymbolMarkerTypeCaption(symbolMarkerType);
                }
                else
                {
                    // An ID not found in the library is handled like a vector symbol and labelled
                    // as a system symbol.
                    m_buttonMarkerColor.Enabled = true;
                    m_OpaqueRateControl.Enabled = false;
                    m_OpaqueRateControl.Value = 0;
                    m_textBoxSymbolType.Text = StringResources.String_SymbolMarkerType_System;
                }
            }
        }
        private void SymbolMarkerStyle3DSetting_HandleDestroyed(object sender, EventArgs e)
        {
            // Mirrors the subscriptions in HandleCreated, so a recreated handle ends up with one
            // subscription per event, not two.
            m_markerSizeControl.ValueChanged -= new EventHandler(m_markerSizeControl_ValueChanged);
            m_buttonMarkerColor.ColorChanged -= new EventHandler(m_buttonMarkerColor_ColorChanged);
            m_OpaqueRateControl.ValueChanged -= new EventHandler(m_OpaqueRateControl_ValueChanged);

        }
        /// <summary>
        /// <para>处理Marker设置面板句柄创建事件</para>
        /// </summary>
        private void SymbolMarkerStyle3DSetting_HandleCreated(object sender, EventArgs e)
        {
            m_markerSizeControl.ValueChanged += new EventHandler(m_markerSizeControl_ValueChanged);
            m_buttonMarkerColor.ColorChanged += new EventHandler(m_buttonMarkerColor_ColorChanged);
            m_OpaqueRateControl.ValueChanged += new EventHandler(m_OpaqueRateControl_ValueChanged);
        }
        /// <summary>
        /// <para>处理不透明度控件的值改变的事件</para>
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_OpaqueRateControl_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                // Reverses the display mapping: a control value of 20 gives an opaque rate of 80,
                // converted to alpha. Only the alpha changes; the RGB of the current marker colour
                // is kept.
                int iAlpha = ObjectsToolkit.GetAlphaFromOpaqueRate(100 - m_OpaqueRateControl.Value);
                this.m_geoStyle3D.MarkerColor = Color.FromArgb(iAlpha, this.m_geoStyle3D.MarkerColor);
                OnGeoStyle3DChanged();
            }
        }
        /// <summary>
        /// <para>处理marker颜色改变的事件</para>
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_buttonMarkerColor_ColorChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                // Replaces the whole MarkerColor, so its alpha is taken from the button's colour
                // rather than from the opacity control.
                this.m_geoStyle3D.MarkerColor = m_buttonMarkerColor.Color;
                OnGeoStyle3DChanged();
            }
        }

        /// <summary>
        /// <para>处理marker大小改变的事件</para>
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_markerSizeControl_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                this.m_geoStyle3D.MarkerSize = m_markerSizeControl.Value;
                OnGeoStyle3DChanged();
            }
        }
        /// <summary>
        /// <para>触发GeoStyle3D改变事件</para>
        /// </summary>
        private void OnGeoStyle3DChanged()
        {
            if (GeoStyle3DChanged != null)
            {
                // The arguments carry the same style object that this panel edits, not a copy.
                GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_geoStyle3D));
            }
        }
        /// <summary>
        /// 处理不透明率标签的鼠标移入事件，提示该属性只有采用栅格符号时侯才有效
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_labelOpaqueBottom_MouseEnter(object sender, EventArgs e)
        {
            // The label overlaps the opacity control's area. The tooltip explaining why opacity is
            // unavailable appears only while the control is disabled, offset by the cursor size so
            // it shows beside the pointer.
            if (!m_OpaqueRateControl.Enabled)
            {
                int w, h;
                Size szCursor = this.Cursor.Size;
                w = szCursor.Width;
                h = this.Cursor.Size.Height;
                m_toolTipDisable.Show(StringResources.String_Label_ColorSettingTipNoOpaqueRate, m_OpaqueRateControl, w, h);
            }
        }
        /// <summary>
        /// 处理不透明率标签的鼠标移走事件
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_labelOpaqueBottom_MouseLeave(object sender, EventArgs e)
        {
            // Hidden unconditionally; hiding a tooltip that was never shown does no harm.
            m_toolTipDisable.Hide(m_OpaqueRateControl);
        }
        /// <summary>
        /// 处理颜色标签的鼠标移入事件，提示该属性只有采用矢量符号时侯才有效
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_labelColorBottom_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip explaining why colour is unavailable appears only while the colour
            // button is disabled.
            if (!m_buttonMarkerColor.Enabled)
            {
                int w, h;
                Size szCursor = this.Cursor.Size;
                w = szCursor.Width;
                h = this.Cursor.Size.Height;
                m_toolTipDisable.Show(StringResources.String_Label_ColorSettingTip, m_buttonMarkerColor, w, h);
            }
        }
        /// <summary>
        /// 处理颜色标签的鼠标移走事件
        /// </summary>
        /// <param name="sender">引起事件的控件</param>
        /// <param name="e">事件参数</param>
        private void m_labelColorBottom_MouseLeave(object sender, EventArgs e)
        {
            m_toolTipDisable.Hide(m_buttonMarkerColor);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. The opacity control accepts 0–100 and the size control
        /// 1–500 with no decimals. The placeholder label texts are replaced by InitializeResources
        /// right after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.m_OpaqueRateControl = new IntegerUpDownControl();
            this.m_labelOpaqueRate = new System.Windows.Forms.Label();
            this.m_markerSizeControl = new DoubleUpDownControl();
            this.m_labelSizeUnit = new System.Windows.Forms.Label();
            this.m_labelMarkerColor = new System.Windows.Forms.Label();
            this.m_buttonMarkerColor = new ColorButton();
            this.m_labelMarkerSize = new System.Windows.Forms.Label();
            this.m_labelOpaqueBottom = new System.Windows.Forms.Label();
            this.m_labelColorBottom = new System.Windows.Forms.Label();
            this.m_toolTipDisable = new System.Windows.Forms.ToolTip(this.components);
            this.m_textBoxSymbolType = new System.Windows.Forms.TextBox();
            this.m_labelSymbolType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "%";
            // 
            // m_OpaqueRateControl
            // 
            this.m_OpaqueRateControl.Increment = 0;
            this.m_OpaqueRateControl.Location = new System.Drawing.Point(75, 144);
            this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OpaqueRateControl.MaxValue = 100;
            this.m_OpaqueRateControl.MinValue = 0;
            this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
            this.m_OpaqueRateControl.Size = new System.Drawing.Size(90, 18);
            this.m_OpaqueRateControl.TabIndex = 7;
            this.m_OpaqueRateControl.Value = 0;
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(0, 146);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 6;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // m_markerSizeControl
            // 
            this.m_markerSizeControl.Digits = 0;
            this.m_markerSizeControl.Increment = 1D;
            this.m_markerSizeControl.Location = new System.Drawing.Point(75, 55);
            this.m_markerSizeControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_markerSizeControl.MaxValue = 500D;
            this.m_markerSizeControl.MinValue = 1D;
            this.m_markerSizeControl.Name = "m_markerSizeControl";
            this.m_markerSizeControl.Size = new System.Drawing.Size(90, 18);
            this.m_markerSizeControl.TabIndex = 1;
            this.m_markerSizeControl.Value = 1D;
            // 
            // m_labelSizeUnit
            // 
            this.m_labelSizeUnit.AutoSize = true;
            this.m_labelSizeUnit.Location = new System.Drawing.Point(169, 58);
            this.m_labelSizeUnit.Name = "m_labelSizeUnit";
            this.m_labelSizeUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelSizeUnit.TabIndex = 2;
            this.m_labelSizeUnit.Text = "mm";
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(0, 103);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(41, 12);
            this.m_labelMarkerColor.TabIndex = 3;
            this.m_labelMarkerColor.Text = "Color:";
            // 
            // m_buttonMarkerColor
            // 
            this.m_buttonMarkerColor.AlphaEnabled = false;
            this.m_buttonMarkerColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonMarkerColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonMarkerColor.Location = new System.Drawing.Point(75, 99);
            this.m_buttonMarkerColor.Name = "m_buttonMarkerColor";
            this.m_buttonMarkerColor.ShowOtherColor = false;
            this.m_buttonMarkerColor.Size = new System.Drawing.Size(90, 20);
            this.m_buttonMarkerColor.TabIndex = 4;
            this.m_buttonMarkerColor.UseVisualStyleBackColor = true;
            // 
            // m_labelMarkerSize
            // 
            this.m_labelMarkerSize.AutoSize = true;
            this.m_labelMarkerSize.Location = new System.Drawing.Point(0, 58);
            this.m_labelMarkerSize.Name = "m_labelMarkerSize";
            this.m_labelMarkerSize.Size = new System.Drawing.Size(35, 12);
            this.m_labelMarkerSize.TabIndex = 0;
            this.m_labelMarkerSize.Text = "Size:";
            // 
            // m_labelOpaqueBottom
            // 
            this.m_labelOpaqueBottom.Location = new System.Drawing.Point(73, 144);
            this.m_labelOpaqueBottom.Name = "m_labelOpaqueBottom";
            this.m_labelOpaqueBottom.Size = new System.Drawing.Size(113, 18);
            this.m_labelOpaqueBottom.TabIndex = 9;
            this.m_labelOpaqueBottom.MouseEnter += new System.EventHandler(this.m_labelOpaqueBottom_MouseEnter);
            this.m_labelOpaqueBottom.MouseLeave += new System.EventHandler(this.m_labelOpaqueBottom_MouseLeave);
            // 
            // m_labelColorBottom
            // 
            this.m_labelColorBottom.Location = new System.Drawing.Point(73, 101);
            this.m_labelColorBottom.Name = "m_labelColorBottom";
            this.m_labelColorBottom.Size = new System.Drawing.Size(92, 16);
            this.m_labelColorBottom.TabIndex = 5;
            this.m_labelColorBottom.MouseEnter += new System.EventHandler(this.m_labelColorBottom_MouseEnter);
            this.m_labelColorBottom.MouseLeave += new System.EventHandler(this.m_labelColorBottom_MouseLeave);
            // 
            // m_textBoxSymbolType
            // 
            this.m_textBoxSymbolType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSymbolType.Location = new System.Drawing.Point(75, 6);
            this.m_textBoxSymbolType.Name = "m_textBoxSymbolType";
            this.m_textBoxSymbolType.ReadOnly = true;
            this.m_textBoxSymbolType.Size = new System.Drawing.Size(105, 21);
            this.m_textBoxSymbolType.TabIndex = 17;
            // 
            // m_labelSymbolType
            // 
            this.m_labelSymbolType.AutoSize = true;
            this.m_labelSymbolType.Location = new System.Drawing.Point(0, 9);
            this.m_labelSymbolType.Name = "m_labelSymbolType";
            this.m_labelSymbolType.Size = new System.Drawing.Size(71, 12);
            this.m_labelSymbolType.TabIndex = 16;
            this.m_labelSymbolType.Text = "SymbolType:";
            // 
            // SymbolMarkerSettingForGeoStyle3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxSymbolType);
            this.Controls.Add(this.m_labelSymbolType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_OpaqueRateControl);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_markerSizeControl);
            this.Controls.Add(this.m_labelSizeUnit);
            this.Controls.Add(this.m_labelMarkerColor);
            this.Controls.Add(this.m_buttonMarkerColor);
            this.Controls.Add(this.m_labelMarkerSize);
            this.Controls.Add(this.m_labelOpaqueBottom);
            this.Controls.Add(this.m_labelColorBottom);
            this.Name = "SymbolMarkerSettingForGeoStyle3D";
            this.Size = new System.Drawing.Size(223, 235);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
