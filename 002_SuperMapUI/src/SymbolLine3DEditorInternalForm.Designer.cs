namespace SuperMap.UI
{
    internal partial class SymbolLine3DEditorInternalForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBoxSymbol = new System.Windows.Forms.GroupBox();
            this.m_textBoxID = new SuperMap.UI.NumericOnlyTextBox();
            this.m_textBoxName = new System.Windows.Forms.TextBox();
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_labelID = new System.Windows.Forms.Label();
            this.groupBoxChildrenTree = new System.Windows.Forms.GroupBox();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.m_doubleUpDownControlWidth = new SuperMap.UI.DoubleUpDownControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonResumeDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelLineWidth = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripLabelWidthControl = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripLabelWidthUnit = new System.Windows.Forms.ToolStripLabel();
            this.m_symbolLine3DModelSelect = new SuperMap.UI.SymbolLine3DModelSelect();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_groupBoxSetThumbnail = new System.Windows.Forms.GroupBox();
            this.m_pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.m_buttonClearThumbnail = new System.Windows.Forms.Button();
            this.m_buttonSetThumbnail = new System.Windows.Forms.Button();
            this.m_panel1 = new System.Windows.Forms.Panel();
            this.groupBoxSymbol.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.m_groupBoxSetThumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxThumbnail)).BeginInit();
            this.m_panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSymbol
            // 
            this.groupBoxSymbol.Controls.Add(this.m_textBoxID);
            this.groupBoxSymbol.Controls.Add(this.m_textBoxName);
            this.groupBoxSymbol.Controls.Add(this.m_labelName);
            this.groupBoxSymbol.Controls.Add(this.m_labelID);
            this.groupBoxSymbol.Location = new System.Drawing.Point(12, 277);
            this.groupBoxSymbol.Name = "groupBoxSymbol";
            this.groupBoxSymbol.Size = new System.Drawing.Size(219, 79);
            this.groupBoxSymbol.TabIndex = 0;
            this.groupBoxSymbol.TabStop = false;
            this.groupBoxSymbol.Text = "BaseSetting";
            // 
            // m_textBoxID
            // 
            this.m_textBoxID.AllowSpace = false;
            this.m_textBoxID.DoubleValue = 0D;
            this.m_textBoxID.IntValue = 0;
            this.m_textBoxID.Location = new System.Drawing.Point(79, 24);
            this.m_textBoxID.MaxLength = 8;
            this.m_textBoxID.MinInt32Value = 1;
            this.m_textBoxID.Name = "m_textBoxID";
            this.m_textBoxID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_textBoxID.ShowErrorTip = true;
            this.m_textBoxID.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxID.TabIndex = 3;
            this.m_textBoxID.Text = "";
            this.m_textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new System.Drawing.Point(79, 51);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxName.TabIndex = 2;
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new System.Drawing.Point(16, 54);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 1;
            this.m_labelName.Text = "Name:";
            // 
            // m_labelID
            // 
            this.m_labelID.AutoSize = true;
            this.m_labelID.Location = new System.Drawing.Point(16, 27);
            this.m_labelID.Name = "m_labelID";
            this.m_labelID.Size = new System.Drawing.Size(23, 12);
            this.m_labelID.TabIndex = 0;
            this.m_labelID.Text = "ID:";
            // 
            // groupBoxChildrenTree
            // 
            this.groupBoxChildrenTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxChildrenTree.Location = new System.Drawing.Point(12, 362);
            this.groupBoxChildrenTree.Name = "groupBoxChildrenTree";
            this.groupBoxChildrenTree.Size = new System.Drawing.Size(219, 253);
            this.groupBoxChildrenTree.TabIndex = 0;
            this.groupBoxChildrenTree.TabStop = false;
            this.groupBoxChildrenTree.Text = "ChildrenTree";
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Controls.Add(this.m_doubleUpDownControlWidth);
            this.groupBoxPreview.Controls.Add(this.toolStrip1);
            this.groupBoxPreview.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(219, 173);
            this.groupBoxPreview.TabIndex = 0;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "Preview";
            // 
            // m_doubleUpDownControlWidth
            // 
            this.m_doubleUpDownControlWidth.Digits = 1;
            this.m_doubleUpDownControlWidth.Increment = 1D;
            this.m_doubleUpDownControlWidth.Location = new System.Drawing.Point(78, 19);
            this.m_doubleUpDownControlWidth.Margin = new System.Windows.Forms.Padding(0);
            this.m_doubleUpDownControlWidth.MaxValue = 1000D;
            this.m_doubleUpDownControlWidth.MinValue = 0.1D;
            this.m_doubleUpDownControlWidth.Name = "m_doubleUpDownControlWidth";
            this.m_doubleUpDownControlWidth.Size = new System.Drawing.Size(60, 20);
            this.m_doubleUpDownControlWidth.TabIndex = 3;
            this.m_doubleUpDownControlWidth.Value = 20D;
            this.m_doubleUpDownControlWidth.ValueChanged += new System.EventHandler(this.m_doubleUpDownControlWidth_ValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonResumeDefault,
            this.toolStripSeparator1,
            this.m_toolStripLabelLineWidth,
            this.m_toolStripLabelWidthControl,
            this.m_toolStripLabelWidthUnit});
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.MinimumSize = new System.Drawing.Size(30, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(213, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonResumeDefault
            // 
            this.m_toolStripButtonResumeDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonResumeDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonResumeDefault.Name = "m_toolStripButtonResumeDefault";
            this.m_toolStripButtonResumeDefault.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonResumeDefault.Text = "DefaultCamera";
            this.m_toolStripButtonResumeDefault.Click += new System.EventHandler(this.m_toolStripButtonResumeDefault_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelLineWidth
            // 
            this.m_toolStripLabelLineWidth.Name = "m_toolStripLabelLineWidth";
            this.m_toolStripLabelLineWidth.Size = new System.Drawing.Size(45, 22);
            this.m_toolStripLabelLineWidth.Text = "Width:";
            // 
            // m_toolStripLabelWidthControl
            // 
            this.m_toolStripLabelWidthControl.AutoSize = false;
            this.m_toolStripLabelWidthControl.Name = "m_toolStripLabelWidthControl";
            this.m_toolStripLabelWidthControl.Size = new System.Drawing.Size(64, 22);
            // 
            // m_toolStripLabelWidthUnit
            // 
            this.m_toolStripLabelWidthUnit.Name = "m_toolStripLabelWidthUnit";
            this.m_toolStripLabelWidthUnit.Size = new System.Drawing.Size(19, 22);
            this.m_toolStripLabelWidthUnit.Text = "m";
            // 
            // m_symbolLine3DModelSelect
            // 
            this.m_symbolLine3DModelSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolLine3DModelSelect.Location = new System.Drawing.Point(0, 0);
            this.m_symbolLine3DModelSelect.Name = "m_symbolLine3DModelSelect";
            this.m_symbolLine3DModelSelect.OriginSelID = -1;
            this.m_symbolLine3DModelSelect.Resources = null;
            this.m_symbolLine3DModelSelect.Size = new System.Drawing.Size(520, 605);
            this.m_symbolLine3DModelSelect.SymbolLineBase = null;
            this.m_symbolLine3DModelSelect.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(598, 622);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(679, 622);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxSetThumbnail
            // 
            this.m_groupBoxSetThumbnail.Controls.Add(this.m_pictureBoxThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.m_buttonClearThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.m_buttonSetThumbnail);
            this.m_groupBoxSetThumbnail.Location = new System.Drawing.Point(12, 191);
            this.m_groupBoxSetThumbnail.Name = "m_groupBoxSetThumbnail";
            this.m_groupBoxSetThumbnail.Size = new System.Drawing.Size(219, 80);
            this.m_groupBoxSetThumbnail.TabIndex = 3;
            this.m_groupBoxSetThumbnail.TabStop = false;
            this.m_groupBoxSetThumbnail.Text = "SetThumbnail";
            // 
            // m_pictureBoxThumbnail
            // 
            this.m_pictureBoxThumbnail.BackColor = System.Drawing.Color.White;
            this.m_pictureBoxThumbnail.Location = new System.Drawing.Point(140, 19);
            this.m_pictureBoxThumbnail.Name = "m_pictureBoxThumbnail";
            this.m_pictureBoxThumbnail.Size = new System.Drawing.Size(52, 52);
            this.m_pictureBoxThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxThumbnail.TabIndex = 2;
            this.m_pictureBoxThumbnail.TabStop = false;
            // 
            // m_buttonClearThumbnail
            // 
            this.m_buttonClearThumbnail.Location = new System.Drawing.Point(22, 49);
            this.m_buttonClearThumbnail.Name = "m_buttonClearThumbnail";
            this.m_buttonClearThumbnail.Size = new System.Drawing.Size(84, 23);
            this.m_buttonClearThumbnail.TabIndex = 1;
            this.m_buttonClearThumbnail.Text = "Clear";
            this.m_buttonClearThumbnail.UseVisualStyleBackColor = true;
            this.m_buttonClearThumbnail.Click += new System.EventHandler(this.m_buttonClearThumbnail_Click);
            // 
            // m_buttonSetThumbnail
            // 
            this.m_buttonSetThumbnail.Location = new System.Drawing.Point(22, 20);
            this.m_buttonSetThumbnail.Name = "m_buttonSetThumbnail";
            this.m_buttonSetThumbnail.Size = new System.Drawing.Size(84, 23);
            this.m_buttonSetThumbnail.TabIndex = 0;
            this.m_buttonSetThumbnail.Text = "Set";
            this.m_buttonSetThumbnail.UseVisualStyleBackColor = true;
            this.m_buttonSetThumbnail.Click += new System.EventHandler(this.m_buttonSetThumbnail_Click);
            // 
            // m_panel1
            // 
            this.m_panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panel1.Controls.Add(this.m_symbolLine3DModelSelect);
            this.m_panel1.Location = new System.Drawing.Point(237, 10);
            this.m_panel1.Name = "m_panel1";
            this.m_panel1.Size = new System.Drawing.Size(520, 605);
            this.m_panel1.TabIndex = 4;
            // 
            // SymbolLine3DEditorInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 655);
            this.Controls.Add(this.m_panel1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.m_groupBoxSetThumbnail);
            this.Controls.Add(this.groupBoxSymbol);
            this.Controls.Add(this.groupBoxChildrenTree);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolLine3DEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolLine3DEditorInternalForm";
            this.groupBoxSymbol.ResumeLayout(false);
            this.groupBoxSymbol.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_groupBoxSetThumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxThumbnail)).EndInit();
            this.m_panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSymbol;
        private System.Windows.Forms.GroupBox groupBoxChildrenTree;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.TextBox m_textBoxName;
        private System.Windows.Forms.Label m_labelName;
        private System.Windows.Forms.Label m_labelID;
        private SuperMap.UI.NumericOnlyTextBox m_textBoxID;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonResumeDefault;
        private SuperMap.UI.SymbolLine3DModelSelect m_symbolLine3DModelSelect;
        private System.Windows.Forms.GroupBox m_groupBoxSetThumbnail;
        private System.Windows.Forms.PictureBox m_pictureBoxThumbnail;
        private System.Windows.Forms.Button m_buttonClearThumbnail;
        private System.Windows.Forms.Button m_buttonSetThumbnail;
        private System.Windows.Forms.Panel m_panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelLineWidth;
        private SuperMap.UI.DoubleUpDownControl m_doubleUpDownControlWidth;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelWidthControl;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelWidthUnit;
    }
}
