/*
 * Draws one colour cell as a background bitmap: a tiled transparency pattern, the colour filled
 * over it, and a two-line outline while the pointer or a drag is over the patch. Setting
 * ColorCell, ForeColor or Selecting repaints that background at the current size, so Size must be
 * set first, and later resizes are not redrawn. Selected sets a marker image only at exactly 14 by
 * 14 or 24 by 24. The control can take focus and treats arrow keys as input, so the palette's
 * KeyDown handler receives them.
 */
namespace SuperMap.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    internal class ColorPatch : PictureBox
    {
        private ColorCell m_colorCell;
        private bool m_selecting;
        private bool m_selected;

        /// <summary>
        /// 颜色补丁的颜色.
        /// </summary>
        internal ColorCell ColorCell
        {
            get
            {
                return this.m_colorCell;
            }

            set
            {
                this.m_colorCell = value;
                // The patch repaints through the ForeColor setter.
                this.ForeColor = value.Color;
            }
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
                this.SetBackgroundImage();
            }
        }

        /// <summary>
        /// 鼠标是否移动到颜色补丁上面.
        /// </summary>
        public bool Selecting
        {
            get
            {
                return this.m_selecting;
            }

            set
            {
                this.m_selecting = value;
                this.SetBackgroundImage();
            }
        }

        /// <summary>
        /// 颜色补丁是否被选择.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.m_selected;
            }

            set
            {
                this.m_selected = value;
                if (this.m_selected)
                {
                    // At any other size, a selected patch keeps whatever Image it already had.
                    if (this.Width == 14 && this.Height == 14)
                    {
                        this.Image = global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Selected_Min;
                    }
                    else if (this.Width == 24 && this.Height == 24)
                    {
                        this.Image = global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Selected_Max;
                    }
                }
                else
                {
                    this.Image = null;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ColorPatch"/> class.
        /// </summary>
        public ColorPatch()
        {
            this.DoubleBuffered = true;
            // Selectable lets Focus() succeed so the patch gets key events. TabStop false keeps it
            // out of the Tab order.
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = false;
            this.m_selected = false;
        }

        /// <summary>
        /// 重载，释放资源
        /// </summary>
        /// <param name="disposing">是否正在清理。</param>
        protected override void Dispose(bool disposing)
        {
            // The drawn background and any image are released before the base control is disposed.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }

            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// IsInputKey
        /// </summary>
        /// <param name="keyData">The key data.</param>
        /// <returns><c>true</c> 是输入键.</returns>
        protected override bool IsInputKey(Keys keyData)
        {
            bool isInputKey = false;
            // Modifier bits are masked off, and the four arrows then count as input, so they reach
            // KeyDown instead of moving focus.
            switch ((keyData & Keys.KeyCode))
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    isInputKey = true;
                    break;
                default:
                    isInputKey = base.IsInputKey(keyData);
                    break;
            }

            return isInputKey;
        }

        /// <summary>
        /// 设置背景图片.
        /// </summary>
        private void SetBackgroundImage()
        {
            // Nothing is drawn until both a cell and a nonzero size exist.
            if (this.m_colorCell != null && this.Size != Size.Empty)
            {
                int round = 0;
                Bitmap image = new Bitmap(this.Size.Width, this.Size.Height);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    using (Brush brush = new SolidBrush(this.ForeColor))
                    {
                        using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                        {
                            int width = global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent.Width;
                            // Tiles start at (1,1) and step by the tile width. The last tile in
                            // each row and column is cut to stop one pixel short of the edge. With
                            // an 8-pixel tile on a 24-pixel patch, x runs 1, 9, 17, and the tile
                            // at 17 is 6 wide.
                            for (int y = 1; y < this.Height - 1; y = y + width)
                            {
                                int tempRight = 0;
                                int tempBottom = 0;
                                for (int x = 1; x < this.Width - 1; x = x + width)
                                {
                                    tempRight = this.Width - 1 - x;
                                    tempBottom = this.Height - 1 - y;
                                    if (tempRight >= width)
                                    {
                                        tempRight = width;
                                    }

                                    if (tempBottom >= width)
                                    {
                                        tempBottom = width;
                                    }

                                    graphics.DrawImageUnscaledAndClipped(global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent,
                                        new Rectangle(x, y, tempRight, tempBottom));
                                }
                            }

                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            // With round fixed at 0, the corner ellipses have no size. A colour
                            // with alpha lets the tiles beneath show through the fill.
                            path.AddRectangle(new Rectangle(round, 0, this.Width - round * 2, this.Height - 1));
                            path.AddRectangle(new Rectangle(0, round, round, this.Height - round * 2));
                            path.AddRectangle(new Rectangle(this.Width - round, round, round - 1, this.Height - round * 2));
                            path.AddEllipse(new Rectangle(0, 0, round * 2, round * 2));
                            path.AddEllipse(new Rectangle(this.Width - round * 2 - 1, 0, round * 2, round * 2));
                            path.AddEllipse(new Rectangle(this.Width - round * 2 - 1, this.Height - round * 2 - 1, round * 2, round * 2));
                            path.AddEllipse(new Rectangle(0, this.Height - round * 2 - 1, round * 2, round * 2));
                            graphics.FillPath(brush, path);
                            if (this.m_selecting)
                            {
                                // Hover outline: an outer black line and an inner white line, so
                                // it shows against both dark and light colours.
                                graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                                graphics.DrawRectangle(Pens.White, new Rectangle(1, 1, this.Width - 3, this.Height - 3));
                            }
                        }
                    }
                }

                // The old background is disposed before the new one replaces it.
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                }

                this.BackgroundImage = image;
            }
        }
    }
}
