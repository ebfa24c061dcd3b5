using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Schema;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.Remoting;
using SuperMap.Data;
using SuperMap.Layout;
namespace SuperMap.UI
{
    class LayoutSettingForm : Form
    {
        private MapLayout m_maplayout;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Panel m_panelSetting;
        private SuperMap.UI.LayoutSettingControl m_layoutSettingControl;
        private System.Windows.Forms.Button m_buttonApply;

        public MapLayout Maplayout
        {
            get
            {
                return m_maplayout;
            }
            set
            {
                m_maplayout = value;
                m_layoutSettingControl.InternalMapLayout = m_maplayout;
            }
        }

        public LayoutSettingForm()
        {
            InitializeComponent();
            ProcessUIString();
        }

        public LayoutSettingForm(MapLayout maplayout)
        {
            InitializeComponent();
            ProcessUIString();
            Maplayout = maplayout;
        }

        private void ProcessUIString()
        {
            this.Text = SuperMap.UI.Properties.StringResources.String_FormLayoutSetting_Text;
            m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
            m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            m_buttonApply.Text = SuperMap.UI.Properties.StringResources.String_Button_Apply;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            ApplyChange();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            ApplyChange();
        }

        //参考布局控件的修改
        private void ApplyChange()
        {
            string xmlBefore = m_maplayout.ToXML();
            string xmlNow = m_layoutSettingControl.InternalMapLayout.ToXML();
            string xmlRecoverd = RecoverLayoutXML(xmlBefore, xmlNow);
            if (string.IsNullOrEmpty(xmlRecoverd))
            {
                xmlRecoverd = xmlNow;
            }
            m_maplayout.FromXML(xmlRecoverd);
        }

        /// <summary>
        /// 对页面布局的调整不更改视区设置
        /// 所以保留操作之前的视区描述
        /// 用原始xml中的视区信息替换新布局xml中的视区描述
        /// </summary>
        /// <param name="xmlBefore">初始的xml</param>
        /// <param name="xmlNow">新生成的xml</param>
        /// <returns></returns>
        private string RecoverLayoutXML(string xmlBefore, string xmlNow)
        {
            string retValue = string.Empty;
            string strViewSettingsStartFlag = "<sml:ViewSettings>";
            string strViewSettingsEndFlag = "</sml:ViewSettings>";
            try
            {
                //Layout Area
                int nStartPos = xmlBefore.IndexOf(strViewSettingsStartFlag);
                int nEndPos = xmlBefore.IndexOf(strViewSettingsEndFlag);
                string strBeforeLayoutArea = xmlBefore.Substring(nStartPos, nEndPos - nStartPos);
                nStartPos = xmlNow.IndexOf(strViewSettingsStartFlag);
                nEndPos = xmlNow.IndexOf(strViewSettingsEndFlag);
                string strNowLayoutArea = xmlNow.Substring(nStartPos, nEndPos - nStartPos);

                //重构
                retValue = xmlNow.Replace(strNowLayoutArea, strBeforeLayoutArea);
            }
            catch
            {
            }

            return retValue;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_layoutSettingControl != null)
            {
                m_layoutSettingControl.Dispose();
                m_layoutSettingControl = null;
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_panelSetting = new System.Windows.Forms.Panel();
            this.m_buttonApply = new System.Windows.Forms.Button();
            this.m_layoutSettingControl = new SuperMap.UI.LayoutSettingControl();
            this.m_panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(512, 8);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(422, 8);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_panelSetting
            // 
            this.m_panelSetting.Controls.Add(this.m_buttonApply);
            this.m_panelSetting.Controls.Add(this.m_buttonOK);
            this.m_panelSetting.Controls.Add(this.m_buttonCancel);
            this.m_panelSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelSetting.Location = new System.Drawing.Point(0, 418);
            this.m_panelSetting.Name = "m_panelSetting";
            this.m_panelSetting.Size = new System.Drawing.Size(595, 41);
            this.m_panelSetting.TabIndex = 3;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(332, 8);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 1;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_layoutSettingControl
            // 
            this.m_layoutSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_layoutSettingControl.InternalMapLayout = null;
            this.m_layoutSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_layoutSettingControl.Name = "m_layoutSettingControl";
            this.m_layoutSettingControl.Size = new System.Drawing.Size(595, 418);
            this.m_layoutSettingControl.SizeValue = new System.Drawing.Size(0, 0);
            this.m_layoutSettingControl.TabIndex = 4;
            // 
            // LayoutSettingForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(595, 459);
            this.Controls.Add(this.m_layoutSettingControl);
            this.Controls.Add(this.m_panelSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LayoutSetting";
            this.m_panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
