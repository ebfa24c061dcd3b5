namespace SuperMap.UI
{
    partial class SymbolMarkerEditorInternalForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.groupBoxMarkerSetting = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.doubleUpDownControlSize = new SuperMap.UI.DoubleUpDownControl();
            this.textBoxID = new SuperMap.UI.NumericOnlyTextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.integerUpDownControlOriginY = new SuperMap.UI.IntegerUpDownControl();
            this.integerUpDownControlOriginX = new SuperMap.UI.IntegerUpDownControl();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMarkerEditor = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.symbolChildrenControl = new SuperMap.UI.SymbolChildrenControl();
            this.groupBoxChildTree = new System.Windows.Forms.GroupBox();
            this.groupBoxMarkerSetting.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxChildTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(455, 541);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(536, 541);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(617, 541);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 7;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // groupBoxMarkerSetting
            // 
            this.groupBoxMarkerSetting.Controls.Add(this.label3);
            this.groupBoxMarkerSetting.Controls.Add(this.doubleUpDownControlSize);
            this.groupBoxMarkerSetting.Controls.Add(this.textBoxID);
            this.groupBoxMarkerSetting.Controls.Add(this.textBoxName);
            this.groupBoxMarkerSetting.Controls.Add(this.label5);
            this.groupBoxMarkerSetting.Controls.Add(this.label4);
            this.groupBoxMarkerSetting.Controls.Add(this.label2);
            this.groupBoxMarkerSetting.Controls.Add(this.integerUpDownControlOriginY);
            this.groupBoxMarkerSetting.Controls.Add(this.integerUpDownControlOriginX);
            this.groupBoxMarkerSetting.Controls.Add(this.label1);
            this.groupBoxMarkerSetting.Location = new System.Drawing.Point(12, 9);
            this.groupBoxMarkerSetting.Name = "groupBoxMarkerSetting";
            this.groupBoxMarkerSetting.Size = new System.Drawing.Size(200, 155);
            this.groupBoxMarkerSetting.TabIndex = 0;
            this.groupBoxMarkerSetting.TabStop = false;
            this.groupBoxMarkerSetting.Text = "MarkerSetting";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "mm";
            // 
            // doubleUpDownControlSize
            // 
            this.doubleUpDownControlSize.Digits = 1;
            this.doubleUpDownControlSize.Increment = 0.1;
            this.doubleUpDownControlSize.Location = new System.Drawing.Point(77, 128);
            this.doubleUpDownControlSize.Margin = new System.Windows.Forms.Padding(0);
            this.doubleUpDownControlSize.MaxValue = 0;
            this.doubleUpDownControlSize.MinValue = 0;
            this.doubleUpDownControlSize.Name = "doubleUpDownControlSize";
            this.doubleUpDownControlSize.Size = new System.Drawing.Size(100, 21);
            this.doubleUpDownControlSize.TabIndex = 4;
            this.doubleUpDownControlSize.Value = 0;
            // 
            // textBoxID
            // 
            this.textBoxID.AllowSpace = false;
            this.textBoxID.DecimalDigits = 0;
            this.textBoxID.DoubleValue = 0;
            this.textBoxID.IntValue = 0;
            this.textBoxID.Location = new System.Drawing.Point(77, 20);
            this.textBoxID.MaxLength = 8;
            this.textBoxID.MinInt32Value = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.textBoxID.ShowErrorTip = true;
            this.textBoxID.Size = new System.Drawing.Size(100, 21);
            this.textBoxID.TabIndex = 11;
            this.textBoxID.Text = "";
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(77, 57);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(100, 21);
            this.textBoxName.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "DefaultSize:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "MarkerID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "MarkerName:";
            // 
            // integerUpDownControlOriginY
            // 
            this.integerUpDownControlOriginY.Increment = 1;
            this.integerUpDownControlOriginY.Location = new System.Drawing.Point(132, 93);
            this.integerUpDownControlOriginY.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginY.MaxValue = 0;
            this.integerUpDownControlOriginY.MinValue = 0;
            this.integerUpDownControlOriginY.Name = "integerUpDownControlOriginY";
            this.integerUpDownControlOriginY.Size = new System.Drawing.Size(45, 21);
            this.integerUpDownControlOriginY.TabIndex = 2;
            this.integerUpDownControlOriginY.Value = 0;
            // 
            // integerUpDownControlOriginX
            // 
            this.integerUpDownControlOriginX.Increment = 1;
            this.integerUpDownControlOriginX.Location = new System.Drawing.Point(77, 93);
            this.integerUpDownControlOriginX.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginX.MaxValue = 0;
            this.integerUpDownControlOriginX.MinValue = 0;
            this.integerUpDownControlOriginX.Name = "integerUpDownControlOriginX";
            this.integerUpDownControlOriginX.Size = new System.Drawing.Size(45, 21);
            this.integerUpDownControlOriginX.TabIndex = 1;
            this.integerUpDownControlOriginX.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "MarkerOrigin:";
            // 
            // panelMarkerEditor
            // 
            this.panelMarkerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMarkerEditor.Location = new System.Drawing.Point(3, 17);
            this.panelMarkerEditor.Name = "panelMarkerEditor";
            this.panelMarkerEditor.Size = new System.Drawing.Size(466, 502);
            this.panelMarkerEditor.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.panelMarkerEditor);
            this.groupBox2.Location = new System.Drawing.Point(221, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(472, 522);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "InteractionEditor";
            // 
            // symbolChildrenControl
            // 
            this.symbolChildrenControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.symbolChildrenControl.Location = new System.Drawing.Point(4, 18);
            this.symbolChildrenControl.Name = "symbolChildrenControl";
            this.symbolChildrenControl.Size = new System.Drawing.Size(200, 335);
            this.symbolChildrenControl.Symbol = null;
            this.symbolChildrenControl.SymbolMarkerStrokes = new SuperMap.Data.SymbolMarkerStroke[0];
            this.symbolChildrenControl.TabIndex = 1;
            // 
            // groupBoxChildTree
            // 
            this.groupBoxChildTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxChildTree.Controls.Add(this.symbolChildrenControl);
            this.groupBoxChildTree.Location = new System.Drawing.Point(7, 170);
            this.groupBoxChildTree.Name = "groupBoxChildTree";
            this.groupBoxChildTree.Size = new System.Drawing.Size(208, 361);
            this.groupBoxChildTree.TabIndex = 0;
            this.groupBoxChildTree.TabStop = false;
            this.groupBoxChildTree.Text = "StrokeManager";
            // 
            // SymbolMarkerEditorInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 572);
            this.Controls.Add(this.groupBoxChildTree);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxMarkerSetting);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolMarkerEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolMarkerEditorInternalForm";
            this.groupBoxMarkerSetting.ResumeLayout(false);
            this.groupBoxMarkerSetting.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBoxChildTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SymbolChildrenControl symbolChildrenControl;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonSave;
        private System.Windows.Forms.GroupBox groupBoxMarkerSetting;
        private System.Windows.Forms.Label label1;
        private DoubleUpDownControl doubleUpDownControlSize;
        private System.Windows.Forms.Label label2;
        private IntegerUpDownControl integerUpDownControlOriginY;
        private IntegerUpDownControl integerUpDownControlOriginX;
        private System.Windows.Forms.Panel panelMarkerEditor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBox2;
        private NumericOnlyTextBox textBoxID;
        private System.Windows.Forms.GroupBox groupBoxChildTree;
        private System.Windows.Forms.Label label3;
    }
}
