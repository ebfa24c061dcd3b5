namespace SuperMap.UI
{
    partial class InlineMarkerLibraryControl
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
            this.m_statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelTotalCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAssociatedCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHelpMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripButtonContractRearrange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSaveTo = new System.Windows.Forms.ToolStripButton();
            this.m_statusStrip.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_statusStrip
            // 
            this.m_statusStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelTotalCount,
            this.toolStripStatusLabelAssociatedCount,
            this.toolStripStatusLabelHelpMessage});
            this.m_statusStrip.Location = new System.Drawing.Point(0, 300);
            this.m_statusStrip.Name = "m_statusStrip";
            this.m_statusStrip.Size = new System.Drawing.Size(480, 22);
            this.m_statusStrip.SizingGrip = false;
            this.m_statusStrip.TabIndex = 6;
            this.m_statusStrip.Text = "m_statusStrip";
            // 
            // toolStripStatusLabelTotalCount
            // 
            this.toolStripStatusLabelTotalCount.AutoSize = false;
            this.toolStripStatusLabelTotalCount.Name = "toolStripStatusLabelTotalCount";
            this.toolStripStatusLabelTotalCount.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelTotalCount.Text = "TotalCount:";
            this.toolStripStatusLabelTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelAssociatedCount
            // 
            this.toolStripStatusLabelAssociatedCount.AutoSize = false;
            this.toolStripStatusLabelAssociatedCount.Margin = new System.Windows.Forms.Padding(45, 3, 0, 2);
            this.toolStripStatusLabelAssociatedCount.Name = "toolStripStatusLabelAssociatedCount";
            this.toolStripStatusLabelAssociatedCount.Size = new System.Drawing.Size(110, 17);
            this.toolStripStatusLabelAssociatedCount.Text = "AssociatedCount:";
            this.toolStripStatusLabelAssociatedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelHelpMessage
            // 
            this.toolStripStatusLabelHelpMessage.Margin = new System.Windows.Forms.Padding(45, 3, 0, 2);
            this.toolStripStatusLabelHelpMessage.Name = "toolStripStatusLabelHelpMessage";
            this.toolStripStatusLabelHelpMessage.Size = new System.Drawing.Size(88, 17);
            this.toolStripStatusLabelHelpMessage.Text = "HelpMessage";
            this.toolStripStatusLabelHelpMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripButtonContractRearrange
            // 
            this.toolStripButtonContractRearrange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonContractRearrange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonContractRearrange.Name = "toolStripButtonContractRearrange";
            this.toolStripButtonContractRearrange.Size = new System.Drawing.Size(60, 27);
            this.toolStripButtonContractRearrange.Text = "ContractRearrange";
            this.toolStripButtonContractRearrange.Click += new System.EventHandler(this.toolStripButtonContractRearrange_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolFillEditor;
            this.toolStripButtonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(60, 27);
            this.toolStripButtonEdit.Text = "Edit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonContractRearrange,
            this.toolStripSeparator1,
            this.toolStripButtonEdit,
            this.toolStripSeparator2,
            this.toolStripButtonSaveTo});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(480, 30);
            this.m_toolStrip.TabIndex = 8;
            this.m_toolStrip.Text = "ToolStrip";
            // 
            // toolStripButtonSaveTo
            // 
            this.toolStripButtonSaveTo.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Save;
            this.toolStripButtonSaveTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonSaveTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveTo.Name = "toolStripButtonSaveTo";
            this.toolStripButtonSaveTo.Size = new System.Drawing.Size(120, 27);
            this.toolStripButtonSaveTo.Text = "SaveTo";
            this.toolStripButtonSaveTo.Click += new System.EventHandler(this.toolStripButtonSaveTo_Click);
            // 
            // InlineMarkerLibraryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_statusStrip);
            this.Name = "InlineMarkerLibraryControl";
            this.Size = new System.Drawing.Size(480, 322);
            this.m_statusStrip.ResumeLayout(false);
            this.m_statusStrip.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip m_statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTotalCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAssociatedCount;
        private System.Windows.Forms.ToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonContractRearrange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelHelpMessage;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveTo;

    }
}
