/*
 * Shows a colour as a solid image sized to the control whenever ForeColor is assigned, and removes
 * the image for Color.Empty.
 */
namespace SuperMap.UI
{
    using System.Drawing;
    using System.Windows.Forms;
    internal class ColorPreview : PictureBox
    {
        public ColorPreview()
            : base()
        {

        }

        /// <summary>
        /// 颜色补丁的颜色.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
                if (value == Color.Empty)
                {
                    this.Image = null;
                }
                else
                {
                    // The image is drawn at the current size. A later resize keeps the old image
                    // until ForeColor is set again, and the previous image is disposed before the
                    // new one is shown.
                    Bitmap image = new Bitmap(this.Width, this.Height);
                    image.MakeTransparent();
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        using (SolidBrush solidBrush = new SolidBrush(value))
                        {
                            g.FillRectangle(solidBrush, this.ClientRectangle);
                        }
                    }

                    if (this.Image != null)
                    {
                        this.Image.Dispose();
                        this.Image = null;
                    }

                    this.Image = image;
                }
            }
        }
    }
}
