/*
 * User control that pairs a main button with a narrow arrow button docked on its right, plus a
 * ToolStripDropDown whose items callers fill through DropDownItems. A click on the main button is
 * re-raised as this control's own Click event. A click on the arrow opens the drop-down just below
 * the control. Text, the drop-down size properties and the item collection forward to the inner
 * controls instead of holding state of their own.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 分解按钮类
    /// 1、实现一个带有下拉菜单的自定义按钮类
    /// 2、该类允许通过ToolStrip.add的方式向下拉菜单添加菜单项
    /// </summary>
    internal class SplitButton:UserControl
    {
        private System.ComponentModel.IContainer components;

        #region 属性

        public Button InternalButtonMain
        {
            get
            {
                return m_buttonMain;
            }
            set
            {
                m_buttonMain = value;
            }
        }

        public Button InternalButtonDropDown
        {
            get
            {
                return m_buttonDropDown;
            }
            set
            {
                m_buttonDropDown = value;
            }
        }
        
        public ToolStripDropDown DropDown
        {
            get
            {
                return m_dropDown;
            }
            set
            {
                m_dropDown = value;
            }
        }

        public override string Text
        {
            get
            {
                return m_buttonMain.Text;
            }
            set
            {
                m_buttonMain.Text = value;
            }
        }

        /// <summary>
        /// Items added here appear in m_dropDown, which lays them out with flow layout on the
        /// window background colour.
        /// </summary>
        public ToolStripItemCollection DropDownItems
        {
            get
            {
                return m_dropDown.Items;
            }
        }

        public int DropDownWidth
        {
            get
            {
                return m_dropDown.Width;
            }
            set
            {
                m_dropDown.Width = value;
            }
        }

        public int DropDownHeight
        {
            get
            {
                return m_dropDown.Height;
            }
            set
            {
                m_dropDown.Height = value;
            }
        }
        #endregion

        #region 方法
        public SplitButton()
        {
            InitializeComponent();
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

        private Button m_buttonMain;
        private Button m_buttonDropDown;
        private ToolStripDropDown m_dropDown;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonMain = new System.Windows.Forms.Button();
            this.m_buttonDropDown = new System.Windows.Forms.Button();
            this.m_dropDown = new System.Windows.Forms.ToolStripDropDown();
            this.SuspendLayout();
            // 
            // m_buttonMain
            // 
            this.m_buttonMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMain.Location = new System.Drawing.Point(0, 0);
            this.m_buttonMain.Name = "m_buttonMain";
            this.m_buttonMain.Size = new System.Drawing.Size(61, 23);
            this.m_buttonMain.TabIndex = 0;
            this.m_buttonMain.UseVisualStyleBackColor = true;
            this.m_buttonMain.Click += new System.EventHandler(this.m_buttonMain_Click);
            // 
            // m_buttonDropDown
            // 
            this.m_buttonDropDown.BackgroundImage = ControlsResources.Image_ButtonDropDown;
            this.m_buttonDropDown.BackgroundImageLayout = ImageLayout.Center;
            this.m_buttonDropDown.Dock = DockStyle.Right;
            this.m_buttonDropDown.Location = new System.Drawing.Point(60, 0);
            this.m_buttonDropDown.Name = "m_buttonDropDown";
            this.m_buttonDropDown.Size = new System.Drawing.Size(15, 23);
            this.m_buttonDropDown.TabIndex = 1;
            this.m_buttonDropDown.TabStop = false;
            this.m_buttonDropDown.UseVisualStyleBackColor = true;
            this.m_buttonDropDown.Click += new System.EventHandler(this.m_buttonDropDown_Click);
            // 
            // m_dropDown
            // 
            this.m_dropDown.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            this.m_dropDown.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.m_dropDown.Name = "m_dropDown";
            this.m_dropDown.Size = new System.Drawing.Size(2, 4);
            // 
            // SplitButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonDropDown);
            this.Controls.Add(this.m_buttonMain);
            this.Name = "SplitButton";
            this.Size = new System.Drawing.Size(75, 23);
            this.ResumeLayout(false);
        }

        #endregion

        private void m_buttonDropDown_Click(object sender, EventArgs e)
        {
            // Focus is moved to the main button first, and DoDropDown then hands it to the
            // drop-down, so the arrow button (TabStop false) does not keep focus.
            m_buttonMain.Focus();
            DoDropDown();
        }

        private void DoDropDown()
        {
            // The position is in this control's coordinates, so (0, Height) puts the drop-down's
            // top-left corner at the control's bottom-left corner.
            m_dropDown.Show(this, 0, this.Height);
            m_dropDown.Focus();
        }

        private void m_buttonMain_Click(object sender, EventArgs e)
        {
            // Re-raises the click as SplitButton's own Click with an empty EventArgs, so handlers
            // on the SplitButton hear main-button clicks but not arrow clicks.
            OnClick(new EventArgs());
        }
        #endregion
    }
}
