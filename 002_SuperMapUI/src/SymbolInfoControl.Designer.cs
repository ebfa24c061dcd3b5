namespace SuperMap.UI
{
	partial class SymbolInfoControl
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
            this.m_groupBoxSymbolFillInfo = new System.Windows.Forms.GroupBox();
            this.m_labelHeightUnit = new System.Windows.Forms.Label();
            this.m_labelWidthUnit = new System.Windows.Forms.Label();
            this.m_labelSymbolHeight = new System.Windows.Forms.Label();
            this.m_labelSymbolWidth = new System.Windows.Forms.Label();
            this.m_textBoxSymbolName = new System.Windows.Forms.TextBox();
            this.m_labelSymbolName = new System.Windows.Forms.Label();
            this.m_labelSymbolID = new System.Windows.Forms.Label();
            this.m_textBoxSymbolHeight = new SuperMap.UI.NumericOnlyTextBox();
            this.m_textBoxSymbolWidth = new SuperMap.UI.NumericOnlyTextBox();
            this.m_textBoxSymbolID = new SuperMap.UI.NumericOnlyTextBox();
            this.m_groupBoxSymbolFillInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSymbolFillInfo
            // 
            this.m_groupBoxSymbolFillInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelHeightUnit);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelWidthUnit);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_textBoxSymbolHeight);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_textBoxSymbolWidth);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelSymbolHeight);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelSymbolWidth);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_textBoxSymbolName);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelSymbolName);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_textBoxSymbolID);
            this.m_groupBoxSymbolFillInfo.Controls.Add(this.m_labelSymbolID);
            this.m_groupBoxSymbolFillInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxSymbolFillInfo.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxSymbolFillInfo.Name = "m_groupBoxSymbolFillInfo";
            this.m_groupBoxSymbolFillInfo.Size = new System.Drawing.Size(416, 85);
            this.m_groupBoxSymbolFillInfo.TabIndex = 1;
            this.m_groupBoxSymbolFillInfo.TabStop = false;
            this.m_groupBoxSymbolFillInfo.Text = "SymbolInfo";
            // 
            // m_labelHeightUnit
            // 
            this.m_labelHeightUnit.AutoSize = true;
            this.m_labelHeightUnit.Location = new System.Drawing.Point(371, 55);
            this.m_labelHeightUnit.Name = "m_labelHeightUnit";
            this.m_labelHeightUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelHeightUnit.TabIndex = 17;
            this.m_labelHeightUnit.Text = "mm";
            // 
            // m_labelWidthUnit
            // 
            this.m_labelWidthUnit.AutoSize = true;
            this.m_labelWidthUnit.Location = new System.Drawing.Point(371, 29);
            this.m_labelWidthUnit.Name = "m_labelWidthUnit";
            this.m_labelWidthUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelWidthUnit.TabIndex = 16;
            this.m_labelWidthUnit.Text = "mm";
            // 
            // m_labelSymbolHeight
            // 
            this.m_labelSymbolHeight.AutoSize = true;
            this.m_labelSymbolHeight.Location = new System.Drawing.Point(235, 54);
            this.m_labelSymbolHeight.Name = "m_labelSymbolHeight";
            this.m_labelSymbolHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelSymbolHeight.TabIndex = 13;
            this.m_labelSymbolHeight.Text = "Height:";
            // 
            // m_labelSymbolWidth
            // 
            this.m_labelSymbolWidth.AutoSize = true;
            this.m_labelSymbolWidth.Location = new System.Drawing.Point(235, 27);
            this.m_labelSymbolWidth.Name = "m_labelSymbolWidth";
            this.m_labelSymbolWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelSymbolWidth.TabIndex = 12;
            this.m_labelSymbolWidth.Text = "Width:";
            // 
            // m_textBoxSymbolName
            // 
            this.m_textBoxSymbolName.Location = new System.Drawing.Point(81, 51);
            this.m_textBoxSymbolName.Name = "m_textBoxSymbolName";
            this.m_textBoxSymbolName.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxSymbolName.TabIndex = 3;
            // 
            // m_labelSymbolName
            // 
            this.m_labelSymbolName.AutoSize = true;
            this.m_labelSymbolName.Location = new System.Drawing.Point(21, 54);
            this.m_labelSymbolName.Name = "m_labelSymbolName";
            this.m_labelSymbolName.Size = new System.Drawing.Size(35, 12);
            this.m_labelSymbolName.TabIndex = 2;
            this.m_labelSymbolName.Text = "Name:";
            // 
            // m_labelSymbolID
            // 
            this.m_labelSymbolID.AutoSize = true;
            this.m_labelSymbolID.Location = new System.Drawing.Point(21, 28);
            this.m_labelSymbolID.Name = "m_labelSymbolID";
            this.m_labelSymbolID.Size = new System.Drawing.Size(29, 12);
            this.m_labelSymbolID.TabIndex = 0;
            this.m_labelSymbolID.Text = "ID: ";
            // 
            // m_textBoxSymbolHeight
            // 
            this.m_textBoxSymbolHeight.AllowSpace = false;
            this.m_textBoxSymbolHeight.DecimalDigits = 1;
            this.m_textBoxSymbolHeight.DoubleValue = 0;
            this.m_textBoxSymbolHeight.IntValue = 0;
            this.m_textBoxSymbolHeight.Location = new System.Drawing.Point(282, 51);
            this.m_textBoxSymbolHeight.MaxDoubleValue = 99999999D;
            this.m_textBoxSymbolHeight.MaxInt32Value = UIBase.MAX_SYMBOL_ID;
            this.m_textBoxSymbolHeight.MaxLength = 8;
            this.m_textBoxSymbolHeight.MinDoubleValue = 0;
            this.m_textBoxSymbolHeight.MinInt32Value = 0;
            this.m_textBoxSymbolHeight.Name = "m_textBoxSymbolHeight";
            this.m_textBoxSymbolHeight.ReadOnly = true;
            this.m_textBoxSymbolHeight.ShowErrorTip = true;
            this.m_textBoxSymbolHeight.Size = new System.Drawing.Size(84, 21);
            this.m_textBoxSymbolHeight.TabIndex = 15;
            this.m_textBoxSymbolHeight.Text = "";
            this.m_textBoxSymbolHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxSymbolWidth
            // 
            this.m_textBoxSymbolWidth.AllowSpace = false;
            this.m_textBoxSymbolWidth.DecimalDigits = 1;
            this.m_textBoxSymbolWidth.DoubleValue = 0;
            this.m_textBoxSymbolWidth.IntValue = 0;
            this.m_textBoxSymbolWidth.Location = new System.Drawing.Point(282, 25);
            this.m_textBoxSymbolWidth.MaxDoubleValue = 99999999D;
            this.m_textBoxSymbolWidth.MaxInt32Value = UIBase.MAX_SYMBOL_ID;
            this.m_textBoxSymbolWidth.MaxLength = 8;
            this.m_textBoxSymbolWidth.MinDoubleValue = 0;
            this.m_textBoxSymbolWidth.MinInt32Value = 0;
            this.m_textBoxSymbolWidth.Name = "m_textBoxSymbolWidth";
            this.m_textBoxSymbolWidth.ReadOnly = true;
            this.m_textBoxSymbolWidth.ShowErrorTip = true;
            this.m_textBoxSymbolWidth.Size = new System.Drawing.Size(84, 21);
            this.m_textBoxSymbolWidth.TabIndex = 14;
            this.m_textBoxSymbolWidth.Text = "";
            this.m_textBoxSymbolWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxSymbolID
            // 
            this.m_textBoxSymbolID.AllowSpace = false;
            this.m_textBoxSymbolID.DecimalDigits = 0;
            this.m_textBoxSymbolID.DoubleValue = 0;
            this.m_textBoxSymbolID.IntValue = 0;
            this.m_textBoxSymbolID.Location = new System.Drawing.Point(81, 24);
            this.m_textBoxSymbolID.MaxInt32Value = UIBase.MAX_SYMBOL_ID;
            this.m_textBoxSymbolID.MaxLength = 8;
            this.m_textBoxSymbolID.MinInt32Value = 1;
            this.m_textBoxSymbolID.Name = "m_textBoxSymbolID";
            this.m_textBoxSymbolID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_textBoxSymbolID.ShowErrorTip = true;
            this.m_textBoxSymbolID.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxSymbolID.TabIndex = 11;
            this.m_textBoxSymbolID.Text = "";
            this.m_textBoxSymbolID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // SymbolInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxSymbolFillInfo);
            this.Name = "SymbolInfoControl";
            this.Size = new System.Drawing.Size(416, 91);
            this.m_groupBoxSymbolFillInfo.ResumeLayout(false);
            this.m_groupBoxSymbolFillInfo.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox m_groupBoxSymbolFillInfo;
		private System.Windows.Forms.TextBox m_textBoxSymbolName;
		private System.Windows.Forms.Label m_labelSymbolName;
        private NumericOnlyTextBox m_textBoxSymbolID;
		private System.Windows.Forms.Label m_labelSymbolID;
        private NumericOnlyTextBox m_textBoxSymbolHeight;
        private NumericOnlyTextBox m_textBoxSymbolWidth;
        private System.Windows.Forms.Label m_labelSymbolHeight;
        private System.Windows.Forms.Label m_labelSymbolWidth;
        private System.Windows.Forms.Label m_labelHeightUnit;
        private System.Windows.Forms.Label m_labelWidthUnit;
	}
}
