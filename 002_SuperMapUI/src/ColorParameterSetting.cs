/*
 * Shows one Color-typed parameter as a caption label plus a color button, and keeps the value
 * stored in the ParameterSetting base in step with that button. Assigning ParamValue pushes the
 * color into the button. A user change on the button copies its color back into the base and
 * raises ValueChanged through OnValueChanged. ParamText and ParamDescription also feed the label
 * and its tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色参数设置控件，继承自ParameterSetting。
    /// </summary>
    internal class ColorParameterSetting : ParameterSetting
    {
        #region 构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public ColorParameterSetting()
        {
            this.InitializeComponent();
            // Records Color as the expected parameter type in the base, which otherwise leaves
            // ParamType null.
            this.ParamType = typeof(Color);
            // Subscribed after InitializeComponent, because m_colorButton is only created there.
            m_colorButton.ColorChanged += new EventHandler(m_colorButton_ColorChanged);
        }
        #endregion

        #region 公共的属性
        /// <summary>
        /// 输入参数值
        /// </summary>
        public override object ParamValue
        {
            get
            {
                return base.ParamValue;
            }
            set
            {
                // Values that are not a Color, null included, are ignored without error, so the
                // stored value and the button both keep their previous color.
                if (value is Color)
                {
                    base.ParamValue = value;
                    m_colorButton.Color = (Color)value;
                }
            }
        }

        /// <summary>
        /// 参数的描述
        /// </summary>
        public override string ParamDescription
        {
            get
            {
                return base.ParamDescription;
            }
            set
            {
                base.ParamDescription = value;
                // The full description becomes the label's tooltip, so hovering over the caption
                // shows it.
                m_toolTip.SetToolTip(m_labelText, value);
            }
        }

        /// <summary>
        /// 控件上的文本
        /// </summary>
        public override string ParamText
        {
            get
            {
                return base.ParamText;
            }
            set
            {
                base.ParamText = value;
                // The colon is added for display only: "Fill" shows as "Fill:" while ParamText
                // still returns "Fill".
                m_labelText.Text = value + ":";
            }
        }
        #endregion

        #region 成员方法
        #region 私有的方法
        /// <summary>
        /// 颜色改变触发事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        private void m_colorButton_ColorChanged(object sender, EventArgs e)
        {
            // Writing base.ParamValue stores the color without running this class's setter, which
            // would assign it back to the button that just reported it.
            base.ParamValue = m_colorButton.Color;
            // Listeners are notified only for changes made on the button; assigning ParamValue in
            // code does not call OnValueChanged.
            OnValueChanged();
        } 
        #endregion
        #endregion

        #region 成员变量

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_labelText;
        private System.Windows.Forms.ToolTip m_toolTip;
        private SuperMap.UI.ColorButton m_colorButton;
        #endregion

        #region 成员方法
        #region 重载
        /// <summary>
        /// 重载释放对象
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip registered with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 私有
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelText = new System.Windows.Forms.Label();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_colorButton = new SuperMap.UI.ColorButton();
            this.SuspendLayout();
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.Location = new System.Drawing.Point(0, 9);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(29, 12);
            this.m_labelText.TabIndex = 0;
            this.m_labelText.Text = "Text";
            // 
            // m_toolTip
            // 
            this.m_toolTip.AutoPopDelay = 5000;
            this.m_toolTip.InitialDelay = 200;
            this.m_toolTip.ReshowDelay = 100;
            this.m_toolTip.UseAnimation = false;
            this.m_toolTip.UseFading = false;
            // 
            // m_colorButton
            // 
            this.m_colorButton.AlphaEnabled = false;
            this.m_colorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButton.Color = System.Drawing.Color.Empty;
            this.m_colorButton.Location = new System.Drawing.Point(103, 5);
            this.m_colorButton.Name = "m_colorButton";
            this.m_colorButton.ShowOtherColor = false;
            this.m_colorButton.Size = new System.Drawing.Size(95, 20);
            this.m_colorButton.TabIndex = 1;
            this.m_colorButton.Text = "colorButton1";
            this.m_colorButton.UseVisualStyleBackColor = true;
            // 
            // ColorParameterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_colorButton);
            this.Controls.Add(this.m_labelText);
            this.Name = "ColorParameterSetting";
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion

        #endregion
    }
}
