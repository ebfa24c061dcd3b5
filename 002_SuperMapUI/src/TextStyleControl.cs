/*
 * A Windows Forms user control that edits a text style and previews it on a small embedded map. A
 * caller hands in either a geometry text object, which the control copies, or a bare text style,
 * which it clones. RefreshControls then loads every editor from that style while a re-entrancy
 * flag mutes the change handlers. Each handler writes one edited value back into the style,
 * redraws the preview through RefreshPreviewText and raises TextStyleChanged. Height, size and
 * width go through ObjectsToolkit conversions against the caller's map or, failing that, the
 * preview map. IsThemeText and IsText3D decide which extra tabs and advanced editors appear, so
 * they must be set before the style.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>文本风格控件。</para>
    /// </summary>
    [ToolboxBitmap(typeof(TextStyleControl))]
    public class TextStyleControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 文本风格变更事件
        /// </summary>
        public event TextStyleChangedEventHandler TextStyleChanged;
        /// <summary>
        /// Private copy of the text geometry passed to the GeoText setter. When set, the child-part
        /// tab edits its parts and OnTextStyleChanged reports its TextStyle. Dispose frees it
        /// because the control created it.
        /// </summary>
        private SuperMap.Data.GeoText m_currentGeoText = null;
        /// <summary>
        /// The style that every editor handler writes into. It is taken from the copied geometry or
        /// cloned in the TextStyle setter. It stays null until one of them runs, and while it is
        /// null every style handler stays idle.
        /// </summary>
        private SuperMap.Data.TextStyle m_textStyle = null;
        /// <summary>
        /// Text drawn in the preview when no geometry part is selected; when null,
        /// RefreshPreviewText falls back to a resource string.
        /// </summary>
        private string m_sampleText = null;
        /// <summary>
        /// Map or layout supplied by the caller; GetMapObject prefers it over the preview map for
        /// size conversions.
        /// </summary>
        private object m_mapObject = null;
        /// <summary>
        /// Read only by RefreshControls: theme text adds the advanced tab with the italic-angle
        /// row.
        /// </summary>
        private bool m_isThemeText = false;
        /// <summary>
        /// Read only by RefreshControls: 3D text adds the advanced tab with the opaque-rate and
        /// font-scale rows; both flags may be true together.
        /// </summary>
        private bool m_is3DText = false;
        /// <summary>
        /// Backs Editable; it is also combined with IsSizeFixed to decide whether the width box is
        /// enabled.
        /// </summary>
        private bool m_editable = true;
        /// <summary>
        /// Map control created in InitializeControl and hosted in the preview group. Its tracking
        /// layer holds the preview text, and its map is the fallback for size conversions.
        /// </summary>
        private MapControl m_mapControlPreview = null;
        /// <summary>
        /// The MapControl arrow cursor as it was before InitializeControl replaced it, restored
        /// when the handle is destroyed.
        /// </summary>
        private Cursor m_defaultCursor = null;
        /// <summary>
        /// Re-entrancy guard: while true, every change handler returns without touching the style.
        /// Code that sets editor values itself raises the flag first and lowers it afterwards, so
        /// those assignments do not come back as edits. The constructor raises it, and it stays up
        /// until the first RefreshControls finishes.
        /// </summary>
        private bool m_isInInitialState = false;
        /// <summary>
        /// Shows conversion and parse errors beside the size, height, width and rotation editors
        /// instead of a trace message.
        /// </summary>
        private ErrorProvider m_errorProvider = null;
        /// <summary>
        /// Tracking-layer index of the preview text, or -1 before the first preview is drawn.
        /// RefreshPreviewText builds the preview objects only while it is negative; otherwise it
        /// updates that entry in place.
        /// </summary>
        private int m_geoTextIndex = -1;

        /// <summary>
        /// Designer container; Dispose frees it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox m_checkBoxItalic;
        private System.Windows.Forms.CheckBox m_checkBoxFixedSize;
        private System.Windows.Forms.CheckBox m_checkBoxTransparent;
        private System.Windows.Forms.CheckBox m_checkBoxOutline;
        private System.Windows.Forms.CheckBox m_checkBoxStrikeout;
        private System.Windows.Forms.CheckBox m_checkBoxShadow;
        private System.Windows.Forms.CheckBox m_checkBoxUnderline;
        private System.Windows.Forms.CheckBox m_checkBoxBold;
        private ColorButton m_colorButtonForeColor;
        private ColorButton m_colorButtonBackColor;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeight;
        private System.Windows.Forms.Label m_labelFontName;
        private System.Windows.Forms.NumericUpDown m_numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private System.Windows.Forms.Label m_labelAlignment;
        private System.Windows.Forms.Label m_labelBackColor;
        private System.Windows.Forms.Label m_labelForeColor;
        private System.Windows.Forms.Label m_labelHeight;
        private System.Windows.Forms.Label m_labelWidth;
        private System.Windows.Forms.ComboBox m_comboBoxAlignment;
        private System.Windows.Forms.Label m_labelRotation;
        private System.Windows.Forms.Label m_labelChildPart;
        private System.Windows.Forms.ComboBox m_comboBoxChildPart;
        private System.Windows.Forms.Label m_labelText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox m_textBoxText;
        private ComboBoxFont m_comboBoxName;
        private System.Windows.Forms.ComboBox m_comboBoxSize;
        private System.Windows.Forms.Label m_labelSize;
        private System.Windows.Forms.GroupBox m_groupBoxPreview;
        private System.Windows.Forms.TabControl m_tabControlSetting;
        private System.Windows.Forms.TabPage m_tabPageFontEffect;
        private System.Windows.Forms.TabPage m_tabPageFontAdvance;
        private System.Windows.Forms.TabPage m_tabPageChildPart;
        private System.Windows.Forms.Label m_labelItalicAngle;
        private System.Windows.Forms.Label m_labelOpaqueRate;
        private System.Windows.Forms.FlowLayoutPanel m_flowLayoutPanelFontAdvance;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelItalicAngle;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelOpaqueRate;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanelFontScale;
        private System.Windows.Forms.Label m_labelFontScale;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontScale;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOpaqueRate;
        private System.Windows.Forms.Panel m_panelFontEffect;
        private System.Windows.Forms.GroupBox m_groupBoxFontEffect;
        private System.Windows.Forms.NumericUpDown m_numericUpDownItalicAngle;

        /// <summary>
        /// 文本风格控件类构造函数。
        /// </summary>
        public TextStyleControl()
        {
            try
            {
                // Controls must exist before Editable reaches them through EnableControl.
                InitializeComponent();
                Editable = true;
                // Raised before any handler is attached, so nothing during construction writes
                // into a style; it stays raised until RefreshControls runs.
                m_isInInitialState = true;
                m_errorProvider = new ErrorProvider();
                // Puts back the global MapControl arrow cursor that InitializeControl changes.
                this.HandleDestroyed += TextStyleControl_HandleDestroyed; ;
                // Handlers are attached before InitializeControl fills the combo boxes; the raised
                // guard keeps those fills from acting as edits.
                RegisterEvent();
                InitializeControl();
            }
            catch (Exception exception)
            {
                // A failure here is traced and leaves the control only partly set up.
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 设置、获取当前的文本对象。 当文本风格控件显示专题图文本时，将为 null 。
        /// </summary>
        [DefaultValue(null)]
        public GeoText GeoText
        {
            set
            {
                // A null value is ignored, so a loaded geometry cannot be cleared this way. The
                // argument is copied into a new GeoText and edits go to that copy. The working
                // style is then taken from the copy before the editors are reloaded.
                if (value != null)
                {
                    this.m_currentGeoText = new GeoText(value);
                    m_textStyle = m_currentGeoText.TextStyle;
                    RefreshControls();
                }
            }
            get
            {
                // Returns the internal copy, not the object given to the setter, so edited part
                // texts are read from here.
                return this.m_currentGeoText;
            }
        }

        /// <summary>
        /// 设置、获取文本风格。
        /// </summary>
        public SuperMap.Data.TextStyle TextStyle
        {
            set
            {
                // Ignored when a geometry is loaded or the value is null. Otherwise the style is
                // cloned so the caller's object is not edited, and the editors are reloaded.
                if (m_currentGeoText == null && value != null)
                {
                    this.m_textStyle = value.Clone();
                    RefreshControls();
                }
            }
            get
            {
                // Returns the working style itself, which the handlers keep editing.
                return this.m_textStyle;
            }
        }

        /// <summary>
        /// 预览时文本上将显示的样板文本。
        /// </summary>
        public string SampleText
        {
            set
            {
                // Takes effect on the next RefreshPreviewText; setting it does not redraw the
                // preview.
                this.m_sampleText = value;
            }
            get
            {
                return this.m_sampleText;
            }
        }

        /// <summary>
        /// 设置、获取控件是否可以编辑。
        /// </summary>
        public bool Editable
        {
            set
            {
                // Applies to the main editors at once; RefreshControls and the fixed-size handler
                // may still keep the width box disabled afterwards.
                this.m_editable = value;
                EnableControl(this.m_editable);
            }
            get
            {
                return this.m_editable;
            }
        }

        /// <summary>
        /// 设置、获取地图或者布局。
        /// </summary>
        public object MapObject
        {
            set
            {
                // Null and the object already held are ignored, so a map can be replaced but not
                // cleared. Nothing is refreshed here; set it before the style so the first refresh
                // converts sizes against this map.
                if (null != value && m_mapObject != value)
                {
                    m_mapObject = value;
                }
            }
            get
            {
                return this.m_mapObject;
            }
        }

        /// <summary>
        /// Chooses the map used for size conversions: the caller's map or layout when one was
        /// given, otherwise the preview control's own map. Exceptions are traced and yield null.
        /// </summary>
        private object GetMapObject()
        {
            object mapObject = null;
            try
            {
                if (m_mapObject != null)
                {
                    mapObject = m_mapObject;
                }
                else
                {
                    mapObject = m_mapControlPreview.Map;
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
            return mapObject;
        }

        /// <summary>
        /// 获取当前文本风格是否为专题图文本风格。
        /// </summary>
        public bool IsThemeText
        {
            set
            {
                // Nothing is refreshed here; RefreshControls reads the flag, so set it before
                // GeoText or TextStyle.
                m_isThemeText = value;
            }
            get
            {
                return m_isThemeText;
            }
        }

        /// <summary>
        /// 获取当前文本风格是否为三维文本风格。
        /// </summary>
        public bool IsText3D
        {
            set
            {
                // Like IsThemeText, only the next RefreshControls applies it.
                m_is3DText = value;
            }
            get
            {
                return m_is3DText;
            }
        }

        /// <summary>
        /// <para> 控件句柄销毁时恢复地图控件的默认光标。 </para>
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">事件参数。</param>
        private void TextStyleControl_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Null if InitializeControl failed before saving the cursor; then nothing is
                // restored.
                if (m_defaultCursor != null)
                {
                    MapControl.Cursors.Arrow = m_defaultCursor;
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Adds only when absent, so repeated tab or panel switches never add a control twice.
        /// </summary>
        private void AddChild(Control parent, Control child)
        {
            if (!parent.Controls.Contains(child))
            {
                parent.Controls.Add(child);
            }
        }

        /// <summary>
        /// Removes only when present, so calling a Remove method on an element already taken out
        /// does nothing.
        /// </summary>
        private void RemoveChild(Control parent, Control child)
        {
            if (parent.Controls.Contains(child))
            {
                parent.Controls.Remove(child);
            }
        }

        /// <summary>
        /// RefreshControls only removes the child-part tab, so after a removal this is the path
        /// that brings it back.
        /// </summary>
        internal void AddChildPartTab()
        {
            try
            {
                AddChild(m_tabControlSetting, m_tabPageChildPart);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        internal void RemoveChildPartTab()
        {
            try
            {
                RemoveChild(m_tabControlSetting, m_tabPageChildPart);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Adds the advanced page and makes sure the flow panel sits on it; AddChild skips either
        /// one when it is already there.
        /// </summary>
        internal void AddFontAdvanceTab()
        {
            try
            {
                AddChild(m_tabControlSetting, m_tabPageFontAdvance);
                AddChild(m_tabPageFontAdvance, m_flowLayoutPanelFontAdvance);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Removes only the page; the flow panel and its rows stay inside it.
        /// </summary>
        internal void RemoveFontAdvanceTab()
        {
            try
            {
                RemoveChild(m_tabControlSetting, m_tabPageFontAdvance);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// The effect check boxes live in one panel, and a control can have only one parent. This
        /// method moves the panel out of the hidden group box into the first tab and shows the tab
        /// control. RefreshControls calls it for geometry, theme and 3D text.
        /// </summary>
        internal void FontEffectOnTab()
        {
            try
            {
                m_groupBoxFontEffect.Visible = false;
                RemoveChild(m_groupBoxFontEffect, m_panelFontEffect);
                
                m_tabControlSetting.Visible = true;
                AddChild(m_tabPageFontEffect, m_panelFontEffect);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Reverse of FontEffectOnTab: hides the tabs and shows the effect panel alone in a group
        /// box at the same place. InitializeControl ends with this layout, and RefreshControls
        /// never switches back to it.
        /// </summary>
        internal void FontEffectOnGroup()
        {
            try
            {
                m_tabControlSetting.Visible = false;
                m_tabPageFontEffect.Controls.Remove(m_panelFontEffect);

                m_groupBoxFontEffect.Visible = true;
                m_groupBoxFontEffect.Controls.Add(m_panelFontEffect);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Removes all three advanced rows; RefreshControls calls this after choosing the page and
        /// then re-adds only the rows the text kind needs.
        /// </summary>
        internal void ClearAdvancePanel()
        {
            try
            {
                m_flowLayoutPanelFontAdvance.Controls.Clear();
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Row holding the italic-angle box, whose range is set in InitializeControl;
        /// RefreshControls adds it for theme text.
        /// </summary>
        internal void AddItalicAngleControl()
        {
            try
            {
                AddChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelItalicAngle);
                m_tableLayoutPanelItalicAngle.Visible = true;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Detaches and hides the italic-angle row; AddItalicAngleControl reverses both steps.
        /// </summary>
        internal void RemoveItalicAngleControl()
        {
            try
            {
                RemoveChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelItalicAngle);
                m_tableLayoutPanelItalicAngle.Visible = false;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Row holding the opaque-rate box, limited to 0 to 100; RefreshControls adds it for 3D
        /// text.
        /// </summary>
        internal void AddOpaqueRate()
        {
            try
            {
                AddChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelOpaqueRate);
                m_tableLayoutPanelOpaqueRate.Visible = true;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        internal void RemoveOpaqueRate()
        {
            try
            {
                RemoveChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelOpaqueRate);
                m_tableLayoutPanelOpaqueRate.Visible = false;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Row holding the font-scale box, two decimals with a minimum of zero; RefreshControls
        /// adds it for 3D text.
        /// </summary>
        internal void AddFontScale()
        {
            try
            {
                AddChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelFontScale);
                m_tableLayoutPanelFontScale.Visible = true;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        internal void RemoveFontScale()
        {
            try
            {
                RemoveChild(m_flowLayoutPanelFontAdvance, m_tableLayoutPanelFontScale);
                m_tableLayoutPanelFontScale.Visible = false;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Reports the geometry's TextStyle when a geometry is loaded, and the working style
        /// otherwise. Nothing is raised without subscribers. The guard is not checked here, so each
        /// caller checks it first.
        /// </summary>
        internal void OnTextStyleChanged()
        {
            if (TextStyleChanged != null)
            {
                TextStyleChangedEventArgs args = new TextStyleChangedEventArgs(m_currentGeoText != null ? m_currentGeoText.TextStyle : m_textStyle);
                TextStyleChanged(this, args);
            }
        }

        /// <summary>
        /// Writes the box text into the part chosen in the part selector and redraws. It raises no
        /// TextStyleChanged because part text is not style. It acts only with a loaded geometry and
        /// outside programmatic updates.
        /// </summary>
        private void m_textBoxText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_isInInitialState)
                {
                    m_currentGeoText[m_comboBoxChildPart.SelectedIndex].Text = m_textBoxText.Text;
                    RefreshPreviewText();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Copies the chosen font name into the style, redraws and notifies. The same three steps
        /// close every simple handler that follows.
        /// </summary>
        private void m_comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.FontName = m_comboBoxName.Text;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_comboBoxAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    // Each alignment item carries its TextAlignment in Data, filled in
                    // InitializeControl, and the cast recovers it.
                    SuperMap.Data.TextAlignment alignment = (SuperMap.Data.TextAlignment)((m_comboBoxAlignment.SelectedItem as ComboBoxItemObject).Data);
                    m_textStyle.Alignment = alignment;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.ForeColor = this.m_colorButtonForeColor.Color;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.BackColor = this.m_colorButtonBackColor.Color;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Underline = m_checkBoxUnderline.Checked;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    // The check box means transparent, so BackOpaque is its inverse. The
                    // back-color button and label stay enabled while an opaque background or an
                    // outline is on, and go grey when both are off. The outline handler applies
                    // the same rule.
                    m_textStyle.BackOpaque = !m_checkBoxTransparent.Checked;
                    m_colorButtonBackColor.Enabled = m_textStyle.Outline || m_textStyle.BackOpaque;
                    m_labelBackColor.Enabled = m_textStyle.Outline || m_textStyle.BackOpaque;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxStrikeout_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Strikeout = m_checkBoxStrikeout.Checked;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxShadow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Shadow = m_checkBoxShadow.Checked;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxOutline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Outline = m_checkBoxOutline.Checked;
                    m_colorButtonBackColor.Enabled = m_textStyle.Outline || m_textStyle.BackOpaque;
                    m_labelBackColor.Enabled = m_textStyle.Outline || m_textStyle.BackOpaque;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Italic = m_checkBoxItalic.Checked;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Switching fixed size re-expresses the stored height in the other form before the flag
        /// itself changes. The width display is then refreshed for the new mode.
        /// </summary>
        private void m_checkBoxFixedSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    double fontHeight = 0;
                    if (m_checkBoxFixedSize.Checked)
                    {
                        // Checking: the current height is converted to a font size while
                        // IsSizeFixed still holds the old value. It is then divided by
                        // g_fontSizeExchangeRatio, the value this handler stores for a fixed style
                        // and the number the height box shows.
                        double fontSize = ObjectsToolkit.MapHeightToFontSize(m_textStyle.FontHeight, GetMapObject(), m_textStyle.IsSizeFixed);
                        fontHeight = fontSize / ObjectsToolkit.g_fontSizeExchangeRatio;
                        // Fixed heights are capped at 255. When capped, the height box and size
                        // combo are updated under the guard, so their handlers stay idle. A
                        // converted height of 300, for example, becomes 255, and the combo shows
                        // 255 times the ratio to two decimals.
                        if (fontHeight > 255)
                        {
                            m_isInInitialState = true;
                            fontHeight = 255;
                            m_numericUpDownHeight.Value = Convert.ToDecimal(fontHeight);
                            m_comboBoxSize.Text = (fontHeight * ObjectsToolkit.g_fontSizeExchangeRatio).ToString("0.00");
                            m_isInInitialState = false;
                        }
                    }
                    else
                    {
                        // Unchecking: the stored fixed value times the ratio is a font size, and
                        // it is converted back to a map height in non-fixed mode.
                        double fontSize = m_textStyle.FontHeight * ObjectsToolkit.g_fontSizeExchangeRatio;
                        fontHeight = ObjectsToolkit.FontSizeToMapHeight(fontSize, GetMapObject(), false);
                    }
                    // The flag is written only after the height, so both conversions above used
                    // the old mode.
                    m_textStyle.FontHeight = fontHeight;
                    m_textStyle.IsSizeFixed = m_checkBoxFixedSize.Checked;
                    // A fixed style's width box stays disabled even when editing is allowed.
                    m_numericUpDownWidth.Enabled = (!m_textStyle.IsSizeFixed) && m_editable;
                    m_isInInitialState = true;
                    // Only the display of the width is converted for the new mode, under the
                    // guard; FontWidth in the style is left as it was.
                    double width = ObjectsToolkit.MapWidthToFontWidth(m_textStyle.FontWidth, GetMapObject(), m_textStyle.IsSizeFixed);
                    m_numericUpDownWidth.Value = Convert.ToDecimal(width);

                    m_isInInitialState = false;
                    OnTextStyleChanged();
                    RefreshPreviewText();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.Bold = m_checkBoxBold.Checked;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// The angle goes into the style exactly as the box shows it; InitializeControl limits the
        /// box to -60.0 through 60.0.
        /// </summary>
        private void m_numericUpDownItalicAngle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.ItalicAngle = (double)m_numericUpDownItalicAngle.Value;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_numericUpDownOpaqueRate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    // Truncated to int; the box has the default zero decimal places and a range of
                    // 0 to 100.
                    m_textStyle.OpaqueRate = (int)m_numericUpDownOpaqueRate.Value;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        private void m_numericUpDownFontScale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_textStyle.FontScale = Convert.ToDouble(m_numericUpDownFontScale.Value);
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Loads the selected part's text into the text box under the guard, so
        /// m_textBoxText_TextChanged does not write it straight back. A part that reads as null
        /// disables the box instead, and a valid one re-enables it only as far as Editable allows.
        /// </summary>
        private void m_comboBoxChildPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_isInInitialState)
                {
                    if (m_currentGeoText != null && m_currentGeoText[m_comboBoxChildPart.SelectedIndex] != null)
                    {
                        m_isInInitialState = true;
                        m_textBoxText.Text = m_currentGeoText[m_comboBoxChildPart.SelectedIndex].Text;
                        m_isInInitialState = false;
                        m_textBoxText.Enabled = this.Editable;
                        OnTextStyleChanged();
                    }
                    else
                    {
                        m_textBoxText.Enabled = false;
                    }

                    RefreshPreviewText();
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Clears any earlier error, converts the box value to a width in the style's current size
        /// mode, and stores it. A conversion failure puts the message beside the width box and
        /// leaves the style unchanged.
        /// </summary>
        private void m_numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_errorProvider.Clear();
                    double width = Convert.ToDouble(m_numericUpDownWidth.Value);
                    double fontWidth = ObjectsToolkit.FontWidthToMapWidth(width, GetMapObject(), m_textStyle.IsSizeFixed);
                    m_textStyle.FontWidth = fontWidth;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                m_errorProvider.SetIconAlignment(this.m_numericUpDownWidth, ErrorIconAlignment.MiddleLeft);
                m_errorProvider.SetError(this.m_numericUpDownWidth, exception.Message);
            }
        }

        private void m_numericUpDownRotation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textStyle != null && !m_isInInitialState)
                {
                    m_errorProvider.Clear();
                    // Rotation passes through unchanged. The designer limits the box to 0 to 360
                    // with one decimal, and errors appear beside the box.
                    double rotation = Convert.ToDouble(m_numericUpDownRotation.Value);
                    m_textStyle.Rotation = rotation;
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
            }
            catch (Exception exception)
            {
                m_errorProvider.SetIconAlignment(this.m_numericUpDownRotation, ErrorIconAlignment.MiddleLeft);
                m_errorProvider.SetError(this.m_numericUpDownRotation, exception.Message);
            }
        }

        private void m_numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            // The guard is tested before the try, so the finally that lowers it only runs when
            // this call raised it.
            if (m_textStyle != null && !m_isInInitialState)
            {
                try
                {
                    double fontHeight = 0;
                    // A value that fails to convert leaves fontHeight at 0, which the zero branch
                    // below treats as a request to restore.
                    try
                    {
                        m_errorProvider.Clear();
                        fontHeight = Convert.ToDouble(this.m_numericUpDownHeight.Value);
                    }
                    catch (Exception exception)
                    {
                        m_errorProvider.SetIconAlignment(this.m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(this.m_numericUpDownHeight, exception.Message);
                    }

                    // Raised so the size-combo text and any restored box value below do not
                    // re-enter their own handlers; the finally lowers it.
                    m_isInInitialState = true;
                    if (fontHeight != 0)
                    {
                        // The box holds a size divided by g_fontSizeExchangeRatio, so multiplying
                        // gives the font size. The "#.##" format drops trailing zeros and a
                        // leading zero: 12 shows as "12", 10.5 as "10.5" and 0.5 as ".5".
                        double size = fontHeight * ObjectsToolkit.g_fontSizeExchangeRatio;
                        this.m_comboBoxSize.Text = size.ToString("#.##");
                        double height = ObjectsToolkit.FontSizeToMapHeight(size, GetMapObject(), m_textStyle.IsSizeFixed);
                        m_textStyle.FontHeight = height;
                    }
                    else
                    {
                        // A zero height is rejected by writing the stored height back into the
                        // box, converted the same way RefreshControls does it.
                        double oldSize = ObjectsToolkit.MapHeightToFontSize(m_textStyle.FontHeight, GetMapObject(), m_textStyle.IsSizeFixed);
                        this.m_numericUpDownHeight.Value = Convert.ToDecimal(oldSize / ObjectsToolkit.g_fontSizeExchangeRatio);
                    }
                    RefreshPreviewText();
                    OnTextStyleChanged();
                }
                catch (Exception exception)
                {
                    m_errorProvider.SetIconAlignment(this.m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.m_numericUpDownHeight, exception.Message);
                }
                finally
                {
                    m_isInInitialState = false;
                }
            }
        }

        /// <summary>
        /// Handles both picked and typed sizes. A parse failure or a zero size is flagged beside
        /// the combo but does not stop the method; fontSize then stays at 0 and goes through the
        /// same conversion.
        /// </summary>
        private void m_comboBoxSize_TextChanged(object sender, EventArgs e)
        {
            if (m_textStyle != null && !m_isInInitialState)
            {
                try
                {
                    double fontSize = 0;
                    try
                    {
                        fontSize = Convert.ToDouble(m_comboBoxSize.Text);
                        if (fontSize == 0)
                        {
                            m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(this.m_comboBoxSize, SuperMap.UI.Properties.StringResources.String_TextStyleControl_TextSizeNoZero);
                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    catch (Exception exception)
                    {
                        m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(this.m_comboBoxSize, exception.Message);
                    }

                    // Raised so the height and width assignments below do not run their handlers;
                    // lowered in the finally.
                    m_isInInitialState = true;
                    double height = ObjectsToolkit.FontSizeToMapHeight(fontSize, GetMapObject(), m_textStyle.IsSizeFixed);
                    // Only a non-zero converted height is applied. The height box gets the size
                    // divided by the ratio, and the width is reset to 0 in both box and style, so
                    // choosing a size discards any custom width.
                    if (height != 0)
                    {
                        m_textStyle.FontHeight = height;
                        m_numericUpDownHeight.Value = Convert.ToDecimal(fontSize / ObjectsToolkit.g_fontSizeExchangeRatio);
                        m_numericUpDownWidth.Value = 0;
                        m_textStyle.FontWidth = 0;
                        RefreshPreviewText();
                        OnTextStyleChanged();
                    }
                }
                catch (Exception exception)
                {
                    m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.m_comboBoxSize, exception.Message);
                }
                finally
                {
                    m_isInInitialState = false;
                }
            }

        }

        /// <summary>
        /// 更新界面控件
        /// </summary>
        internal void RefreshControls()
        {
            // With no style loaded the method does nothing, and the editors keep their current
            // values.
            if (m_textStyle != null)
            {
                // Every assignment below would otherwise fire a change handler and write the value
                // straight back; the finally lowers the flag even when a step throws.
                this.m_isInInitialState = true;
                try
                {
                    this.m_comboBoxName.Text = m_textStyle.FontName;

                    double fontHeight = m_textStyle.FontHeight;
                    // The size combo shows the font size derived from the stored height. The
                    // height box is that size divided by g_fontSizeExchangeRatio, so both editors
                    // come from one conversion.
                    double size = ObjectsToolkit.MapHeightToFontSize(fontHeight, GetMapObject(), m_textStyle.IsSizeFixed);

                    
                    this.m_comboBoxSize.Text = size.ToString("#.##");

                    double fontWidth = ObjectsToolkit.MapWidthToFontWidth(m_textStyle.FontWidth, GetMapObject(), m_textStyle.IsSizeFixed);
                    this.m_numericUpDownWidth.Value = Convert.ToDecimal(fontWidth);
                    this.m_numericUpDownWidth.Enabled = (!m_textStyle.IsSizeFixed) && m_editable;

                    double height = size / ObjectsToolkit.g_fontSizeExchangeRatio;
                    this.m_numericUpDownHeight.Value = Convert.ToDecimal(height);

                    // Selects the item whose Data equals the style's alignment; with no match the
                    // earlier selection stays.
                    foreach (ComboBoxItemObject item in m_comboBoxAlignment.Items)
                    {
                        if ((SuperMap.Data.TextAlignment)item.Data == m_textStyle.Alignment)
                        {
                            m_comboBoxAlignment.SelectedItem = item;
                            break;
                        }
                    }

                    this.m_colorButtonBackColor.Color = m_textStyle.BackColor;
                    this.m_colorButtonForeColor.Color = m_textStyle.ForeColor;

                    this.m_checkBoxBold.Checked = m_textStyle.Bold;
                    this.m_checkBoxItalic.Checked = m_textStyle.Italic;
                    this.m_checkBoxUnderline.Checked = m_textStyle.Underline;
                    this.m_checkBoxStrikeout.Checked = m_textStyle.Strikeout;
                    this.m_checkBoxShadow.Checked = m_textStyle.Shadow;
                    this.m_checkBoxOutline.Checked = m_textStyle.Outline;
                    this.m_checkBoxTransparent.Checked = !m_textStyle.BackOpaque;
                    // Back color is usable only while an opaque background or outline is on, the
                    // same rule the two check-box handlers apply.
                    this.m_colorButtonBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                    this.m_labelBackColor.Enabled = m_textStyle.Outline || m_textStyle.BackOpaque;
                    this.m_checkBoxFixedSize.Checked = m_textStyle.IsSizeFixed;

                    // Negative rotations are brought into the box's 0 to 360 range by adding whole
                    // turns, and the result is written back into the style: -30 becomes 330, and
                    // -400 becomes 320.
                    while (m_textStyle.Rotation < 0)      
                    {
                        m_textStyle.Rotation += 360;
                    }
                    this.m_numericUpDownRotation.Value = Convert.ToDecimal(m_textStyle.Rotation);

                    // These advanced values load even when their rows are hidden, so the boxes are
                    // already current if the rows appear later.
                    this.m_numericUpDownItalicAngle.Value = Convert.ToDecimal(m_textStyle.ItalicAngle);
                    this.m_numericUpDownOpaqueRate.Value = Convert.ToDecimal(m_textStyle.OpaqueRate);
                    this.m_numericUpDownFontScale.Value = Convert.ToDecimal(m_textStyle.FontScale);


                    #region 更新页面
                    {
                        {
                            // 子文本
                            if (m_currentGeoText != null)
                            {
                                // Geometry text needs the tabbed layout for its child-part page.
                                FontEffectOnTab();

                                // One entry per part, numbered from 1 through the resource format;
                                // a geometry with 3 parts lists entries for 1, 2 and 3.
                                this.m_comboBoxChildPart.Items.Clear();
                                for (int i = 0; i < m_currentGeoText.PartCount; i++)
                                {
                                    string childPartName = string.Format(SuperMap.UI.Properties.StringResources.String_TreeView_GeometryPart, i + 1);
                                    this.m_comboBoxChildPart.Items.Add(childPartName);
                                }
                                if (m_currentGeoText.PartCount > 0 && m_currentGeoText[0] != null)
                                {
                                    // SelectedIndex is set while the guard is up, so the selection
                                    // handler stays idle and the first part's text is loaded on
                                    // the next line.
                                    this.m_comboBoxChildPart.SelectedIndex = 0;
                                    this.m_textBoxText.Text = m_currentGeoText[0].Text;
                                }
                                else
                                {
                                    // Without a usable first part the text box is disabled.
                                    m_textBoxText.Enabled = false;
                                }
                            }
                            else
                                RemoveChildPartTab();

                            // 高级效果
                            if (!(m_isThemeText || m_is3DText))
                            {
                                // The advanced tab exists only for theme or 3D text.
                                RemoveFontAdvanceTab();
                            }
                            else
                            {
                                AddFontAdvanceTab();
                            }
                            // Runs after the page decision, so the page starts empty and only the
                            // rows added below appear.
                            ClearAdvancePanel();

                            //专题图文本
                            if (m_isThemeText)
                            {
                                FontEffectOnTab();
                                // Theme text edits an italic angle.
                                AddItalicAngleControl();
                            }

                            //三维文本
                            if (m_is3DText)
                            {
                                FontEffectOnTab();
                                // 3D text edits opacity and font scale; a text that is both theme
                                // and 3D gets all three rows.
                                AddOpaqueRate();
                                AddFontScale();
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception exception)
                {
                    // Failures are traced, and the finally still lowers the guard so the editors
                    // respond again.
                    SuperMap.UI.TraceMessage.Show(exception);
                }
                finally
                {
                    m_isInInitialState = false;
                }
            }
        }

        /// <summary>
        /// 刷新预览文本
        /// </summary>
        internal void RefreshPreviewText()
        {
            // Chooses the text to draw and builds a copy of the style so the preview never changes
            // the working style. It then draws the result on the preview map's tracking layer.
            try
            {
                string previewTextSample = null;

                // A loaded geometry with a valid selected part previews that part's own text.
                if (m_currentGeoText != null && m_comboBoxChildPart.SelectedIndex>-1&&m_currentGeoText.PartCount>m_comboBoxChildPart.SelectedIndex)
                {
                    SuperMap.Data.TextPart textPart = m_currentGeoText[m_comboBoxChildPart.SelectedIndex];
                    previewTextSample = textPart.Text;
                }
                else if (previewTextSample == null)
                {
                    // Otherwise the sample text is used, or the resource default when no sample
                    // text was set.
                    previewTextSample = m_sampleText != null ? m_sampleText : SuperMap.UI.Properties.StringResources.String_TextStyleControl_SampleText;
                }

                if (previewTextSample != null)
                {
                    GeoText geoText = null;
                    TextPart textPart = null;
                    SuperMap.Data.TextStyle textStyle = null;
                    if (m_textStyle != null)
                    {
                        // Copying through the constructor lets the preview override width and
                        // height without touching m_textStyle.
                        textStyle = new SuperMap.Data.TextStyle(m_textStyle);
                    }
                    else
                    {
                        textStyle = new SuperMap.Data.TextStyle();
                    }
                    
                    // Width and height are read from the boxes, not the style. They are converted
                    // against the preview map rather than GetMapObject, so the text is sized for
                    // the preview's own view.
                    double width = Convert.ToDouble(this.m_numericUpDownWidth.Value);
                    double height = Convert.ToDouble(this.m_numericUpDownHeight.Value);
                    textStyle.FontWidth = ObjectsToolkit.FontWidthToMapWidth(width, m_mapControlPreview.Map, textStyle.IsSizeFixed);
                    // The height box holds a size divided by the ratio, so it is multiplied back
                    // before conversion.
                    textStyle.FontHeight = ObjectsToolkit.FontSizeToMapHeight(height * ObjectsToolkit.g_fontSizeExchangeRatio, m_mapControlPreview.Map, textStyle.IsSizeFixed);

                    // First draw: builds the text at the map centre plus a small light-grey marker
                    // at its anchor, then clears the tracking layer and adds both.
                    if (m_geoTextIndex < 0)
                    {
                        geoText = new GeoText();
                        textPart = new TextPart(previewTextSample, m_mapControlPreview.Map.Center);
                        geoText.AddPart(textPart);
                        geoText.TextStyle = textStyle;

                        // 添加用于显示文本中心点的跟踪对象。
                        GeoPoint point1 = new GeoPoint(textPart.X, textPart.Y);
                        GeoStyle style1 = new GeoStyle();
                        style1.MarkerSize = new Size2D(2.5, 2.5);
                        style1.MarkerSymbolID = 0;
                        style1.LineColor = Color.LightGray;
                        point1.Style = style1;

                        m_mapControlPreview.Map.TrackingLayer.Clear();
                        // Only the text's index is kept. Later calls update that entry and leave
                        // the marker where it was first placed.
                        m_geoTextIndex = m_mapControlPreview.Map.TrackingLayer.Add(geoText, SuperMap.UI.Properties.StringResources.String_TextStyleControl_Text);
                        m_mapControlPreview.Map.TrackingLayer.Add(point1, SuperMap.UI.Properties.StringResources.String_TextStyleControl_InnerPoint);

                        m_mapControlPreview.Map.Refresh();
                        // Centres the view on the marker, then refreshes again so the text is
                        // drawn at the new centre.
                        m_mapControlPreview.Map.Center = point1.InnerPoint;
                        m_mapControlPreview.Map.Refresh();
                        // The local geometries are disposed once they have been added to the
                        // layer.
                        geoText.Dispose();
                        point1.Dispose();
                    }
                    else
                    {
                        // Later draws fetch the stored text, replace its first part's text and its
                        // style, and write it back at the same index.
                        geoText = m_mapControlPreview.Map.TrackingLayer.Get(m_geoTextIndex) as GeoText;
                        textPart = geoText[0];
                        textPart.Text = previewTextSample;
                        geoText.TextStyle = textStyle;
                        
                        m_mapControlPreview.Map.TrackingLayer.Set(m_geoTextIndex, geoText);
                        m_mapControlPreview.Map.Refresh();
                        geoText.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 设置控件是否可编辑
        /// </summary>
        /// <param name="isEditable">是否可编辑</param>
        private void EnableControl(bool isEditable)
        {
            // Toggles the main editors together. The advanced boxes and the part selector are left
            // alone. RefreshControls can narrow the back-color and width states set here again.
            try
            {
                this.m_checkBoxBold.Enabled = isEditable;
                this.m_checkBoxFixedSize.Enabled = isEditable;
                this.m_checkBoxItalic.Enabled = isEditable;
                this.m_checkBoxOutline.Enabled = isEditable;
                this.m_checkBoxShadow.Enabled = isEditable;
                this.m_checkBoxStrikeout.Enabled = isEditable;
                this.m_checkBoxTransparent.Enabled = isEditable;
                this.m_checkBoxUnderline.Enabled = isEditable;
                this.m_colorButtonBackColor.Enabled = isEditable;
                this.m_colorButtonForeColor.Enabled = isEditable;
                this.m_comboBoxAlignment.Enabled = isEditable;
                this.m_comboBoxName.Enabled = isEditable;
                this.m_comboBoxSize.Enabled = isEditable;
                this.m_numericUpDownHeight.Enabled = isEditable;
                this.m_numericUpDownRotation.Enabled = isEditable;
                this.m_numericUpDownWidth.Enabled = isEditable;
                this.m_textBoxText.Enabled = isEditable;
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 为下拉列表添加事件
        /// </summary>
        private void RegisterEvent()
        {
            // Handlers are attached here in code rather than in InitializeComponent; the
            // constructor calls this after raising the guard.
            try
            {
                this.m_comboBoxChildPart.SelectedIndexChanged += new EventHandler(m_comboBoxChildPart_SelectedIndexChanged);
                this.m_comboBoxSize.TextChanged += new EventHandler(m_comboBoxSize_TextChanged);
                this.m_numericUpDownHeight.ValueChanged += new EventHandler(m_numericUpDownHeight_ValueChanged);
                this.m_numericUpDownHeight.LostFocus += new EventHandler(m_numericUpDownHeight_LostFocus);
                this.m_numericUpDownRotation.ValueChanged += new EventHandler(m_numericUpDownRotation_ValueChanged);
                this.m_numericUpDownRotation.LostFocus += new EventHandler(m_numericUpDownRotation_LostFocus);
                this.m_numericUpDownWidth.ValueChanged += new EventHandler(m_numericUpDownWidth_ValueChanged);
                this.m_numericUpDownWidth.LostFocus += new EventHandler(m_numericUpDownWidth_LostFocus);
                this.m_numericUpDownFontScale.ValueChanged += new EventHandler(m_numericUpDownFontScale_ValueChanged);

                this.m_checkBoxBold.CheckedChanged += new EventHandler(m_checkBoxBold_CheckedChanged);
                this.m_checkBoxFixedSize.CheckedChanged += new EventHandler(m_checkBoxFixedSize_CheckedChanged);
                this.m_checkBoxItalic.CheckedChanged += new EventHandler(m_checkBoxItalic_CheckedChanged);
                this.m_checkBoxOutline.CheckedChanged += new EventHandler(m_checkBoxOutline_CheckedChanged);
                this.m_checkBoxShadow.CheckedChanged += new EventHandler(m_checkBoxShadow_CheckedChanged);
                this.m_checkBoxStrikeout.CheckedChanged += new EventHandler(m_checkBoxStrikeout_CheckedChanged);
                this.m_checkBoxTransparent.CheckedChanged += new EventHandler(m_checkBoxTransparent_CheckedChanged);
                this.m_checkBoxUnderline.CheckedChanged += new EventHandler(m_checkBoxUnderline_CheckedChanged);

                this.m_colorButtonBackColor.ColorChanged += new EventHandler(m_colorButtonBackColor_ColorChanged);
                this.m_colorButtonForeColor.ColorChanged += new EventHandler(m_colorButtonForeColor_ColorChanged);

                this.m_comboBoxAlignment.SelectedIndexChanged += new EventHandler(m_comboBoxAlignment_SelectedIndexChanged);
                this.m_comboBoxName.SelectedIndexChanged += new EventHandler(m_comboBoxName_SelectedIndexChanged);
                this.m_textBoxText.TextChanged += new EventHandler(m_textBoxText_TextChanged);
                
                this.m_numericUpDownItalicAngle.ValueChanged += new EventHandler(m_numericUpDownItalicAngle_ValueChanged);
                this.m_numericUpDownOpaqueRate.ValueChanged += new EventHandler(m_numericUpDownOpaqueRate_ValueChanged);
                this.m_numericUpDownFontScale.ValueChanged += new EventHandler(m_numericUpDownFontScale_ValueChanged);
            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }
        /// <summary>
        /// 失去焦点时的事件
        /// </summary>
        private void m_numericUpDownWidth_LostFocus(object sender, EventArgs e)
        {
            // When the user empties the box and leaves it, the value is restored from the style in
            // the current size mode and the text is rewritten. Setting Value outside the guard may
            // run the ValueChanged handler, which stores the restored value again.
            if (this.m_numericUpDownWidth.Text == string.Empty)
            {
                double fontWidth = ObjectsToolkit.MapWidthToFontWidth(m_textStyle.FontWidth, GetMapObject(), m_textStyle.IsSizeFixed);
                this.m_numericUpDownWidth.Value = Convert.ToDecimal(fontWidth);
                this.m_numericUpDownWidth.Text = this.m_numericUpDownWidth.Value.ToString();
            }
        }

        private void m_numericUpDownRotation_LostFocus(object sender, EventArgs e)
        {
            if (this.m_numericUpDownRotation.Text == string.Empty)
            {
                // Rotation is restored as stored, with no unit conversion.
                this.m_numericUpDownRotation.Value = (decimal)m_textStyle.Rotation ;
                this.m_numericUpDownRotation.Text = this.m_numericUpDownRotation.Value.ToString();
            }
        }

        private void m_numericUpDownHeight_LostFocus(object sender, EventArgs e)
        {
            if (this.m_numericUpDownHeight.Text == string.Empty)
            {
                // Restores both the size combo and the height box from the stored height,
                // converted as a non-fixed height.
                double size = ObjectsToolkit.MapHeightToFontSize(m_textStyle.FontHeight, GetMapObject(), false);
                this.m_comboBoxSize.Text = size.ToString("#.##");
                this.m_numericUpDownHeight.Value = Convert.ToDecimal(size/ObjectsToolkit.g_fontSizeExchangeRatio);
                this.m_numericUpDownHeight.Text = this.m_numericUpDownHeight.Value.ToString();
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                // Fills the font list and caps its drop-down at half the control's height.
                m_comboBoxName.InitializeFontComboBox();
                m_comboBoxName.DropDownHeight = Math.Min(m_comboBoxName.DropDownHeight, this.Height /2);
                //预定义的字高
                m_comboBoxSize.Items.Clear();
                // These are presets only; the combo is not a drop-down list, so any number can be
                // typed and m_comboBoxSize_TextChanged handles it.
                m_comboBoxSize.Items.Add("1");
                m_comboBoxSize.Items.Add("2");
                m_comboBoxSize.Items.Add("3");
                m_comboBoxSize.Items.Add("4");
                m_comboBoxSize.Items.Add("5");
                m_comboBoxSize.Items.Add("5.5");
                m_comboBoxSize.Items.Add("6.5");
                m_comboBoxSize.Items.Add("7.5");
                m_comboBoxSize.Items.Add("8");
                m_comboBoxSize.Items.Add("9");
                m_comboBoxSize.Items.Add("10");
                m_comboBoxSize.Items.Add("11");
                m_comboBoxSize.Items.Add("12");
                m_comboBoxSize.Items.Add("14");
                m_comboBoxSize.Items.Add("16");
                m_comboBoxSize.Items.Add("18");
                m_comboBoxSize.Items.Add("20");
                m_comboBoxSize.Items.Add("22");
                m_comboBoxSize.Items.Add("24");
                m_comboBoxSize.Items.Add("26");
                m_comboBoxSize.Items.Add("28");
                m_comboBoxSize.Items.Add("36");
                m_comboBoxSize.Items.Add("48");
                m_comboBoxSize.Items.Add("72");

                m_comboBoxSize.DropDownHeight = Math.Min(m_comboBoxSize.DropDownHeight, this.Height / 2);

                // The preview map control is built here rather than in the designer.
                m_mapControlPreview = new MapControl();
                this.m_mapControlPreview.ShowPermissionLogo = false;      
                //通过设置ViewBounds为Rectangle2D指定大小使得地图并不会自动适应窗口大小
                m_mapControlPreview.Map.ViewBounds = new SuperMap.Data.Rectangle2D(new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(200, 200));
                m_mapControlPreview.Map.IsAntialias = true;
                m_mapControlPreview.InteractionMode = SuperMap.UI.InteractionMode.Edit;
                m_mapControlPreview.Action = SuperMap.UI.Action.Default;
                // Saves the global arrow cursor and swaps in the standard arrow;
                // TextStyleControl_HandleDestroyed puts the saved one back.
                m_defaultCursor = MapControl.Cursors.Arrow;
                MapControl.Cursors.Arrow = Cursors.Arrow;
                this.m_groupBoxPreview.Controls.Add(m_mapControlPreview);
                // Size and location are superseded by Dock Fill a few steps later.
                m_mapControlPreview.Size = new Size(230, 156);
                m_mapControlPreview.Location = new Point(8, 17);
                m_mapControlPreview.Dock = DockStyle.Fill;

                // Twelve items, each carrying its TextAlignment in Data for the alignment handler
                // and for RefreshControls to match against.
                m_comboBoxAlignment.Items.Clear();
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.TopLeft, SuperMap.UI.Properties.StringResources.String_TextAlignment_LeftTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.MiddleLeft, SuperMap.UI.Properties.StringResources.String_TextAlignment_LeftMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BottomLeft, SuperMap.UI.Properties.StringResources.String_TextAlignment_LeftBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.TopCenter, SuperMap.UI.Properties.StringResources.String_TextAlignment_MidTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.MiddleCenter, SuperMap.UI.Properties.StringResources.String_TextAlignment_MidMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BottomCenter, SuperMap.UI.Properties.StringResources.String_TextAlignment_MidBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.TopRight, SuperMap.UI.Properties.StringResources.String_TextAlignment_RightTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.MiddleRight, SuperMap.UI.Properties.StringResources.String_TextAlignment_RightMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BottomRight, SuperMap.UI.Properties.StringResources.String_TextAlignment_RightBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BaseLineLeft, SuperMap.UI.Properties.StringResources.String_TextAlignment_LeftBaseline));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BaseLineRight, SuperMap.UI.Properties.StringResources.String_TextAlignment_RightBaseline));
                m_comboBoxAlignment.Items.Add(new ComboBoxItemObject(SuperMap.Data.TextAlignment.BaseLineCenter, SuperMap.UI.Properties.StringResources.String_TextAlignment_MidBaseline));

                // Font scale has two decimals and a minimum of 0.00.
                this.m_numericUpDownFontScale.DecimalPlaces = 2;
                this.m_numericUpDownFontScale.Minimum = new decimal(0, 0, 0, false, 2);

                this.m_numericUpDownItalicAngle.DecimalPlaces = 1;
                // With a decimal scale of 1 these constructors give the italic angle a range of
                // -60.0 to 60.0.
                this.m_numericUpDownItalicAngle.Minimum = new decimal(600, 0, 0, true, 1);
                this.m_numericUpDownItalicAngle.Maximum = new decimal(600, 0, 0, false, 1);

                // Opaque rate takes whole numbers from 0 to 100.
                this.m_numericUpDownOpaqueRate.Minimum = new decimal(0);
                this.m_numericUpDownOpaqueRate.Maximum = new decimal(100);

                // Starts with the effect check boxes in the group box; RefreshControls switches to
                // tabs when the text needs them.
                FontEffectOnGroup();

            }
            catch (Exception exception)
            {
                SuperMap.UI.TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 释放控件所占用的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, the geometry copy this control owns and the preview
            // map control. The caller's map object is only released, not disposed, because the
            // control did not create it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_mapObject != null)
            {
                m_mapObject = null;
            }
            if (m_currentGeoText != null)
            {
                m_currentGeoText.Dispose();
            }
            if (m_mapControlPreview != null)
            {
                m_mapControlPreview.Dispose();
                m_mapControlPreview = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The effect panel starts on the first tab page, the group box starts
        /// hidden and empty, and the tab control holds three pages. The height and width boxes show
        /// two decimals, and rotation shows one with a maximum of 360.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.m_checkBoxFixedSize = new System.Windows.Forms.CheckBox();
            this.m_checkBoxTransparent = new System.Windows.Forms.CheckBox();
            this.m_checkBoxOutline = new System.Windows.Forms.CheckBox();
            this.m_checkBoxStrikeout = new System.Windows.Forms.CheckBox();
            this.m_checkBoxShadow = new System.Windows.Forms.CheckBox();
            this.m_checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.m_checkBoxBold = new System.Windows.Forms.CheckBox();
            this.m_numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.m_labelFontName = new System.Windows.Forms.Label();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_labelAlignment = new System.Windows.Forms.Label();
            this.m_labelBackColor = new System.Windows.Forms.Label();
            this.m_labelForeColor = new System.Windows.Forms.Label();
            this.m_labelHeight = new System.Windows.Forms.Label();
            this.m_labelWidth = new System.Windows.Forms.Label();
            this.m_comboBoxAlignment = new System.Windows.Forms.ComboBox();
            this.m_labelRotation = new System.Windows.Forms.Label();
            this.m_labelChildPart = new System.Windows.Forms.Label();
            this.m_comboBoxChildPart = new System.Windows.Forms.ComboBox();
            this.m_labelText = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_textBoxText = new System.Windows.Forms.TextBox();
            this.m_comboBoxSize = new System.Windows.Forms.ComboBox();
            this.m_labelSize = new System.Windows.Forms.Label();
            this.m_groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.m_tabControlSetting = new System.Windows.Forms.TabControl();
            this.m_tabPageFontEffect = new System.Windows.Forms.TabPage();
            this.m_panelFontEffect = new System.Windows.Forms.Panel();
            this.m_tabPageChildPart = new System.Windows.Forms.TabPage();
            this.m_tabPageFontAdvance = new System.Windows.Forms.TabPage();
            this.m_flowLayoutPanelFontAdvance = new System.Windows.Forms.FlowLayoutPanel();
            this.m_tableLayoutPanelItalicAngle = new System.Windows.Forms.TableLayoutPanel();
            this.m_labelItalicAngle = new System.Windows.Forms.Label();
            this.m_numericUpDownItalicAngle = new System.Windows.Forms.NumericUpDown();
            this.m_tableLayoutPanelOpaqueRate = new System.Windows.Forms.TableLayoutPanel();
            this.m_labelOpaqueRate = new System.Windows.Forms.Label();
            this.m_numericUpDownOpaqueRate = new System.Windows.Forms.NumericUpDown();
            this.m_tableLayoutPanelFontScale = new System.Windows.Forms.TableLayoutPanel();
            this.m_labelFontScale = new System.Windows.Forms.Label();
            this.m_numericUpDownFontScale = new System.Windows.Forms.NumericUpDown();
            this.m_groupBoxFontEffect = new System.Windows.Forms.GroupBox();
            this.m_colorButtonForeColor = new ColorButton();
            this.m_comboBoxName = new ComboBoxFont();
            this.m_colorButtonBackColor = new ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            this.m_tabControlSetting.SuspendLayout();
            this.m_tabPageFontEffect.SuspendLayout();
            this.m_panelFontEffect.SuspendLayout();
            this.m_tabPageChildPart.SuspendLayout();
            this.m_tabPageFontAdvance.SuspendLayout();
            this.m_flowLayoutPanelFontAdvance.SuspendLayout();
            this.m_tableLayoutPanelItalicAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownItalicAngle)).BeginInit();
            this.m_tableLayoutPanelOpaqueRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpaqueRate)).BeginInit();
            this.m_tableLayoutPanelFontScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontScale)).BeginInit();
            this.SuspendLayout();
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.Location = new System.Drawing.Point(10, 33);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxItalic.TabIndex = 2;
            this.m_checkBoxItalic.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxItalic;
            this.m_checkBoxItalic.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxFixedSize
            // 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(128, 84);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxFixedSize.TabIndex = 7;
            this.m_checkBoxFixedSize.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(10, 84);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxTransparent.TabIndex = 6;
            this.m_checkBoxTransparent.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxBackTransparent;
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxOutline
            // 
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.Location = new System.Drawing.Point(128, 59);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxOutline.TabIndex = 5;
            this.m_checkBoxOutline.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxOutline;
            this.m_checkBoxOutline.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxStrikeout
            // 
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(128, 7);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxStrikeout.TabIndex = 1;
            this.m_checkBoxStrikeout.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShadow
            // 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.Location = new System.Drawing.Point(10, 59);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxShadow.TabIndex = 4;
            this.m_checkBoxShadow.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxShadow;
            this.m_checkBoxShadow.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxUnderline
            // 
            this.m_checkBoxUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(128, 33);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxUnderline.TabIndex = 3;
            this.m_checkBoxUnderline.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
            this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxBold
            // 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.Location = new System.Drawing.Point(10, 7);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_CheckBoxBold;
            this.m_checkBoxBold.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownHeight
            // 
            this.m_numericUpDownHeight.DecimalPlaces = 2;
            this.m_numericUpDownHeight.Location = new System.Drawing.Point(329, 137);
            this.m_numericUpDownHeight.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownHeight.Name = "m_numericUpDownHeight";
            this.m_numericUpDownHeight.Size = new System.Drawing.Size(145, 21);
            this.m_numericUpDownHeight.TabIndex = 3;
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.Location = new System.Drawing.Point(259, 14);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 100;
            this.m_labelFontName.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelFontName;
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.DecimalPlaces = 2;
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(329, 180);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(145, 21);
            this.m_numericUpDownWidth.TabIndex = 4;
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.DecimalPlaces = 1;
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(329, 305);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(145, 21);
            this.m_numericUpDownRotation.TabIndex = 7;
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.Location = new System.Drawing.Point(259, 56);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(59, 12);
            this.m_labelAlignment.TabIndex = 100;
            this.m_labelAlignment.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelAlinement;
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.Location = new System.Drawing.Point(259, 268);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelBackColor.TabIndex = 100;
            this.m_labelBackColor.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelBackColor;
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(259, 227);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelForeColor.TabIndex = 100;
            this.m_labelForeColor.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelForeColor;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(259, 140);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(59, 12);
            this.m_labelHeight.TabIndex = 100;
            this.m_labelHeight.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelFontHeight;
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(259, 184);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelWidth.TabIndex = 100;
            this.m_labelWidth.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelFontWidth;
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(329, 53);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(145, 20);
            this.m_comboBoxAlignment.TabIndex = 1;
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.Location = new System.Drawing.Point(259, 310);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 100;
            this.m_labelRotation.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelRotation;
            // 
            // m_labelChildPart
            // 
            this.m_labelChildPart.AutoSize = true;
            this.m_labelChildPart.Location = new System.Drawing.Point(6, 13);
            this.m_labelChildPart.Name = "m_labelChildPart";
            this.m_labelChildPart.Size = new System.Drawing.Size(71, 12);
            this.m_labelChildPart.TabIndex = 100;
            this.m_labelChildPart.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelChildPart;
            // 
            // m_comboBoxChildPart
            // 
            this.m_comboBoxChildPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxChildPart.FormattingEnabled = true;
            this.m_comboBoxChildPart.Location = new System.Drawing.Point(90, 10);
            this.m_comboBoxChildPart.Name = "m_comboBoxChildPart";
            this.m_comboBoxChildPart.Size = new System.Drawing.Size(118, 20);
            this.m_comboBoxChildPart.TabIndex = 0;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.Location = new System.Drawing.Point(6, 41);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(59, 12);
            this.m_labelText.TabIndex = 100;
            this.m_labelText.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelText;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(6, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 2);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // m_textBoxText
            // 
            this.m_textBoxText.Location = new System.Drawing.Point(6, 56);
            this.m_textBoxText.Multiline = true;
            this.m_textBoxText.Name = "m_textBoxText";
            this.m_textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxText.Size = new System.Drawing.Size(217, 51);
            this.m_textBoxText.TabIndex = 1;
            // 
            // m_comboBoxSize
            // 
            this.m_comboBoxSize.FormattingEnabled = true;
            this.m_comboBoxSize.Location = new System.Drawing.Point(329, 95);
            this.m_comboBoxSize.Name = "m_comboBoxSize";
            this.m_comboBoxSize.Size = new System.Drawing.Size(145, 20);
            this.m_comboBoxSize.TabIndex = 2;
            // 
            // m_labelSize
            // 
            this.m_labelSize.AutoSize = true;
            this.m_labelSize.Location = new System.Drawing.Point(259, 98);
            this.m_labelSize.Name = "m_labelSize";
            this.m_labelSize.Size = new System.Drawing.Size(35, 12);
            this.m_labelSize.TabIndex = 100;
            this.m_labelSize.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_LabelFontSize;
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Location = new System.Drawing.Point(6, 3);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new System.Drawing.Size(246, 181);
            this.m_groupBoxPreview.TabIndex = 19;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = SuperMap.UI.Properties.StringResources.String_Preview;
            // 
            // m_tabControlSetting
            // 
            this.m_tabControlSetting.Controls.Add(this.m_tabPageFontEffect);
            this.m_tabControlSetting.Controls.Add(this.m_tabPageChildPart);
            this.m_tabControlSetting.Controls.Add(this.m_tabPageFontAdvance);
            this.m_tabControlSetting.Location = new System.Drawing.Point(6, 188);
            this.m_tabControlSetting.Name = "m_tabControlSetting";
            this.m_tabControlSetting.SelectedIndex = 0;
            this.m_tabControlSetting.Size = new System.Drawing.Size(245, 138);
            this.m_tabControlSetting.TabIndex = 8;
            this.m_tabControlSetting.TabStop = false;
            // 
            // m_tabPageFontEffect
            // 
            this.m_tabPageFontEffect.Controls.Add(this.m_panelFontEffect);
            this.m_tabPageFontEffect.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageFontEffect.Name = "m_tabPageFontEffect";
            this.m_tabPageFontEffect.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageFontEffect.Size = new System.Drawing.Size(237, 112);
            this.m_tabPageFontEffect.TabIndex = 0;
            this.m_tabPageFontEffect.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
            this.m_tabPageFontEffect.UseVisualStyleBackColor = true;
            // 
            // m_panelFontEffect
            // 
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_panelFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_panelFontEffect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelFontEffect.Location = new System.Drawing.Point(3, 3);
            this.m_panelFontEffect.Name = "m_panelFontEffect";
            this.m_panelFontEffect.Size = new System.Drawing.Size(231, 106);
            this.m_panelFontEffect.TabIndex = 100;
            // 
            // m_tabPageChildPart
            // 
            this.m_tabPageChildPart.Controls.Add(this.m_textBoxText);
            this.m_tabPageChildPart.Controls.Add(this.m_labelChildPart);
            this.m_tabPageChildPart.Controls.Add(this.m_labelText);
            this.m_tabPageChildPart.Controls.Add(this.m_comboBoxChildPart);
            this.m_tabPageChildPart.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageChildPart.Name = "m_tabPageChildPart";
            this.m_tabPageChildPart.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageChildPart.Size = new System.Drawing.Size(237, 112);
            this.m_tabPageChildPart.TabIndex = 2;
            this.m_tabPageChildPart.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_GroupBoxChildPart;
            this.m_tabPageChildPart.UseVisualStyleBackColor = true;
            // 
            // m_tabPageFontAdvance
            // 
            this.m_tabPageFontAdvance.Controls.Add(this.m_flowLayoutPanelFontAdvance);
            this.m_tabPageFontAdvance.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageFontAdvance.Name = "m_tabPageFontAdvance";
            this.m_tabPageFontAdvance.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageFontAdvance.Size = new System.Drawing.Size(237, 112);
            this.m_tabPageFontAdvance.TabIndex = 1;
            this.m_tabPageFontAdvance.Text = SuperMap.UI.Properties.StringResources.String_TextStyleControl_TabPageFontAdvance;
            this.m_tabPageFontAdvance.UseVisualStyleBackColor = true;
            // 
            // m_flowLayoutPanelFontAdvance
            // 
            this.m_flowLayoutPanelFontAdvance.Controls.Add(this.m_tableLayoutPanelItalicAngle);
            this.m_flowLayoutPanelFontAdvance.Controls.Add(this.m_tableLayoutPanelOpaqueRate);
            this.m_flowLayoutPanelFontAdvance.Controls.Add(this.m_tableLayoutPanelFontScale);
            this.m_flowLayoutPanelFontAdvance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flowLayoutPanelFontAdvance.Location = new System.Drawing.Point(3, 3);
            this.m_flowLayoutPanelFontAdvance.Name = "m_flowLayoutPanelFontAdvance";
            this.m_flowLayoutPanelFontAdvance.Size = new System.Drawing.Size(231, 106);
            this.m_flowLayoutPanelFontAdvance.TabIndex = 6;
            // 
            // m_tableLayoutPanelItalicAngle
            // 
            this.m_tableLayoutPanelItalicAngle.ColumnCount = 3;
            this.m_tableLayoutPanelItalicAngle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_tableLayoutPanelItalicAngle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanelItalicAngle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.m_tableLayoutPanelItalicAngle.Controls.Add(this.m_labelItalicAngle, 0, 0);
            this.m_tableLayoutPanelItalicAngle.Controls.Add(this.m_numericUpDownItalicAngle, 2, 0);
            this.m_tableLayoutPanelItalicAngle.Location = new System.Drawing.Point(3, 3);
            this.m_tableLayoutPanelItalicAngle.Name = "m_tableLayoutPanelItalicAngle";
            this.m_tableLayoutPanelItalicAngle.RowCount = 1;
            this.m_tableLayoutPanelItalicAngle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelItalicAngle.Size = new System.Drawing.Size(228, 30);
            this.m_tableLayoutPanelItalicAngle.TabIndex = 8;
            // 
            // m_labelItalicAngle
            // 
            this.m_labelItalicAngle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_labelItalicAngle.AutoSize = true;
            this.m_labelItalicAngle.Location = new System.Drawing.Point(21, 9);
            this.m_labelItalicAngle.Name = "m_labelItalicAngle";
            this.m_labelItalicAngle.Size = new System.Drawing.Size(59, 12);
            this.m_labelItalicAngle.TabIndex = 100;
            this.m_labelItalicAngle.Text = SuperMap.UI.Properties.StringResources.String_TextStyleControl_LabelItalicAngle;
            // 
            // m_numericUpDownItalicAngle
            // 
            this.m_numericUpDownItalicAngle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_numericUpDownItalicAngle.Location = new System.Drawing.Point(106, 4);
            this.m_numericUpDownItalicAngle.Name = "m_numericUpDownItalicAngle";
            this.m_numericUpDownItalicAngle.Size = new System.Drawing.Size(112, 21);
            this.m_numericUpDownItalicAngle.TabIndex = 0;
            // 
            // m_tableLayoutPanelOpaqueRate
            // 
            this.m_tableLayoutPanelOpaqueRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_tableLayoutPanelOpaqueRate.ColumnCount = 3;
            this.m_tableLayoutPanelOpaqueRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_tableLayoutPanelOpaqueRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanelOpaqueRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.m_tableLayoutPanelOpaqueRate.Controls.Add(this.m_labelOpaqueRate, 0, 0);
            this.m_tableLayoutPanelOpaqueRate.Controls.Add(this.m_numericUpDownOpaqueRate, 2, 0);
            this.m_tableLayoutPanelOpaqueRate.Location = new System.Drawing.Point(3, 39);
            this.m_tableLayoutPanelOpaqueRate.Name = "m_tableLayoutPanelOpaqueRate";
            this.m_tableLayoutPanelOpaqueRate.RowCount = 1;
            this.m_tableLayoutPanelOpaqueRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelOpaqueRate.Size = new System.Drawing.Size(228, 30);
            this.m_tableLayoutPanelOpaqueRate.TabIndex = 9;
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(21, 9);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(59, 12);
            this.m_labelOpaqueRate.TabIndex = 100;
            this.m_labelOpaqueRate.Text = SuperMap.UI.Properties.StringResources.String_TextStyleControl_LabelOpaqueRate;
            // 
            // m_numericUpDownOpaqueRate
            // 
            this.m_numericUpDownOpaqueRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_numericUpDownOpaqueRate.Location = new System.Drawing.Point(106, 4);
            this.m_numericUpDownOpaqueRate.Name = "m_numericUpDownOpaqueRate";
            this.m_numericUpDownOpaqueRate.Size = new System.Drawing.Size(112, 21);
            this.m_numericUpDownOpaqueRate.TabIndex = 1;
            // 
            // m_tableLayoutPanelFontScale
            // 
            this.m_tableLayoutPanelFontScale.ColumnCount = 3;
            this.m_tableLayoutPanelFontScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_tableLayoutPanelFontScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tableLayoutPanelFontScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.m_tableLayoutPanelFontScale.Controls.Add(this.m_labelFontScale, 0, 0);
            this.m_tableLayoutPanelFontScale.Controls.Add(this.m_numericUpDownFontScale, 2, 0);
            this.m_tableLayoutPanelFontScale.Location = new System.Drawing.Point(3, 75);
            this.m_tableLayoutPanelFontScale.Name = "m_tableLayoutPanelFontScale";
            this.m_tableLayoutPanelFontScale.RowCount = 1;
            this.m_tableLayoutPanelFontScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanelFontScale.Size = new System.Drawing.Size(228, 30);
            this.m_tableLayoutPanelFontScale.TabIndex = 10;
            // 
            // m_labelFontScale
            // 
            this.m_labelFontScale.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_labelFontScale.AutoSize = true;
            this.m_labelFontScale.Location = new System.Drawing.Point(21, 9);
            this.m_labelFontScale.Name = "m_labelFontScale";
            this.m_labelFontScale.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontScale.TabIndex = 100;
            this.m_labelFontScale.Text = SuperMap.UI.Properties.StringResources.String_TextStyleControl_LabelFontScale;
            // 
            // m_numericUpDownFontScale
            // 
            this.m_numericUpDownFontScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_numericUpDownFontScale.Location = new System.Drawing.Point(106, 4);
            this.m_numericUpDownFontScale.Name = "m_numericUpDownFontScale";
            this.m_numericUpDownFontScale.Size = new System.Drawing.Size(112, 21);
            this.m_numericUpDownFontScale.TabIndex = 2;
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(6, 188);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(246, 138);
            this.m_groupBoxFontEffect.TabIndex = 8;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
            this.m_groupBoxFontEffect.Visible = false;
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(329, 223);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(145, 21);
            this.m_colorButtonForeColor.TabIndex = 5;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.ItemHeight = 15;
            this.m_comboBoxName.Location = new System.Drawing.Point(329, 11);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.SelectedFontFamily = "";
            this.m_comboBoxName.Size = new System.Drawing.Size(145, 21);
            this.m_comboBoxName.TabIndex = 0;
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(329, 264);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(145, 21);
            this.m_colorButtonBackColor.TabIndex = 6;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // TextStyleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_numericUpDownRotation);
            this.Controls.Add(this.m_labelRotation);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_groupBoxPreview);
            this.Controls.Add(this.m_comboBoxSize);
            this.Controls.Add(this.m_labelSize);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_colorButtonBackColor);
            this.Controls.Add(this.m_numericUpDownHeight);
            this.Controls.Add(this.m_labelFontName);
            this.Controls.Add(this.m_numericUpDownWidth);
            this.Controls.Add(this.m_labelAlignment);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_comboBoxAlignment);
            this.Controls.Add(this.m_tabControlSetting);
            this.Controls.Add(this.m_groupBoxFontEffect);
            this.Name = "TextStyleControl";
            this.Size = new System.Drawing.Size(482, 340);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            this.m_tabControlSetting.ResumeLayout(false);
            this.m_tabPageFontEffect.ResumeLayout(false);
            this.m_panelFontEffect.ResumeLayout(false);
            this.m_panelFontEffect.PerformLayout();
            this.m_tabPageChildPart.ResumeLayout(false);
            this.m_tabPageChildPart.PerformLayout();
            this.m_tabPageFontAdvance.ResumeLayout(false);
            this.m_flowLayoutPanelFontAdvance.ResumeLayout(false);
            this.m_tableLayoutPanelItalicAngle.ResumeLayout(false);
            this.m_tableLayoutPanelItalicAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownItalicAngle)).EndInit();
            this.m_tableLayoutPanelOpaqueRate.ResumeLayout(false);
            this.m_tableLayoutPanelOpaqueRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpaqueRate)).EndInit();
            this.m_tableLayoutPanelFontScale.ResumeLayout(false);
            this.m_tableLayoutPanelFontScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
