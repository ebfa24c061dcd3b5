namespace RuleManagerOCX
{
    partial class uc_TripLineToolsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_TripLineToolsPanel));
            this.TripLineimageList = new System.Windows.Forms.ImageList(this.components);
            this.tlbrTripLine = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // TripLineimageList
            // 
            this.TripLineimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TripLineimageList.ImageStream")));
            this.TripLineimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TripLineimageList.Images.SetKeyName(0, "区域扩展.bmp");
            this.TripLineimageList.Images.SetKeyName(1, "区域扩展-2.bmp");
            this.TripLineimageList.Images.SetKeyName(2, "橡皮.bmp");
            this.TripLineimageList.Images.SetKeyName(3, "橡皮-2.bmp");
            this.TripLineimageList.Images.SetKeyName(4, "撤销.bmp");
            this.TripLineimageList.Images.SetKeyName(5, "撤销-2.bmp");
            // 
            // tlbrTripLine
            // 
            this.tlbrTripLine.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbrTripLine.AutoSize = false;
            this.tlbrTripLine.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton3,
            this.toolBarButton4});
            this.tlbrTripLine.ButtonSize = new System.Drawing.Size(74, 51);
            this.tlbrTripLine.Divider = false;
            this.tlbrTripLine.Dock = System.Windows.Forms.DockStyle.None;
            this.tlbrTripLine.DropDownArrows = true;
            this.tlbrTripLine.ImageList = this.TripLineimageList;
            this.tlbrTripLine.Location = new System.Drawing.Point(14, 27);
            this.tlbrTripLine.Name = "tlbrTripLine";
            this.tlbrTripLine.ShowToolTips = true;
            this.tlbrTripLine.Size = new System.Drawing.Size(74, 158);
            this.tlbrTripLine.TabIndex = 0;
            this.tlbrTripLine.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrTripLine_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 1;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton1.Tag = "TripLine";
            this.toolBarButton1.Text = "  绊    线";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 3;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton3.Tag = "TripLineClear";
            this.toolBarButton3.Text = "  擦    除";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 5;
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton4.Tag = "TripLineUndo";
            this.toolBarButton4.Text = "  撤    销";
            // 
            // uc_TripLineToolsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.tlbrTripLine);
            this.Name = "uc_TripLineToolsPanel";
            this.Size = new System.Drawing.Size(103, 210);
            this.Load += new System.EventHandler(this.uc_TripLineToolsPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList TripLineimageList;
        private System.Windows.Forms.ToolBar tlbrTripLine;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
    }
}
