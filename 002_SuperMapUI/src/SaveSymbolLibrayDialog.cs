/*
 * A save-file dialog built on FileDialogBase with one extra checkbox, whose state SaveAsOldVersion
 * reads and writes directly. The constructor switches the base to save mode, turns off its
 * file-exists check, takes the title from resources and ticks the checkbox by default.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// 保存符号库的对话框
    /// </summary>
    internal class SaveSymbolLibrayDialog : FileDialogBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The checkbox holds the state; no other field copies it.
        /// </summary>
        private CheckBox checkBoxSaveAsOldVersion;

        /// <summary>
        /// 获取或设置面状保存符号时是否为旧版保存方式。
        /// </summary>
        public bool SaveAsOldVersion
        {
            get
            {
                return this.checkBoxSaveAsOldVersion.Checked;
            }
            set
            {
                this.checkBoxSaveAsOldVersion.Checked = value;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public SaveSymbolLibrayDialog()
        {
            InitializeComponent();

            // The old-version option starts ticked, so callers that never touch SaveAsOldVersion
            // get true.
            this.checkBoxSaveAsOldVersion.Checked = true;
            this.FileDialogType = FileDialogType.SaveFileDlg;
            // FileDlgCheckFileExists is set to false on the base dialog for this save dialog.
            this.FileDlgCheckFileExists = false;
            this.Title = Properties.StringResources.String_Save;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxSaveAsOldVersion = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxSaveAsOldVersion
            // 
            this.checkBoxSaveAsOldVersion.AutoSize = true;
            this.checkBoxSaveAsOldVersion.Location = new System.Drawing.Point(106, 4);
            this.checkBoxSaveAsOldVersion.Name = "checkBoxSaveAsOldVersion";
            this.checkBoxSaveAsOldVersion.Size = new System.Drawing.Size(108, 16);
            this.checkBoxSaveAsOldVersion.TabIndex = 0;
            this.checkBoxSaveAsOldVersion.Text = Properties.StringResources.String_SaveSymbolLibrayDialog_IsCompatible;
            this.checkBoxSaveAsOldVersion.UseVisualStyleBackColor = true;
            // 
            // SaveSymbolLibrayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxSaveAsOldVersion);
            this.Name = "SaveSymbolLibrayDialog";
            this.Size = new System.Drawing.Size(486, 32);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
