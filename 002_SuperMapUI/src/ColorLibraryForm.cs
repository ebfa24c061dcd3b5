/*
 * Hosts a ColorLibraryControl in a fixed dialog so a color library can be edited, and passes its
 * Library and AlphaEnabled through to that control. The Save and Cancel buttons only set
 * _userClose and DialogResult. The FormClosing handler then decides whether to close: an OK close
 * goes straight through, while any other user close of a modified library asks through
 * ColorMessageBox and turns the answer into a DialogResult or a cancelled close.
 */
using SuperMap.UI;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal partial class ColorLibraryForm : Form
    {
        //组件颜色库控件
        private ColorLibraryControl m_LibraryControl;

        //用户关闭窗口
        private bool _userClose = false;

        /// <summary>
        /// 当前要编辑的颜色库
        /// </summary>
        public ColorLibrary Library
        {
            // Forwards to the hosted control, which exists only from the constructor until Dispose
            // sets it to null.
            get { return m_LibraryControl.Library; }
            set { m_LibraryControl.Library = value; }
        }

        /// <summary>
        /// 是否支持对颜色的透明度设置
        /// </summary>
        public bool AlphaEnabled
        {
            get { return m_LibraryControl.AlphaEnabled; }
            set { m_LibraryControl.AlphaEnabled = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorLibraryForm()
        {
            //初始化窗口组件
            this.InitializeComponent();

            //初始设置标题等
            this.Text = UI.Properties.StringResources.String_ColorButton_ColorLibraryManager;
            this.buttonOK.Text = UI.Properties.StringResources.String_Button_OK;
            this.buttonCancel.Text = UI.Properties.StringResources.String_Button_Cancel;

            //初始化组件
            this.panel1.BackColor = ColorParameter.StyleDeepBackColor;
            // The control is created here rather than in the designer and fills panelLibrary.
            this.m_LibraryControl = new ColorLibraryControl();
            this.m_LibraryControl.Dock = DockStyle.Fill;
            this.panelLibrary.Controls.Add(this.m_LibraryControl);
        }

        #region 重写操作
        protected override void Dispose(bool disposing)
        {
            //Clean up any components being used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The hand-made control is not held in components, so it is disposed and cleared on
            // its own.
            if (this.m_LibraryControl != null)
            {
                this.m_LibraryControl.Dispose();
                this.m_LibraryControl = null;
            }
            base.Dispose(disposing);

        }
        #endregion

        #region 事件处理
        private void ColorManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK means Save was chosen, so no prompt is shown.
            if (DialogResult != DialogResult.OK)
            {
                //当颜色库需要保存到文件，并且当前对颜色库做了修改
                //那么对窗体的关闭和关闭事件发出一个提示信息
                if (this.m_LibraryControl.Modified)
                {
                    //当用户指示点击了关闭按钮或进行其它的关闭操作
                    if (this._userClose || e.CloseReason == CloseReason.UserClosing)
                    {
                        // _userClose covers closes started by the buttons, whose CloseReason may
                        // not be UserClosing. It is cleared here so that it applies to one close
                        // only.
                        this._userClose = false;

                        //如果没有发生关闭事件则阻止它
                        switch (ColorMessageBox.Show(UI.Properties.StringResources.String_ColorButton_MessageBox_FormClosing))
                        {
                            //只有在调用设置DialogResult属性进行窗体关闭时，DialogResult值才会保存到Dialogresult属性中
                            //在show方法中
                            case DialogResult.Cancel:
                                //取消窗体的关闭
                                e.Cancel = true;
                                // Cancel is also what the box returns when its own window is
                                // closed, and it keeps this form open with its edits.
                                return;
                            //在DialogResult属性中设置的是用ShowDialog方法显示
                            //时返回的对话框值。当返回到ShowDialog时就会使窗体
                            //关闭。而不管是Hide还是close
                            //如果没有Show的话那么直接把窗体关闭了
                            case DialogResult.No:
                                // Don't Save closes the form and reports Cancel to the caller, the
                                // same as the Cancel button.
                                this.DialogResult = DialogResult.Cancel;
                                //关闭窗体
                                return;
                            case DialogResult.Yes:
                                break;
                            default:
                                return;
                        }
                        // Reached only after Yes: the close goes ahead and reports OK, as if Save
                        // had been clicked.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this._userClose = true;
            // On a modal form, setting DialogResult closes it and raises FormClosing.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this._userClose = true;
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
