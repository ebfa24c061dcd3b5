/*
 * Modal dialog that wraps a SymbolTextControl with OK and Cancel buttons. Each property reads or
 * writes the inner control directly, so a caller sets values before ShowDialog and reads them back
 * after OK. Nothing is stored on the form, so the values read after Cancel are whatever the user
 * left in the control. The form does not subscribe to the control's events and does not expose
 * IsEdit or the check state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 文字符号编辑窗口。
    /// </summary>
    internal partial class SymbolTextForm : Form
    {
        #region 构造函数

        /// <summary>
        /// 文字符号编辑控件构造函数
        /// </summary>
        public SymbolTextForm()
        {
            // Only the designer layout runs here. The inner control applies its own defaults when
            // it is constructed, so InitDefaultValue is needed only to reset a form that is
            // reused.
            InitializeComponent();
        }

        #endregion

        internal void InitDefaultValue()
        {
            this.symbolTextControl.InitDefaultValue();
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. The designer also sets this button as
            // CancelButton, so Esc triggers it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // OK is the AcceptButton, so Enter reaches this handler too.
            this.DialogResult = DialogResult.OK;
        }

        #region 属性
        
        /// <summary>
        /// 设置或获取字体名称。
        /// </summary>
        public string FontFamily
        {
            get
            {
                // The value comes straight from the inner control, with no validation on the form.
                return this.symbolTextControl.FontFamily;
            }
            set
            {
                this.symbolTextControl.FontFamily = value;
            }
        }

        /// <summary>
        /// 获取或设置字符符号包含的字符。
        /// </summary>
        public string SymbolText
        {
            get
            {
                return this.symbolTextControl.SymbolText;
            }
            set
            {
                this.symbolTextControl.SymbolText = value;
            }
        }

        /// <summary>
        /// 获取或设置文字符号的颜色。
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return this.symbolTextControl.Color;
            }
            set
            {
                this.symbolTextControl.Color = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值表示是否固定颜色显示字符符号。
        /// </summary>
        public bool IsColorFixed
        {
            get
            {
                return this.symbolTextControl.IsColorFixed;
            }
            set
            {
                this.symbolTextControl.IsColorFixed = value;
            }
        }

        /// <summary>
        /// 获取或设置文本尺寸。当选用非等宽字体时，该参数为文本行高。
        /// </summary>
        public double TextSize
        {
            get
            {
                return this.symbolTextControl.TextSize;
            }
            set
            {
                this.symbolTextControl.TextSize = value;
            }

        }
        #endregion
    }
}
