/*
 * A search box made of a label, a borderless text box drawn over a read-only background box, and a
 * clear button. Text, TextChanged and Focused forward to the inner text box. The clear button is
 * visible only while there is text. Escape clears the text, hides the control and returns focus to
 * the parent. Losing focus with empty text also hides it. Setting Label resizes the control to
 * fit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    /// <summary>
    /// 查找用的控件
    /// </summary>
    internal class FindControl : UserControl
    {
        /// <summary>
        /// 文本发生变化的事件
        /// </summary>
        public new event EventHandler TextChanged;
        /// <summary>
        /// 文本对象
        /// </summary>
        public new string Text
        {
            get
            {
                return this.m_textBoxFind.Text;
            }
            set
            {
                this.m_textBoxFind.Text = value;
                if (!string.IsNullOrEmpty(value))
                {
                    // A programmatic set puts the caret after the last character.
                    this.m_textBoxFind.SelectionStart = m_textBoxFind.Text.ToString().Length;
                }
            }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Label
        {
            get
            {
                return this.m_labelFind.Text;
            }
            set
            {
                // A null or empty label is ignored, and the width is left as it was.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_labelFind.Text = value;
                    // Width is label left + label width + 6 px gap + background box width + 3 px
                    // margin; with a label at x=3 and 42 px wide, 3+42+6+142+3 = 196. The
                    // right-anchored boxes and button follow the new right edge.
                    int width = this.m_labelFind.Location.X + this.m_labelFind.Size.Width + 6 + this.m_textBoxBackground.Size.Width + 3;
                    if (width != this.Width)
                    {
                        this.Size = new Size(width, this.Height);
                    }
                }
            }
        }
        /// <summary>
        /// 是否获得焦点
        /// </summary>
        public new bool Focused
        {
            get
            {
                return this.m_textBoxFind.Focused;
            }
        }
        /// <summary>
        /// Find标签
        /// </summary>
        private System.Windows.Forms.Label m_labelFind;
        /// <summary>
        /// 文本输入框
        /// </summary>
        private System.Windows.Forms.TextBox m_textBoxFind;
        /// <summary>
        /// 背景色
        /// </summary>
        private System.Windows.Forms.TextBox m_textBoxBackground;
        /// <summary>
        /// 清除图片按钮
        /// </summary>
        private PictureItem m_pictureItemRemove;

        /// <summary>
        /// 初始化一个FindControl实例
        /// </summary>
        public FindControl()
        {
            this.InitializeComponent();

            this.m_pictureItemRemove.Image = Properties.ControlsResources.Image_StopSearch_Active;
            this.m_pictureItemRemove.MouseClick += new MouseEventHandler(m_pictureItemRemove_MouseClick);

            this.m_textBoxFind.TextChanged += new EventHandler(m_textBoxFind_TextChanged);
            this.m_textBoxFind.LostFocus += new EventHandler(m_textBoxFind_LostFocus);
            this.m_textBoxFind.KeyDown += new KeyEventHandler(m_textBoxFind_KeyDown);
            this.VisibleChanged += new EventHandler(FindControl_VisibleChanged);
        }

        /// <summary>
        /// VisibleChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Showing the control again re-syncs the clear button with the current text.
                this.m_pictureItemRemove.Visible = !string.IsNullOrEmpty(this.m_textBoxFind.Text);
            }
        }

        /// <summary>
        /// 清空文本按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pictureItemRemove_MouseClick(object sender, MouseEventArgs e)
        {
            // Focus goes back to the text box first; clearing the text then raises TextChanged,
            // which hides the button and notifies listeners.
            this.m_textBoxFind.Focus();
            this.m_textBoxFind.Text = string.Empty;
        }

        /// <summary>
        /// 当键被按下的时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            // This Focused is the overriding property, so the check is whether the inner text box
            // has focus.
            if ((e.KeyCode == Keys.Escape) && this.Focused == true)
            {
                this.m_textBoxFind.Text = string.Empty;
                // The text is cleared before hiding, so TextChanged subscribers see the empty
                // search first.
                this.Visible = false;

                if (this.Parent != null)
                {
                    this.Parent.Focus();
                }
            }
        }

        /// <summary>
        /// m_textBoxFing文本框失去焦点时，若该文本框却被空则隐藏该控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxFind_LostFocus(object sender, EventArgs e)
        {
            // A click on the background box behind the text box takes focus; it is sent back to
            // the text box instead of hiding the control.
            if (this.m_textBoxBackground.Focused == true)
            {
                this.m_textBoxFind.Focus();
                return;
            }
            // Losing focus with any text left keeps the control visible.
            this.Visible = !string.IsNullOrEmpty(this.m_textBoxFind.Text);
        }

        /// <summary>
        /// 当文本发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxFind_TextChanged(object sender, EventArgs e)
        {
            this.m_pictureItemRemove.Visible = !string.IsNullOrEmpty(this.m_textBoxFind.Text);
            if (this.TextChanged != null)
            {
                // Re-raised with this control as sender; the new event hides UserControl's own
                // TextChanged.
                this.TextChanged(this, e);
            }
        }

        /// <summary>
        /// A designer container, disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_labelFind = new System.Windows.Forms.Label();
            this.m_textBoxFind = new System.Windows.Forms.TextBox();
            this.m_textBoxBackground = new System.Windows.Forms.TextBox();
            this.m_pictureItemRemove = new SuperMap.UI.PictureItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureItemRemove)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelFind
            // 
            this.m_labelFind.AutoSize = true;
            this.m_labelFind.Font = new System.Drawing.Font(this.Font.FontFamily.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_labelFind.Location = new System.Drawing.Point(3, 5);
            this.m_labelFind.Name = "m_labelFind";
            this.m_labelFind.Size = new System.Drawing.Size(42, 14);
            this.m_labelFind.TabIndex = 0;
            this.m_labelFind.Text = "Find:";
            // 
            // m_textBoxFind
            // 
            this.m_textBoxFind.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_textBoxFind.BackColor = System.Drawing.Color.White;
            this.m_textBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_textBoxFind.Font = new System.Drawing.Font(this.Font.FontFamily.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_textBoxFind.Location = new System.Drawing.Point(58, 6);
            this.m_textBoxFind.Name = "m_textBoxFind";
            this.m_textBoxFind.Size = new System.Drawing.Size(115, 16);
            this.m_textBoxFind.TabIndex = 1;
            // 
            // m_textBoxBackground
            // 
            this.m_textBoxBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_textBoxBackground.BackColor = System.Drawing.Color.White;
            this.m_textBoxBackground.Font = new System.Drawing.Font(this.Font.FontFamily.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_textBoxBackground.Location = new System.Drawing.Point(55, 2);
            this.m_textBoxBackground.Name = "m_textBoxBackground";
            this.m_textBoxBackground.ReadOnly = true;
            this.m_textBoxBackground.Size = new System.Drawing.Size(142, 23);
            this.m_textBoxBackground.TabIndex = 2;
            this.m_textBoxBackground.TabStop = false;
            // 
            // m_pictureItemRemove
            // 
            this.m_pictureItemRemove.ActiveImage = null;
            this.m_pictureItemRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_pictureItemRemove.ClickedImage = null;
            this.m_pictureItemRemove.Location = new System.Drawing.Point(177, 3);
            this.m_pictureItemRemove.Name = "m_pictureItemRemove";
            this.m_pictureItemRemove.Size = new System.Drawing.Size(20, 20);
            this.m_pictureItemRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureItemRemove.TabIndex = 4;
            this.m_pictureItemRemove.TabStop = false;
            this.m_pictureItemRemove.UseOfficeRender = true;
            // 
            // FindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(        ((int)(((byte)(240)))),         ((int)(((byte)(240)))),         ((int)(((byte)(240)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.m_pictureItemRemove);
            this.Controls.Add(this.m_textBoxFind);
            this.Controls.Add(this.m_labelFind);
            this.Controls.Add(this.m_textBoxBackground);
            this.Name = "FindControl";
            this.Size = new System.Drawing.Size(202, 30);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureItemRemove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
