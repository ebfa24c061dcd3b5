namespace SuperMap.UI
{
    partial class MapSnapSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl m_tabControlSnapSetting;
        private System.Windows.Forms.TabPage m_tabPageSanpType;
        private System.Windows.Forms.TabPage m_tabPageParameters;
        private System.Windows.Forms.ListView m_listViewSnapType;
        private System.Windows.Forms.Button m_buttonDefault;
        private System.Windows.Forms.Button m_buttonAllUnUsed;
        private System.Windows.Forms.Button m_buttonAllUsed;
        private System.Windows.Forms.ImageList m_imageListSnapType;
        private System.Windows.Forms.Label m_labelFixedLength;
        private System.Windows.Forms.Label m_labelFixedAngle;
        private System.Windows.Forms.Label m_labelMaxSnappedCount;
        private System.Windows.Forms.Label m_labelMinSnappedLength;
        private System.Windows.Forms.Label m_labelTolerance;
        private System.Windows.Forms.CheckBox m_checkBoxLineBroken;
        private System.Windows.Forms.Label m_labelLineBroken;
        private System.Windows.Forms.PictureBox m_pictureBoxAction;
        private NumericOnlyTextBox m_numericTextBoxMinSnappedLength;
        private NumericOnlyTextBox m_numericTextBoxMaxSnappedCount;
        private NumericOnlyTextBox m_numericTextBoxFixedLength;
        private NumericOnlyTextBox m_numericTextBoxFixedAngle;
        private NumericOnlyTextBox m_numericTextBoxTolerance;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControlSnapSetting = new System.Windows.Forms.TabControl();
            this.m_tabPageSanpType = new System.Windows.Forms.TabPage();
            this.m_buttonDefault = new System.Windows.Forms.Button();
            this.m_buttonAllUnUsed = new System.Windows.Forms.Button();
            this.m_buttonAllUsed = new System.Windows.Forms.Button();
            this.m_listViewSnapType = new System.Windows.Forms.ListView();
            this.m_tabPageParameters = new System.Windows.Forms.TabPage();
            this.m_numericTextBoxMinSnappedLength = new SuperMap.UI.NumericOnlyTextBox();
            this.m_numericTextBoxMaxSnappedCount = new SuperMap.UI.NumericOnlyTextBox();
            this.m_numericTextBoxFixedLength = new SuperMap.UI.NumericOnlyTextBox();
            this.m_numericTextBoxFixedAngle = new SuperMap.UI.NumericOnlyTextBox();
            this.m_numericTextBoxTolerance = new SuperMap.UI.NumericOnlyTextBox();
            this.m_pictureBoxAction = new System.Windows.Forms.PictureBox();
            this.m_imageListSnapType = new System.Windows.Forms.ImageList();
            this.m_checkBoxLineBroken = new System.Windows.Forms.CheckBox();
            this.m_labelLineBroken = new System.Windows.Forms.Label();
            this.m_labelMinSnappedLength = new System.Windows.Forms.Label();
            this.m_labelMaxSnappedCount = new System.Windows.Forms.Label();
            this.m_labelTolerance = new System.Windows.Forms.Label();
            this.m_labelFixedLength = new System.Windows.Forms.Label();
            this.m_labelFixedAngle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_tabControlSnapSetting.SuspendLayout();
            this.m_tabPageSanpType.SuspendLayout();
            this.m_tabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAction)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControlSnapSetting
            // 
            this.m_tabControlSnapSetting.Controls.Add(this.m_tabPageSanpType);
            this.m_tabControlSnapSetting.Controls.Add(this.m_tabPageParameters);
            this.m_tabControlSnapSetting.Location = new System.Drawing.Point(0, 0);
            this.m_tabControlSnapSetting.Name = "m_tabControlSnapSetting";
            this.m_tabControlSnapSetting.SelectedIndex = 0;
            this.m_tabControlSnapSetting.Size = new System.Drawing.Size(422, 283);
            this.m_tabControlSnapSetting.TabIndex = 0;
            // 
            // m_tabPageSanpType
            // 
            this.m_tabPageSanpType.Controls.Add(this.m_listViewSnapType);
            this.m_tabPageSanpType.Controls.Add(this.panel1);
            this.m_tabPageSanpType.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageSanpType.Name = "m_tabPageSanpType";
            this.m_tabPageSanpType.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageSanpType.Size = new System.Drawing.Size(414, 257);
            this.m_tabPageSanpType.TabIndex = 0;
            this.m_tabPageSanpType.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_TabPageType;
            this.m_tabPageSanpType.UseVisualStyleBackColor = true;
            // 
            // m_buttonDefault
            // 
            this.m_buttonDefault.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_buttonDefault.Location = new System.Drawing.Point(165, 3);
            this.m_buttonDefault.Name = "m_buttonDefault";
            this.m_buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDefault.TabIndex = 3;
            this.m_buttonDefault.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_ButtonResume;
            this.m_buttonDefault.UseVisualStyleBackColor = true;
            this.m_buttonDefault.Click += new System.EventHandler(this.m_buttonDefault_Click);
            // 
            // m_buttonAllUnUsed
            // 
            this.m_buttonAllUnUsed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_buttonAllUnUsed.Location = new System.Drawing.Point(84, 3);
            this.m_buttonAllUnUsed.Name = "m_buttonAllUnUsed";
            this.m_buttonAllUnUsed.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAllUnUsed.TabIndex = 2;
            this.m_buttonAllUnUsed.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_ButtonApplyNone;
            this.m_buttonAllUnUsed.UseVisualStyleBackColor = true;
            this.m_buttonAllUnUsed.Click += new System.EventHandler(this.m_buttonAllUnUsed_Click);
            // 
            // m_buttonAllUsed
            // 
            this.m_buttonAllUsed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_buttonAllUsed.Location = new System.Drawing.Point(3, 3);
            this.m_buttonAllUsed.Name = "m_buttonAllUsed";
            this.m_buttonAllUsed.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAllUsed.TabIndex = 1;
            this.m_buttonAllUsed.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_ButtonApplyAll;
            this.m_buttonAllUsed.UseVisualStyleBackColor = true;
            this.m_buttonAllUsed.Click += new System.EventHandler(this.m_buttonAllUsed_Click);
            // 
            // m_listViewSnapType
            // 
            this.m_listViewSnapType.CheckBoxes = true;
            this.m_listViewSnapType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewSnapType.FullRowSelect = true;
            this.m_listViewSnapType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listViewSnapType.Location = new System.Drawing.Point(3, 3);
            this.m_listViewSnapType.Name = "m_listViewSnapType";
            this.m_listViewSnapType.ShowItemToolTips = true;
            this.m_listViewSnapType.Size = new System.Drawing.Size(408, 221);
            this.m_listViewSnapType.TabIndex = 0;
            this.m_listViewSnapType.UseCompatibleStateImageBehavior = false;
            this.m_listViewSnapType.View = System.Windows.Forms.View.Details;
            // 
            // m_tabPageParameters
            // 
            this.m_tabPageParameters.Controls.Add(this.m_numericTextBoxMinSnappedLength);
            this.m_tabPageParameters.Controls.Add(this.m_numericTextBoxMaxSnappedCount);
            this.m_tabPageParameters.Controls.Add(this.m_numericTextBoxFixedLength);
            this.m_tabPageParameters.Controls.Add(this.m_numericTextBoxFixedAngle);
            this.m_tabPageParameters.Controls.Add(this.m_numericTextBoxTolerance);
            this.m_tabPageParameters.Controls.Add(this.m_pictureBoxAction);
            this.m_tabPageParameters.Controls.Add(this.m_checkBoxLineBroken);
            this.m_tabPageParameters.Controls.Add(this.m_labelLineBroken);
            this.m_tabPageParameters.Controls.Add(this.m_labelMinSnappedLength);
            this.m_tabPageParameters.Controls.Add(this.m_labelMaxSnappedCount);
            this.m_tabPageParameters.Controls.Add(this.m_labelTolerance);
            this.m_tabPageParameters.Controls.Add(this.m_labelFixedLength);
            this.m_tabPageParameters.Controls.Add(this.m_labelFixedAngle);
            this.m_tabPageParameters.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageParameters.Name = "m_tabPageParameters";
            this.m_tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageParameters.Size = new System.Drawing.Size(414, 257);
            this.m_tabPageParameters.TabIndex = 1;
            this.m_tabPageParameters.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_TabPageParameter;
            this.m_tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // m_numericTextBoxMinSnappedLength
            // 
            this.m_numericTextBoxMinSnappedLength.AllowSpace = false;
            this.m_numericTextBoxMinSnappedLength.DefaultText = "1";
            this.m_numericTextBoxMinSnappedLength.DoubleValue = 1;
            this.m_numericTextBoxMinSnappedLength.IntValue = 1;
            this.m_numericTextBoxMinSnappedLength.Location = new System.Drawing.Point(140, 130);
            this.m_numericTextBoxMinSnappedLength.MaxInt32Value = 120;
            this.m_numericTextBoxMinSnappedLength.MinInt32Value = 1;
            this.m_numericTextBoxMinSnappedLength.Name = "m_numericTextBoxMinSnappedLength";
            this.m_numericTextBoxMinSnappedLength.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_numericTextBoxMinSnappedLength.ShowErrorTip = true;
            this.m_numericTextBoxMinSnappedLength.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxMinSnappedLength.TabIndex = 14;
            this.m_numericTextBoxMinSnappedLength.Text = "1";
            // 
            // m_numericTextBoxMaxSnappedCount
            // 
            this.m_numericTextBoxMaxSnappedCount.AllowSpace = false;
            this.m_numericTextBoxMaxSnappedCount.DefaultText = "500";
            this.m_numericTextBoxMaxSnappedCount.DoubleValue = 500;
            this.m_numericTextBoxMaxSnappedCount.IntValue = 500;
            this.m_numericTextBoxMaxSnappedCount.Location = new System.Drawing.Point(140, 103);
            this.m_numericTextBoxMaxSnappedCount.MaxDoubleValue = 5000;
            this.m_numericTextBoxMaxSnappedCount.MaxInt32Value = 5000;
            this.m_numericTextBoxMaxSnappedCount.MaxLength = 20;
            this.m_numericTextBoxMaxSnappedCount.MinDoubleValue = 20D;
            this.m_numericTextBoxMaxSnappedCount.MinInt32Value = 20;
            this.m_numericTextBoxMaxSnappedCount.Name = "m_numericTextBoxMaxSnappedCount";
            this.m_numericTextBoxMaxSnappedCount.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_numericTextBoxMaxSnappedCount.ShowErrorTip = true;
            this.m_numericTextBoxMaxSnappedCount.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxMaxSnappedCount.TabIndex = 14;
            this.m_numericTextBoxMaxSnappedCount.Text = "500";
            // 
            // m_numericTextBoxFixedLength
            // 
            this.m_numericTextBoxFixedLength.AllowSpace = false;
            this.m_numericTextBoxFixedLength.DefaultText = "1000";
            this.m_numericTextBoxFixedLength.DoubleValue = 1000;
            this.m_numericTextBoxFixedLength.IntValue = 1000;
            this.m_numericTextBoxFixedLength.Location = new System.Drawing.Point(140, 76);
            this.m_numericTextBoxFixedLength.MinDoubleValue = 0D;
            this.m_numericTextBoxFixedLength.Name = "m_numericTextBoxFixedLength";
            this.m_numericTextBoxFixedLength.ShowErrorTip = true;
            this.m_numericTextBoxFixedLength.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxFixedLength.TabIndex = 14;
            this.m_numericTextBoxFixedLength.Text = "1000";
            // 
            // m_numericTextBoxFixedAngle
            // 
            this.m_numericTextBoxFixedAngle.AllowSpace = false;
            this.m_numericTextBoxFixedAngle.DecimalDigits = 2;
            this.m_numericTextBoxFixedAngle.DefaultText = "90";
            this.m_numericTextBoxFixedAngle.DoubleValue = 90;
            this.m_numericTextBoxFixedAngle.IntValue = 90;
            this.m_numericTextBoxFixedAngle.Location = new System.Drawing.Point(140, 49);
            this.m_numericTextBoxFixedAngle.MaxDoubleValue = 360D;
            this.m_numericTextBoxFixedAngle.MinDoubleValue = 0D;
            this.m_numericTextBoxFixedAngle.Name = "m_numericTextBoxFixedAngle";
            this.m_numericTextBoxFixedAngle.ShowErrorTip = true;
            this.m_numericTextBoxFixedAngle.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxFixedAngle.TabIndex = 14;
            this.m_numericTextBoxFixedAngle.Text = "90";
            // 
            // m_numericTextBoxTolerance
            // 
            this.m_numericTextBoxTolerance.AllowSpace = false;
            this.m_numericTextBoxTolerance.DefaultText = "1";
            this.m_numericTextBoxTolerance.DoubleValue = 1;
            this.m_numericTextBoxTolerance.IntValue = 1;
            this.m_numericTextBoxTolerance.Location = new System.Drawing.Point(140, 22);
            this.m_numericTextBoxTolerance.MaxInt32Value = 12;
            this.m_numericTextBoxTolerance.MinInt32Value = 1;
            this.m_numericTextBoxTolerance.Name = "m_numericTextBoxTolerance";
            this.m_numericTextBoxTolerance.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_numericTextBoxTolerance.ShowErrorTip = true;
            this.m_numericTextBoxTolerance.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxTolerance.TabIndex = 14;
            this.m_numericTextBoxTolerance.Text = "1";
            this.m_numericTextBoxTolerance.TextChanged += new System.EventHandler(this.m_numericTextBoxTolerance_TextChanged);
            // 
            // m_pictureBoxAction
            // 
            this.m_pictureBoxAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pictureBoxAction.Location = new System.Drawing.Point(289, 22);
            this.m_pictureBoxAction.Name = "m_pictureBoxAction";
            this.m_pictureBoxAction.Size = new System.Drawing.Size(100, 100);
            this.m_pictureBoxAction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxAction.TabIndex = 13;
            this.m_pictureBoxAction.TabStop = false;
            this.m_pictureBoxAction.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pictureBoxAction_Paint);
            // 
            // m_checkBoxLineBroken
            // 
            this.m_checkBoxLineBroken.AutoSize = true;
            this.m_checkBoxLineBroken.Location = new System.Drawing.Point(140, 160);
            this.m_checkBoxLineBroken.Name = "m_checkBoxLineBroken";
            this.m_checkBoxLineBroken.Size = new System.Drawing.Size(15, 14);
            this.m_checkBoxLineBroken.TabIndex = 11;
            this.m_checkBoxLineBroken.UseVisualStyleBackColor = true;
            // 
            // m_labelLineBroken
            // 
            this.m_labelLineBroken.AutoSize = true;
            this.m_labelLineBroken.Location = new System.Drawing.Point(15, 161);
            this.m_labelLineBroken.Name = "m_labelLineBroken";
            this.m_labelLineBroken.Size = new System.Drawing.Size(71, 12);
            this.m_labelLineBroken.TabIndex = 10;
            this.m_labelLineBroken.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelLineBroken;
            // 
            // m_labelMinSnappedLength
            // 
            this.m_labelMinSnappedLength.AutoSize = true;
            this.m_labelMinSnappedLength.Location = new System.Drawing.Point(15, 134);
            this.m_labelMinSnappedLength.Name = "m_labelMinSnappedLength";
            this.m_labelMinSnappedLength.Size = new System.Drawing.Size(107, 12);
            this.m_labelMinSnappedLength.TabIndex = 8;
            this.m_labelMinSnappedLength.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelMinSnappedLength;
            // 
            // m_labelMaxSnappedCount
            // 
            this.m_labelMaxSnappedCount.AutoSize = true;
            this.m_labelMaxSnappedCount.Location = new System.Drawing.Point(15, 107);
            this.m_labelMaxSnappedCount.Name = "m_labelMaxSnappedCount";
            this.m_labelMaxSnappedCount.Size = new System.Drawing.Size(101, 12);
            this.m_labelMaxSnappedCount.TabIndex = 6;
            this.m_labelMaxSnappedCount.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelMaxSnappedCount;
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.Location = new System.Drawing.Point(15, 26);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelTolerance.TabIndex = 0;
            this.m_labelTolerance.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelTolerance;
            // 
            // m_labelFixedLength
            // 
            this.m_labelFixedLength.AutoSize = true;
            this.m_labelFixedLength.Location = new System.Drawing.Point(15, 80);
            this.m_labelFixedLength.Name = "m_labelFixedLength";
            this.m_labelFixedLength.Size = new System.Drawing.Size(77, 12);
            this.m_labelFixedLength.TabIndex = 4;
            this.m_labelFixedLength.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelFixedLength;
            // 
            // m_labelFixedAngle
            // 
            this.m_labelFixedAngle.AutoSize = true;
            this.m_labelFixedAngle.Location = new System.Drawing.Point(15, 53);
            this.m_labelFixedAngle.Name = "m_labelFixedAngle";
            this.m_labelFixedAngle.Size = new System.Drawing.Size(71, 12);
            this.m_labelFixedAngle.TabIndex = 2;
            this.m_labelFixedAngle.Text = SuperMap.UI.Properties.StringResources.String_MapSnapSettingUserControl_LabelFixedAngle;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_buttonAllUnUsed);
            this.panel1.Controls.Add(this.m_buttonDefault);
            this.panel1.Controls.Add(this.m_buttonAllUsed);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 224);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 30);
            this.panel1.TabIndex = 4;
            // 
            // MapSnapSettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tabControlSnapSetting);
            this.Name = "MapSnapSettingUserControl";
            this.Size = new System.Drawing.Size(421, 283);
            this.m_tabControlSnapSetting.ResumeLayout(false);
            this.m_tabPageSanpType.ResumeLayout(false);
            this.m_tabPageParameters.ResumeLayout(false);
            this.m_tabPageParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxAction)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
