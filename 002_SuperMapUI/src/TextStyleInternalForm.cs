using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Modal dialog that hosts a TextStyleControl for TextStyleDialog; the dialog reads and writes
    /// the style through TextStyleControl, so the form holds no copy of its own.
    /// </summary>
    internal class TextStyleInternalForm : Form
    {
        private IContainer components;
        private TextStyleControl m_textStyleControl;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public TextStyleControl TextStyleControl
        {
            get
            {
                return m_textStyleControl;
            }
        }

        public TextStyleInternalForm()
        {
            InitializeComponent();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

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
            this.m_textStyleControl = new TextStyleControl();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_textStyleControl
            // 
            this.m_textStyleControl.Location = new System.Drawing.Point(3, 3);
            this.m_textStyleControl.Name = "m_textStyleControl";
            this.m_textStyleControl.Size = new System.Drawing.Size(482, 340);
            this.m_textStyleControl.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(329, 350);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(410, 350);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // TextStyleInternalForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(490, 380);
            this.Controls.Add(this.m_textStyleControl);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextStyleInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = SuperMap.UI.Properties.StringResources.String_TextStyleDialog_Title;
            this.ResumeLayout(false);
        }
    }
}
