/*
 * Dialog that hosts a SymbolLibrariesControl for choosing symbols and reports the outcome through
 * DialogResult. Before showing it, callers set Resources, SymbolLibraries, MultiSelect and
 * optionally an IJudgeSymbolType, then read SelectedSymbols afterwards. The symbol list is filled
 * only once the form is shown. Each selection change re-evaluates whether OK is enabled, and
 * double-clicking a symbol acts like OK when OK is enabled. Ctrl+E and Ctrl+F are routed to the
 * library control's search and find controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    // GAC组件,故用internal宣告
    /// <summary>
    /// 基于符号库控件的符号选择对话框。
    /// </summary>
    internal class SymbolSelectInternalForm : System.Windows.Forms.Form
    {
        #region 构造函数
        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public SymbolSelectInternalForm()
        {
            // Creates the panels and buttons first, because InitializeResources writes to the
            // buttons.
            InitializeComponent();

            InitializeResources();

            // Must run before the event hookups below, which dereference m_symbolLibraryControl.
            InitializeSymbolsListView();

            m_judgeSymbolType = null;
            // OK starts disabled and stays so until a SelectedIndexChanged from the library
            // control enables it.
            m_buttonOK.Enabled = false;
            // Lets the form's KeyDown handler see keys before the focused child control does; the
            // Ctrl+E and Ctrl+F shortcuts depend on this.
            this.KeyPreview = true;

            //事件
            m_symbolLibraryControl.DoubleClickSymbol += new EventHandler(m_symbolLibrariesControl_DoubleClickSymbol);
            m_symbolLibraryControl.SelectedIndexChanged += new EventHandler(m_symbolLibrariesControl_SelectedIndexChanged);
            this.Shown += new EventHandler(SymbolSelectInternalForm_Shown);
            this.KeyDown += new KeyEventHandler(SymbolSelectInternalForm_KeyDown);
        }
        #endregion

        #region 公开的属性
        /// <summary>
        /// 设置控件相应的资源
        /// </summary>
        public Resources Resources
        {
            get
            {
                // Pure pass-through to the library control; the form keeps no copy of its own.
                return m_symbolLibraryControl.Resources;
            }
            set
            {
                m_symbolLibraryControl.Resources = value;
            }
        }

        /// <summary>
        /// 设置显示的符号库列表，这些库中所有的同类型的符号都会在该控件中显示出来。
        /// </summary>
        public List<SymbolLibrary> SymbolLibraries
        {
            // Write-only: the form forwards the list and never reads it back.
            set
            {
                m_symbolLibraryControl.SymbolLibraries = value;
            }
        }

        /// <summary>
        /// 设置和获取控件是否能选中多个符号
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return m_symbolLibraryControl.MultiSelect;
            }
            set
            {
                m_symbolLibraryControl.MultiSelect = value;
            }
        }

        /// <summary>
        /// 获取用户选中的符号，如果控件是多选的则返回一个列表，否则就只有一个。
        /// </summary>
        public List<Symbol> SelectedSymbols
        {
            get
            {
                // Meant to be read after the dialog closes; the list's contents come entirely from
                // the library control.
                return m_symbolLibraryControl.SelectedSymbols;
            }
        }
        #endregion

        #region 公开的方法
        /// <summary>
        /// 用于匹配结果库符号选择后的符号。
        /// </summary>
        /// <param name="symbolLibrary">符号库</param>
        /// <param name="id">ID</param>
        public void SetSelectedSymbol(SymbolLibrary symbolLibrary, int id)
        {
            // Forwards a preselection to the library control, which identifies the symbol by its
            // library and ID.
            this.m_symbolLibraryControl.SetSelectedSymbol(symbolLibrary, id);
        }
        #endregion

        #region 受保护的方法

        #endregion

        #region 内部的属性
        /// <summary>
        /// Optional filter that decides which symbols may be confirmed. When it is null, every
        /// selection change enables OK, even an empty selection.
        /// </summary>
        internal IJudgeSymbolType JudgeSymbolType
        {
            get { return m_judgeSymbolType; }
            set { m_judgeSymbolType = value; }
        }
        #endregion

        #region 内部的方法
        #endregion

        #region 私有的方法
        /// <summary>
        /// 当窗口全部控件被加载之后触发该事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        void SymbolSelectInternalForm_Shown(object sender, EventArgs e)
        {
            // Filling is deferred to the Shown event, so the list is built only once the form is
            // on screen. The tree's after-select handler is registered only after filling.
            m_symbolLibraryControl.FillListView();
            m_symbolLibraryControl.RegisterTreeViewAfterSelect();
        }
        /// <summary>
        /// 快捷键：Ctrl+E 定位到搜索框，Ctrl+F 显示查找控件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">键盘检测事件</param>
        private void SymbolSelectInternalForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl combinations are handled; all other keys reach the focused control
            // unchanged.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.E:
                        m_symbolLibraryControl.SearchControl.Focus();
                        // Suppressing the key press keeps the letter from also being typed into
                        // the newly focused box.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.F:
                        // The find control is made visible before it is focused, because a hidden
                        // control cannot take focus.
                        m_symbolLibraryControl.FindControl.Visible = true;
                        m_symbolLibraryControl.FindControl.Focus();
                        e.SuppressKeyPress = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 设置控件显示的资源文字
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with localized strings.
            this.Text = SuperMap.UI.Properties.StringResources.String_MarkerLibrary_ResourcesTitle;
            m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
        }
        /// <summary>
        /// 符号选择改变后触发的事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        private void m_symbolLibrariesControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //确定按钮的有效判断，只有在已选中且必需的情况下
            bool enabled = true;
            // Without a judge, the enabled flag stays true for any selection.
            if (m_judgeSymbolType != null)
            {
                List<Symbol> symbols = SelectedSymbols;
                // With a judge, an empty selection disables OK. For example, with three selected
                // symbols where the second fails IsEnable, OK is disabled and the loop stops at
                // the second symbol.
                enabled = symbols.Count > 0;
                for (int i = 0; i < symbols.Count; i++)
                {
                    if (!m_judgeSymbolType.IsEnable(symbols[i]))
                    {
                        enabled = false;
                        break;
                    }
                }
            }
            m_buttonOK.Enabled = enabled;
        }
        /// <summary>
        /// 双击符号事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件</param>
        void m_symbolLibrariesControl_DoubleClickSymbol(object sender, EventArgs e)
        {
            // Double-click confirms only what OK would accept, so symbols rejected by the judge
            // cannot be confirmed this way.
            if (m_buttonOK.Enabled)
            {
                m_buttonOK_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// 初始化符号列表
        /// </summary>
        private void InitializeSymbolsListView()
        {
            // Created in code rather than in InitializeComponent, and docked to fill the list
            // panel above the button bar.
            m_symbolLibraryControl = new SymbolLibrariesControl();
            m_symbolLibraryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelListView.Controls.Add(this.m_symbolLibraryControl);
        }
        /// <summary>
        /// 确定按钮的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller then
            // reads SelectedSymbols.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消按钮的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes a dialog shown with ShowDialog and reports Cancel, so the caller can ignore
            // the selection.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 类成员变量
        private IContainer components = null;
        private System.Windows.Forms.Panel m_panelListView;
        private System.Windows.Forms.Panel m_panelButton;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        /// <summary>
        /// Set through the internal JudgeSymbolType property; checked on every selection change.
        /// </summary>
        private IJudgeSymbolType m_judgeSymbolType;

        private SymbolLibrariesControl m_symbolLibraryControl;

        #endregion

        #region 成员方法
        #region 重载
        /// <summary>
        /// 重载释放对象
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Disposes the library control explicitly and clears the field, so later calls find it
            // null.
            if (m_symbolLibraryControl != null)
            {
                m_symbolLibraryControl.Dispose();
                m_symbolLibraryControl = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 私有
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelListView = new System.Windows.Forms.Panel();
            this.m_panelButton = new System.Windows.Forms.Panel();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_panelButton.SuspendLayout();
            this.SuspendLayout();

            this.m_panelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelListView.Location = new System.Drawing.Point(0, 0);
            this.m_panelListView.Name = "m_panelListView";
            this.m_panelListView.Size = new System.Drawing.Size(695, 393);
            this.m_panelListView.TabIndex = 0;

            this.m_panelButton.Controls.Add(this.m_buttonCancel);
            this.m_panelButton.Controls.Add(this.m_buttonOK);
            this.m_panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelButton.Location = new System.Drawing.Point(0, 393);
            this.m_panelButton.Name = "m_panelButton";
            this.m_panelButton.Size = new System.Drawing.Size(695, 40);
            this.m_panelButton.TabIndex = 1;

            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(600, 9);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);

            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(519, 9);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 433);
            this.Controls.Add(this.m_panelListView);
            this.Controls.Add(this.m_panelButton);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "SymbolSelectInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.m_panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
