namespace RuleManagerOCX
{
    partial class uc_ROIToolsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_ROIToolsPanel));
            this.ROIimageList = new System.Windows.Forms.ImageList(this.components);
            this.tlbrROI = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // ROIimageList
            // 
            this.ROIimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ROIimageList.ImageStream")));
            this.ROIimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ROIimageList.Images.SetKeyName(0, "矩形选择.bmp");
            this.ROIimageList.Images.SetKeyName(1, "矩形选择-2.bmp");
            this.ROIimageList.Images.SetKeyName(2, "多边形选择.bmp");
            this.ROIimageList.Images.SetKeyName(3, "多边形选择-2.bmp");
            this.ROIimageList.Images.SetKeyName(4, "橡皮.bmp");
            this.ROIimageList.Images.SetKeyName(5, "橡皮-2.bmp");
            this.ROIimageList.Images.SetKeyName(6, "撤销.bmp");
            this.ROIimageList.Images.SetKeyName(7, "撤销-2.bmp");
            // 
            // tlbrROI
            // 
            this.tlbrROI.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tlbrROI.AutoSize = false;
            this.tlbrROI.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4});
            this.tlbrROI.ButtonSize = new System.Drawing.Size(74, 51);
            this.tlbrROI.Divider = false;
            this.tlbrROI.Dock = System.Windows.Forms.DockStyle.None;
            this.tlbrROI.DropDownArrows = true;
            this.tlbrROI.ImageList = this.ROIimageList;
            this.tlbrROI.Location = new System.Drawing.Point(14, 2);
            this.tlbrROI.Name = "tlbrROI";
            this.tlbrROI.ShowToolTips = true;
            this.tlbrROI.Size = new System.Drawing.Size(74, 206);
            this.tlbrROI.TabIndex = 0;
            this.tlbrROI.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tlbrROI_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 1;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton1.Tag = "ROIRectangle";
            this.toolBarButton1.Text = "  矩    形";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 3;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton2.Tag = "ROIPolygon";
            this.toolBarButton2.Text = "  多 边 形";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 5;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton3.Tag = "ROIClear";
            this.toolBarButton3.Text = "  擦    除";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 7;
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton4.Tag = "ROIUndo";
            this.toolBarButton4.Text = "  撤    销";
            // 
            // uc_ROIToolsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.tlbrROI);
            this.Name = "uc_ROIToolsPanel";
            this.Size = new System.Drawing.Size(103, 210);
            this.Load += new System.EventHandler(this.uc_ROIToolsPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ROIimageList;
        private System.Windows.Forms.ToolBar tlbrROI;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
    }
}
