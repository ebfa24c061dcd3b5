namespace RuleManagerOCX
{
    partial class uc_MaxMinToolsPanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_MaxMinToolsPanel));
            this.MaxMinimageList = new System.Windows.Forms.ImageList(this.components);
            this.tlbrMaxMin = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // MaxMinimageList
            // 
            this.MaxMinimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MaxMinimageList.ImageStream")));
            this.MaxMinimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MaxMinimageList.Images.SetKeyName(0, "最大.bmp");
            this.MaxMinimageList.Images.SetKeyName(1, "最大-2.bmp");
            this.MaxMinimageList.Images.SetKeyName(2, "最小.bmp");
            this.MaxMinimageList.Images.SetKeyName(3, "最小-2.bmp");
            this.MaxMinimageList.Images.SetKeyName(4, "撤销.bmp");
            this.MaxMinimageList.Images.SetKeyName(5, "撤销-2.bmp");
            // 
            // tlbrMaxMin
            // 
            this.tlbrMaxMin.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbrMaxMin.AutoSize = false;
            this.tlbrMaxMin.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton3});
            this.tlbrMaxMin.ButtonSize = new System.Drawing.Size(74, 51);
            this.tlbrMaxMin.Divider = false;
            this.tlbrMaxMin.Dock = System.Windows.Forms.DockStyle.None;
            this.tlbrMaxMin.DropDownArrows = true;
            this.tlbrMaxMin.ImageList = this.MaxMinimageList;
            this.tlbrMaxMin.Location = new System.Drawing.Point(14, 24);
            this.tlbrMaxMin.Name = "tlbrMaxMin";
            this.tlbrMaxMin.ShowToolTips = true;
            this.tlbrMaxMin.Size = new System.Drawing.Size(74, 158);
            this.tlbrMaxMin.TabIndex = 0;
            this.tlbrMaxMin.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrMaxMin_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 1;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton1.Tag = "Max";
            this.toolBarButton1.Text = "  最    大";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 3;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton2.Tag = "Min";
            this.toolBarButton2.Text = "  最    小";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 5;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton3.Tag = "MaxMinUndo";
            this.toolBarButton3.Text = "  撤    销";
            // 
            // uc_MaxMinToolsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.tlbrMaxMin);
            this.Name = "uc_MaxMinToolsPanel";
            this.Size = new System.Drawing.Size(103, 210);
            this.Load += new System.EventHandler(this.uc_MaxMinToolsPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList MaxMinimageList;
        private System.Windows.Forms.ToolBar tlbrMaxMin;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
    }
}
