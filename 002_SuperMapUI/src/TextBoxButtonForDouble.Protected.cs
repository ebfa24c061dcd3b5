/*
 * Paints the control without a separate background pass. OnPaint builds a bitmap of the client
 * size, has the shared renderer draw the button for the current state, draws the value text in the
 * renderer's colour for that state, and copies the bitmap to the screen.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    partial class TextBoxButtonForDouble
    {
        /// <summary>
        /// Left empty so the background is not erased separately; OnPaint covers the client area
        /// with a bitmap of its own size.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap _bitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);

            Graphics graphics = Graphics.FromImage(_bitmap);

            UIEnvriment.Render.DrawButton(graphics, this.ClientRectangle, m_buttonState);

            Color _textColor = UIEnvriment.Render.GetTextColor(m_buttonState);

            DrawString(graphics, _textColor);

            graphics.Dispose();

            e.Graphics.DrawImage(_bitmap, 0, 0);

            _bitmap.Dispose();
        }
    }
}
