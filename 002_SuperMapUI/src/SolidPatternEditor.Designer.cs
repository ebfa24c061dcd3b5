namespace SuperMap.UI
{
	partial class SolidPatternEditor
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
            this.m_hScrollBar = new System.Windows.Forms.HScrollBar();
            this.panelItems = new System.Windows.Forms.Panel();
            this.m_SolidPatternRuler = new SuperMap.UI.SolidPatternRuler();
            ((System.ComponentModel.ISupportInitialize)(this.m_SolidPatternRuler)).BeginInit();
            this.SuspendLayout();
            // 
            // m_hScrollBar
            // 
            this.m_hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_hScrollBar.Enabled = false;
            this.m_hScrollBar.Location = new System.Drawing.Point(0, 44);
            this.m_hScrollBar.Name = "m_hScrollBar";
            this.m_hScrollBar.Size = new System.Drawing.Size(500, 17);
            this.m_hScrollBar.TabIndex = 0;
            this.m_hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_hScrollBar_Scroll);
            // 
            // panelItems
            // 
            this.panelItems.BackColor = System.Drawing.Color.White;
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Location = new System.Drawing.Point(0, 15);
            this.panelItems.Margin = new System.Windows.Forms.Padding(0);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(500, 29);
            this.panelItems.TabIndex = 2;
            this.panelItems.Paint += new System.Windows.Forms.PaintEventHandler(this.panelItems_Paint);
            this.panelItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelItems_MouseDown);
            // 
            // m_SolidPatternRuler
            // 
            this.m_SolidPatternRuler.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_SolidPatternRuler.Location = new System.Drawing.Point(0, 0);
            this.m_SolidPatternRuler.Margin = new System.Windows.Forms.Padding(0);
            this.m_SolidPatternRuler.Name = "m_SolidPatternRuler";
            this.m_SolidPatternRuler.Size = new System.Drawing.Size(500, 15);
            this.m_SolidPatternRuler.StartValue = 0;
            this.m_SolidPatternRuler.TabIndex = 1;
            this.m_SolidPatternRuler.TabStop = false;
            // 
            // SolidPatternEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.panelItems);
            this.Controls.Add(this.m_SolidPatternRuler);
            this.Controls.Add(this.m_hScrollBar);
            this.Name = "SolidPatternEditor";
            this.Size = new System.Drawing.Size(500, 61);
            ((System.ComponentModel.ISupportInitialize)(this.m_SolidPatternRuler)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.HScrollBar m_hScrollBar;
		private SolidPatternRuler m_SolidPatternRuler;
		private System.Windows.Forms.Panel panelItems;
	}
}
