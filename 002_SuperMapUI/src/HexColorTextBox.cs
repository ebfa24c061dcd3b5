/*
 * A small control that paints the current color as hex text: '#AARRGGBB', or '#RRGGBB' with alpha
 * disabled. Releasing the left button turns it into an inline editor, a borderless HexTextBox laid
 * over the control that is created only at run time. While the editor is shown, each text change
 * is parsed as hex, stored as the color and announced through ColorChanged. Enter applies the text
 * once more and hides the editor; Escape or losing focus only hides it, keeping whatever the text
 * changes already applied. Setting Color or AlphaEnabled from code reformats the text and closes
 * an open editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SuperMap.UI
{ 
    internal class HexColorTextBox : System.Windows.Forms.UserControl
    {
        public event EventHandler ColorChanged;
        private Color m_color;
        
        private bool m_alphaEnabled;
        private string m_textInput;
        private string m_textPaint;
        private HexTextBox m_textBox;
        /// <summary>
        /// Alpha of the last color set through Color. When alpha editing is off, SetValue puts it
        /// back onto parsed colors that have no alpha digits.
        /// </summary>
        private byte AlphaValue { get; set; }
        private System.ComponentModel.IContainer components;
        public Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
                AlphaValue = m_color.A;
                SetText();
                if (m_textBox != null && m_textBox.Enabled)
                {
                    m_textBox.Visible = false;
                    m_textBox.Enabled = false;
                }
                this.Invalidate();
            } 
        }

        public bool AlphaEnabled
        {
            get { return m_alphaEnabled; }
            set 
            { 
               m_alphaEnabled = value;
               if (m_textBox != null)
               {
                   // Six hex digits without alpha, eight with it.
                   m_textBox.MaxLength = value ? 8 : 6;
               }
               SetText();
               if (m_textBox != null && m_textBox.Enabled)
               {
                   m_textBox.Visible = false;
                   m_textBox.Enabled = false;
               }
               this.Invalidate();
            }
        }

        public HexColorTextBox()
        {
            this.InitializeComponent();
            
            // In design mode none of this runs and m_textBox stays null.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                m_textBox = new HexTextBox();
                m_textBox.BorderStyle = BorderStyle.None;
                m_textBox.Location = new Point(1, -1);
                m_textBox.BackColor = ColorParameter.ColorTextBoxBackColor;
                m_textBox.Width = this.Width - 2;
                m_textBox.Font = ColorParameter.DefaultTextFont;
                m_textBox.Enabled = false;
                m_textBox.Visible = false;
                m_textBox.MaxLength = 8;
                m_textBox.KeyDown += new KeyEventHandler(textBoxHex_KeyDown);
                m_textBox.LostFocus += new EventHandler(textBoxHex_LostFocus);
                m_textBox.TextChanged += new EventHandler(textBoxHex_TextChanged);
                this.Controls.Add(m_textBox);

                this.BackColor = Color.FromArgb(205, 205, 205);
                this.Font = ColorParameter.DefaultTextFont;
                this.Size = new Size(75, 15);
                this.DoubleBuffered = true;
                this.TabIndex = 0;
                this.Cursor = Cursors.Hand;
                // Set before Color so the first SetText formats eight digits.
                AlphaEnabled = true;
                AlphaValue = 255;
                Color = Color.White;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                ShowTextBox();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (m_textBox != null)
            {
                // Keeps one pixel free on each side, matching the editor's x position of 1.
                m_textBox.Width = this.Width - 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, m_textPaint, this.Font, e.ClipRectangle, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        private void textBoxHex_LostFocus(object sender, EventArgs e)
        {
            m_textBox.Visible = false;
            m_textBox.Enabled = false;
            this.Invalidate();
        }

        private void textBoxHex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SetValue();
                m_textBox.Visible = false;
                m_textBox.Enabled = false;
                this.Invalidate();
            }
            else if (e.KeyData == Keys.Escape)
            {
                m_textBox.Visible = false;
                m_textBox.Enabled = false;
                this.Invalidate();
            }
        }

        private void textBoxHex_TextChanged(object sender, EventArgs e)
        {
            // ShowTextBox loads the text while the editor is still hidden. This check keeps that
            // load from being applied as an edit.
            if (m_textBox.Enabled && m_textBox.Visible)
            {
                SetValue();
            }
        }

        internal void ShowTextBox()
        {
            // Text is assigned before the editor is enabled, so textBoxHex_TextChanged ignores
            // this assignment when the editor was hidden.
            m_textBox.Text = m_textInput;
            m_textBox.Enabled = true;
            m_textBox.Visible = true;
            m_textBox.Focus();
            this.Invalidate();
        }

        /// <summary>
        /// Parses the editor text as a hex 32-bit ARGB value. Text that does not parse leaves the
        /// color unchanged and raises nothing. With alpha enabled, '80FF0000' parses to a negative
        /// Int32 and gives red at alpha 128. With alpha disabled, 'FF0000' parses with alpha 0, so
        /// the stored AlphaValue is applied next.
        /// </summary>
        private void SetValue()
        {
            int colorARGB;
            if (Int32.TryParse(m_textBox.Text, NumberStyles.HexNumber, null, out colorARGB))
            {
                m_color = Color.FromArgb(colorARGB);
                if (!AlphaEnabled)
                {
                    m_color = Color.FromArgb(AlphaValue, m_color);
                }
                // Only the painted and input strings are refreshed; the editor's own text stays as
                // typed.
                SetText();

                if (ColorChanged != null)
                {
                    ColorChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Example: Color.White gives 'FFFFFFFF' for the editor and '#FFFFFFFF' for painting, or
        /// 'FFFFFF' and '#FFFFFF' with alpha disabled.
        /// </summary>
        private void SetText()
        {
            string argb = m_color.ToArgb().ToString("X8");
            if (!AlphaEnabled)
            {
                argb = argb.Substring(2);
            }
            m_textPaint = "#" + argb;
            m_textInput = argb;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
