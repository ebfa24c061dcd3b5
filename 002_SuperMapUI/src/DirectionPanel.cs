/*
 * Implements a panning control with four directions. A picture item is shaped to its image by
 * cutting out pixels of a key color. It tests the mouse against four triangular zones and swaps
 * between normal, hover and pressed images. A left-button press inside a zone raises
 * DirectionClicked. The shape is computed when RegionImage is assigned, using whichever
 * RegionColor is set at that moment. Four small arrow items clip themselves to fixed arrow
 * polygons each time they paint. Two argument classes carry the data for a tree icon click and for
 * a direction click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SuperMap.UI
{
    /// <summary>
    /// 支持透明背景色的PictureBox控件
    /// </summary>
    internal class TransparentBackColorPictureItem : PictureItem
    {
        /// <summary>
        /// Key color whose pixels are cut out of the control's region. It defaults to opaque
        /// magenta (255, 0, 255). Because GetPixel returns the full ARGB value, a pixel only
        /// matches when its alpha is also 255.
        /// </summary>
        private Color m_regionColor;
        private Bitmap m_regionImage;

        /// <summary>
        /// 实例化 TransparentBackColorPictureItem 类的新实例。
        /// </summary>
        public TransparentBackColorPictureItem()
        {
            m_regionColor = Color.FromArgb(255, 0, 255);
            m_regionImage = null;
        }

        /// <summary>
        /// 获取或设置设置可视区域时不需要显示内容区域的颜色。
        /// </summary>
        public Color RegionColor
        {
            get { return m_regionColor; }
            // Changing the color does not reshape the control. It only takes effect the next time
            // RegionImage is assigned, so set the color before assigning the image.
            set { m_regionColor = value; }
        }

        /// <summary>
        /// 获取或设置用于计算可视区域的图像。
        /// </summary>
        public Bitmap RegionImage
        {
            get
            {
                return m_regionImage;
            }
            set
            {
                m_regionImage = value;
                // The region is rebuilt immediately from the new image, so the visible and
                // clickable area of the control follows the image's pixels that are not the key
                // color.
                this.Region = GetRegionFromBitmap(m_regionImage, m_regionColor);
            }
        }

        /// <summary>
        /// Starts from a rectangle the size of the bitmap, then scans row by row and removes a 1x1
        /// rectangle for every pixel equal to backColor. For example, a 64x64 image with magenta
        /// corners ends as the full square minus those corner pixels. The cost grows with width
        /// times height because every pixel is read with GetPixel; it is called only from the
        /// RegionImage setter.
        /// </summary>
        private Region GetRegionFromBitmap(Bitmap picture, Color backColor)
        {
            int width = picture.Width;
            int height = picture.Height;
            Region result = new Region(new Rectangle(0, 0, width, height));
            if (picture != null)
            {

                Color pixelColor;
                // One reusable 1x1 rectangle; only its X and Y change for each excluded pixel.
                Rectangle pixelRect = new Rectangle();
                pixelRect.Width = 1;
                pixelRect.Height = 1;
                int i = 0;
                int j = 0;
                for (j = 0; j < height; j++)
                {
                    for (i = 0; i < width; i++)
                    {
                        pixelColor = picture.GetPixel(i, j);
                        if (pixelColor == backColor)
                        {
                            pixelRect.X = i;
                            pixelRect.Y = j;
                            result.Exclude(pixelRect);
                        }
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// 为图标单击事件提供数据。
    /// </summary>
    public class AfterIconClickEventArgs : EventArgs
    {
        /// <summary>
        /// Node and icon type are fixed by the constructor; both properties are read-only.
        /// </summary>
        private TreeNodeBase m_node;
        private TreeIconTypes m_iconType;

        /// <summary>
        /// 初始化 SuperMap.UI.AfterIconClickEventArgs 类的新实例。
        /// </summary>
        /// <param name="node">指定的树节点</param>
        /// <param name="iconType">图标类型</param>
        public AfterIconClickEventArgs(TreeNodeBase node, TreeIconTypes iconType)
        {
            m_node = node;
            m_iconType = iconType;
        }

        /// <summary>
        /// 获取触发图标单击事件的树节点。
        /// </summary>
        public TreeNodeBase Node
        {
            get { return m_node; }
        }

        /// <summary>
        /// 获取单击的图标类型。
        /// </summary>
        public TreeIconTypes IconType
        {
            get { return m_iconType; }
        }
    }

    #region 控制平移的方向控件绘制
    /// <summary>
    /// Right-pointing arrow. The shaft covers x 0–5 and y 7–18, the head widens to y 0–24 at x 5,
    /// and the tip is at x 18.
    /// </summary>
    internal class ArrowE : PictureItem
    {
        public ArrowE()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// The clipping region is rebuilt from the fixed polygon on every paint, in control pixel
        /// coordinates, so only the arrow shape is drawn and receives clicks. The polygon does not
        /// scale with the control's size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            GraphicsPath regionPath = new GraphicsPath();
            Point[] nodes ={ new Point(0,7),
                new Point(5,7),
                new Point(5,0),
                new Point(7,0),
                new Point(18,11),
                new Point(18,12),
                new Point(6,24),
                new Point(5,24),
                new Point(5,18),
                new Point(0,18)};
            regionPath.AddPolygon(nodes);
            Region = new Region(regionPath);
        }
    }
    /// <summary>
    /// Up-pointing arrow. The tip is at y 0 between x 11 and 13, the head base lies at y 11–13
    /// across x 0–24, and the shaft spans x 7–18 down to y 18; the region is rebuilt on each paint
    /// like the others.
    /// </summary>
    internal class ArrowN : PictureItem
    {
        public ArrowN()
        {
            DoubleBuffered = true;
        }

        protected override   void OnPaint(PaintEventArgs pe)
        {
 	        base.OnPaint(pe);
            GraphicsPath regionPath = new GraphicsPath();
            Point[] nodes ={ new Point(0,11),
                new Point(11,0),
                new Point(13,0),
                new Point(24,11),
                new Point(24,13),
                new Point(18,13),
                new Point(18,18),
                new Point(7,18),
                new Point(7,13),
                new Point(0,13)};
            regionPath.AddPolygon(nodes);
            Region = new Region(regionPath);
        }
    }
    /// <summary>
    /// Down-pointing arrow. The shaft spans x 6–17 from y 0 to 5, the head runs across x 0–24 at y
    /// 5–6, and the tip is at y 18 between x 11 and 12.
    /// </summary>
    internal class ArrowS : PictureItem
    {
        public ArrowS()
        {
            DoubleBuffered = true;
        }

        protected override  void OnPaint(PaintEventArgs pe)
        {
 	     base.OnPaint(pe);
         GraphicsPath regionPath = new GraphicsPath();
         Point[] nodes ={ new Point(0,5),
                new Point(6,5),
                new Point(6,0),
                new Point(17,0),
                new Point(17,5),
                new Point(24,5),
                new Point(24,6),
                new Point(12,18),
                new Point(11,18),
                new Point(0,6)};
         regionPath.AddPolygon(nodes);
         Region = new Region(regionPath);
        }
    }
    /// <summary>
    /// Left-pointing arrow. The tip is at x 0, the head spans y 0–24 at x 11–13, and the shaft
    /// covers x 13–18 across y 7–18.
    /// </summary>
    internal class ArrowW : PictureItem
    {
        public ArrowW()
        {
            DoubleBuffered = true;
        }

        protected override  void OnPaint(PaintEventArgs pe)
        {
 	         base.OnPaint(pe);
             GraphicsPath regionPath = new GraphicsPath();
             Point[] nodes ={ new Point(0,11),
                new Point(11,0),
                new Point(13,0),
                new Point(13,7),
                new Point(18,7),
                new Point(18,18),
                new Point(13,18),
                new Point(13,24),
                new Point(11,24),
                new Point(0,12)};
             regionPath.AddPolygon(nodes);
             Region = new Region(regionPath);
        }
    }
    #endregion

    /// <summary>
    /// 控制平移的方向控件
    /// </summary>
    internal class DirectionPanel : TransparentBackColorPictureItem
    {/// <summary>
        /// 方向点击事件
        /// </summary>
       public event DirectionClickedEventHandler DirectionClicked;


        /// <summary>
        /// Four triangles arranged around a central square from (22,22) to (42,42), in control
        /// pixel coordinates. Only their bounding rectangles are used for hit testing.
        /// </summary>
        private GraphicsPath m_leftRegion;
        private GraphicsPath m_rightRegion;
        private GraphicsPath m_upRegion;
        private GraphicsPath m_downRegion;

        /// <summary>
        /// Zone under the cursor at the last hover update. OnMouseMove compares against it so the
        /// image is not swapped again while the cursor stays in one zone.
        /// </summary>
        private Direction _lastDirection;



        /// <summary>
        /// 初始化 DirectionPanel 类的新实例
        /// </summary>
        public DirectionPanel()
        {

            this.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
            // AutoSize gives the control the image's pixel size, which is the coordinate space the
            // fixed zone points in CreateRegions are written in.
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            CreateRegions();
            DoubleBuffered = true;
            this.BackColor = Color.Transparent;
            // Shapes the control from the normal image, cutting out pixels of the default key
            // color already set by the base constructor. The hover and pressed images swapped in
            // later do not reshape it.
            RegionImage = Properties.ControlsResources.Image_DirectionPanel_Normal;
            _lastDirection = Direction.None;
        }


        /// <summary>
        /// 鼠标按下
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Direction direction = CalcuteDirection(e.Location);
            bool bDirectionClicked = false;
            DirectionClickedEventArgs args;
            // Only a left-button press inside one of the four zones shows a pressed image and
            // later raises the event. Other buttons, the central square and the area outside the
            // zones get only the base handling.
            if (e.Button == MouseButtons.Left && (direction != Direction.None))
            {

                switch (direction)
                {
                    case Direction.Left:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Left_Click;
                        break;
                    case Direction.Right:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Right_Click;
                        break;
                    case Direction.Up:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Up_Click;
                        break;
                    case Direction.Down:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Down_Click;
                        break;
                    default:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
                        break;
                }
                bDirectionClicked = true;
            }
            // Base handling runs before DirectionClicked is raised, so MouseDown subscribers see
            // the press first.
            base.OnMouseDown(e);

            if (bDirectionClicked
                && DirectionClicked != null)
            {
                // The arguments carry the press location in control coordinates together with the
                // zone found above.
                args = new DirectionClickedEventArgs(e.Location, direction);
                DirectionClicked(this, args);
            }
        }

        /// <summary>
        /// 鼠标释放
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // On release, whatever button was used, the image returns to the hover image of the
            // zone under the cursor, or to the normal image outside all zones. _lastDirection is
            // left unchanged here.
            Direction direction = CalcuteDirection(e.Location);
            switch (direction)
            {
                case Direction.Left:
                    this.Image = Properties.ControlsResources.Image_DirectionPanel_Left;
                    break;
                case Direction.Right:
                    this.Image = Properties.ControlsResources.Image_DirectionPanel_Right;
                    break;
                case Direction.Up:
                    this.Image = Properties.ControlsResources.Image_DirectionPanel_Up;
                    break;
                case Direction.Down:
                    this.Image = Properties.ControlsResources.Image_DirectionPanel_Down;
                    break;
                default:
                    this.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
                    break;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 鼠标离开控件
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control resets only the image; the cursor and _lastDirection keep their
            // current values.
            this.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
            base.OnMouseLeave(e);
        }

        /// <summary>
        ///  鼠标移动
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Direction direction = CalcuteDirection(e.Location);
            // Hover feedback happens only when no button is held, so a pressed image stays while
            // dragging. It also happens only when the zone changed, so the image and cursor are
            // not reassigned on every move.
            if (e.Button == MouseButtons.None
                && direction != _lastDirection)
            {
                switch (direction)
                {
                    case Direction.Left:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Left;
                        this.Cursor = Cursors.Hand;
                        break;
                    case Direction.Right:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Right;
                        this.Cursor = Cursors.Hand;
                        break;
                    case Direction.Up:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Up;
                        this.Cursor = Cursors.Hand;
                        break;
                    case Direction.Down:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Down;
                        this.Cursor = Cursors.Hand;
                        break;
                    default:
                        this.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
                        this.Cursor = Cursors.Default;
                        break;
                }
                // Recorded only on hover updates, so a move within the same zone, or any move with
                // a button held, leaves it unchanged.
                _lastDirection = direction;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 方向枚举
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// 无方向
            /// </summary>
            None,
            /// <summary>
            /// 左方向
            /// </summary>
            Left,
            /// <summary>
            /// 右方向
            /// </summary>
            Right,
            /// <summary>
            /// 上方向
            /// </summary>
            Up,
            /// <summary>
            /// 下方向
            /// </summary>
            Down
        }

        /// <summary>
        /// Each zone is a triangle with its tip near an outer edge and its base on one side of the
        /// central square. For example, the left zone has its tip at (6,33) and its base along x =
        /// 22 from y 22 to 42.
        /// </summary>
        private void CreateRegions()
        {
            m_leftRegion = new GraphicsPath();
            Point[] nodes ={new Point(6,33), 
                new Point(22,22),
                new Point(22,42)};
            m_leftRegion.AddPolygon(nodes);

            m_upRegion = new GraphicsPath();
            nodes = new Point[]{new Point(33,6),
                new Point(22,22),
                new Point(42,22)};
            m_upRegion.AddPolygon(nodes);

            m_rightRegion = new GraphicsPath();
            nodes = new Point[]{new Point(60,33),
                new Point(42,22),
                new Point(42,42)};
            m_rightRegion.AddPolygon(nodes);

            m_downRegion = new GraphicsPath();
            nodes = new Point[]{new Point(33,60),
                new Point(22,42),
                new Point(42,42)};
            m_downRegion.AddPolygon(nodes);
        }

        /// <summary>
        /// Tests the point against the zone bounding rectangles in the order left, right, up, down
        /// and returns the first hit, or None. RectangleF.Contains includes the left and top edges
        /// but excludes the right and bottom ones, so the four rectangles never overlap. For
        /// example, (10,30) gives Left, (30,10) gives Up, and (22,22) or any point in the central
        /// square gives None. A corner of a rectangle that lies outside its triangle, such as
        /// (7,23), still counts for that zone.
        /// </summary>
        private Direction CalcuteDirection(Point mousePoint)
        {
            Direction direction = Direction.None;
            RectangleF bound_Left = m_leftRegion.GetBounds();
            if (bound_Left.Contains(mousePoint.X, mousePoint.Y))
            {
                direction = Direction.Left;
            }
            else
            {
                RectangleF bound_Right = m_rightRegion.GetBounds();
                if (bound_Right.Contains(mousePoint.X, mousePoint.Y))
                {
                    direction = Direction.Right;
                }
                else
                {
                    RectangleF bound_Up = m_upRegion.GetBounds();
                    if (bound_Up.Contains(mousePoint.X, mousePoint.Y))
                    {
                        direction = Direction.Up;
                    }
                    else
                    {
                        RectangleF bound_Down = m_downRegion.GetBounds();
                        if (bound_Down.Contains(mousePoint.X, mousePoint.Y))
                        {
                            direction = Direction.Down;
                        }
                    }
                }
            }
            return direction;
        }
    }

    /// <summary>
    /// 方向点击参数类
    /// </summary>
    internal class DirectionClickedEventArgs
    {
        /// <summary>
        /// Plain holder passed with DirectionClicked; it does not derive from EventArgs. The
        /// constructor sets both values, and both stay writable through the properties.
        /// </summary>
        private Point m_Location;
        private DirectionPanel.Direction m_direction;

        /// <summary>
        /// 单击位置
        /// </summary>
        public Point Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                m_Location = value;
            }
        }

        /// <summary>
        /// 方向
        /// </summary>
        internal DirectionPanel.Direction Direction
        {
            get
            {
                return m_direction;
            }
            set
            {
                m_direction = value;
            }
        }

        public DirectionClickedEventArgs(Point location, DirectionPanel.Direction direction)
        {
            m_Location = location;
            m_direction = direction;
        }
    }
}
