/*
 * Edits a text symbol: its text, font family, text size and an optional fixed color. Each child
 * control's change event is raised again as one of the public events, with this control as sender,
 * so a host listens to those events rather than to the children. The properties read and write the
 * child controls directly; nothing is cached. The constructor runs the designer layout, swaps
 * captions for localized strings, fills the font list and then applies the defaults, in that
 * order. Setting SymbolText or IsColorFixed to a different value raises the matching event just as
 * a user edit does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal partial class SymbolTextControl : UserControl
    {
        /// <summary>
        /// These events carry an empty EventArgs. Listeners read the new value from the properties.
        /// </summary>
        public event EventHandler FontFamilyChanged;
        public event EventHandler SymbolTextChanged;
        public event EventHandler ColorChanged;
        public event EventHandler IsColorFixedChanged;
        public event EventHandler TextSizeChanged;

        public SymbolTextControl()
        {
            InitializeComponent();
            InitializeResources();
            this.m_comboBoxFont.InitializeFontComboBox();
            InitDefaultValue();
        }

        private void InitializeResources()
        {
            this.m_labelFont.Text = StringResources.String_Font;
            this.m_checkBoxFixColor.Text = StringResources.String_SymbolLineEditor_FixedColorLabel;
            this.m_labelSize.Text = StringResources.String_TextHeight;
            this.m_groupBoxText.Text = StringResources.String_StrokeType_Text;
        }

        /// <summary>
        /// Resets the font to Arial, passes the combo height through GetHighDPIValue, reinitializes
        /// the size spinner with Initialize(0.1, 100, 25), clears the text and turns off the fixed
        /// color. Subscribers attached before a call may receive change events from it.
        /// </summary>
        internal void InitDefaultValue()
        {
            m_comboBoxFont.SelectedFontFamily = "Arial";
            m_comboBoxFont.Size = new Size(m_comboBoxFont.Size.Width, ObjectsToolkit.GetHighDPIValue(m_comboBoxFont.Size.Height));
            m_doubleUpDownControlSize.Digits = 1;
            m_doubleUpDownControlSize.Initialize(0.1, 100, 25);
            // The color button is disabled here directly. Setting Checked to false when it is
            // already false raises no CheckedChanged, so the handler would not disable it.
            m_colorButtonFix.Enabled = false;
            m_checkBoxFixColor.Checked = false;
            m_richTextBoxText.Text = string.Empty;
        }

        /// <summary>
        /// Enables the color button only while the box is checked, then raises IsColorFixedChanged.
        /// </summary>
        private void m_checkBoxFixColor_CheckedChanged(object sender, EventArgs e)
        {
            this.m_colorButtonFix.Enabled = m_checkBoxFixColor.Checked;
            if (IsColorFixedChanged != null) IsColorFixedChanged(this, new EventArgs());
        }

        private void m_checkBoxFixColor_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked also reads true for Indeterminate. This handler keys on CheckState, so the
            // color button stays disabled in the Indeterminate state.
            m_colorButtonFix.Enabled = (m_checkBoxFixColor.CheckState == CheckState.Checked);
        }

        private void m_comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FontFamilyChanged != null) FontFamilyChanged(this, new EventArgs());
        }

        private void m_doubleUpDownControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (TextSizeChanged != null) TextSizeChanged(this, new EventArgs());
        }

        private void m_colorButtonFix_ColorChanged(object sender, EventArgs e)
        {
            if (ColorChanged != null) ColorChanged(this, new EventArgs());
        }

        private void m_richTextBoxText_TextChanged(object sender, EventArgs e)
        {
            if (SymbolTextChanged != null) SymbolTextChanged(this, new EventArgs());
        }

        #region 属性
        /// <summary>
        /// 设置或获取字体名称。
        /// </summary>
        public string FontFamily
        {
            get { return this.m_comboBoxFont.SelectedFontFamily; }
            set { this.m_comboBoxFont.SelectedFontFamily = value; }
        }

        /// <summary>
        /// 获取或设置字符符号包含的字符。
        /// </summary>
        public string SymbolText
        {
            get { return this.m_richTextBoxText.Text; }
            set { this.m_richTextBoxText.Text = value; }
        }
        /// <summary>
        /// 重置SelectedIndex
        /// </summary>
        public void ResetComboxFontIndex(int value)
        {
            // Setting SelectedIndex to a different value raises SelectedIndexChanged, which is
            // raised again as FontFamilyChanged.
            this.m_comboBoxFont.SelectedIndex = value;
        }

        /// <summary>
        /// 重置Enabled属性值
        /// </summary>
        public void ResetUpDownControlState(bool value)
        {
            this.m_doubleUpDownControlSize.Enabled = value;
        }
        /// <summary>
        /// 获取或设置文字符号的颜色。
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return this.m_colorButtonFix.Color; }
            set { this.m_colorButtonFix.Color = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值表示是否固定颜色显示字符符号。
        /// </summary>
        public bool IsColorFixed
        {
            get
            {
                return this.m_checkBoxFixColor.Checked;
            }
            set
            {
                this.m_checkBoxFixColor.Checked = value;
            }
        }

        /// <summary>
        /// 获取或设置固定颜色复选框的选中状态。
        /// </summary>
        public System.Windows.Forms.CheckState IsColorFixedCheckState
        {
            // Allows the Indeterminate state, which IsColorFixed cannot express. IsColorFixed
            // reads true when the state is Indeterminate.
            get { return this.m_checkBoxFixColor.CheckState; }
            set { this.m_checkBoxFixColor.CheckState = value; }
        }

        /// <summary>
        /// 获取或设置文本尺寸。当选用非等宽字体时，该参数为文本行高。
        /// </summary>
        public double TextSize
        {
            get
            {
                return this.m_doubleUpDownControlSize.Value;
            }
            set
            {
                this.m_doubleUpDownControlSize.Value = value;
            }

        }

        public bool IsEdit
        {
            // Toggles Enabled on the text box. SetSymbolTextModifiable toggles ReadOnly instead.
            get { return m_richTextBoxText.Enabled; }
            set { m_richTextBoxText.Enabled = value; }
        }


        #endregion

        internal void SetTextSizeInvalid()
        {
            // The spinner stays disabled until ResetUpDownControlState(true) enables it again.
            this.m_doubleUpDownControlSize.Enabled = false;
        }

        internal void SetTextColorModifiable(bool modifiable)
        {
            // Hides the controls rather than disabling them, so the color values stay readable
            // through the properties.
            this.m_checkBoxFixColor.Visible = modifiable;
            this.m_colorButtonFix.Visible = modifiable;
        }

        internal void SetTextSizeModifiable(bool modifiable)
        {
            this.m_labelSize.Visible = modifiable;
            this.m_doubleUpDownControlSize.Visible = modifiable;
        }

        internal void SetSymbolTextModifiable(bool modifiable)
        {
            // A read-only box still shows and returns its text.
            this.m_richTextBoxText.ReadOnly = !modifiable;
        }
    }
}
