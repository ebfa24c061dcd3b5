namespace SuperMap.UI
{
    internal partial class SymbolFillSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_labelOpaqueRate = new System.Windows.Forms.Label();
            this.m_labelForeColor = new System.Windows.Forms.Label();
            this.m_buttonLineSet = new System.Windows.Forms.Button();
            this.m_labelBackColor = new System.Windows.Forms.Label();
            this.m_labelLineSet = new System.Windows.Forms.Label();
            this.m_checkBoxBackOpaque = new System.Windows.Forms.CheckBox();
            this.m_checkBoxFillGradient = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_labelYOffset = new System.Windows.Forms.Label();
            this.m_labelXOffset = new System.Windows.Forms.Label();
            this.m_labelOffsetAngle = new System.Windows.Forms.Label();
            this.m_comboBoxGradientMode = new System.Windows.Forms.ComboBox();
            this.m_labelGradientMode = new System.Windows.Forms.Label();
            this.m_gradientgroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_YOffsetControl = new IntegerUpDownControl();
            this.m_XOffsetControl = new IntegerUpDownControl();
            this.m_OffsetAngleControl = new IntegerUpDownControl();
            this.m_OpaqueRateControl = new IntegerUpDownControl();
            this.m_buttonBackColor = new ColorButton();
            this.m_buttonForeColor = new ColorButton();
            this.m_gradientgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(3, 134);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(53, 12);
            this.m_labelOpaqueRate.TabIndex = 7;
            this.m_labelOpaqueRate.Text = "Opacity:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(3, 15);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelForeColor.TabIndex = 0;
            this.m_labelForeColor.Text = "Foreground:";
            // 
            // m_buttonLineSet
            // 
            this.m_buttonLineSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLineSet.Location = new System.Drawing.Point(92, 98);
            this.m_buttonLineSet.Name = "m_buttonLineSet";
            this.m_buttonLineSet.Size = new System.Drawing.Size(103, 27);
            this.m_buttonLineSet.TabIndex = 6;
            this.m_buttonLineSet.UseVisualStyleBackColor = true;
            this.m_buttonLineSet.Click += new System.EventHandler(this.m_buttonLineSet_Click);
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.Location = new System.Drawing.Point(3, 46);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelBackColor.TabIndex = 2;
            this.m_labelBackColor.Text = "Background:";
            // 
            // m_labelLineSet
            // 
            this.m_labelLineSet.AutoSize = true;
            this.m_labelLineSet.Location = new System.Drawing.Point(3, 104);
            this.m_labelLineSet.Name = "m_labelLineSet";
            this.m_labelLineSet.Size = new System.Drawing.Size(47, 12);
            this.m_labelLineSet.TabIndex = 5;
            this.m_labelLineSet.Text = "Symbol:";
            // 
            // m_checkBoxBackOpaque
            // 
            this.m_checkBoxBackOpaque.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkBoxBackOpaque.Location = new System.Drawing.Point(1, 71);
            this.m_checkBoxBackOpaque.Name = "m_checkBoxBackOpaque";
            this.m_checkBoxBackOpaque.Size = new System.Drawing.Size(98, 20);
            this.m_checkBoxBackOpaque.TabIndex = 4;
            this.m_checkBoxBackOpaque.Text = global::SuperMap.UI.Properties.StringResources.String_Label_BackOpaque;
            this.m_checkBoxBackOpaque.UseVisualStyleBackColor = true;
            this.m_checkBoxBackOpaque.CheckedChanged += new System.EventHandler(this.m_checkBoxBackOpaque_CheckedChanged);
            // 
            // m_checkBoxFillGradient
            // 
            this.m_checkBoxFillGradient.AutoSize = true;
            this.m_checkBoxFillGradient.Location = new System.Drawing.Point(14, 165);
            this.m_checkBoxFillGradient.Name = "m_checkBoxFillGradient";
            this.m_checkBoxFillGradient.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxFillGradient.TabIndex = 10;
            this.m_checkBoxFillGradient.Text = global::SuperMap.UI.Properties.StringResources.String_Label_FillGradient;
            this.m_checkBoxFillGradient.UseVisualStyleBackColor = true;
            this.m_checkBoxFillGradient.CheckedChanged += new System.EventHandler(this.m_checkBoxFillGradient_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(180, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "%";
            // 
            // m_labelYOffset
            // 
            this.m_labelYOffset.AutoSize = true;
            this.m_labelYOffset.Location = new System.Drawing.Point(3, 86);
            this.m_labelYOffset.Name = "m_labelYOffset";
            this.m_labelYOffset.Size = new System.Drawing.Size(59, 12);
            this.m_labelYOffset.TabIndex = 4;
            this.m_labelYOffset.Text = "Offset Y:";
            // 
            // m_labelXOffset
            // 
            this.m_labelXOffset.AutoSize = true;
            this.m_labelXOffset.Location = new System.Drawing.Point(3, 57);
            this.m_labelXOffset.Name = "m_labelXOffset";
            this.m_labelXOffset.Size = new System.Drawing.Size(59, 12);
            this.m_labelXOffset.TabIndex = 2;
            this.m_labelXOffset.Text = "Offset X:";
            // 
            // m_labelOffsetAngle
            // 
            this.m_labelOffsetAngle.AutoSize = true;
            this.m_labelOffsetAngle.Location = new System.Drawing.Point(3, 116);
            this.m_labelOffsetAngle.Name = "m_labelOffsetAngle";
            this.m_labelOffsetAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelOffsetAngle.TabIndex = 6;
            this.m_labelOffsetAngle.Text = "Offset Angle:";
            // 
            // m_comboBoxGradientMode
            // 
            this.m_comboBoxGradientMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGradientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGradientMode.FormattingEnabled = true;
            this.m_comboBoxGradientMode.Location = new System.Drawing.Point(89, 24);
            this.m_comboBoxGradientMode.Name = "m_comboBoxGradientMode";
            this.m_comboBoxGradientMode.Size = new System.Drawing.Size(104, 20);
            this.m_comboBoxGradientMode.TabIndex = 1;
            this.m_comboBoxGradientMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGradientMode_SelectedIndexChanged);
            // 
            // m_labelGradientMode
            // 
            this.m_labelGradientMode.AutoSize = true;
            this.m_labelGradientMode.Location = new System.Drawing.Point(3, 27);
            this.m_labelGradientMode.Name = "m_labelGradientMode";
            this.m_labelGradientMode.Size = new System.Drawing.Size(35, 12);
            this.m_labelGradientMode.TabIndex = 0;
            this.m_labelGradientMode.Text = "Type:";
            // 
            // m_gradientgroupBox
            // 
            this.m_gradientgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gradientgroupBox.Controls.Add(this.label4);
            this.m_gradientgroupBox.Controls.Add(this.label3);
            this.m_gradientgroupBox.Controls.Add(this.label2);
            this.m_gradientgroupBox.Controls.Add(this.m_YOffsetControl);
            this.m_gradientgroupBox.Controls.Add(this.m_labelYOffset);
            this.m_gradientgroupBox.Controls.Add(this.m_XOffsetControl);
            this.m_gradientgroupBox.Controls.Add(this.m_labelXOffset);
            this.m_gradientgroupBox.Controls.Add(this.m_labelOffsetAngle);
            this.m_gradientgroupBox.Controls.Add(this.m_OffsetAngleControl);
            this.m_gradientgroupBox.Controls.Add(this.m_comboBoxGradientMode);
            this.m_gradientgroupBox.Controls.Add(this.m_labelGradientMode);
            this.m_gradientgroupBox.Location = new System.Drawing.Point(3, 165);
            this.m_gradientgroupBox.Name = "m_gradientgroupBox";
            this.m_gradientgroupBox.Size = new System.Drawing.Size(199, 143);
            this.m_gradientgroupBox.TabIndex = 11;
            this.m_gradientgroupBox.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(178, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "°";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "%";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "%";
            // 
            // m_YOffsetControl
            // 
            this.m_YOffsetControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_YOffsetControl.Increment = 0;
            this.m_YOffsetControl.Location = new System.Drawing.Point(89, 81);
            this.m_YOffsetControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_YOffsetControl.MaxValue = 100;
            this.m_YOffsetControl.MinValue = 0;
            this.m_YOffsetControl.Name = "m_YOffsetControl";
            this.m_YOffsetControl.Size = new System.Drawing.Size(86, 22);
            this.m_YOffsetControl.TabIndex = 5;
            this.m_YOffsetControl.Value = 0;
            this.m_YOffsetControl.ValueChanged += new System.EventHandler(this.m_YOffsetControl_ValueChanged);
            // 
            // m_XOffsetControl
            // 
            this.m_XOffsetControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_XOffsetControl.Increment = 0;
            this.m_XOffsetControl.Location = new System.Drawing.Point(89, 52);
            this.m_XOffsetControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_XOffsetControl.MaxValue = 100;
            this.m_XOffsetControl.MinValue = 0;
            this.m_XOffsetControl.Name = "m_XOffsetControl";
            this.m_XOffsetControl.Size = new System.Drawing.Size(86, 22);
            this.m_XOffsetControl.TabIndex = 3;
            this.m_XOffsetControl.Value = 0;
            this.m_XOffsetControl.ValueChanged += new System.EventHandler(this.m_XOffsetControl_ValueChanged);
            // 
            // m_OffsetAngleControl
            // 
            this.m_OffsetAngleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OffsetAngleControl.Increment = 0;
            this.m_OffsetAngleControl.Location = new System.Drawing.Point(89, 112);
            this.m_OffsetAngleControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OffsetAngleControl.MaxValue = 360;
            this.m_OffsetAngleControl.MinValue = 0;
            this.m_OffsetAngleControl.Name = "m_OffsetAngleControl";
            this.m_OffsetAngleControl.Size = new System.Drawing.Size(86, 22);
            this.m_OffsetAngleControl.TabIndex = 7;
            this.m_OffsetAngleControl.Value = 0;
            // 
            // m_OpaqueRateControl
            // 
            this.m_OpaqueRateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OpaqueRateControl.Increment = 0;
            this.m_OpaqueRateControl.Location = new System.Drawing.Point(92, 131);
            this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OpaqueRateControl.MaxValue = 100;
            this.m_OpaqueRateControl.MinValue = 0;
            this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
            this.m_OpaqueRateControl.Size = new System.Drawing.Size(83, 22);
            this.m_OpaqueRateControl.TabIndex = 8;
            this.m_OpaqueRateControl.Value = 0;
            // 
            // m_buttonBackColor
            // 
            this.m_buttonBackColor.AlphaEnabled = false;
            this.m_buttonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonBackColor.Location = new System.Drawing.Point(92, 42);
            this.m_buttonBackColor.Name = "m_buttonBackColor";
            this.m_buttonBackColor.ShowOtherColor = false;
            this.m_buttonBackColor.Size = new System.Drawing.Size(104, 23);
            this.m_buttonBackColor.TabIndex = 3;
            this.m_buttonBackColor.UseVisualStyleBackColor = true;
            this.m_buttonBackColor.ColorChanged += new System.EventHandler(this.m_buttonBackColor_ColorChanged);
            // 
            // m_buttonForeColor
            // 
            this.m_buttonForeColor.AlphaEnabled = false;
            this.m_buttonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonForeColor.Location = new System.Drawing.Point(92, 10);
            this.m_buttonForeColor.Name = "m_buttonForeColor";
            this.m_buttonForeColor.ShowOtherColor = false;
            this.m_buttonForeColor.Size = new System.Drawing.Size(104, 23);
            this.m_buttonForeColor.TabIndex = 1;
            this.m_buttonForeColor.UseVisualStyleBackColor = true;
            this.m_buttonForeColor.ColorChanged += new System.EventHandler(this.m_buttonForeColor_ColorChanged);
            // 
            // SymbolFillSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_OpaqueRateControl);
            this.Controls.Add(this.m_buttonBackColor);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_buttonLineSet);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelLineSet);
            this.Controls.Add(this.m_checkBoxBackOpaque);
            this.Controls.Add(this.m_buttonForeColor);
            this.Controls.Add(this.m_checkBoxFillGradient);
            this.Controls.Add(this.m_gradientgroupBox);
            this.Name = "SymbolFillSetting";
            this.Size = new System.Drawing.Size(205, 311);
            this.m_gradientgroupBox.ResumeLayout(false);
            this.m_gradientgroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ColorButton m_buttonBackColor;
        private System.Windows.Forms.Label m_labelOpaqueRate;
        private System.Windows.Forms.Label m_labelForeColor;
        private System.Windows.Forms.Button m_buttonLineSet;
        private System.Windows.Forms.Label m_labelBackColor;
        private System.Windows.Forms.Label m_labelLineSet;
        private System.Windows.Forms.CheckBox m_checkBoxBackOpaque;
        private ColorButton m_buttonForeColor;
        private System.Windows.Forms.CheckBox m_checkBoxFillGradient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_labelYOffset;
        private System.Windows.Forms.Label m_labelXOffset;
        private System.Windows.Forms.Label m_labelOffsetAngle;
        private System.Windows.Forms.ComboBox m_comboBoxGradientMode;
        private System.Windows.Forms.Label m_labelGradientMode;
        private System.Windows.Forms.GroupBox m_gradientgroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private IntegerUpDownControl m_YOffsetControl;
        private IntegerUpDownControl m_XOffsetControl;
        private IntegerUpDownControl m_OffsetAngleControl;
        private IntegerUpDownControl m_OpaqueRateControl;
        private System.Windows.Forms.Label label4;
    }
}
