namespace SuperMap.UI
{
    partial class SymbolFillBaseSetImageControl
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxFillBitmap = new System.Windows.Forms.GroupBox();
            this.m_upDownControlHeight = new DoubleUpDownControl();
            this.m_upDownControlWidth = new DoubleUpDownControl();
            this.m_comboBoxFillResolution = new System.Windows.Forms.ComboBox();
            this.m_labelResolution = new System.Windows.Forms.Label();
            this.m_labelFillHeight = new System.Windows.Forms.Label();
            this.m_labelFillWidth = new System.Windows.Forms.Label();
            this.m_buttonOpenBitmap = new System.Windows.Forms.Button();
            this.m_labelWidthUnit = new System.Windows.Forms.Label();
            this.m_labelHeightUnit = new System.Windows.Forms.Label();
            this.m_groupBoxFillBitmap.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxFillBitmap
            // 
            this.m_groupBoxFillBitmap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFillBitmap.Controls.Add(this.m_upDownControlHeight);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_upDownControlWidth);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_comboBoxFillResolution);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_labelResolution);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_labelFillHeight);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_labelFillWidth);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_buttonOpenBitmap);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_labelWidthUnit);
            this.m_groupBoxFillBitmap.Controls.Add(this.m_labelHeightUnit);
            this.m_groupBoxFillBitmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxFillBitmap.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxFillBitmap.Name = "m_groupBoxFillBitmap";
            this.m_groupBoxFillBitmap.Size = new System.Drawing.Size(416, 80);
            this.m_groupBoxFillBitmap.TabIndex = 0;
            this.m_groupBoxFillBitmap.TabStop = false;
            this.m_groupBoxFillBitmap.Text = "FillImage";
            // 
            // m_upDownControlHeight
            // 
            this.m_upDownControlHeight.Digits = 1;
            this.m_upDownControlHeight.Increment = 1D;
            this.m_upDownControlHeight.Location = new System.Drawing.Point(159, 48);
            this.m_upDownControlHeight.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlHeight.MaxValue = 500D;
            this.m_upDownControlHeight.MinValue = 0D;
            this.m_upDownControlHeight.Name = "m_upDownControlHeight";
            this.m_upDownControlHeight.Size = new System.Drawing.Size(60, 20);
            this.m_upDownControlHeight.TabIndex = 9;
            this.m_upDownControlHeight.Value = 0D;
            this.m_upDownControlHeight.ValueChanged += new System.EventHandler(this.m_upDownControlHeight_ValueChanged);
            // 
            // m_upDownControlWidth
            // 
            this.m_upDownControlWidth.Digits = 1;
            this.m_upDownControlWidth.Increment = 1D;
            this.m_upDownControlWidth.Location = new System.Drawing.Point(159, 21);
            this.m_upDownControlWidth.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlWidth.MaxValue = 500D;
            this.m_upDownControlWidth.MinValue = 0D;
            this.m_upDownControlWidth.Name = "m_upDownControlWidth";
            this.m_upDownControlWidth.Size = new System.Drawing.Size(60, 20);
            this.m_upDownControlWidth.TabIndex = 8;
            this.m_upDownControlWidth.Value = 0D;
            this.m_upDownControlWidth.ValueChanged += new System.EventHandler(this.m_upDownControlWidth_ValueChanged);
            // 
            // m_comboBoxFillResolution
            // 
            this.m_comboBoxFillResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFillResolution.FormattingEnabled = true;
            this.m_comboBoxFillResolution.Location = new System.Drawing.Point(334, 21);
            this.m_comboBoxFillResolution.Name = "m_comboBoxFillResolution";
            this.m_comboBoxFillResolution.Size = new System.Drawing.Size(60, 20);
            this.m_comboBoxFillResolution.TabIndex = 7;
            this.m_comboBoxFillResolution.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillResolution_SelectedIndexChanged);
            // 
            // m_labelResolution
            // 
            this.m_labelResolution.AutoSize = true;
            this.m_labelResolution.Location = new System.Drawing.Point(267, 25);
            this.m_labelResolution.Name = "m_labelResolution";
            this.m_labelResolution.Size = new System.Drawing.Size(71, 12);
            this.m_labelResolution.TabIndex = 6;
            this.m_labelResolution.Text = "Resolution:";
            // 
            // m_labelFillHeight
            // 
            this.m_labelFillHeight.AutoSize = true;
            this.m_labelFillHeight.Location = new System.Drawing.Point(92, 52);
            this.m_labelFillHeight.Name = "m_labelFillHeight";
            this.m_labelFillHeight.Size = new System.Drawing.Size(71, 12);
            this.m_labelFillHeight.TabIndex = 3;
            this.m_labelFillHeight.TabStop = true;
            this.m_labelFillHeight.Text = "FillHeight:";
            // 
            // m_labelFillWidth
            // 
            this.m_labelFillWidth.AutoSize = true;
            this.m_labelFillWidth.Location = new System.Drawing.Point(92, 25);
            this.m_labelFillWidth.Name = "m_labelFillWidth";
            this.m_labelFillWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelFillWidth.TabIndex = 1;
            this.m_labelFillWidth.TabStop = true;
            this.m_labelFillWidth.Text = "FillWidth:";
            // 
            // m_buttonOpenBitmap
            // 
            this.m_buttonOpenBitmap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOpenBitmap.BackColor = System.Drawing.SystemColors.Window;
            this.m_buttonOpenBitmap.Location = new System.Drawing.Point(32, 20);
            this.m_buttonOpenBitmap.Name = "m_buttonOpenBitmap";
            this.m_buttonOpenBitmap.Size = new System.Drawing.Size(48, 48);
            this.m_buttonOpenBitmap.TabIndex = 0;
            this.m_buttonOpenBitmap.UseVisualStyleBackColor = false;
            this.m_buttonOpenBitmap.Click += new System.EventHandler(this.m_buttonOpenBitmap_Click);
            // 
            // m_labelWidthUnit
            // 
            this.m_labelWidthUnit.AutoSize = true;
            this.m_labelWidthUnit.Location = new System.Drawing.Point(224, 26);
            this.m_labelWidthUnit.Name = "m_labelWidthUnit";
            this.m_labelWidthUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelWidthUnit.TabIndex = 10;
            this.m_labelWidthUnit.Text = "mm";
            // 
            // m_labelHeightUnit
            // 
            this.m_labelHeightUnit.AutoSize = true;
            this.m_labelHeightUnit.Location = new System.Drawing.Point(224, 52);
            this.m_labelHeightUnit.Name = "m_labelHeightUnit";
            this.m_labelHeightUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelHeightUnit.TabIndex = 11;
            this.m_labelHeightUnit.Text = "mm";
            // 
            // SymbolFillBaseSetImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxFillBitmap);
            this.Name = "SymbolFillBaseSetImageControl";
            this.Size = new System.Drawing.Size(416, 84);
            this.m_groupBoxFillBitmap.ResumeLayout(false);
            this.m_groupBoxFillBitmap.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_groupBoxFillBitmap;
        private System.Windows.Forms.Button m_buttonOpenBitmap;
        private System.Windows.Forms.Label m_labelFillHeight;
        private System.Windows.Forms.Label m_labelFillWidth;
        private System.Windows.Forms.ComboBox m_comboBoxFillResolution;
        private System.Windows.Forms.Label m_labelResolution;
        private DoubleUpDownControl m_upDownControlHeight;
        private DoubleUpDownControl m_upDownControlWidth;
        private System.Windows.Forms.Label m_labelHeightUnit;
        private System.Windows.Forms.Label m_labelWidthUnit;
    }
}
