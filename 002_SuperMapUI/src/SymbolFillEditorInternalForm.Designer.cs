using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal partial class SymbolFillEditorInternalForm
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_symbolPreviewPanel = new SuperMap.UI.SymbolPreviewPanel();
            this.m_symbolInfoControl = new SuperMap.UI.SymbolInfoControl();
            this.m_propertyControl = new SuperMap.UI.SymbolFillEditorPropertyControl();
            this.m_symbolChildrenControl = new SuperMap.UI.SymbolChildrenControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(12, 504);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(626, 1);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(401, 512);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(482, 512);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(563, 512);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 5;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_symbolPreviewPanel
            // 
            this.m_symbolPreviewPanel.IsVisibleTools = true;
            this.m_symbolPreviewPanel.Location = new System.Drawing.Point(12, 12);
            this.m_symbolPreviewPanel.Name = "m_symbolPreviewPanel";
            this.m_symbolPreviewPanel.Size = new System.Drawing.Size(200, 200);
            this.m_symbolPreviewPanel.TabIndex = 6;
            // 
            // m_symbolInfoControl
            // 
            this.m_symbolInfoControl.Location = new System.Drawing.Point(224, 3);
            this.m_symbolInfoControl.Name = "m_symbolInfoControl";
            this.m_symbolInfoControl.Size = new System.Drawing.Size(416, 87);
            this.m_symbolInfoControl.TabIndex = 1;
            // 
            // m_propertyControl
            // 
            this.m_propertyControl.Location = new System.Drawing.Point(224, 97);
            this.m_propertyControl.Name = "m_propertyControl";
            this.m_propertyControl.Resources = null;
            this.m_propertyControl.Size = new System.Drawing.Size(416, 404);
            this.m_propertyControl.SymbolFillBases = new SuperMap.Data.SymbolFillBase[0];
            this.m_propertyControl.TabIndex = 2;
            // 
            // m_symbolChildrenControl
            // 
            this.m_symbolChildrenControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_symbolChildrenControl.Location = new System.Drawing.Point(12, 218);
            this.m_symbolChildrenControl.Name = "m_symbolChildrenControl";
            this.m_symbolChildrenControl.Size = new System.Drawing.Size(200, 278);
            this.m_symbolChildrenControl.TabIndex = 0;
            // 
            // SymbolFillEditorInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 543);
            this.Controls.Add(this.m_symbolPreviewPanel);
            this.Controls.Add(this.m_symbolInfoControl);
            this.Controls.Add(this.m_propertyControl);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_symbolChildrenControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolFillEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolFillEditorInternalForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonSave;
        private SymbolFillEditorPropertyControl m_propertyControl;
        private SymbolInfoControl m_symbolInfoControl;
        private SymbolPreviewPanel m_symbolPreviewPanel;
    }
}
