namespace RuleManagerOCX
{
    partial class uc_ForecastROIToolsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_ForecastROIToolsPanel));
            this.ForecastROIimageList = new System.Windows.Forms.ImageList(this.components);
            this.tlbrForecastROI = new System.Windows.Forms.ToolBar();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // ForecastROIimageList
            // 
            this.ForecastROIimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ForecastROIimageList.ImageStream")));
            this.ForecastROIimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ForecastROIimageList.Images.SetKeyName(0, "多边形选择.bmp");
            this.ForecastROIimageList.Images.SetKeyName(1, "多边形选择-2.bmp");
            this.ForecastROIimageList.Images.SetKeyName(2, "橡皮.bmp");
            this.ForecastROIimageList.Images.SetKeyName(3, "橡皮-2.bmp");
            this.ForecastROIimageList.Images.SetKeyName(4, "撤销.bmp");
            this.ForecastROIimageList.Images.SetKeyName(5, "撤销-2.bmp");
            // 
            // tlbrForecastROI
            // 
            this.tlbrForecastROI.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbrForecastROI.AutoSize = false;
            this.tlbrForecastROI.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4});
            this.tlbrForecastROI.ButtonSize = new System.Drawing.Size(74, 51);
            this.tlbrForecastROI.Divider = false;
            this.tlbrForecastROI.Dock = System.Windows.Forms.DockStyle.None;
            this.tlbrForecastROI.DropDownArrows = true;
            this.tlbrForecastROI.ImageList = this.ForecastROIimageList;
            this.tlbrForecastROI.Location = new System.Drawing.Point(14, 24);
            this.tlbrForecastROI.Name = "tlbrForecastROI";
            this.tlbrForecastROI.ShowToolTips = true;
            this.tlbrForecastROI.Size = new System.Drawing.Size(74, 156);
            this.tlbrForecastROI.TabIndex = 0;
            this.tlbrForecastROI.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrForecastROI_ButtonClick);
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton2.Tag = "ForecastROIPolygon";
            this.toolBarButton2.Text = "  多 边 形";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 3;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton3.Tag = "ForecastROIClear";
            this.toolBarButton3.Text = "  擦    除";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 5;
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton4.Tag = "ForecastROIUndo";
            this.toolBarButton4.Text = "  撤    销";
            // 
            // uc_ForecastROIToolsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.tlbrForecastROI);
            this.Name = "uc_ForecastROIToolsPanel";
            this.Size = new System.Drawing.Size(103, 210);
            this.Load += new System.EventHandler(this.uc_ForecastROIToolsPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ForecastROIimageList;
        private System.Windows.Forms.ToolBar tlbrForecastROI;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
    }
}
