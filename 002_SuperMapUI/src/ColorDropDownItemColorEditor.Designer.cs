namespace SuperMap.UI
{
    partial class ColorDropDownItemColorEditor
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
            if (m_colorPicker != null) 
            {
                m_colorPicker.Dispose(); 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorDropDownItemColorEditor));
            this.m_contextMenuStripAddTo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripEditor = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCollapse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddTo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPicker = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHSB = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCMYK = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRGB = new System.Windows.Forms.ToolStripButton();
            this.m_colorStateNow = new ColorPreview();
            this.m_colorStateOld = new ColorPreview();
            this.toolStripEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorStateNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorStateOld)).BeginInit();
            this.SuspendLayout();
            // 
            // m_contextMenuStripAddTo
            // 
            this.m_contextMenuStripAddTo.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_contextMenuStripAddTo.Name = "m_contextMenuStripAddTo";
            this.m_contextMenuStripAddTo.ShowImageMargin = false;
            this.m_contextMenuStripAddTo.ShowItemToolTips = false;
            this.m_contextMenuStripAddTo.Size = new System.Drawing.Size(36, 4);
            // 
            // toolStripEditor
            // 
            this.toolStripEditor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCollapse,
            this.toolStripButtonAdd,
            this.toolStripButtonAddTo,
            this.toolStripButtonPicker,
            this.toolStripButtonHSB,
            this.toolStripButtonCMYK,
            this.toolStripButtonRGB});
            this.toolStripEditor.Location = new System.Drawing.Point(0, 0);
            this.toolStripEditor.Name = "toolStripEditor";
            this.toolStripEditor.Size = new System.Drawing.Size(197, 25);
            this.toolStripEditor.TabIndex = 12;
            this.toolStripEditor.Text = "toolStrip1";
            // 
            // toolStripButtonCollapse
            // 
            this.toolStripButtonCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCollapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCollapse.Image")));
            this.toolStripButtonCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCollapse.Name = "toolStripButtonCollapse";
            this.toolStripButtonCollapse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCollapse.Text = "Collapse";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.Text = "Add";
            // 
            // toolStripButtonAddTo
            // 
            this.toolStripButtonAddTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddTo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddTo.Image")));
            this.toolStripButtonAddTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddTo.Name = "toolStripButtonAddTo";
            this.toolStripButtonAddTo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAddTo.Text = "AddTo";
            // 
            // toolStripButtonPicker
            // 
            this.toolStripButtonPicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPicker.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPicker.Image")));
            this.toolStripButtonPicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPicker.Name = "toolStripButtonPicker";
            this.toolStripButtonPicker.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPicker.Text = "Picker";
            // 
            // toolStripButtonHSB
            // 
            this.toolStripButtonHSB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHSB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHSB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHSB.Image")));
            this.toolStripButtonHSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHSB.Name = "toolStripButtonHSB";
            this.toolStripButtonHSB.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHSB.Text = "HSB";
            // 
            // toolStripButtonCMYK
            // 
            this.toolStripButtonCMYK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonCMYK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCMYK.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCMYK.Image")));
            this.toolStripButtonCMYK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCMYK.Name = "toolStripButtonCMYK";
            this.toolStripButtonCMYK.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCMYK.Text = "CMYK";
            // 
            // toolStripButtonRGB
            // 
            this.toolStripButtonRGB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonRGB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRGB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRGB.Image")));
            this.toolStripButtonRGB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRGB.Name = "toolStripButtonRGB";
            this.toolStripButtonRGB.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRGB.Text = "RGB";
            // 
            // m_colorStateNow
            // 
            this.m_colorStateNow.Location = new System.Drawing.Point(57, 127);
            this.m_colorStateNow.Name = "m_colorStateNow";
            this.m_colorStateNow.Size = new System.Drawing.Size(56, 10);
            this.m_colorStateNow.TabIndex = 3;
            this.m_colorStateNow.TabStop = false;
            // 
            // m_colorStateOld
            // 
            this.m_colorStateOld.Location = new System.Drawing.Point(1, 127);
            this.m_colorStateOld.Name = "m_colorStateOld";
            this.m_colorStateOld.Size = new System.Drawing.Size(56, 10);
            this.m_colorStateOld.TabIndex = 3;
            this.m_colorStateOld.TabStop = false;
            // 
            // ColorDropDownItemColorEditor
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.toolStripEditor);
            this.Controls.Add(this.m_colorStateNow);
            this.Controls.Add(this.m_colorStateOld);
            this.Name = "ColorDropDownItemColorEditor";
            this.Size = new System.Drawing.Size(197, 150);
            this.toolStripEditor.ResumeLayout(false);
            this.toolStripEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorStateNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorStateOld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private ColorPreview m_colorStateOld;
        private ColorPreview m_colorStateNow;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripAddTo;
        private System.Windows.Forms.ToolStrip toolStripEditor;
        private System.Windows.Forms.ToolStripButton toolStripButtonCollapse;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddTo;
        private System.Windows.Forms.ToolStripButton toolStripButtonPicker;
        private System.Windows.Forms.ToolStripButton toolStripButtonRGB;
        private System.Windows.Forms.ToolStripButton toolStripButtonCMYK;
        private System.Windows.Forms.ToolStripButton toolStripButtonHSB;
        #endregion
    }
}
