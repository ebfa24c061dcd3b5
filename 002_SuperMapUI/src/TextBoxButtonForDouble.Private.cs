/*
 * Lays out and fills the embedded text box when the control is clicked, and draws the current
 * Value as text when the box is hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    partial class TextBoxButtonForDouble
    {
        private void ShowTextBox()
        {
            Point _point = new Point();
            _point.X = 1;
            // Centres vertically by font height. For example, a client height of 20 and a font
            // height of 12 put the top at 4.
            _point.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
            m_textBox.Bounds = new Rectangle(_point.X, _point.Y, Width - 2, Height - 2);
            if (m_buttonState == ButtonState.Normal || m_buttonState == ButtonState.Flat)
            {
                // Normal and Flat states open with the formatted current value; Inactive opens
                // empty.
                m_textBox.Text = this.Value.ToString(m_format);
            }
            else if (m_buttonState == ButtonState.Inactive)
            {
                m_textBox.Text = string.Empty;
            }
            m_textBox.Visible = true;
            m_textBox.BringToFront();
            this.ActiveControl = m_textBox;
        }

        private void DrawString(Graphics graphics, Color color)
        {
            SolidBrush solidBrush = new SolidBrush(color);
            Point _point = new Point();
            _point.X = 0;
            _point.Y = this.ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
            // Uses the same m_format as the editor, so the displayed and edited text match.
            graphics.DrawString(this.Value.ToString(this.m_format), this.Font, solidBrush, _point);
        }
    }
}
