namespace SuperMap.UI
{
    internal partial class IntegerUpDownControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_valueUpDown = new TextBoxButton();
            this.m_splitButton = new ArrowButton();
            this.m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.m_tableLayoutPanel.Controls.Add(this.m_valueUpDown, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_splitButton, 1, 0);
            this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 1;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(285, 20);
            this.m_tableLayoutPanel.TabIndex = 1;
            // 
            // m_valueUpDown
            // 
            this.m_valueUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_valueUpDown.Location = new System.Drawing.Point(0, 0);
            this.m_valueUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.m_valueUpDown.MaxValue = 0;
            this.m_valueUpDown.MinValue = 0;
            this.m_valueUpDown.Name = "m_valueUpDown";
            this.m_valueUpDown.Size = new System.Drawing.Size(271, 20);
            this.m_valueUpDown.TabIndex = 0;
            this.m_valueUpDown.Value = 0;
            // 
            // m_splitButton
            // 
            this.m_splitButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitButton.Location = new System.Drawing.Point(271, 0);
            this.m_splitButton.Margin = new System.Windows.Forms.Padding(0);
            this.m_splitButton.Name = "m_splitButton";
            this.m_splitButton.Size = new System.Drawing.Size(14, 20);
            this.m_splitButton.TabIndex = 1;
            this.m_splitButton.TabStop = false;
            // 
            // IntegerUpDownControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_IntegerUpDownControl";
            this.Size = new System.Drawing.Size(285, 20);
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
