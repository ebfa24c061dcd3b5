namespace SuperMap.UI
{
    internal partial class SymbolLibraryDialogInternalForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonSymbolEdit = new System.Windows.Forms.Button();
            this.m_buttonSymbolCreate = new System.Windows.Forms.Button();
            this.m_customizeDropDownButtonCreateNewMarker = new CustomizeDropDownButton();
            this.m_toolStripMenuItemCreateMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreateSolidFill = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreateMarker3D = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreateRibbonTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreatePipeNode = new System.Windows.Forms.ToolStripMenuItem();
            this.m_symbolLibraryControl = new SymbolLibraryControl();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.SystemColors.Control;
            this.panelButtons.Controls.Add(this.m_buttonOK);
            this.panelButtons.Controls.Add(this.m_buttonCancel);
            this.panelButtons.Controls.Add(this.m_buttonSymbolEdit);
            this.panelButtons.Controls.Add(this.m_buttonSymbolCreate);
            this.panelButtons.Controls.Add(this.m_customizeDropDownButtonCreateNewMarker);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 471);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(723, 41);
            this.panelButtons.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonOK.Location = new System.Drawing.Point(547, 11);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = false;
            this.m_buttonOK.Visible = false;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonCancel.Location = new System.Drawing.Point(628, 11);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Close;
            this.m_buttonCancel.UseVisualStyleBackColor = false;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonSymbolEdit
            // 
            this.m_buttonSymbolEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonSymbolEdit.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonSymbolEdit.Location = new System.Drawing.Point(547, 11);
            this.m_buttonSymbolEdit.Name = "m_buttonSymbolEdit";
            this.m_buttonSymbolEdit.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSymbolEdit.TabIndex = 2;
            this.m_buttonSymbolEdit.Text = SuperMap.UI.Properties.StringResources.String_ShowEditForm;
            this.m_buttonSymbolEdit.UseVisualStyleBackColor = false;
            // 
            // m_buttonSymbolCreate
            // 
            this.m_buttonSymbolCreate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonSymbolCreate.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonSymbolCreate.Location = new System.Drawing.Point(466, 11);
            this.m_buttonSymbolCreate.Name = "m_buttonSymbolCreate";
            this.m_buttonSymbolCreate.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSymbolCreate.TabIndex = 0;
            this.m_buttonSymbolCreate.Text = SuperMap.UI.Properties.StringResources.String_ShowNewCreateForm;
            this.m_buttonSymbolCreate.UseVisualStyleBackColor = false;
            this.m_buttonSymbolCreate.Visible = false;
            // 
            // m_customizeDropDownButtonCreateNewMarker
            // 
            this.m_customizeDropDownButtonCreateNewMarker.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_customizeDropDownButtonCreateNewMarker.BackColor = System.Drawing.SystemColors.Control;
            this.m_customizeDropDownButtonCreateNewMarker.DropDownHeight = 4;
            this.m_customizeDropDownButtonCreateNewMarker.DropDownWidth = 2;
            this.m_customizeDropDownButtonCreateNewMarker.Location = this.m_buttonSymbolCreate.Location;
            this.m_customizeDropDownButtonCreateNewMarker.Name = "m_customizeDropDownButtonCreateNewMarker";
            this.m_customizeDropDownButtonCreateNewMarker.Size = new System.Drawing.Size(75, 23);
            this.m_customizeDropDownButtonCreateNewMarker.TabIndex = 1;
            this.m_customizeDropDownButtonCreateNewMarker.Text = SuperMap.UI.Properties.StringResources.String_ShowNewCreateForm;
            this.m_customizeDropDownButtonCreateNewMarker.UseVisualStyleBackColor = false;
            this.m_customizeDropDownButtonCreateNewMarker.Visible = false;
            // 
            // m_toolStripMenuItemCreateMarker
            // 
            this.m_toolStripMenuItemCreateMarker.Name = "m_toolStripMenuItemCreateMarker";
            this.m_toolStripMenuItemCreateMarker.Size = new System.Drawing.Size(4, 6);
            this.m_toolStripMenuItemCreateMarker.Click += new System.EventHandler(this.m_toolStripMenuItemCreateSymbol2D_Click);
            // 
            // m_toolStripMenuItemCreateSolidFill
            // 
            this.m_toolStripMenuItemCreateSolidFill.Name = "m_toolStripMenuItemCreateSolidFill";
            this.m_toolStripMenuItemCreateSolidFill.Size = new System.Drawing.Size(4, 6);
            // 
            // m_toolStripMenuItemCreateMarker3D
            // 
            this.m_toolStripMenuItemCreateMarker3D.Name = "m_toolStripMenuItemCreateMarker3D";
            this.m_toolStripMenuItemCreateMarker3D.Size = new System.Drawing.Size(4, 6);
            this.m_toolStripMenuItemCreateMarker3D.Click += new System.EventHandler(this.m_toolStripMenuItemCreateSymbol3D_Click);
            // 
            // m_toolStripMenuItemCreateRibbonTrail
            // 
            this.m_toolStripMenuItemCreateRibbonTrail.Name = "m_toolStripMenuItemCreateRibbonTrail";
            this.m_toolStripMenuItemCreateRibbonTrail.Size = new System.Drawing.Size(4, 6);
            // 
            // m_toolStripMenuItemCreatePipeNode
            // 
            this.m_toolStripMenuItemCreatePipeNode.Name = "m_toolStripMenuItemCreatePipeNode";
            this.m_toolStripMenuItemCreatePipeNode.Size = new System.Drawing.Size(4, 6);
            // 
            // m_symbolLibraryControl
            // 
            this.m_symbolLibraryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolLibraryControl.DoubleClickAction = SuperMap.UI.DoubleClickAction.None;
            this.m_symbolLibraryControl.Location = new System.Drawing.Point(0, 0);
            this.m_symbolLibraryControl.Name = "m_symbolLibraryControl";
            this.m_symbolLibraryControl.Resources = null;
            this.m_symbolLibraryControl.Size = new System.Drawing.Size(723, 471);
            this.m_symbolLibraryControl.SymbolType = SuperMap.Data.SymbolType.Marker;
            this.m_symbolLibraryControl.TabIndex = 0;
            // 
            // SymbolLibraryDialogInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 512);
            this.Controls.Add(this.m_symbolLibraryControl);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolLibraryDialogInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SymbolLibraryControl m_symbolLibraryControl;
        protected System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonSymbolEdit;
        private System.Windows.Forms.Button m_buttonSymbolCreate;
        private CustomizeDropDownButton m_customizeDropDownButtonCreateNewMarker;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateMarker;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateMarker3D;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateRibbonTrail;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreatePipeNode;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemCreateSolidFill;
    }
}
