/*
 * Modal dialog that hosts a MapSnapSettingControl filled into panel1, with OK and Cancel buttons
 * anchored bottom-right. The SnapSetting property reads and writes the hosted control's
 * MapSnapSetting, so a caller can set it before showing the dialog and read it back after the
 * dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class MapSnapSettingForm :Form
    {
        #region 属性

        private IContainer components;
        private MapSnapSettingControl m_mapSnapSettingUserControl;
        private Button m_buttonOK;
        private Button m_buttonCancle;
        private Panel panel1;
        public SnapSetting SnapSetting
        {
            get
            {
                return m_mapSnapSettingUserControl.MapSnapSetting;
            }
            set
            {
                m_mapSnapSettingUserControl.MapSnapSetting = value;
            }
        }
        #endregion

        #region 方法

        public MapSnapSettingForm()
        {
            InitializeComponent();
            // Created after InitializeComponent because panel1 must already exist to receive it;
            // Dock Fill makes it follow the panel's 416×282 area.
            m_mapSnapSettingUserControl = new MapSnapSettingControl();
            m_mapSnapSettingUserControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(m_mapSnapSettingUserControl);

        }

        /// <summary>
        /// 试图设置捕捉设置信息
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">参数</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The hosted control prepares its result before DialogResult is set, because setting
            // DialogResult closes a modal form.
            m_mapSnapSettingUserControl.PrepareMapSnapSettingResult();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消此页面的捕捉设置
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">参数</param>
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler, because the form's CancelButton performs this
            // button's click.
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

        #region 组件设计器生成的代码
       
        private void InitializeComponent()
        {
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancle = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(261, 294);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(342, 294);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 1;
            this.m_buttonCancle.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 282);
            this.panel1.TabIndex = 2;
            // 
            // _FormMapSnapDetailsSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(420, 321);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapSnapDetailsSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = SuperMap.UI.Properties.StringResources.String_SnapDetailsSetting;
            this.ResumeLayout(false);
        }

        #endregion


        #endregion
    }
}
