/*
 * HSB color picker. A panel shows one hue, with saturation growing left to right and brightness
 * falling top to bottom. A narrow ribbon beside it runs through the hues from top to bottom.
 * Setting Color redraws both bitmaps and moves both markers to that color. Dragging on the ribbon
 * changes the panel's hue and re-reads the color under the panel marker; dragging on the panel
 * reads the pixel under the pointer. Both drags raise ColorSelected. Only ColorStyle.H draws
 * anything. The size properties only lay out the boxes; bitmaps of the new size appear on the next
 * draw.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.ComponentModel;

namespace SuperMap.UI
{
    internal delegate void ColorSelectedEventHandler(object sender, ColorSelectingEventArgs e);

    /// <summary>
    /// Carries the color read at the selected point to ColorSelected handlers.
    /// </summary>
    internal class ColorSelectingEventArgs : EventArgs
    {
        private Color m_color;

        public ColorSelectingEventArgs(Color color)
        {
            m_color = color;
        }

        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }
    }

    internal class ColorSelector : UserControl
    {
        /// <summary>
        /// Gap in pixels around and between the panel and the ribbon, used by ChangeSize.
        /// </summary>
        private static int MarginSelector = 1;
        /// <summary>
        /// Radius in pixels of the black outer ring of the panel marker; the white inner ring is
        /// one pixel smaller.
        /// </summary>
        private static int PanelMarkerSize = 5;

        public event ColorSelectedEventHandler ColorSelected;

        /// <summary>
        /// RGB值的属性设置
        /// 把这个属性设置为某一具体颜色，如Color.Red
        /// 则会把颜色值解析为当前所支持的颜色值颜色值。
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set
            {
                // Each image is drawn before its marker is placed, because CheckSelectedPoint
                // clamps a point only when the image exists. DrawPanelImage takes only the hue of
                // value.
                m_color = value;
                DrawRibbonImage(value);
                SetRibbonColor(value);
                DrawPanelImage(value);
                SetPanelColor(value);
            }
        }

        /// <summary>
        /// 调色板的高度。
        /// 注意：这是调色板及色板滑块的高度。
        /// </summary>
        public int HeightSelector
        {
            get { return m_colorPanel.Height; }
            set
            {
                //高dpi支持
                int value1 = ObjectsToolkit.GetHighDPIValue(value);

                // Panel and ribbon share one height so their rows line up. The getter returns the
                // scaled height, so reading it back can differ from the value set.
                m_colorPanel.Height = value1;
                m_colorRibbon.Height = value1;
                ChangeSize();
            }
        }

        /// <summary>
        /// 调色板的宽度
        /// </summary>
        public int WidthPanel
        {
            get { return m_colorPanel.Width; }
            set
            {
                //高dpi支持
                m_colorPanel.Width = ObjectsToolkit.GetHighDPIValue(value);
                // Neither width setter redraws. The next DrawPanelImage or DrawRibbonImage call
                // makes a new bitmap because the size no longer matches.
                ChangeSize();
            }
        }

        /// <summary>
        /// 色板滑块的宽度
        /// </summary>
        public int WidthRibbon
        {
            get { return m_colorRibbon.Width; }
            set
            {
                //高dpi支持
                m_colorRibbon.Width = ObjectsToolkit.GetHighDPIValue(value);
                ChangeSize();
            }
        }

        /// <summary>
        /// 色板滑块指针的边长。
        /// </summary>
        public int RibbonMarkerSide
        {
            // Half-height and depth in pixels of the triangular ribbon markers. It is not scaled
            // for DPI and takes effect on the next paint.
            get { return m_ribbonMarkerSide; }
            set { m_ribbonMarkerSide = value; }
        }

        /// <summary>
        /// 颜色分配的风格。
        /// </summary>
        public ColorStyle ColorStyle
        {
            get { return m_colorStyle; }
            set
            {
                // Only the ribbon is redrawn; the panel keeps its picture until Color is set or
                // the ribbon is used.
                m_colorStyle = value;
                DrawRibbonImage(m_color);
            }
        }

        private Color m_color;
        private int m_ribbonMarkerSide;
        private ColorStyle m_colorStyle;

        /// <summary>
        /// Marker positions in each picture box's pixel coordinates, kept inside the images by
        /// CheckSelectedPoint.
        /// </summary>
        private Point _selectedRibbonPoint;  //选中的色板上的点
        private Point _selectedPanelPoint;

        private int[] _colorBits;

        private IContainer components;
        private PictureBox m_colorPanel;
        private PictureBox m_colorRibbon;

        public ColorSelector()
        {
            InitializeComponent();

            // Handlers are attached only at run time, so the designer does not run the drawing and
            // selection code.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                m_colorRibbon.Paint += new PaintEventHandler(m_colorRibbon_Paint);
                m_colorRibbon.MouseDown += new MouseEventHandler(m_colorRibbon_MouseDown);
                m_colorRibbon.MouseMove += new MouseEventHandler(m_colorRibbon_MouseMove);
                m_colorRibbon.MouseUp += new MouseEventHandler(m_colorRibbon_MouseUp);

                m_colorPanel.Paint += new PaintEventHandler(m_colorPanel_Paint);
                m_colorPanel.MouseDown += new MouseEventHandler(m_colorPanel_MouseDown);
                m_colorPanel.MouseMove += new MouseEventHandler(m_colorPanel_MouseMove);
                m_colorPanel.MouseUp += new MouseEventHandler(m_colorPanel_MouseUp);
            }
        }

        #region m_colorRibbon 事件

        /// <summary>
        /// Draws two filled triangles, one on each side edge, with tips pointing inward at the
        /// selected row. For example, side 5 and Y 40 give a left triangle from (0,35) to (0,45)
        /// with its tip at (5,40).
        /// </summary>
        private void m_colorRibbon_Paint(object sender, PaintEventArgs e)
        {
            Point[] ps1 = new Point[] {
                new Point(0, _selectedRibbonPoint.Y - m_ribbonMarkerSide), 
                new Point(0, _selectedRibbonPoint.Y + m_ribbonMarkerSide), 
                new Point(m_ribbonMarkerSide, _selectedRibbonPoint.Y) };
            e.Graphics.FillPolygon(Brushes.Black, ps1);

            Point[] ps2 = new Point[] {
                new Point(m_colorRibbon.Width, _selectedRibbonPoint.Y - m_ribbonMarkerSide), 
                new Point(m_colorRibbon.Width, _selectedRibbonPoint.Y + m_ribbonMarkerSide), 
                new Point(m_colorRibbon.Width - m_ribbonMarkerSide, _selectedRibbonPoint.Y) };
            e.Graphics.FillPolygon(Brushes.Black, ps2);
        }

        /// <summary>
        /// Down, move and up all select while the left button is held, so a press, each drag step
        /// and the release update the color. Input is ignored until Color has been set and an image
        /// exists.
        /// </summary>
        private void m_colorRibbon_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_colorRibbon.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorRibbon(e.Location);
            }
        }

        private void m_colorRibbon_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_colorRibbon.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorRibbon(e.Location);
            }
        }

        private void m_colorRibbon_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_colorRibbon.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorRibbon(e.Location);
            }
        }

        #endregion

        #region m_colorPanel 事件

        private void m_colorPanel_Paint(object sender, PaintEventArgs e)
        {
            // A black ring of radius 5 with a white ring of radius 4 inside keeps the marker
            // visible on both dark and light parts of the panel.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(Pens.Black, new Rectangle(_selectedPanelPoint.X - PanelMarkerSize,
                _selectedPanelPoint.Y - PanelMarkerSize, PanelMarkerSize * 2, PanelMarkerSize * 2));
            e.Graphics.DrawEllipse(Pens.White, new Rectangle(_selectedPanelPoint.X - PanelMarkerSize + 1,
                _selectedPanelPoint.Y - PanelMarkerSize + 1, (PanelMarkerSize - 1) * 2, (PanelMarkerSize - 1) * 2));
        }

        /// <summary>
        /// Same left-button select pattern as the ribbon handlers, applied to the panel.
        /// </summary>
        private void m_colorPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_colorPanel.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorPanel(e.Location);
            }
        }

        private void m_colorPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_colorPanel.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorPanel(e.Location);
            }
        }

        private void m_colorPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_colorPanel.Image != null && e.Button == MouseButtons.Left)
            {
                SelectColorPanel(e.Location);
            }
        }

        #endregion

        #region 获取或选择色彩过程中的逻辑

        /// <summary>
        /// 色板滑块图的绘制
        /// </summary>
        /// <param name="color"></param>
        private void DrawRibbonImage(Color color)
        {
            Bitmap img = null;
            // The bitmap is reused while its size matches the picture box; after a resize, a new
            // one of the current size replaces it. The ribbon depends only on size and style, not
            // on color.
            if (m_colorRibbon.Image != null && m_colorRibbon.Image.Width == m_colorRibbon.Width && m_colorRibbon.Image.Height == m_colorRibbon.Height)
            {
                img = m_colorRibbon.Image as Bitmap;
            }
            else
            {
                img = new Bitmap(m_colorRibbon.Width, m_colorRibbon.Height);
            }

            switch (m_colorStyle)
            {
                case ColorStyle.H:
                    using (Graphics g = Graphics.FromImage(img))
                    {
                        using (LinearGradientBrush br = new LinearGradientBrush(
                            new Rectangle(0, 0, img.Width, img.Height), Color.White, Color.Black, LinearGradientMode.Vertical))
                        {
                            // Seven evenly spaced stops give red, yellow, green, cyan, blue,
                            // magenta and red again. Hue therefore runs from 0 at the top to 360
                            // at the bottom, which SetRibbonColor relies on. These colors replace
                            // the white-to-black pair given to the brush.
                            ColorBlend colBlend = new ColorBlend();
                            colBlend.Colors = new Color[] {
                                Color.FromArgb(255,0,0),
                                Color.FromArgb(255,255,0),
                                Color.FromArgb(0,255,0),
                                Color.FromArgb(0,255,255),
                                Color.FromArgb(0,0,255),
                                Color.FromArgb(255,0,255),
                                Color.FromArgb(255,0,0)                               
                            };
                            colBlend.Positions = new float[]{
                                0,0.16666f, 0.33333f,0.5f,0.66666f,0.83333f,1
                            };
                            br.InterpolationColors = colBlend;
                            g.FillRectangle(br, new Rectangle(0, 0, img.Width, img.Height));
                        }
                    }
                    break;

                default:
                    break;
            }

            m_colorRibbon.Image = img;
        }

        /// <summary>
        /// 调色板图的绘制
        /// </summary>
        /// <param name="color"></param>
        private void DrawPanelImage(Color color)
        {
            Bitmap img = null;
            // As for the ribbon, the bitmap is reused only while its size matches the picture box.
            if (m_colorPanel.Image != null && m_colorPanel.Image.Width == m_colorPanel.Width && m_colorPanel.Image.Height == m_colorPanel.Height)
            {
                img = m_colorPanel.Image as Bitmap;
            }
            else
            {
                img = new Bitmap(m_colorPanel.Width, m_colorPanel.Height);
                _colorBits = new int[img.Width * img.Height];
            }

            switch (m_colorStyle)
            {
                case ColorStyle.H:
                    int width = img.Width;
                    int heigth = img.Height;
                    // The weights map the first and last column to saturation 0 and 1, and the
                    // first and last row to brightness 1 and 0. For example, width 100 gives
                    // xWeight 1/99, so x = 99 yields s = 1.
                    double xWeight = 1.0 / (width - 1);
                    double yWeight = 1.0 / (heigth - 1);
                    double h = 0.0, s = 0.0, b = 0.0;
                    // Only the hue h of the given color shapes the picture; each pixel gets its
                    // own saturation and brightness.
                    ColorTransform.ColorToHSB(color, ref h, ref s, ref b);
                    // A Bitmap made with only a size uses 32 bpp ARGB. Each pixel is one int and
                    // rows follow with no padding, so the pointer can walk the whole buffer in
                    // order.
                    BitmapData bits = img.LockBits(new Rectangle(0, 0, width, heigth), ImageLockMode.WriteOnly, img.PixelFormat);
                    unsafe
                    {
                        int* CArray = (int*)(bits.Scan0.ToPointer());
                        for (int y = 0; y < heigth; y++)
                        {
                            for (int x = 0; x < width; x++)
                            {
                                *CArray = ColorTransform.HSBToColor(h, x * xWeight, 1 - y * yWeight).ToArgb();
                                CArray++;
                            }
                        }
                    }
                    img.UnlockBits(bits);
                    break;
                default:
                    break;
            }

            m_colorPanel.Image = img;
        }

        /// <summary>
        /// 在色板滑块上选择颜色
        /// </summary>
        /// <param name="point">选择点的坐标</param>
        private void SelectColorRibbon(Point point)
        {
            // The pixel at the clamped point gives the new hue, and the panel is redrawn for it.
            // The color is then re-read at the unchanged panel marker, so saturation and
            // brightness stay where the user left them.
            _selectedRibbonPoint = point;
            CheckSelectedPoint(ref _selectedRibbonPoint, m_colorRibbon.Image);
            m_colorRibbon.Invalidate();

            Color color = (m_colorRibbon.Image as Bitmap).GetPixel(_selectedRibbonPoint.X, _selectedRibbonPoint.Y);

            DrawPanelImage(color);
            m_color = (m_colorPanel.Image as Bitmap).GetPixel(_selectedPanelPoint.X, _selectedPanelPoint.Y);

            if (ColorSelected != null)
            {
                ColorSelected(this, new ColorSelectingEventArgs(m_color));
            }
        }

        /// <summary>
        /// 在调色板上选择颜色
        /// </summary>
        /// <param name="point">选择点的坐标</param>
        private void SelectColorPanel(Point point)
        {
            _selectedPanelPoint = point;
            CheckSelectedPoint(ref _selectedPanelPoint, m_colorPanel.Image);
            m_colorPanel.Invalidate();

            // The panel pixel under the clamped pointer becomes the color directly; the hue
            // picture is left as it is.
            m_color = (m_colorPanel.Image as Bitmap).GetPixel(_selectedPanelPoint.X, _selectedPanelPoint.Y);

            if (ColorSelected != null)
            {
                ColorSelected(this, new ColorSelectingEventArgs(m_color));
            }
        }

        /// <summary>
        /// 把滑块调整到这个颜色。
        /// </summary>
        /// <param name="color"></param>
        private void SetRibbonColor(Color color)
        {
            switch (m_colorStyle)
            {
                case ColorStyle.H:
                    double hcolor, s, b;
                    hcolor = s = b = 0;
                    ColorTransform.ColorToHSB(color, ref hcolor, ref s, ref b);
                    // Ribbon rows cover 0–360 degrees of hue. Height 90 gives 4 degrees per row,
                    // so hue 120 (green) lands on row 30, at the gradient's green stop one third
                    // down. A row of 90 would be clamped to 89. The marker sits at the ribbon's
                    // middle column.
                    double posTran = 360.0 / m_colorRibbon.Height;
                    int posh = (int)(hcolor / posTran);

                    _selectedRibbonPoint = new Point(m_colorRibbon.Width / 2, posh);
                    CheckSelectedPoint(ref _selectedRibbonPoint, m_colorRibbon.Image);
                    m_colorRibbon.Invalidate();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 把调色板调整到这个颜色。
        /// </summary>
        /// <param name="color"></param>
        private void SetPanelColor(Color color)
        {
            switch (m_colorStyle)
            {
                case ColorStyle.H:
                    double hcolor, s, b;
                    hcolor = s = b = 0;
                    int posh = 0;
                    int posb = 0;
                    ColorTransform.ColorToHSB(color, ref hcolor, ref s, ref b);
                    // This reverses the DrawPanelImage mapping. Width 100 and height 90, with s =
                    // 1 and b = 0.5, give column 99 and row 0.5 × 89 = 44.5, truncated to 44.
                    double xWeight = 1.0 / (m_colorPanel.Width - 1);
                    double yWeight = 1.0 / (m_colorPanel.Height - 1);
                    posh = (int)(s / xWeight);

                    posb = (int)((1 - b) / yWeight);

                    _selectedPanelPoint = new Point(posh, posb);
                    CheckSelectedPoint(ref _selectedPanelPoint, m_colorPanel.Image);
                    m_colorPanel.Invalidate();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 纠正选择的点的坐标。
        /// 防止这个坐标超出边界。
        /// </summary>
        /// <param name="point"></param>
        /// <param name="image"></param>
        private void CheckSelectedPoint(ref Point point, Image image)
        {
            // Clamps each coordinate into 0 … size−1 of the image; dragging past an edge gives
            // such points. For example, (-3, 120) on a 100×90 image becomes (0, 89). With no
            // image, the point is left as given.
            if (image != null)
            {
                if (point.X < 0)
                {
                    point.X = 0;
                }
                else if (point.X >= image.Width)
                {
                    point.X = image.Width - 1;
                }

                if (point.Y < 0)
                {
                    point.Y = 0;
                }
                else if (point.Y >= image.Height)
                {
                    point.Y = image.Height - 1;
                }
            }
        }


        #endregion

        /// <summary>
        /// Places the panel at (1,1) and the ribbon one margin to its right, then sizes the control
        /// to hold both plus a margin. A panel 100 wide, a ribbon 17 wide and height 90 give the
        /// ribbon x 102 and a control size of 120×92.
        /// </summary>
        private void ChangeSize()
        {
            m_colorPanel.Location = new Point(MarginSelector, MarginSelector);
            m_colorRibbon.Location = new Point(m_colorPanel.Location.X + m_colorPanel.Width + MarginSelector, MarginSelector);

            this.Size = new Size(
                m_colorRibbon.Location.X + m_colorRibbon.Width + MarginSelector,
                m_colorPanel.Location.Y + HeightSelector + MarginSelector);
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These designer positions and sizes stay only until a size property calls ChangeSize.
        /// </summary>
        private void InitializeComponent()
        {
            m_colorPanel = new PictureBox();
            m_colorRibbon = new PictureBox();
            ((ISupportInitialize)m_colorPanel).BeginInit();
            ((ISupportInitialize)m_colorRibbon).BeginInit();
            this.SuspendLayout();
            // 
            // m_colorPanel
            // 
            m_colorPanel.Location = new Point(3, 3);
            m_colorPanel.Name = "m_colorPanel";
            m_colorPanel.Size = new Size(100, 90);
            m_colorPanel.TabIndex = 0;
            m_colorPanel.TabStop = false;
            // 
            // m_colorRibbon
            // 
            m_colorRibbon.Location = new Point(110, 3);
            m_colorRibbon.Name = "m_colorRibbon";
            m_colorRibbon.Size = new Size(17, 90);
            m_colorRibbon.TabIndex = 1;
            m_colorRibbon.TabStop = false;
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(m_colorRibbon);
            this.Controls.Add(m_colorPanel);
            this.Name = "ColorSelector";
            this.Size = new Size(132, 97);
            ((ISupportInitialize)m_colorPanel).EndInit();
            ((ISupportInitialize)m_colorRibbon).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
