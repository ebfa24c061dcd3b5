namespace SuperMap.UI
{
    partial class SymbolTextControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_labelFont = new System.Windows.Forms.Label();
            this.m_richTextBoxText = new System.Windows.Forms.RichTextBox();
            this.m_checkBoxFixColor = new System.Windows.Forms.CheckBox();
            this.m_labelSize = new System.Windows.Forms.Label();
            this.m_doubleUpDownControlSize = new SuperMap.UI.DoubleUpDownControl();
            this.m_colorButtonFix = new SuperMap.UI.ColorButton();
            this.m_comboBoxFont = new SuperMap.UI.ComboBoxFont();
            this.m_groupBoxText = new System.Windows.Forms.GroupBox();
            this.m_groupBoxText.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelFont
            // 
            this.m_labelFont.AutoSize = true;
            this.m_labelFont.Location = new System.Drawing.Point(11, 101);
            this.m_labelFont.Name = "m_labelFont";
            this.m_labelFont.Size = new System.Drawing.Size(35, 12);
            this.m_labelFont.TabIndex = 1;
            this.m_labelFont.Text = "Font:";
            // 
            // m_richTextBoxText
            // 
            this.m_richTextBoxText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_richTextBoxText.Location = new System.Drawing.Point(3, 17);
            this.m_richTextBoxText.MinimumSize = new System.Drawing.Size(4, 21);
            this.m_richTextBoxText.Name = "m_richTextBoxText";
            this.m_richTextBoxText.Size = new System.Drawing.Size(234, 68);
            this.m_richTextBoxText.TabIndex = 0;
            this.m_richTextBoxText.Text = "";
            this.m_richTextBoxText.TextChanged += new System.EventHandler(this.m_richTextBoxText_TextChanged);
            // 
            // m_checkBoxFixColor
            // 
            this.m_checkBoxFixColor.AutoSize = true;
            this.m_checkBoxFixColor.Location = new System.Drawing.Point(13, 154);
            this.m_checkBoxFixColor.Name = "m_checkBoxFixColor";
            this.m_checkBoxFixColor.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxFixColor.TabIndex = 5;
            this.m_checkBoxFixColor.Text = "FixedColor";
            this.m_checkBoxFixColor.UseVisualStyleBackColor = true;
            this.m_checkBoxFixColor.CheckedChanged += new System.EventHandler(this.m_checkBoxFixColor_CheckedChanged);
            this.m_checkBoxFixColor.CheckStateChanged += new System.EventHandler(this.m_checkBoxFixColor_CheckStateChanged);
            // 
            // m_labelSize
            // 
            this.m_labelSize.AutoSize = true;
            this.m_labelSize.Location = new System.Drawing.Point(11, 130);
            this.m_labelSize.Name = "m_labelSize";
            this.m_labelSize.Size = new System.Drawing.Size(35, 12);
            this.m_labelSize.TabIndex = 3;
            this.m_labelSize.Text = "Size:";
            // 
            // m_doubleUpDownControlSize
            // 
            this.m_doubleUpDownControlSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_doubleUpDownControlSize.Digits = 1;
            this.m_doubleUpDownControlSize.Increment = 1D;
            this.m_doubleUpDownControlSize.Location = new System.Drawing.Point(106, 125);
            this.m_doubleUpDownControlSize.Margin = new System.Windows.Forms.Padding(0);
            this.m_doubleUpDownControlSize.MaxValue = 255D;
            this.m_doubleUpDownControlSize.MinValue = 1D;
            this.m_doubleUpDownControlSize.Name = "m_doubleUpDownControlSize";
            this.m_doubleUpDownControlSize.Size = new System.Drawing.Size(130, 20);
            this.m_doubleUpDownControlSize.TabIndex = 4;
            this.m_doubleUpDownControlSize.Value = 50D;
            this.m_doubleUpDownControlSize.ValueChanged += new System.EventHandler(this.m_doubleUpDownControlSize_ValueChanged);
            // 
            // m_colorButtonFix
            // 
            this.m_colorButtonFix.AlphaEnabled = false;
            this.m_colorButtonFix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonFix.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonFix.Location = new System.Drawing.Point(106, 150);
            this.m_colorButtonFix.Name = "m_colorButtonFix";
            this.m_colorButtonFix.ShowOtherColor = false;
            this.m_colorButtonFix.Size = new System.Drawing.Size(130, 23);
            this.m_colorButtonFix.TabIndex = 6;
            this.m_colorButtonFix.UseVisualStyleBackColor = true;
            this.m_colorButtonFix.ColorChanged += new System.EventHandler(this.m_colorButtonFix_ColorChanged);
            // 
            // m_comboBoxFont
            // 
            this.m_comboBoxFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxFont.FormattingEnabled = true;
            this.m_comboBoxFont.Location = new System.Drawing.Point(106, 98);
            this.m_comboBoxFont.Name = "m_comboBoxFont";
            this.m_comboBoxFont.SelectedFontFamily = "";
            this.m_comboBoxFont.Size = new System.Drawing.Size(130, 20);
            this.m_comboBoxFont.TabIndex = 2;
            this.m_comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFont_SelectedIndexChanged);
            // 
            // m_groupBoxText
            // 
            this.m_groupBoxText.Controls.Add(this.m_richTextBoxText);
            this.m_groupBoxText.Location = new System.Drawing.Point(10, 6);
            this.m_groupBoxText.MinimumSize = new System.Drawing.Size(0, 45);
            this.m_groupBoxText.Name = "m_groupBoxText";
            this.m_groupBoxText.Size = new System.Drawing.Size(240, 88);
            this.m_groupBoxText.TabIndex = 0;
            this.m_groupBoxText.TabStop = false;
            this.m_groupBoxText.Text = "Text";
            // 
            // SymbolTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxText);
            this.Controls.Add(this.m_labelSize);
            this.Controls.Add(this.m_doubleUpDownControlSize);
            this.Controls.Add(this.m_colorButtonFix);
            this.Controls.Add(this.m_comboBoxFont);
            this.Controls.Add(this.m_checkBoxFixColor);
            this.Controls.Add(this.m_labelFont);
            this.MinimumSize = new System.Drawing.Size(0, 130);
            this.Name = "SymbolTextControl";
            this.Size = new System.Drawing.Size(261, 181);
            this.m_groupBoxText.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_labelFont;
        private ComboBoxFont m_comboBoxFont;
        private System.Windows.Forms.RichTextBox m_richTextBoxText;
        private ColorButton m_colorButtonFix;
        private System.Windows.Forms.CheckBox m_checkBoxFixColor;
        private DoubleUpDownControl m_doubleUpDownControlSize;
        private System.Windows.Forms.Label m_labelSize;
        private System.Windows.Forms.GroupBox m_groupBoxText;
    }
}
