/*
 * Shows video frames in a user control and lets the user draw rule geometry over them: ROI, ROIA
 * and ROIB regions as rectangles or polygons, a forecast polygon, trip lines with an optional
 * direction arrow, and min and max object-size boxes. Each frame given to GetBmp has every shape
 * in addArray painted into its pixels, and the bitmap is then blitted through the native renderer
 * that Load opens on the picture box window. The mouse down, move and up handlers form a state
 * machine over shared fields (p1, p2, parraylist, isPolygon, isPolygonPoint, isMouseUp, P1orP2,
 * SelectIndex). Together they create, stretch, edit and check shapes, converting control
 * coordinates into bitmap coordinates with the ratios taken from the last frame, so a frame must
 * arrive before drawing gives sensible points. SetVideoRule rebuilds addArray from a
 * BRILATOR_RULE, GetVideoRule writes the shapes back into one, and the Delete and Undo methods
 * change addArray in between.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// ComVisible(false) keeps this internal panel out of the COM type information, so COM clients
    /// reach it only through whatever hosts it.
    /// </summary>
    [ComVisible(false)]
    internal class uc_VideoPanel : UserControl
    {
        /// <summary>
        /// Declares gdi32 DeleteObject, which releases a GDI handle such as an HBITMAP or HPEN and
        /// returns false when the handle is not valid.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(System.IntPtr hObject);
         
        /// <summary>
        /// Outline colour given to every shape created by the mouse handlers and by SetVideoRule.
        /// Region fills use the same colour at alpha 50, so changing it recolours both outline and
        /// fill of later shapes, not of shapes already in addArray.
        /// </summary>
        public Color color = Color.Red;
        /// <summary>
        /// Hit tolerance in bitmap pixels. A rectangle edge is grabbed when the press lies from the
        /// edge coordinate up to 4 pixels past it, and a polygon vertex when the press lies within
        /// 4 pixels on each side, because the bounds are strict against a radius of 5.
        /// </summary>
        public int pointRadius = 5;
        public int MinPoint = 200;
        public int MaxPoint = 100;
        /// <summary>
        /// Client area of the picture box, recorded on each GetBmp. Its width and height multiplied
        /// by bWidth and bHeight give the frame size, which MouseMove uses as the bounds for
        /// dragging points.
        /// </summary>
        private Rectangle imageRectangle;
        /// <summary>
        /// Active tool, compared with the literal strings DrawEllipse, DrawRectangle, DrawLine and
        /// DrawPolygon in every mouse handler; with any other value the handlers create and edit
        /// nothing.
        /// </summary>
        public string shape;
        /// <summary>
        /// Rule kind that the next mouse action targets; together with shape it decides which
        /// branch runs and which addArray entry is looked up or created.
        /// </summary>
        public RuleShapeType rstype;
        /// <summary>
        /// Every shape as a boxed SharpType. The mouse handlers create at most one entry per kind,
        /// and the three trip-line kinds count as one kind. Casting an entry out yields a copy of
        /// the struct, so changed fields such as p1, p2, rstype or plistcount only persist after
        /// addArray[i] = st.
        /// </summary>
        private System.Collections.ArrayList addArray = new ArrayList();
        /// <summary>
        /// p1 is the press position and p2 the latest move or release position, both in picture-box
        /// client coordinates before scaling to the frame.
        /// </summary>
        private Point p1, p2,p3;
        /// <summary>
        /// Vertices committed so far for the polygon being drawn, in bitmap coordinates. A new
        /// polygon entry takes this very list object as its plist, and the list is cleared when the
        /// polygon is finished, rejected or deleted.
        /// </summary>
        private ArrayList parraylist=new ArrayList();
        /// <summary>
        /// While false, all three mouse handlers ignore input, so shapes can be shown without being
        /// editable.
        /// </summary>
        public bool OpenTools;
        private bool isMouseDown = false;
        /// <summary>
        /// Set after a non-polygon release has been handled and cleared by each left press.
        /// MouseMove moves a trip line's end only while it is false, MouseDown appends a new
        /// trip-line pair only while it is true, and MouseUp skips its work while it is true, so
        /// each press is released once.
        /// </summary>
        private bool isMouseUp = false;
        /// <summary>
        /// Window handle of the picture box, captured in Load; InitRuleHandle does nothing while it
        /// is still zero.
        /// </summary>
        private IntPtr ptrWnd = System.IntPtr.Zero;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        /// <summary>
        /// Size of the last frame, with X as width and Y as height. Being static, it is shared by
        /// every instance of the panel; DrawOnGraphics uses it to centre size boxes that sit at the
        /// origin.
        /// </summary>
        public static Point videoPoint = new Point();
        /// <summary>
        /// Set by MouseDown when a press lands on a vertex of a finished polygon, read by MouseMove
        /// to drag that vertex, and reset to -1 by MouseUp. Locals of the same name in the handlers
        /// hold an addArray index instead and hide this field.
        /// </summary>
        private int SelectIndex = -1;    //鉴别点是否在polygon point list的索引
        /// <summary>
        /// Example: a 704x576 frame in a 352x288 picture box gives bWidth = bHeight = 2, so a click
        /// at (100, 50) maps to (200, 100) and PenWidth is 2. All three stay 0 until the first
        /// frame, and until then every click maps to (0, 0).
        /// </summary>
        private float bHeight, bWidth,PenWidth;      //记录图片与数据之间的比例
        /// <summary>
        /// isPolygon is true while a polygon stays open for more vertices. isPolygonPoint tells
        /// MouseMove that, after a click, the trailing rubber-band vertex still has to be appended
        /// rather than overwritten.
        /// </summary>
        private bool isPolygon, isPolygonPoint;
        private PictureBox pictureBox1;
        /// <summary>
        /// Native renderer handle from BrilatorInitDirectDraw. Zero means frames are not blitted.
        /// </summary>
        public IntPtr hRuleHandle = System.IntPtr.Zero;
        /// <summary>
        /// Which rectangle edge the current press grabbed: P1X, P2X, P1Y or P2Y, or empty for none.
        /// MouseDown sets it, MouseMove moves that one coordinate, and MouseUp clears it.
        /// </summary>
        private string P1orP2 = "";
        /// <summary>
        /// Event type from the last SetVideoRule or GetVideoRule call. PEOPLE_COUNT limits trip
        /// lines to a single pair of points, and PEOPLE_COUNT or CROWD_DENSITY add containment
        /// checks between the min and max size boxes.
        /// </summary>
        private BRILATOR_EVENT_TYPE VideoPanel_RuleType;

        /// <summary>
        /// Closes the native renderer first, then releases the designer components and the base
        /// control. Exceptions from the native close and from base disposal are swallowed, so
        /// disposal always runs to the end.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (hRuleHandle != System.IntPtr.Zero)
                {
                    HWRuleShow.BrilatorCloseDirectDraw(hRuleHandle);
                    // Zeroed so that a repeated Dispose does not close the handle twice, and a
                    // late GetBmp skips the blit because DrawOnPircturBox checks for a non-zero
                    // handle.
                    hRuleHandle = System.IntPtr.Zero;
                }
            }
            catch (Exception)
            {
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            try
            {
                // Wrapped in its own try so a failure in base disposal cannot escape after the
                // renderer and components are already released.
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lays out four white 15-pixel strips docked on each side, with the picture box filling
        /// the middle, so frames show inside a white border. The picture box stretches its image
        /// and carries the three mouse handlers; Load and Leave are wired to the control itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 15);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 372);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(439, 15);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 15);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(15, 357);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(424, 15);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(15, 357);
            this.panel4.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(409, 357);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // uc_VideoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "uc_VideoPanel";
            this.Size = new System.Drawing.Size(439, 387);
            this.Load += new System.EventHandler(this.uc_VideoPanel_Load);
            this.Leave += new System.EventHandler(this.uc_VideoPanel_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Builds the child controls, then turns on optimized double buffering on top of the
        /// DoubleBuffered flag set during layout.
        /// </summary>
        public uc_VideoPanel()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Counts entries of one kind. Any of the three trip-line kinds matches all three, so an
        /// existing trip line of one direction blocks creating another of any direction. Returns 0
        /// for an empty list. Example: with one TripLineClockwise entry, asking for TripLine gives
        /// 1.
        /// </summary>
        private int SelectRuleSharpListCount(RuleShapeType SharpTypeName, System.Collections.ArrayList SharpList)
        {
            int count = 0;
            if (SharpList.Count > 0)
            {
                foreach (SharpType st in SharpList)
                {
                    if (SharpTypeName == RuleShapeType.TripLine || SharpTypeName == RuleShapeType.TripLineClockwise || SharpTypeName == RuleShapeType.TripLineInversehour)
                    {
                        if (st.rstype == RuleShapeType.TripLine || st.rstype == RuleShapeType.TripLineClockwise || st.rstype == RuleShapeType.TripLineInversehour)
                        {
                            count++;
                        }
                    }
                    else if (st.rstype == SharpTypeName)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Opens a further renderer on the picture box window and writes its handle to ptr. When
        /// Load has not yet stored the window handle, ptr is left exactly as the caller passed it,
        /// and hRuleHandle is never changed here.
        /// </summary>
        public void InitRuleHandle(ref IntPtr ptr)
        {
            if (ptrWnd != System.IntPtr.Zero)
            {
                ptr = HWRuleShow.BrilatorInitDirectDraw(ptrWnd);
            }
        }
        //获取图片
        public void GetBmp(ref Bitmap bp)
        {
            // Entry point for each frame. With a bitmap, the shapes are drawn into its pixels and
            // the result is blitted; a null bitmap clears the picture box image instead.
            // DrawOnImage must run first, since it refreshes the scale ratios, PenWidth and the
            // frame size that both the drawing and the mouse handlers rely on.
            if (bp != null)
            {
                try
                {
                    // Recorded on every frame, so resizing the picture box changes the scale
                    // ratios and the drag bounds from the next frame on.
                    imageRectangle = new Rectangle(pictureBox1.ClientRectangle.Location.X, pictureBox1.ClientRectangle.Location.Y, pictureBox1.ClientRectangle.Width, pictureBox1.ClientRectangle.Height);
                    // The shapes are painted into the caller's bitmap, so the caller's frame
                    // itself changes, not a copy of it.
                    DrawOnImage(ref bp, imageRectangle);
                    DrawOnPircturBox(ref bp, imageRectangle);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Shapes stay in addArray; only the image property is cleared.
                pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// Derives scale ratios as bitmap size over picture-box size, stores the frame size, then
        /// paints every shape with anti-aliasing. A zero-sized picture box, such as one not yet
        /// laid out, skips all of it and leaves the previous ratios in place.
        /// </summary>
        private void DrawOnImage(ref Bitmap bp, Rectangle iR)
        {
            try
            {
                if (iR.Height != 0 && iR.Width != 0)
                {
                    // Shapes are stored in bitmap coordinates, so pen width and label size are
                    // scaled by these ratios to look about the same after the frame is stretched
                    // into the box. Example: 1280x720 in 640x480 gives bWidth 2, bHeight 1.5, and
                    // PenWidth takes the larger, 2.
                    bHeight = bp.Height / (float)iR.Height;
                    bWidth = bp.Width / (float)iR.Width;
                    // Frame size kept for centring size boxes in DrawOnGraphics.
                    videoPoint.X = bp.Width;
                    videoPoint.Y = bp.Height;
                    // Uses the larger ratio so lines stay at least about one screen pixel wide
                    // along the more compressed axis.
                    PenWidth = bHeight > bWidth ? bHeight : bWidth;
                    Graphics gp = Graphics.FromImage(bp);
                    gp.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawOnGraphics(gp);
                    gp.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands the bitmap's pixels to the native renderer, but only when a renderer handle
        /// exists; pictureBox1.Image is not set here, so without a handle no new frame is shown
        /// through this path. The pointer is used only between LockBits and UnlockBits, while it is
        /// valid.
        /// </summary>
        private void DrawOnPircturBox(ref Bitmap bp, Rectangle imagRec)
        {
            try
            {
                if (imagRec.Height != 0 && imagRec.Width != 0)
                {
                    Rectangle rect = new Rectangle(0, 0, bp.Width, bp.Height);
                    if (hRuleHandle != System.IntPtr.Zero)
                    {
                        // Asking for Format24bppRgb gives 3 bytes per pixel; GDI+ converts when
                        // the bitmap is stored in another pixel format.
                        BitmapData bmpdata = bp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                        IntPtr pBits = bmpdata.Scan0;
                        // The renderer receives the frame's own width and height together with the
                        // pointer to the first scan line.
                        HWRuleShow.BrilatorBlitBitmap(hRuleHandle, pBits, bp.Width, bp.Height);
                        bp.UnlockBits(bmpdata);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paints each shape according to its type string and kind, in addArray order, with pens as
        /// wide as the integer part of PenWidth and labels 15 times PenWidth in points. Region
        /// kinds get a fill at alpha 50 over the outline colour. A single try wraps the whole loop,
        /// so an exception in one shape stops drawing every later shape for that frame.
        /// </summary>
        private void DrawOnGraphics(Graphics g)
        {
            try
            {
                // An index loop rather than foreach, because the size-box branches store a moved
                // entry back into addArray while drawing, which would invalidate an ArrayList
                // enumerator.
                for (int i = 0; i < addArray.Count; i++)
                {
                    SharpType st = (SharpType)addArray[i];
                    if (st.type == "DrawEllipse")
                    {
                        // The bounding box starts at p1 and uses absolute spans, so an ellipse
                        // dragged up or to the left keeps a positive size but stays anchored at
                        // the press point.
                        g.DrawEllipse(new Pen(st.foreColor, (int)PenWidth), st.p1.X, st.p1.Y, Math.Abs(st.p1.X - st.p2.X), Math.Abs(st.p1.Y - st.p2.Y));
                    }
                    if (st.type == "DrawRectangle")
                    {
                        // Normalises the corners into a top-left origin with positive size, since
                        // a drag can end above or left of where it started. Example: p1 (300, 200)
                        // and p2 (100, 50) give X 100, Y 50, width 200 and height 150.
                        Rectangle rectangle = new Rectangle(st.p1.X < st.p2.X ? st.p1.X : st.p2.X, st.p1.Y < st.p2.Y ? st.p1.Y : st.p2.Y, Math.Abs(st.p1.X - st.p2.X), Math.Abs(st.p1.Y - st.p2.Y));
                        if (st.rstype == RuleShapeType.ROIRectangle)
                        {
                            g.DrawRectangle(new Pen(st.foreColor, (int)PenWidth), rectangle);
                            // The fill is drawn after the outline at alpha 50 of the outline
                            // colour, so the video stays visible through the region.
                            g.FillRectangle(new SolidBrush(Color.FromArgb(50, st.foreColor)), rectangle);
                        }
                        if (st.rstype == RuleShapeType.MaxSizes)
                        {
                            // Label size follows the scale ratio so the text reads about the same
                            // after stretching: a ratio of 2 gives 30-point text.
                            Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                            // A size box sitting at the origin, as SetVideoRule creates for event
                            // types other than people counting and crowd density, is moved to the
                            // centre of the frame. Example: a 704x576 frame and a 100x200 box give
                            // X 302 and Y 188.
                            if ((rectangle.X == 0) && (rectangle.Y == 0) && (rectangle.Width > 0))
                            {
                                rectangle.X = (videoPoint.X - rectangle.Width) / 2;
                                rectangle.Y = (videoPoint.Y - rectangle.Height) / 2;
                                SharpType tmp = new SharpType();
                                tmp = st;
                                tmp.p1.X = rectangle.X;
                                tmp.p1.Y = rectangle.Y;
                                tmp.p2.X = rectangle.X + rectangle.Width;
                                tmp.p2.Y = rectangle.Y + rectangle.Height;
                                // The moved corners are stored back, so later frames, edits and
                                // GetVideoRule see the centred box; the drawing below uses the
                                // local rectangle, which already holds the centred position.
                                addArray[i] = tmp;
                            }
                            g.DrawRectangle(new Pen(st.foreColor, (int)PenWidth), rectangle);
                            // The label goes at the top-left corner of the normalised box.
                            g.DrawString(BrilatorStrings.ToolString.Max, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(rectangle.X, rectangle.Y));
                        }
                        if (st.rstype == RuleShapeType.MinSizes)
                        {
                            Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                            // Same centring as for the max box, so both boxes loaded at the origin
                            // end up concentric.
                            if ((rectangle.X == 0) && (rectangle.Y == 0) && (rectangle.Width > 0))
                            {
                                rectangle.X = (videoPoint.X - rectangle.Width) / 2;
                                rectangle.Y = (videoPoint.Y - rectangle.Height) / 2;
                                SharpType tmp = new SharpType();
                                tmp = st;
                                tmp.p1.X = rectangle.X;
                                tmp.p1.Y = rectangle.Y;
                                tmp.p2.X = rectangle.X + rectangle.Width;
                                tmp.p2.Y = rectangle.Y + rectangle.Height;
                                addArray[i] = tmp;
                            }
                            g.DrawRectangle(new Pen(st.foreColor, (int)PenWidth), rectangle);
                            g.DrawString(BrilatorStrings.ToolString.Min, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(rectangle.X, rectangle.Y));
                        }
                        if (st.rstype == RuleShapeType.ROIARectangle)
                        {
                            Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                            g.DrawRectangle(new Pen(st.foreColor, (int)PenWidth), rectangle);
                            // The ROIA label is placed at p1, which after a drag up or left is not
                            // the top-left corner of the drawn box.
                            g.DrawString(BrilatorStrings.ToolBarTitles.ROIA, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(st.p1.X, st.p1.Y));
                            g.FillRectangle(new SolidBrush(Color.FromArgb(50, st.foreColor)), rectangle);
                        }
                        if (st.rstype == RuleShapeType.ROIBRectangle)
                        {
                            Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                            g.DrawRectangle(new Pen(st.foreColor, (int)PenWidth), rectangle);
                            g.DrawString(BrilatorStrings.ToolBarTitles.ROIB, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(st.p1.X, st.p1.Y));
                            g.FillRectangle(new SolidBrush(Color.FromArgb(50, st.foreColor)), rectangle);
                        }
                    }
                    // Trip-line points are stored in pairs: entries m and m + 1 form one segment,
                    // so k segments use 2k points.
                    if (st.type == "DrawLine")
                    {
                        if (st.rstype == RuleShapeType.TripLine)
                        {
                            if (st.plist.Count > 1)
                            {
                                if (st.plist.Count > 0)
                                {
                                    // Steps two points at a time through the pairs.
                                    for (int m = 0; m < st.plist.Count; m += 2)
                                    {
                                        if (st.plist[m] != null && st.plist[m + 1] != null)
                                        {
                                            g.DrawLine(new Pen(st.foreColor, (int)PenWidth), (Point)st.plist[m], (Point)st.plist[m + 1]);
                                        }
                                    }
                                }
                            }
                        }
                        else if (st.rstype == RuleShapeType.TripLineClockwise)
                        {
                            if (st.plist.Count > 1)
                            {
                                if (st.plist.Count > 0)
                                {
                                    for (int m = 0; m < st.plist.Count; m += 2)
                                    {
                                        if (st.plist[m] != null && st.plist[m + 1] != null)
                                        {
                                            // A new pen per segment, disposed once the direction
                                            // arrow for that segment has been drawn.
                                            Pen p = new Pen(st.foreColor, (int)PenWidth);
                                            g.DrawLine(p, (Point)st.plist[m], (Point)st.plist[m + 1]);
                                            Point beginpoint = new Point();
                                            Point endpoint = new Point();
                                            // A zero-length segment gets its line but no arrow,
                                            // because CalPlumbLine divides by the half length.
                                            if ((((Point)st.plist[m]).X == ((Point)st.plist[m + 1]).X) && (((Point)st.plist[m]).Y == ((Point)st.plist[m + 1]).Y))
                                            {
                                                continue;
                                            }
                                            // Option 1 puts the arrow on one side of the segment
                                            // and option 2 on the other; see CalPlumbLine for the
                                            // rotation.
                                            CalPlumbLine((Point)st.plist[m], (Point)st.plist[m + 1], ref beginpoint, ref endpoint, 1);
                                            // The ArrowAnchor end cap turns the short
                                            // perpendicular into an arrowhead at its far end.
                                            p.EndCap = LineCap.ArrowAnchor;
                                            g.DrawLine(p, beginpoint, endpoint);
                                            p.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                        else if (st.rstype == RuleShapeType.TripLineInversehour)
                        {
                            if (st.plist.Count > 1)
                            {
                                if (st.plist.Count > 0)
                                {
                                    for (int m = 0; m < st.plist.Count; m += 2)
                                    {
                                        if (st.plist[m] != null && st.plist[m + 1] != null)
                                        {
                                            Pen p = new Pen(st.foreColor, (int)PenWidth);
                                            g.DrawLine(p, (Point)st.plist[m], (Point)st.plist[m + 1]);
                                            Point beginpoint = new Point();
                                            Point endpoint = new Point();
                                            if ((((Point)st.plist[m]).X == ((Point)st.plist[m + 1]).X) && (((Point)st.plist[m]).Y == ((Point)st.plist[m + 1]).Y))
                                            {
                                                continue;
                                            }
                                            // Option 2 flips the perpendicular, so this kind's
                                            // arrow points to the side opposite the clockwise
                                            // kind's.
                                            CalPlumbLine((Point)st.plist[m], (Point)st.plist[m + 1], ref beginpoint, ref endpoint, 2);
                                            p.EndCap = LineCap.ArrowAnchor;
                                            g.DrawLine(p, beginpoint, endpoint);
                                            p.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (st.type == "DrawPolygon")
                    {
                        // Fewer than three vertices cannot form a polygon; a two-point list still
                        // shows as the single line drawn at the end of the loop.
                        if (st.plist.Count > 2)
                        {
                            // Copies the boxed points into an array, since the Graphics polygon
                            // calls take Point[].
                            Point[] pnts = new Point[st.plist.Count];
                            for (int l = 0; l < st.plist.Count; l++)
                            {
                                pnts[l] = (Point)st.plist[l];
                            }
                            // ROI polygons are filled only here; the forecast polygon has no
                            // branch, so it gets the outline below without any fill.
                            if (st.rstype == RuleShapeType.ROIPolygon)
                            {
                                g.FillPolygon(new SolidBrush(Color.FromArgb(50, st.foreColor)), pnts);
                            }
                            else if (st.rstype == RuleShapeType.ROIAPolygon)
                            {
                                // ROIA and ROIB labels are drawn at the first vertex of the
                                // polygon.
                                Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                                g.DrawString(BrilatorStrings.ToolBarTitles.ROIA, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(pnts[0].X, pnts[0].Y));
                                g.FillPolygon(new SolidBrush(Color.FromArgb(50, st.foreColor)), pnts);
                            }
                            else if (st.rstype == RuleShapeType.ROIBPolygon)
                            {
                                Font font = new Font(Font.FontFamily, PenWidth * 15, FontStyle.Bold);
                                g.DrawString(BrilatorStrings.ToolBarTitles.ROIB, font, new Pen(st.foreColor, (int)PenWidth).Brush, new PointF(pnts[0].X, pnts[0].Y));
                                g.FillPolygon(new SolidBrush(Color.FromArgb(50, st.foreColor)), pnts);
                            }
                            // Every polygon kind gets an outline on top of any fill.
                            g.DrawPolygon(new Pen(st.foreColor, (int)PenWidth), pnts);
                        }
                    }
                    // Any shape whose point list has exactly two entries also gets a line between
                    // them, which is how a polygon in progress shows after its first click and one
                    // mouse move, before it reaches three vertices.
                    if (st.plist.Count == 2)
                    {
                        if (st.plist.Count > 0)
                        {
                            g.DrawLine(new Pen(st.foreColor, (int)PenWidth), (Point)st.plist[0], (Point)st.plist[1]);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Computes a 10-pixel perpendicular from the segment's midpoint, drawn as a direction
        /// arrow. The half vector (dx, dy) from the midpoint to the end is turned a quarter turn
        /// and scaled to length 10: option 1 uses (-dy, dx), option 2 uses (dy, -dx). Example: (0,
        /// 0) to (100, 0) gives midpoint (50, 0) and half length 50, so option 1 ends at (50, 10)
        /// and option 2 at (50, -10).
        /// </summary>
        private void CalPlumbLine(Point InBeginPoint, Point InEndPoint, ref Point OutBeginPoint, ref Point OutEndPoint, int nOptionVal)
        {
            int nInBeginX = 0;//the start point x
            int nInEndX = 0;//the end point x
            int nInBeginY = 0;//the start point y
            int nInEndY = 0;//the end point y
            int nMidX = 0;//the middle point x
            int nMidY = 0;//the middle point y
            int nLen = 0;//the distance between the middle point and the end point
            int lenth = 0;//the length of the ArrowAnchor
            nInBeginX = InBeginPoint.X;
            nInBeginY = InBeginPoint.Y;
            nInEndX = InEndPoint.X;
            nInEndY = InEndPoint.Y;
            // Integer division truncates toward zero, so an odd coordinate sum loses half a pixel.
            nMidX = (nInBeginX + nInEndX) / 2;
            nMidY = (nInBeginY + nInEndY) / 2;
            // Half the segment length, truncated to an integer; it is the divisor for the arrow
            // offsets below.
            nLen = (int)Math.Sqrt((nInEndY - nMidY) * (nInEndY - nMidY) + (nInEndX - nMidX) * (nInEndX - nMidX));
            lenth = 10;
            if (nLen == 0)
            {
                OutBeginPoint.X = InBeginPoint.X;
                OutBeginPoint.Y = InBeginPoint.Y;
                OutEndPoint.X = InEndPoint.X;
                OutEndPoint.Y = InEndPoint.Y;
            }
            if (nOptionVal == 1)
            {
                OutBeginPoint.X = nMidX;
                OutBeginPoint.Y = nMidY;
                // Products are formed before dividing, so short segments still get a full-length
                // offset. Example: half vector (3, 0) with half length 3 gives the offset (0, 10).
                OutEndPoint.X = (nMidY - nInEndY) * lenth / nLen + nMidX;
                OutEndPoint.Y = (nInEndX - nMidX) * lenth / nLen + nMidY;
            }
            if (nOptionVal == 2)
            {
                OutBeginPoint.X = nMidX;
                OutBeginPoint.Y = nMidY;
                OutEndPoint.X = (nInEndY - nMidY) * lenth / nLen + nMidX;
                OutEndPoint.Y = (nMidX - nInEndX) * lenth / nLen + nMidY;
            }
        }
        #region Matching
        /// <summary>
        /// Maps each ROI, ROIA or ROIB rectangle kind to its polygon form and each polygon form
        /// back to its rectangle, so creation can refuse a rectangle while the polygon form of the
        /// same region exists, and the other way round. Every other kind maps to itself.
        /// </summary>
        private RuleShapeType SelectMatching(RuleShapeType rst)
        {
            switch (rst)
            {
                case RuleShapeType.ROIRectangle:
                    return RuleShapeType.ROIPolygon;
                case RuleShapeType.ROIARectangle:
                    return RuleShapeType.ROIAPolygon;
                case RuleShapeType.ROIBRectangle:
                    return RuleShapeType.ROIBPolygon;
                case RuleShapeType.ROIPolygon:
                    return RuleShapeType.ROIRectangle;
                case RuleShapeType.ROIAPolygon:
                    return RuleShapeType.ROIARectangle;
                case RuleShapeType.ROIBPolygon:
                    return RuleShapeType.ROIBRectangle;
                default:
                    return rst;
            }
        }
        #endregion

        #region 点是否在矩形、多边形内
        /// <summary>
        /// Strict test against the box spanned by two opposite corners given in either order, so
        /// points on an edge count as outside. Example: corners (20, 20) and (10, 10) with point
        /// (10, 15) give false, while point (11, 15) gives true.
        /// </summary>
        private bool PointInRectangle(Point pInObjectPoint, Point RectangleP1, Point RectangleP2)
        {
            if (pInObjectPoint.X < Math.Max(RectangleP1.X, RectangleP2.X) && pInObjectPoint.X > Math.Min(RectangleP1.X, RectangleP2.X) && pInObjectPoint.Y < Math.Max(RectangleP1.Y, RectangleP2.Y) && pInObjectPoint.Y > Math.Min(RectangleP1.Y, RectangleP2.Y))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Even-odd crossing test against a polygon given as a list of vertices, closed implicitly
        /// from the last vertex back to the first. Returns false for fewer than three vertices, so
        /// an unfinished polygon never contains anything.
        /// </summary>
        private bool PointInSideArea(Point pInObjectPoint, ArrayList pInAreaPoint)
        {
            bool bInside = false; 
            if (pInAreaPoint.Count > 2)
            {
                bool b1 = false;           
                Point pFirstPoint, pPointTrack ;
                // Edges are walked as (previous, current) pairs, beginning with the closing edge
                // from the last vertex to the first.
                pFirstPoint = new Point(((Point)pInAreaPoint[0]).X, ((Point)pInAreaPoint[0]).Y);
                pPointTrack = new Point(((Point)pInAreaPoint[pInAreaPoint.Count - 1]).X, ((Point)pInAreaPoint[pInAreaPoint.Count - 1]).Y); 
                bool b2 = pPointTrack.Y >= pInObjectPoint.Y;
                for (int i = 0; i < pInAreaPoint.Count; i++)
                {
                    b1 = pFirstPoint.Y >= pInObjectPoint.Y;
                    // An edge counts only when its ends lie on opposite sides of the horizontal
                    // line through the point; the sign of the cross product then decides whether
                    // the crossing lies on the counted side of the point, and each such crossing
                    // flips bInside.
                    if (b1 != b2)
                    {
                        if (((pFirstPoint.Y - pInObjectPoint.Y) * (pPointTrack.X - pFirstPoint.X) >= (pFirstPoint.X - pInObjectPoint.X) * (pPointTrack.Y - pFirstPoint.Y)))
                        {
                            if (b1)
                                bInside = !bInside;
                        }
                        else if(((pFirstPoint.Y - pInObjectPoint.Y) * (pPointTrack.X - pFirstPoint.X) < (pFirstPoint.X - pInObjectPoint.X) * (pPointTrack.Y - pFirstPoint.Y) && !b1))         
                            bInside = !bInside;
                    }
                    b2 = b1;
                    pPointTrack = pFirstPoint;
                    // Loads the next vertex; after the last one the loop ends with pPointTrack on
                    // it.
                    if(i + 1 < pInAreaPoint.Count)
                        pFirstPoint = (Point)pInAreaPoint[i + 1];
                }
            } 
            return bInside;
        }

        /// <summary>
        /// Winding-number test over the first cInPointNum points, taking edges only between
        /// consecutive entries, so the array must end with a copy of its first point to close the
        /// outline, as GetPolygonIntersect and its callers arrange. An edge rising in Y with a
        /// positive cross product adds one, an edge falling in Y with a non-positive one subtracts
        /// one, and any non-zero total means inside.
        /// </summary>
        private bool PointInSideArea(Point pInObjectPoint, Point[] pInAreaPoint, int cInPointNum)
        {
            int i;
            int nIntersects = 0;  //交点数     
            Point pFirstPoint;  //三角形第一个点
            Point pSecondPoint;  //三角形第二个点
            Point pCurrentPoint;  //当前点
            bool b1, b2, bPointJustOnLeft, bJustOnLeft, bJustOnRight;
            bPointJustOnLeft = bJustOnLeft = bJustOnRight = false;
            pFirstPoint = new Point();
            pSecondPoint = new Point();
            pCurrentPoint = new Point();
            for (i = 0; i < cInPointNum - 1; i++)
            {
                pFirstPoint.X = pInAreaPoint[i].X;
                pFirstPoint.Y = pInAreaPoint[i].Y;
                pSecondPoint.X = pInAreaPoint[i + 1].X;
                pSecondPoint.Y = pInAreaPoint[i + 1].Y;
                pCurrentPoint.X = pInObjectPoint.X;
                pCurrentPoint.Y = pInObjectPoint.Y;
                // The half-open Y ranges, first.Y <= p.Y < second.Y upward and the reverse
                // downward, keep a vertex lying exactly at the point's height from being counted
                // by both of its edges.
                b1 = pFirstPoint.Y <= pCurrentPoint.Y;
                b2 = pSecondPoint.Y > pCurrentPoint.Y;
                bPointJustOnLeft = ((pSecondPoint.X - pFirstPoint.X) * (pCurrentPoint.Y - pFirstPoint.Y) - (pCurrentPoint.X - pFirstPoint.X) * (pSecondPoint.Y - pFirstPoint.Y) > 0) ? true : false;
                bJustOnLeft = (b1 && b2 && bPointJustOnLeft);
                bJustOnRight = !b1 && !b2 && !bPointJustOnLeft;
                int nItem = 0;
                int nItemB = 0;
                if (bJustOnLeft == true)
                    nItem = 1;
                if (bJustOnRight == true)
                    nItemB = 1;
                // Adds +1, -1 or 0 for this edge.
                nIntersects += (nItem - nItemB);
            }
            // Any non-zero winding counts as inside, so the part of a self-overlapping outline
            // that is wound twice still counts as inside.
            if (nIntersects == 0)
                return false;
            return true;
        }

        #endregion

        #region   2条线段是否相交
        /// <summary>
        /// Cross product of (a - c) and (b - c); its sign gives the turn from c→a to c→b, and zero
        /// means the three points are collinear.
        /// </summary>
        int mult(Point a, Point b, Point c)
        {
            return ((a.X - c.X) * (b.Y - c.Y) - (b.X - c.X) * (a.Y - c.Y));
        }
        /// <summary>
        /// Bounding-box rejection followed by a straddle test: the ends of each segment must not
        /// lie strictly on the same side of the other segment's line. Touching ends and collinear
        /// overlaps count as intersecting; intersect_A removes those cases.
        /// </summary>
        private bool intersect(LINESEG u, LINESEG v)
        {
            return
            ((Math.Max(u.s.X, u.e.X) >= Math.Min(v.s.X, v.e.X)) &&
            (Math.Max(v.s.X, v.e.X) >= Math.Min(u.s.X, u.e.X)) &&
            (Math.Max(u.s.Y, u.e.Y) >= Math.Min(v.s.Y, v.e.Y)) &&
            (Math.Max(v.s.Y, v.e.Y) >= Math.Min(u.s.Y, u.e.Y)) &&
            (multiply(v.s, u.e, u.s) * multiply(u.e, v.e, u.s) >= 0) &&
            (multiply(u.s, v.e, v.s) * multiply(v.e, u.e, v.s) >= 0));
        }

        /// <summary>
        /// Segment test used while placing polygon vertices. A zero cross product counts as
        /// touching, so overlapping collinear or shared-end cases return true.
        /// </summary>
        private bool intersect(Point aa, Point bb, Point cc, Point dd)
        {
            bool h, i, j, k, l, m;
            h = i = j = k = l = m = false;
            // h and j compare the Y ranges and i the X ranges, so the bounding boxes of the two
            // segments must overlap.
            h = Math.Max(aa.Y, bb.Y) >= Math.Min(cc.Y, dd.Y);
            i = Math.Max(cc.X, dd.X) >= Math.Min(aa.X, bb.X) && Math.Max(aa.X, bb.X) >= Math.Min(cc.X, dd.X);
            j = Math.Max(cc.Y, dd.Y) >= Math.Min(aa.Y, bb.Y);
            // k holds when cc and dd lie on opposite sides of the line through aa and bb, or
            // either lies on it; l below makes the same test for aa and bb against the line
            // through cc and dd.
            if (
                    (((mult(cc, bb, aa) >= 0) && (mult(bb, dd, aa) >= 0)) || ((mult(cc, bb, aa) <= 0) && (mult(bb, dd, aa) <= 0)) || (mult(cc, bb, aa) == 0) || (mult(bb, dd, aa) == 0))
                )
            {
                k = true;
            }
            else
            {
                k = false;
            }
            if (
                (((mult(aa, dd, cc) >= 0) && (mult(dd, bb, cc) >= 0)) || ((mult(aa, dd, cc) <= 0) && (mult(dd, bb, cc) <= 0)) || (mult(aa, dd, cc) == 0) || (mult(dd, bb, cc) == 0))
                )
            {
                l = true;
            }
            else
            {
                l = false;
            }
            // All five conditions must hold for the segments to count as crossing or touching.
            m = h && i && j && k && l ? true : false;
            return m;
        }
        #endregion
        /// <summary>
        /// Handles a press in bitmap coordinates. The left button adds a vertex to the open
        /// polygon, starts a new shape of the chosen kind, grabs an edge of an existing rectangle,
        /// appends a trip-line pair or picks a polygon vertex to drag. The right button closes the
        /// open polygon and checks it against the other shapes, removing it with a message when a
        /// rule fails. Any exception is swallowed.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (OpenTools)
                {
                    p1.X = e.X;
                    p1.Y = e.Y;
                    // Scaled with the ratios from the last frame: a click at (100, 50) with both
                    // ratios 2 gives (200, 100).
                    Point pPoint = new Point((int)(p1.X * bWidth), (int)(p1.Y * bHeight));
                    if (e.Button == MouseButtons.Left)
                    {
                        // A polygon is open, so this branch adds the vertex; the DrawPolygon
                        // branch further down runs only when no polygon is open, which keeps one
                        // press from adding a vertex twice.
                        if (isPolygon)
                        {
                            if (shape == "DrawPolygon")
                            {
                                // Only these four kinds are drawn vertex by vertex; no other kind
                                // ever opens a polygon.
                                if ((rstype == RuleShapeType.ROIPolygon) || (rstype == RuleShapeType.ForecastROIPolygon) || (rstype == RuleShapeType.ROIAPolygon) || (rstype == RuleShapeType.ROIBPolygon))
                                {
                                    // Index of the open polygon's entry in addArray; this local
                                    // hides the field of the same name, which holds a vertex
                                    // index.
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        bool isIntersect = false;
                                        // With one or two vertices, a click exactly on an existing
                                        // vertex is refused; with three or more, the new edges are
                                        // checked against earlier edges.
                                        if (parraylist.Count > 0 && parraylist.Count < 3)
                                        {
                                            for (int i = 0; i < parraylist.Count; i++)
                                            {
                                                // Only an exact match is refused; a click one pixel
                                                // away is accepted.
                                                if (pPoint.X == ((Point)parraylist[i]).X)
                                                {
                                                    if (pPoint.Y == ((Point)parraylist[i]).Y)
                                                    {
                                                        isIntersect = true;
                                                    }
                                                }
                                            }
                                        }
                                        else if (parraylist.Count > 2)
                                        {
                                            // For vertices A, B, C the loop tests new–A against
                                            // C–B at i = 0, skips i = 1, and tests new–C against
                                            // B–A at i = 2. In general the closing edge back to
                                            // the first vertex is tested against edges from the
                                            // end backwards, and the edge from the last vertex
                                            // against the first edge.
                                            for (int i = 0; i < parraylist.Count; i++)
                                            {
                                                if (i + 2 < parraylist.Count)
                                                {
                                                    if (intersect(pPoint, (Point)parraylist[0], (Point)parraylist[parraylist.Count - (i + 1)], (Point)parraylist[parraylist.Count - (i + 2)]))
                                                    {
                                                        isIntersect = true;
                                                    }
                                                }
                                                else if (i + 1 == parraylist.Count)
                                                {
                                                    if (intersect(pPoint, (Point)parraylist[parraylist.Count - 1], (Point)parraylist[parraylist.Count - i], (Point)parraylist[parraylist.Count - (i + 1)]))
                                                    {
                                                        isIntersect = true;
                                                    }
                                                }
                                            }
                                        }
                                        // An accepted vertex goes into parraylist first; the
                                        // shape's own list is then either replaced by parraylist
                                        // or, at 16 entries, frozen.
                                        if (!isIntersect)
                                        {
                                            parraylist.Add(pPoint);
                                            SharpType st = (SharpType)addArray[SelectIndex];
                                            // When the shape's list already holds 16 points, the
                                            // polygon is closed at once: plistcount becomes
                                            // non-zero, which MouseMove treats as finished, and
                                            // the open-polygon state is cleared. 16 is the size of
                                            // every point array GetVideoRule allocates.
                                            if (st.plist.Count == 16)
                                            {
                                                st.plistcount = st.plist.Count;
                                                addArray[SelectIndex] = st;
                                                parraylist.Clear();
                                                isPolygon = false;
                                            }
                                            else
                                            {
                                                // Puts the committed vertices back in place of the
                                                // rubber-band list MouseMove built, and
                                                // isPolygonPoint tells MouseMove to append a fresh
                                                // trailing point on the next move.
                                                st.plist = parraylist;
                                                addArray[SelectIndex] = st;
                                                isPolygonPoint = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Only one ellipse of NoType is ever created; a press while one exists
                        // changes nothing here.
                        if (shape == "DrawEllipse")
                        {
                            if (rstype == RuleShapeType.NoType)
                            {
                                if (SelectRuleSharpListCount(rstype, addArray) == 0)
                                {
                                    // Both corners start at the press point; MouseMove stretches
                                    // the second until MouseUp fixes it.
                                    addArray.Add(new SharpType("DrawEllipse", RuleShapeType.NoType, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                }
                            }
                        }
                        if (shape == "DrawRectangle")
                        {
                            if ((rstype == RuleShapeType.ROIRectangle) || (rstype == RuleShapeType.ROIARectangle) || (rstype == RuleShapeType.ROIBRectangle))
                            {
                                // A new region rectangle is refused while the same rectangle or
                                // its polygon form exists; the press then tries to grab an edge of
                                // the existing rectangle instead.
                                if ((SelectRuleSharpListCount(rstype, addArray) == 0) && (SelectRuleSharpListCount(SelectMatching(rstype), addArray) == 0))
                                {
                                    addArray.Add(new SharpType("DrawRectangle", rstype, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                }
                                else
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        // Edge grab: a press from an edge coordinate up to
                                        // pointRadius - 1 pixels past it selects that edge. The
                                        // four checks run in order and a later match overwrites an
                                        // earlier one, so near a corner a Y edge wins over an X
                                        // edge. Example: p1.X 100 and press X 103 give P1X unless
                                        // a Y check also matches.
                                        if (((SharpType)addArray[SelectIndex]).p1.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p1.X + pointRadius))
                                            {
                                                P1orP2 = "P1X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p2.X + pointRadius))
                                            {
                                                P1orP2 = "P2X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p1.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p1.Y + pointRadius))
                                            {
                                                P1orP2 = "P1Y";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p2.Y + pointRadius))
                                            {
                                                P1orP2 = "P2Y";
                                            }
                                        }
                                    }
                                }
                            }
                            // Size boxes are created once; later presses grab an edge in the same
                            // way as region rectangles.
                            if (rstype == RuleShapeType.MaxSizes)
                            {
                                if (SelectRuleSharpListCount(rstype, addArray) == 0)
                                {
                                    addArray.Add(new SharpType("DrawRectangle", RuleShapeType.MaxSizes, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                }
                                else
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        if (((SharpType)addArray[SelectIndex]).p1.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p1.X + pointRadius))
                                            {
                                                P1orP2 = "P1X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p2.X + pointRadius))
                                            {
                                                P1orP2 = "P2X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p1.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p1.Y + pointRadius))
                                            {
                                                P1orP2 = "P1Y";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p2.Y + pointRadius))
                                            {
                                                P1orP2 = "P2Y";
                                            }
                                        }
                                    }
                                }
                            }
                            // The min box follows the same create-or-grab logic as the max box.
                            if (rstype == RuleShapeType.MinSizes)
                            {
                                if (SelectRuleSharpListCount(rstype, addArray) == 0)
                                {
                                    addArray.Add(new SharpType("DrawRectangle", RuleShapeType.MinSizes, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                }
                                else
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        if (((SharpType)addArray[SelectIndex]).p1.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p1.X + pointRadius))
                                            {
                                                P1orP2 = "P1X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.X <= pPoint.X)
                                        {
                                            if (pPoint.X < (((SharpType)addArray[SelectIndex]).p2.X + pointRadius))
                                            {
                                                P1orP2 = "P2X";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p1.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p1.Y + pointRadius))
                                            {
                                                P1orP2 = "P1Y";
                                            }
                                        }
                                        if (((SharpType)addArray[SelectIndex]).p2.Y <= pPoint.Y)
                                        {
                                            if (pPoint.Y < (((SharpType)addArray[SelectIndex]).p2.Y + pointRadius))
                                            {
                                                P1orP2 = "P2Y";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (shape == "DrawLine")
                        {
                            // All three trip-line kinds share one entry, found whichever direction
                            // is currently selected.
                            if ((rstype == RuleShapeType.TripLine) || (rstype == RuleShapeType.TripLineClockwise) ||(rstype == RuleShapeType.TripLineInversehour))
                            {
                                if (SelectRuleSharpListCount(rstype, addArray) == 0)
                                {
                                    // A new trip line starts as a zero-length pair at the press
                                    // point; MouseMove then drags the second point with the
                                    // cursor.
                                    ArrayList PointList = new ArrayList();
                                    PointList.Add(pPoint);
                                    PointList.Add(pPoint);
                                    addArray.Add(new SharpType("DrawLine", rstype, pPoint, pPoint, color, Color.Empty, Brushes.Black, PointList, 0));
                                }
                                else
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        // Another pair is appended only after the previous press
                                        // was released, so one held press cannot add several
                                        // pairs.
                                        if (isMouseUp == true)
                                        {
                                            // People counting allows one segment of two points;
                                            // other event types allow up to 8 segments, 16 points,
                                            // matching the 16-slot arrays of GetVideoRule.
                                            if (VideoPanel_RuleType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)
                                            {
                                                if (((SharpType)addArray[SelectIndex]).plist.Count < 2)
                                                {
                                                    SharpType st = (SharpType)addArray[SelectIndex];
                                                    // plist is a reference, so the Add already changes
                                                    // the list held by the stored entry; storing the
                                                    // copy back keeps the other fields in step.
                                                    st.plist.Add(pPoint);
                                                    st.plist.Add(pPoint);
                                                    addArray[SelectIndex] = st;
                                                }
                                            }
                                            else
                                            {
                                                if (((SharpType)addArray[SelectIndex]).plist.Count < 16)
                                                {
                                                    SharpType st = (SharpType)addArray[SelectIndex];
                                                    st.plist.Add(pPoint);
                                                    st.plist.Add(pPoint);
                                                    addArray[SelectIndex] = st;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (shape == "DrawPolygon")
                        {
                            // No polygon is open: a press either starts a new polygon or, when one
                            // of this kind exists, looks for a vertex under the cursor to drag.
                            if (!isPolygon)
                            {
                                if (rstype == RuleShapeType.ROIPolygon)
                                {
                                    // Refused while the same kind or its rectangle form already
                                    // exists.
                                    if ((SelectRuleSharpListCount(rstype, addArray) == 0) && (SelectRuleSharpListCount(SelectMatching(rstype), addArray) == 0))
                                    {
                                        // The first vertex goes into parraylist, and the new entry
                                        // holds that very list, so the shape sees later vertices
                                        // until MouseMove swaps in its own rebuilt list.
                                        parraylist.Add(pPoint);
                                        addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIPolygon, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                        isPolygon = true;
                                        isPolygonPoint = true;
                                    }
                                    else
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            // Stores the vertex index for MouseMove to drag, or -1
                                            // when the press misses every vertex.
                                            this.SelectIndex = SeletePointInPointList(pPoint, ((SharpType)addArray[SelectIndex]).plist);
                                        }
                                    }
                                }
                                // The forecast polygon has no rectangle form, so only its own
                                // count is checked.
                                if (rstype == RuleShapeType.ForecastROIPolygon)
                                {
                                    if (SelectRuleSharpListCount(rstype, addArray) == 0)
                                    {
                                        parraylist.Add(pPoint);
                                        addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ForecastROIPolygon, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                        isPolygon = true;
                                        isPolygonPoint = true;
                                    }
                                    else
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            this.SelectIndex = SeletePointInPointList(pPoint, ((SharpType)addArray[SelectIndex]).plist);
                                        }
                                    }
                                }
                                if (rstype == RuleShapeType.ROIAPolygon)
                                {
                                    if ((SelectRuleSharpListCount(rstype, addArray) == 0) && (SelectRuleSharpListCount(SelectMatching(rstype), addArray) == 0))
                                    {
                                        parraylist.Add(pPoint);
                                        addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIAPolygon, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                        isPolygon = true;
                                        isPolygonPoint = true;
                                    }
                                    else
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            this.SelectIndex = SeletePointInPointList(pPoint, ((SharpType)addArray[SelectIndex]).plist);
                                        }
                                    }
                                }
                                if (rstype == RuleShapeType.ROIBPolygon)
                                {
                                    if ((SelectRuleSharpListCount(rstype, addArray) == 0) && (SelectRuleSharpListCount(SelectMatching(rstype), addArray) == 0))
                                    {
                                        parraylist.Add(pPoint);
                                        addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIBPolygon, pPoint, pPoint, color, Color.Empty, Brushes.Black, parraylist, 0));
                                        isPolygon = true;
                                        isPolygonPoint = true;
                                    }
                                    else
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            this.SelectIndex = SeletePointInPointList(pPoint, ((SharpType)addArray[SelectIndex]).plist);
                                        }
                                    }
                                }
                            }
                        }
                        // Marks a fresh press; clearing isMouseUp lets MouseMove drive trip-line
                        // ends and lets MouseUp run once for this press.
                        isMouseDown = true;
                        isMouseUp = false;
                    }
                    if (e.Button == MouseButtons.Right)
                    {
                        if (shape == "DrawPolygon")
                        {
                            if (isPolygon)
                            {
                                if ((rstype == RuleShapeType.ROIPolygon) || (rstype == RuleShapeType.ForecastROIPolygon) || (rstype == RuleShapeType.ROIAPolygon) || (rstype == RuleShapeType.ROIBPolygon))
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    // Fewer than three points, counting the rubber-band point
                                    // MouseMove added, cannot close a polygon, so the entry and
                                    // the open-polygon state are discarded after a message.
                                    if (((SharpType)addArray[SelectIndex]).plist.Count < 3)
                                    {
                                        MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.IncorrectPolygon);
                                        addArray.RemoveAt(SelectIndex);
                                        parraylist.Clear();
                                        isPolygon = false;
                                        return;
                                    }
                                    if (SelectIndex >= 0)
                                    {
                                        bool isExcess = false;   //不正常的情况
                                        int iTripLineIndex = -1;
                                        // Every point of an existing trip line must lie inside the
                                        // polygon being closed.
                                        iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLine, addArray);
                                        if (iTripLineIndex < 0)
                                        {
                                            iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineClockwise, addArray);
                                        }
                                        if (iTripLineIndex < 0)
                                        {
                                            iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineInversehour, addArray);
                                        }
                                        if (iTripLineIndex >= 0)
                                        {
                                            // The test outline is the committed vertices plus the
                                            // right-click point, built on a copy so parraylist
                                            // itself is unchanged.
                                            ArrayList al = (ArrayList)parraylist.Clone();
                                            al.Add(pPoint);
                                            SharpType TripLin = (SharpType)addArray[iTripLineIndex];
                                            for (int j = 0; j < TripLin.plist.Count; j++)
                                            {

                                                if (!PointInSideArea((Point)TripLin.plist[j], al))
                                                {
                                                    isExcess = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // Forecast polygon against the ROI rectangle: isInSide
                                        // turns true as soon as one forecast vertex lies outside
                                        // the rectangle, and the polygon is rejected only when
                                        // every vertex lies strictly inside it. The ROI polygon
                                        // check below works the same way with the even-odd test.
                                        if (rstype == RuleShapeType.ForecastROIPolygon)  //forecastroi must in roirect
                                        {
                                            int iROIRecIndex = -1;
                                            int iROIIndex = -1;
                                            iROIRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIRectangle, addArray);
                                            iROIIndex = SelectRuleShapeListIndex(RuleShapeType.ROIPolygon, addArray);
                                            if (iROIRecIndex >= 0)
                                            {
                                                SharpType ROIRect = (SharpType)addArray[iROIRecIndex];
                                                SharpType ForecastROI = (SharpType)addArray[SelectIndex];
                                                bool isInSide = false;
                                                for (int j = 0; j < ForecastROI.plist.Count; j++)
                                                {

                                                    if (!PointInRectangle((Point)ForecastROI.plist[j], ROIRect.p1, ROIRect.p2))
                                                    {
                                                        isInSide = true;
                                                        break;
                                                    }
                                                }
                                                if (isInSide == false)
                                                {
                                                    isExcess = true;
                                                }
                                            }
                                            if (iROIIndex >= 0)
                                            {
                                                SharpType ROI = (SharpType)addArray[iROIIndex];
                                                SharpType ForecastROI = (SharpType)addArray[SelectIndex];
                                                bool isInSide = false;
                                                for (int j = 0; j < ForecastROI.plist.Count; j++)
                                                {

                                                    if (!PointInSideArea((Point)ForecastROI.plist[j], ROI.plist))
                                                    {
                                                        isInSide = true;
                                                        break;
                                                    }
                                                }
                                                if (isInSide == false)
                                                {
                                                    isExcess = true;
                                                }
                                            }
                                        }
                                        // ROI polygon against an existing forecast polygon:
                                        // rejected when none of the ROI's vertices lies inside the
                                        // forecast polygon.
                                        if (rstype == RuleShapeType.ROIPolygon)  //forecastroi exist, roi must not include forecastroi
                                        {
                                            int iROIFitIndex = -1;
                                            iROIFitIndex = SelectRuleShapeListIndex(RuleShapeType.ForecastROIPolygon, addArray);
                                            if (iROIFitIndex >= 0)
                                            {
                                                SharpType ROIFit = (SharpType)addArray[iROIFitIndex];
                                                SharpType ROI = (SharpType)addArray[SelectIndex];
                                                bool isInSide = false;
                                                for (int j = 0; j < ROI.plist.Count; j++)
                                                {

                                                    if (PointInSideArea((Point)ROI.plist[j], ROIFit.plist))
                                                    {
                                                        isInSide = true;
                                                        break;
                                                    }
                                                }
                                                if (isInSide == false)
                                                {
                                                    isExcess = true;
                                                }
                                            }
                                        }
                                        // ROIA polygon against ROIB: both are closed by repeating
                                        // their first vertex and passed to GetPolygonIntersect,
                                        // whose 0 means they meet, and any ROIA vertex inside ROIB
                                        // also rejects.
                                        if (rstype == RuleShapeType.ROIAPolygon)  //roia and roib must not cross
                                        {
                                            int iROIBIndex = -1;
                                            int iROIBRectIndex = -1;
                                            iROIBIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBPolygon, addArray);
                                            iROIBRectIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBRectangle, addArray);
                                            if (iROIBIndex >= 0)
                                            {
                                                SharpType ROIB = (SharpType)addArray[iROIBIndex];
                                                SharpType ROIA = (SharpType)addArray[SelectIndex];
                                                if (ROIB.plist.Count > 0 && ROIA.plist.Count > 0)
                                                {
                                                    // Arrays one longer than the vertex count, with the
                                                    // first vertex copied to the end, give the closed
                                                    // form the array-based tests need.
                                                    Point[] APolygon = new Point[ROIA.plist.Count + 1];
                                                    Point[] BPolygon = new Point[ROIB.plist.Count + 1];
                                                    for (int i = 0; i <= ROIA.plist.Count; i++)
                                                    {
                                                        if (i == ROIA.plist.Count) 
                                                        {
                                                            APolygon[i] = (Point)ROIA.plist[0];
                                                        }
                                                        else
                                                        {
                                                            APolygon[i] = (Point)ROIA.plist[i];
                                                        }
                                                    }
                                                    for (int j = 0; j <= ROIB.plist.Count; j++)
                                                    {
                                                        if (j == ROIB.plist.Count)
                                                        {
                                                            BPolygon[j] = (Point)ROIB.plist[0];
                                                        }
                                                        else
                                                        {
                                                            BPolygon[j] = (Point)ROIB.plist[j];
                                                        }
                                                    }
                                                    // With three or more vertices each closed array has
                                                    // at least four points, so GetPolygonIntersect takes
                                                    // its polygon-against-polygon branch.
                                                    if (GetPolygonIntersect(APolygon, APolygon.Length, BPolygon, BPolygon.Length) == 0) isExcess = true;
                                                }
                                                for (int j = 0; j < ROIA.plist.Count; j++)
                                                {
                                                    if (PointInSideArea((Point)ROIA.plist[j], ROIB.plist))
                                                    {
                                                        isExcess = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (iROIBRectIndex >= 0)
                                            {
                                                SharpType ROIBRect = (SharpType)addArray[iROIBRectIndex];
                                                SharpType ROIA = (SharpType)addArray[SelectIndex];
                                                if (ROIA.plist.Count > 0)
                                                {
                                                    Point[] APolygon = new Point[ROIA.plist.Count + 1];
                                                    // Two opposite corners of the ROIB rectangle;
                                                    // GetPolygonIntersect expands a two-point array into
                                                    // the full closed rectangle.
                                                    Point[] BPolygon = new Point[2];
                                                    BPolygon[0].X = ROIBRect.p1.X;
                                                    BPolygon[0].Y = ROIBRect.p1.Y;
                                                    BPolygon[1].X = ROIBRect.p2.X;
                                                    BPolygon[1].Y = ROIBRect.p2.Y;
                                                    for (int i = 0; i <= ROIA.plist.Count; i++)
                                                    {
                                                        if (i == ROIA.plist.Count)
                                                        {
                                                            APolygon[i] = (Point)ROIA.plist[0];
                                                        }
                                                        else
                                                        {
                                                            APolygon[i] = (Point)ROIA.plist[i];
                                                        }
                                                    }
                                                    if (GetPolygonIntersect(BPolygon, BPolygon.Length, APolygon, APolygon.Length) == 0) isExcess = true;
                                                }
                                                // Any corner of the ROIB rectangle inside ROIA, or
                                                // any ROIA vertex strictly inside the rectangle,
                                                // also rejects.
                                                if ((PointInSideArea(ROIBRect.p1, ROIA.plist)) || (PointInSideArea(ROIBRect.p2, ROIA.plist)) || (PointInSideArea(new Point(ROIBRect.p1.X, ROIBRect.p2.Y), ROIA.plist)) || (PointInSideArea(new Point(ROIBRect.p2.X, ROIBRect.p1.Y), ROIA.plist))) isExcess = true;
                                                for(int j=0;j<ROIA.plist.Count;j++)
                                                {
                                                    if(PointInRectangle((Point)ROIA.plist[j],ROIBRect.p1,ROIBRect.p2))
                                                    {
                                                        isExcess=true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Same checks as for ROIA with the roles of the two
                                        // regions swapped.
                                        if (rstype == RuleShapeType.ROIBPolygon)  //roia and roib must not cross
                                        {
                                            int iROIAIndex = -1;
                                            int iROIARectIndex = -1;
                                            iROIAIndex = SelectRuleShapeListIndex(RuleShapeType.ROIAPolygon, addArray);
                                            iROIARectIndex = SelectRuleShapeListIndex(RuleShapeType.ROIARectangle, addArray);
                                            if (iROIAIndex >= 0)
                                            {
                                                SharpType ROIA = (SharpType)addArray[iROIAIndex];
                                                SharpType ROIB = (SharpType)addArray[SelectIndex];
                                                if (ROIA.plist.Count > 0 && ROIB.plist.Count > 0)
                                                {
                                                    Point[] APolygon = new Point[ROIB.plist.Count + 1];
                                                    Point[] BPolygon = new Point[ROIA.plist.Count + 1];
                                                    for (int i = 0; i <= ROIB.plist.Count; i++)
                                                    {
                                                        if (i == ROIB.plist.Count)
                                                        {
                                                            APolygon[i] = (Point)ROIB.plist[0];
                                                        }
                                                        else
                                                        {
                                                            APolygon[i] = (Point)ROIB.plist[i];
                                                        }
                                                    }
                                                    for (int j = 0; j <= ROIA.plist.Count; j++)
                                                    {
                                                        if (j == ROIA.plist.Count)
                                                        {
                                                            BPolygon[j] = (Point)ROIA.plist[0];
                                                        }
                                                        else
                                                        {
                                                            BPolygon[j] = (Point)ROIA.plist[j];
                                                        }
                                                    }
                                                    if (GetPolygonIntersect(APolygon, APolygon.Length, BPolygon, BPolygon.Length) == 0) isExcess = true;
                                                }
                                                for (int j = 0; j < ROIB.plist.Count; j++)
                                                {
                                                    if (PointInSideArea((Point)ROIB.plist[j], ROIA.plist))
                                                    {
                                                        isExcess = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (iROIARectIndex >= 0)
                                            {
                                                SharpType ROIARect = (SharpType)addArray[iROIARectIndex];
                                                SharpType ROIB = (SharpType)addArray[SelectIndex];
                                                if (ROIB.plist.Count > 0)
                                                {
                                                    Point[] APolygon = new Point[ROIB.plist.Count + 1];
                                                    Point[] BPolygon = new Point[2];
                                                    BPolygon[0].X = ROIARect.p1.X;
                                                    BPolygon[0].Y = ROIARect.p1.Y;
                                                    BPolygon[1].X = ROIARect.p2.X;
                                                    BPolygon[1].Y = ROIARect.p2.Y;
                                                    for (int i = 0; i <= ROIB.plist.Count; i++)
                                                    {
                                                        if (i == ROIB.plist.Count)
                                                        {
                                                            APolygon[i] = (Point)ROIB.plist[0];
                                                        }
                                                        else
                                                        {
                                                            APolygon[i] = (Point)ROIB.plist[i];
                                                        }
                                                    }
                                                    if (GetPolygonIntersect(BPolygon, BPolygon.Length, APolygon, APolygon.Length) == 0) isExcess = true;
                                                }
                                                if ((PointInSideArea(ROIARect.p1, ROIB.plist)) || (PointInSideArea(ROIARect.p2, ROIB.plist)) || (PointInSideArea(new Point(ROIARect.p1.X, ROIARect.p2.Y), ROIB.plist)) || (PointInSideArea(new Point(ROIARect.p2.X, ROIARect.p1.Y), ROIB.plist))) isExcess = true;
                                                for (int j = 0; j < ROIB.plist.Count; j++)
                                                {
                                                    if (PointInRectangle((Point)ROIB.plist[j], ROIARect.p1, ROIARect.p2))
                                                    {
                                                        isExcess = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // A passing polygon is frozen: a non-zero plistcount stops
                                        // MouseMove's rubber band and enables vertex dragging, and
                                        // the open-polygon state is reset.
                                        if (isExcess == false)
                                        {
                                            SharpType st = (SharpType)addArray[SelectIndex];
                                            st.plistcount = st.plist.Count;
                                            addArray[SelectIndex] = st;
                                            parraylist.Clear();
                                            isPolygon = false;
                                        }
                                        else
                                        {
                                            // Whenever a trip line exists its message is shown,
                                            // whichever check set isExcess; otherwise the message
                                            // follows the kind being closed.
                                            if (iTripLineIndex >= 0)
                                            {
                                                MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.TripWirenotexcessintheROI);
                                            }
                                            else
                                            {
                                                if (rstype == RuleShapeType.ForecastROIPolygon)
                                                {
                                                    MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.DontForecastROIincludedintheROI);
                                                }
                                                else if (rstype == RuleShapeType.ROIPolygon)
                                                {
                                                    MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.DontROIincludedintheForecastROI);
                                                }
                                                else if (rstype == RuleShapeType.ROIAPolygon)
                                                {
                                                    MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                }
                                                else if (rstype == RuleShapeType.ROIBPolygon)
                                                {
                                                    MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                }
                                            }
                                            // A failing polygon is removed whole, so the user
                                            // draws it again from the first vertex.
                                            addArray.RemoveAt(SelectIndex);
                                            parraylist.Clear();
                                            isPolygon = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Tracks the cursor in bitmap coordinates against the press point. Unfinished shapes
        /// (plistcount 0) follow the cursor; finished rectangles have their grabbed edge moved
        /// under size and containment rules, and are collapsed and removed when a rule fails;
        /// finished polygons have their grabbed vertex moved. Over a grab zone it also sets a
        /// resize or cross cursor.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (OpenTools)
                {
                    // Reset on every move; the branches below set a sizing or cross cursor only
                    // while over a grab zone.
                    pictureBox1.Cursor = Cursors.Default;
                    p2.X = e.X;
                    p2.Y = e.Y;
                    // pPoint is the scaled press point and pPoint1 the scaled cursor; p1 is
                    // Point.Empty after a handled release, so pPoint reads (0, 0) between presses.
                    Point pPoint = new Point((int)(p1.X * bWidth), (int)(p1.Y * bHeight));
                    Point pPoint1 = new Point((int)(p2.X * bWidth), (int)(p2.Y * bHeight));
                    // Nothing to stretch or edit until some shape exists; presses that create
                    // shapes add them before any move.
                    if (addArray.Count > 0)
                    {
                        if (shape == "DrawRectangle")
                        {
                            if ((rstype == RuleShapeType.ROIRectangle) || (rstype == RuleShapeType.MaxSizes) || (rstype == RuleShapeType.MinSizes) || (rstype == RuleShapeType.ROIARectangle) || (rstype == RuleShapeType.ROIBRectangle))
                            {
                                int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                if (SelectIndex >= 0)
                                {
                                    SharpType st = (SharpType)addArray[SelectIndex];
                                    // The cursor must map inside the frame, 0 to width - 1: a
                                    // 352-wide box with ratio 2 allows 0 to 703. Outside it, the
                                    // unfinished rectangle keeps its last size.
                                    if (st.plistcount == 0 && (-1 < pPoint1.X && pPoint1.X < (int)(imageRectangle.Width * bWidth) && -1 < pPoint1.Y && pPoint1.Y < (int)(imageRectangle.Height * bHeight)))
                                    {
                                        // p1 stays at the press point while p2 follows the cursor.
                                        st.SetSharpType(pPoint, pPoint1);
                                        addArray[SelectIndex] = st;
                                    }
                                    else
                                    {
                                        bool isClear = false;
                                        // Editing a finished rectangle needs the left button held
                                        // and the cursor inside the frame.
                                        if (e.Button == MouseButtons.Left && (-1 < pPoint1.X && pPoint1.X < (int)(imageRectangle.Width * bWidth) && -1 < pPoint1.Y && pPoint1.Y < (int)(imageRectangle.Height * bHeight)))
                                        {
                                            // Only the grabbed coordinate moves; with P1orP2 empty
                                            // the corners stay put but the checks below still run
                                            // on them.
                                            switch (P1orP2)
                                            {
                                                case ("P1X"):
                                                    st.p1.X = pPoint1.X;
                                                    break;
                                                case ("P2X"):
                                                    st.p2.X = pPoint1.X;
                                                    break;
                                                case ("P1Y"):
                                                    st.p1.Y = pPoint1.Y;
                                                    break;
                                                case ("P2Y"):
                                                    st.p2.Y = pPoint1.Y;
                                                    break;
                                            }
                                            // Max box rules. Each failed rule collapses the box by
                                            // setting p1 to p2, which later checks skip and which
                                            // removes the box at the end of this branch.
                                            if (rstype == RuleShapeType.MaxSizes)
                                            {
                                                int iMinMaxIndex = -1;
                                                int iROIRecIndex = -1;
                                                int iROIANameRecIndex = -1;
                                                int iROIBNameRecIndex = -1;
                                                iMinMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MinSizes, addArray);
                                                iROIRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIRectangle, addArray);
                                                iROIANameRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIARectangle, addArray);
                                                iROIBNameRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBRectangle, addArray);
                                                // MinMaxRect is the min box here: intMaxWidth and
                                                // intMaxHigth hold its size, and intMinWidth and
                                                // intMinHigth the size of the max box being dragged.
                                                if (iMinMaxIndex >= 0)
                                                {
                                                    SharpType MinMaxRect = (SharpType)addArray[iMinMaxIndex];
                                                    int intMaxWidth=MinMaxRect.p1.X > MinMaxRect.p2.X ? MinMaxRect.p1.X- MinMaxRect.p2.X : MinMaxRect.p2.X- MinMaxRect.p1.X;
                                                    int intMaxHigth = MinMaxRect.p1.Y > MinMaxRect.p2.Y ? MinMaxRect.p1.Y - MinMaxRect.p2.Y : MinMaxRect.p2.Y - MinMaxRect.p1.Y;                                             
                                                    int intMinWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intMinHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    // For people counting and crowd density, a max box
                                                    // whose four corners all lie strictly inside the min
                                                    // box collapses.
                                                    if (VideoPanel_RuleType == BRILATOR_EVENT_TYPE.CROWD_DENSITY || VideoPanel_RuleType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)
                                                    {
                                                        if ((PointInRectangle(st.p1, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(st.p2, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(st.p1.X, st.p2.Y), MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(st.p2.X, st.p1.Y), MinMaxRect.p1, MinMaxRect.p2)))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                        }
                                                    }
                                                    // The max box must have a larger area than the min
                                                    // box. Example: min 40x80 = 3200 and max 50x60 =
                                                    // 3000 collapse the max box.
                                                    if (intMinWidth * intMinHigth <= intMaxWidth * intMaxHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                    }
                                                }
                                                // The max box must be smaller in area than the ROI
                                                // rectangle; a failure shows a message box in the
                                                // middle of the drag.
                                                if ((iROIRecIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIRect = (SharpType)addArray[iROIRecIndex];
                                                    int intMaxWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intMaxHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    int intROIWidth = ROIRect.p1.X > ROIRect.p2.X ? ROIRect.p1.X - ROIRect.p2.X : ROIRect.p2.X - ROIRect.p1.X;
                                                    int intROIHigth = ROIRect.p1.Y > ROIRect.p2.Y ? ROIRect.p1.Y - ROIRect.p2.Y : ROIRect.p2.Y - ROIRect.p1.Y;
                                                    if (intMaxWidth * intMaxHigth >= intROIWidth * intROIHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                    }
                                                }
                                                // Against ROIA or ROIB rectangles: with one of them,
                                                // its area is the limit; with both, the limit is the
                                                // smallest width times the smallest height. Example:
                                                // ROIA 200x100 and ROIB 150x300 give 150 x 100 =
                                                // 15000.
                                                if ((iROIANameRecIndex >= 0 || iROIBNameRecIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    int intMaxWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intMaxHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    SharpType ROIANameRect = new SharpType();
                                                    int intROIAWidth=0;
                                                    int intROIAHigth = 0;
                                                    if (iROIANameRecIndex >= 0 && iROIBNameRecIndex < 0)
                                                    {
                                                        ROIANameRect = (SharpType)addArray[iROIANameRecIndex];
                                                        intROIAWidth = ROIANameRect.p1.X > ROIANameRect.p2.X ? ROIANameRect.p1.X - ROIANameRect.p2.X : ROIANameRect.p2.X - ROIANameRect.p1.X;
                                                        intROIAHigth = ROIANameRect.p1.Y > ROIANameRect.p2.Y ? ROIANameRect.p1.Y - ROIANameRect.p2.Y : ROIANameRect.p2.Y - ROIANameRect.p1.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAIsSmallerThanMaximumSize);
                                                        }
                                                    }
                                                    else if (iROIANameRecIndex < 0 && iROIBNameRecIndex >= 0)
                                                    {
                                                        ROIANameRect = (SharpType)addArray[iROIBNameRecIndex];
                                                        intROIAWidth = ROIANameRect.p1.X > ROIANameRect.p2.X ? ROIANameRect.p1.X - ROIANameRect.p2.X : ROIANameRect.p2.X - ROIANameRect.p1.X;
                                                        intROIAHigth = ROIANameRect.p1.Y > ROIANameRect.p2.Y ? ROIANameRect.p1.Y - ROIANameRect.p2.Y : ROIANameRect.p2.Y - ROIANameRect.p1.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIBIsSmallerThanMaximumSize);
                                                        }
                                                    }
                                                    else if (iROIBNameRecIndex >= 0 && iROIANameRecIndex >= 0)
                                                    {
                                                        SharpType ROIARect = (SharpType)addArray[iROIANameRecIndex];
                                                        SharpType ROIBRect = (SharpType)addArray[iROIBNameRecIndex];
                                                        intROIAWidth = ROIARect.p1.X > ROIARect.p2.X ? ROIARect.p1.X - ROIARect.p2.X : ROIARect.p2.X - ROIARect.p1.X;
                                                        intROIAHigth = ROIARect.p1.Y > ROIARect.p2.Y ? ROIARect.p1.Y - ROIARect.p2.Y : ROIARect.p2.Y - ROIARect.p1.Y;
                                                        int intROIBWidth = ROIBRect.p1.X > ROIBRect.p2.X ? ROIBRect.p1.X - ROIBRect.p2.X : ROIBRect.p2.X - ROIBRect.p1.X;
                                                        int intROIBHigth = ROIBRect.p1.Y > ROIBRect.p2.Y ? ROIBRect.p1.Y - ROIBRect.p2.Y : ROIBRect.p2.Y - ROIBRect.p1.Y;
                                                        if (intMaxWidth * intMaxHigth >= Math.Min(intROIAWidth, intROIBWidth) * Math.Min(intROIAHigth, intROIBHigth))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (rstype == RuleShapeType.MinSizes)
                                            {
                                                // Min box rules mirror the max box, with MinMaxRect
                                                // now the max box: the min box collapses when its
                                                // area reaches the max box area or, for people
                                                // counting and crowd density, when all four of its
                                                // corners lie strictly inside the max box.
                                                int iMinMaxIndex = -1;
                                                iMinMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                if (iMinMaxIndex >= 0)
                                                {
                                                    SharpType MinMaxRect = (SharpType)addArray[iMinMaxIndex];
                                                    int intMaxWidth = MinMaxRect.p1.X > MinMaxRect.p2.X ? MinMaxRect.p1.X - MinMaxRect.p2.X : MinMaxRect.p2.X - MinMaxRect.p1.X;
                                                    int intMaxHigth = MinMaxRect.p1.Y > MinMaxRect.p2.Y ? MinMaxRect.p1.Y - MinMaxRect.p2.Y : MinMaxRect.p2.Y - MinMaxRect.p1.Y;
                                                    int intMinWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intMinHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    if (VideoPanel_RuleType == BRILATOR_EVENT_TYPE.CROWD_DENSITY || VideoPanel_RuleType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)
                                                    {
                                                        if ((PointInRectangle(st.p1, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(st.p2, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(st.p1.X, st.p2.Y), MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(st.p2.X, st.p1.Y), MinMaxRect.p1, MinMaxRect.p2)))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                        }
                                                    }
                                                    // Equal areas also collapse the min box, so it must
                                                    // stay strictly smaller.
                                                    if (intMaxWidth * intMaxHigth <= intMinWidth * intMinHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                    }
                                                }
                                            }
                                            else if (rstype == RuleShapeType.ROIRectangle)
                                            {
                                                // ROI rectangle rules: larger in area than the max
                                                // box, every trip-line point strictly inside it, and
                                                // collapsed when every forecast vertex lies strictly
                                                // inside it.
                                                int iMaxIndex = -1;
                                                int iTripLineIndex = -1;
                                                int iROIPointIndex = -1;
                                                iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLine, addArray);
                                                if (iTripLineIndex < 0)
                                                {
                                                    iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineClockwise, addArray);
                                                }
                                                if(iTripLineIndex<0)
                                                {
                                                    iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineInversehour, addArray);
                                                }
                                                iROIPointIndex = SelectRuleShapeListIndex(RuleShapeType.ForecastROIPolygon, addArray);
                                                if (iMaxIndex >= 0)
                                                {
                                                    SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                    int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                    int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                    int intROIWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intROIHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    if (intMaxWidth*intMaxHigth >= intROIWidth*intROIHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                       System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                    }
                                                }
                                                // Later checks run only while the box is not yet
                                                // collapsed, so one move shows at most one of these
                                                // messages.
                                                if ((iTripLineIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType TripLin = (SharpType)addArray[iTripLineIndex];
                                                    for (int j = 0; j < TripLin.plist.Count; j++)
                                                    {

                                                        if (!PointInRectangle((Point)TripLin.plist[j], st.p1, st.p2))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.TripWirenotexcessintheROI);
                                                            break;
                                                        }
                                                    }
                                                }
                                                if ((iROIPointIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIFit = (SharpType)addArray[iROIPointIndex];
                                                    bool isInSide = false;
                                                    for (int j = 0; j < ROIFit.plist.Count; j++)
                                                    {

                                                        if (!PointInRectangle((Point)ROIFit.plist[j], st.p1, st.p2))
                                                        {
                                                            isInSide = true;
                                                            break;
                                                        }
                                                    }
                                                    if (isInSide == false)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.DontForecastROIincludedintheROI);
                                                    }
                                                }
                                            }
                                            else if (rstype == RuleShapeType.ROIARectangle)
                                            {
                                                // ROIA rectangle: larger than the max box and kept
                                                // apart from ROIB. Against a ROIB rectangle, any
                                                // corner of either strictly inside the other fails;
                                                // the ROIB polygon is checked only when no ROIB
                                                // rectangle exists.
                                                int iMaxIndex = -1;
                                                int iROIBRecIndex = -1;
                                                int iROIBPolygonIndex = -1;
                                                iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                iROIBRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBRectangle, addArray);
                                                iROIBPolygonIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBPolygon, addArray);
                                                if (iMaxIndex >= 0)
                                                {
                                                    SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                    int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                    int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                    int intROIAWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intROIAHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAIsSmallerThanMaximumSize);
                                                    }
                                                }
                                                if ((iROIBRecIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIBRect = (SharpType)addArray[iROIBRecIndex];
                                                    // Tests each box's four corners against the other
                                                    // box, in both directions.
                                                    if ((PointInRectangle(ROIBRect.p1, st.p1, st.p2)) || (PointInRectangle(ROIBRect.p2, st.p1, st.p2)) || (PointInRectangle(new Point(ROIBRect.p1.X, ROIBRect.p2.Y), st.p1, st.p2)) || (PointInRectangle(new Point(ROIBRect.p2.X, ROIBRect.p1.Y), st.p1, st.p2)) || (PointInRectangle(st.p1, ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(st.p2, ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(new Point(st.p1.X, st.p2.Y), ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(new Point(st.p2.X, st.p1.Y), ROIBRect.p1, ROIBRect.p2)))
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                    }
                                                }
                                                else if ((iROIBPolygonIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIBPolygon = (SharpType)addArray[iROIBPolygonIndex];
                                                    // Against a ROIB polygon: any ROIA corner inside the
                                                    // polygon, or any polygon vertex strictly inside
                                                    // ROIA, fails.
                                                    if ((PointInSideArea(st.p1, ROIBPolygon.plist)) || (PointInSideArea(st.p2, ROIBPolygon.plist)) || (PointInSideArea(new Point(st.p1.X, st.p2.Y), ROIBPolygon.plist)) || (PointInSideArea(new Point(st.p2.X, st.p1.Y), ROIBPolygon.plist))) 
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                    }
                                                    for (int j = 0; j < ROIBPolygon.plist.Count; j++)
                                                    {
                                                        if (PointInRectangle((Point)ROIBPolygon.plist[j], st.p1, st.p2))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (rstype == RuleShapeType.ROIBRectangle)
                                            {
                                                // ROIB rectangle mirrors the ROIA rules with the two
                                                // regions swapped.
                                                int iMaxIndex = -1;
                                                int iROIARecIndex = -1;
                                                int iROIAPolygonIndex = -1;
                                                iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                iROIARecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIARectangle, addArray);
                                                iROIAPolygonIndex = SelectRuleShapeListIndex(RuleShapeType.ROIAPolygon, addArray);
                                                if (iMaxIndex >= 0)
                                                {
                                                    SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                    int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                    int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                    int intROIBWidth = st.p1.X > st.p2.X ? st.p1.X - st.p2.X : st.p2.X - st.p1.X;
                                                    int intROIBHigth = st.p1.Y > st.p2.Y ? st.p1.Y - st.p2.Y : st.p2.Y - st.p1.Y;
                                                    if (intMaxWidth * intMaxHigth >= intROIBWidth * intROIBHigth)
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIBIsSmallerThanMaximumSize);
                                                    }
                                                }
                                                if ((iROIARecIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIARect = (SharpType)addArray[iROIARecIndex];
                                                    if ((PointInRectangle(ROIARect.p1, st.p1, st.p2)) || (PointInRectangle(ROIARect.p2, st.p1, st.p2)) || (PointInRectangle(new Point(ROIARect.p1.X, ROIARect.p2.Y), st.p1, st.p2)) || (PointInRectangle(new Point(ROIARect.p2.X, ROIARect.p1.Y), st.p1, st.p2)) || (PointInRectangle(st.p1, ROIARect.p1, ROIARect.p2)) || (PointInRectangle(st.p2, ROIARect.p1, ROIARect.p2)) || (PointInRectangle(new Point(st.p1.X, st.p2.Y), ROIARect.p1, ROIARect.p2)) || (PointInRectangle(new Point(st.p2.X, st.p1.Y), ROIARect.p1, ROIARect.p2)))
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                    }
                                                }
                                                else if ((iROIAPolygonIndex >= 0) && (st.p1.X != st.p2.X) && (st.p1.Y != st.p2.Y))
                                                {
                                                    SharpType ROIAPolygon = (SharpType)addArray[iROIAPolygonIndex];
                                                    if ((PointInSideArea(st.p1, ROIAPolygon.plist)) || (PointInSideArea(st.p2, ROIAPolygon.plist)) || (PointInSideArea(new Point(st.p1.X, st.p2.Y), ROIAPolygon.plist)) || (PointInSideArea(new Point(st.p2.X, st.p1.Y), ROIAPolygon.plist)))
                                                    {
                                                        st.p1.X = st.p2.X;
                                                        st.p1.Y = st.p2.Y;
                                                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                    }
                                                    for (int j = 0; j < ROIAPolygon.plist.Count; j++)
                                                    {
                                                        if (PointInRectangle((Point)ROIAPolygon.plist[j], st.p1, st.p2))
                                                        {
                                                            st.p1.X = st.p2.X;
                                                            st.p1.Y = st.p2.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // A zero width or height, from a failed rule or from
                                            // dragging one edge onto the other, removes the
                                            // rectangle; isClear then keeps the cursor code from
                                            // reading the removed entry.
                                            if ((st.p1.X == st.p2.X || st.p1.Y == st.p2.Y))
                                            {
                                                addArray.RemoveAt(SelectIndex);
                                                isClear = true;
                                            }
                                            else
                                            {
                                                // Stores the edited corners; their order is kept as
                                                // dragged, so p1 need not be the top-left corner.
                                                st.SetSharpType(st.p1, st.p2);
                                                addArray[SelectIndex] = st;
                                            }
                                        }
                                        if (!isClear)
                                        {
                                            // Cursor hints use the same bands as the edge grab in
                                            // MouseDown: up to pointRadius - 1 past an X edge
                                            // shows a horizontal resize cursor, otherwise a band
                                            // past a Y edge shows a vertical one.
                                            if ((((SharpType)addArray[SelectIndex]).p1.X <= pPoint1.X && pPoint1.X < (((SharpType)addArray[SelectIndex]).p1.X + pointRadius)) || (((SharpType)addArray[SelectIndex]).p2.X + pointRadius > pPoint1.X && pPoint1.X >= ((SharpType)addArray[SelectIndex]).p2.X))
                                            {
                                                pictureBox1.Cursor = Cursors.SizeWE;
                                            }
                                            else if ((((SharpType)addArray[SelectIndex]).p1.Y <= pPoint1.Y && pPoint1.Y < (((SharpType)addArray[SelectIndex]).p1.Y + pointRadius)) || ((((SharpType)addArray[SelectIndex]).p2.Y + pointRadius > pPoint1.Y) && (pPoint1.Y >= ((SharpType)addArray[SelectIndex]).p2.Y)))
                                            {
                                                pictureBox1.Cursor = Cursors.SizeNS;
                                            }
                                            else
                                            {
                                                pictureBox1.Cursor = Cursors.Default;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        if (shape == "DrawEllipse")
                        {
                            // The ellipse follows the cursor until MouseUp sets its plistcount.
                            if (rstype == RuleShapeType.NoType)
                            {
                                int iEllipseIndex = SelectRuleShapeListIndex(rstype, addArray);
                                if (iEllipseIndex >= 0)
                                {
                                    SharpType st = (SharpType)addArray[iEllipseIndex];
                                    if (st.plistcount == 0)
                                    {
                                        st.SetSharpType(pPoint, pPoint1);
                                        addArray[iEllipseIndex] = st;
                                    }
                                }
                            }
                        }
                        if (shape == "DrawLine")
                        {
                            if ((rstype == RuleShapeType.TripLine) || (rstype == RuleShapeType.TripLineClockwise) || (rstype == RuleShapeType.TripLineInversehour))
                            {
                                try
                                {
                                    int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                    if (SelectIndex >= 0)
                                    {
                                        // While the button is down, the newest point, the end of
                                        // the latest pair, follows the cursor as long as it stays
                                        // inside the frame.
                                        if (isMouseUp == false)
                                        {
                                            SharpType st = (SharpType)addArray[SelectIndex];
                                            if (st.plistcount <= 16 && -1 < pPoint1.X && pPoint1.X < (int)(imageRectangle.Width * bWidth) && -1 < pPoint1.Y && pPoint1.Y < (int)(imageRectangle.Height * bHeight) && st.plist.Count > 0)
                                            {
                                                st.plist[st.plist.Count - 1] = pPoint1;
                                                addArray[SelectIndex] = st;
                                            }
                                        }

                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        if (shape == "DrawPolygon")
                        {
                            // Polygon editing applies only to the four region kinds that are drawn
                            // vertex by vertex.
                            if ((rstype == RuleShapeType.ROIPolygon) || (rstype == RuleShapeType.ForecastROIPolygon) || (rstype == RuleShapeType.ROIAPolygon) || (rstype == RuleShapeType.ROIBPolygon))
                            {
                                int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                if (SelectIndex >= 0)
                                {
                                    SharpType st = (SharpType)addArray[SelectIndex];
                                    // Unfinished polygon: rebuilds the list as the committed
                                    // vertices plus one trailing point at the cursor, overwriting
                                    // that trailing point on later moves. The list is new each
                                    // time, so parraylist keeps only committed vertices.
                                    if (st.plistcount == 0)
                                    {
                                        ArrayList al = new ArrayList();
                                        for (int i = 0; i <= st.plist.Count; i++)
                                        {
                                            if (i < st.plist.Count)
                                            {
                                                al.Add((Point)st.plist[i]);
                                            }
                                            else if (isPolygonPoint == true)
                                            {
                                                al.Add(pPoint1);
                                                isPolygonPoint = false;
                                            }
                                            else if (isPolygonPoint == false)
                                            {
                                                // isPolygonPoint false means the last entry is
                                                // already the rubber-band point, so it is
                                                // overwritten instead of appending another.
                                                al[st.plist.Count - 1] = pPoint1;
                                            }
                                        }
                                        st.plist = al;
                                        addArray[SelectIndex] = st;
                                    }
                                    else
                                    {
                                        // Finished polygon: with the left button held, the vertex
                                        // chosen at MouseDown moves to the cursor while it stays
                                        // inside the frame.
                                        if (e.Button == MouseButtons.Left)
                                        {
                                            // The cast copies the struct, but plist is a shared
                                            // reference, so writing into it changes the stored
                                            // polygon without storing the struct back.
                                            if (this.SelectIndex > -1 && (-1 < pPoint1.X && pPoint1.X < (int)(imageRectangle.Width * bWidth) && -1 < pPoint1.Y && pPoint1.Y < (int)(imageRectangle.Height * bHeight)))
                                            {
                                                (((SharpType)addArray[SelectIndex]).plist[this.SelectIndex]) = pPoint1;
                                            }
                                        }
                                        // Cross cursor while hovering within the hit box of any
                                        // vertex.
                                        if (SeletePointInPointList(pPoint1, ((SharpType)addArray[SelectIndex]).plist) >= 0)
                                        {
                                            pictureBox1.Cursor = Cursors.Cross;
                                        }
                                        else
                                        {
                                            pictureBox1.Cursor = Cursors.Default;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// mouseup
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Finishes the press: fixes the rectangle, ellipse or trip-line segment under largely
            // the same rules as MouseMove, here applied to the press and release points, and marks
            // the press as handled. For polygons it only clears the dragged-vertex index, since
            // vertices are added on press.
            try
            {
                if (OpenTools)
                {
                    isMouseDown = false;
                    p2.X = e.X;
                    p2.Y = e.Y;
                    // Clamps only a release past the right or bottom edge, to 3 pixels inside it:
                    // in a 352-pixel-wide box, X 400 becomes 349. Negative positions are kept.
                    if (p2.X > pictureBox1.ClientRectangle.Width)
                    {
                        p2.X = pictureBox1.ClientRectangle.Width - 3;
                    }
                    if (p2.Y > pictureBox1.ClientRectangle.Height)
                    {
                        p2.Y = pictureBox1.ClientRectangle.Height - 3;
                    }
                    Point pPoint = new Point((int)(p1.X * bWidth), (int)(p1.Y * bHeight));
                    Point pPoint1 = new Point((int)(p2.X * bWidth), (int)(p2.Y * bHeight));
                    // Runs once per press: isMouseUp is set at the end of the non-polygon path and
                    // cleared by the next left press.
                    if (!isMouseUp)
                    {
                        if (addArray.Count > 0)
                        {
                            if (shape == "DrawPolygon")
                            {
                                if ((rstype == RuleShapeType.ROIPolygon) || (rstype == RuleShapeType.ForecastROIPolygon) || (rstype == RuleShapeType.ROIAPolygon) || (rstype == RuleShapeType.ROIBPolygon))
                                {
                                    isMouseDown = true;
                                }
                                // Ends any vertex drag started in MouseDown.
                                if (SelectIndex > -1)
                                {
                                    SelectIndex = -1;
                                }
                            }
                            else
                            {
                                if (shape == "DrawRectangle")
                                {
                                    // The same five rectangle kinds that MouseMove stretches.
                                    if ((rstype == RuleShapeType.ROIRectangle) || (rstype == RuleShapeType.MaxSizes) || (rstype == RuleShapeType.MinSizes) || (rstype == RuleShapeType.ROIARectangle) || (rstype == RuleShapeType.ROIBRectangle))
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            SharpType st = (SharpType)addArray[SelectIndex];
                                            // Only a rectangle still being drawn is checked here;
                                            // edits of finished ones were checked during
                                            // MouseMove.
                                            if (st.plistcount == 0)
                                            {
                                                // Same max box rules as in MouseMove, applied to the
                                                // press point pPoint and release point pPoint1. A
                                                // failure sets pPoint to pPoint1, giving a zero-size
                                                // box that is removed below.
                                                if (rstype == RuleShapeType.MaxSizes)
                                                {
                                                    int iMinMaxIndex = -1;
                                                    int iROIRecIndex = -1;
                                                    int iROIANameRecIndex = -1;
                                                    int iROIBNameRecIndex = -1;
                                                    iMinMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MinSizes, addArray);
                                                    iROIRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIRectangle, addArray);
                                                    iROIANameRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIARectangle, addArray);
                                                    iROIBNameRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBRectangle, addArray);
                                                    if (iMinMaxIndex >= 0)
                                                    {
                                                        // MinMaxRect is the min box; the intMax names hold
                                                        // its size and the intMin names the size of the new
                                                        // max box.
                                                        SharpType MinMaxRect = (SharpType)addArray[iMinMaxIndex];
                                                        int intMaxWidth = MinMaxRect.p1.X > MinMaxRect.p2.X ? MinMaxRect.p1.X - MinMaxRect.p2.X : MinMaxRect.p2.X - MinMaxRect.p1.X;
                                                        int intMaxHigth = MinMaxRect.p1.Y > MinMaxRect.p2.Y ? MinMaxRect.p1.Y - MinMaxRect.p2.Y : MinMaxRect.p2.Y - MinMaxRect.p1.Y;
                                                        int intMinWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intMinHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        if (VideoPanel_RuleType == BRILATOR_EVENT_TYPE.CROWD_DENSITY || VideoPanel_RuleType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)
                                                        {
                                                            if ((PointInRectangle(pPoint, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(pPoint1, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(pPoint.X, pPoint1.Y), MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(pPoint1.X, pPoint.Y), MinMaxRect.p1, MinMaxRect.p2)))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                            }
                                                        }
                                                        if (intMinWidth * intMinHigth <= intMaxWidth * intMaxHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                        }
                                                    }
                                                    if ((iROIRecIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType ROIRect = (SharpType)addArray[iROIRecIndex];
                                                        int intMaxWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intMaxHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        int intROIWidth = ROIRect.p1.X > ROIRect.p2.X ? ROIRect.p1.X - ROIRect.p2.X : ROIRect.p2.X - ROIRect.p1.X;
                                                        int intROIHigth = ROIRect.p1.Y > ROIRect.p2.Y ? ROIRect.p1.Y - ROIRect.p2.Y : ROIRect.p2.Y - ROIRect.p1.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIWidth * intROIHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                        }
                                                    }
                                                    if ((iROIANameRecIndex >= 0 || iROIBNameRecIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        int intMaxWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intMaxHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        SharpType ROIANameRect = new SharpType();
                                                        int intROIAWidth = 0;
                                                        int intROIAHigth =0;
                                                        if (iROIANameRecIndex >= 0 && iROIBNameRecIndex < 0)
                                                        {
                                                            ROIANameRect = (SharpType)addArray[iROIANameRecIndex];
                                                            intROIAWidth = ROIANameRect.p1.X > ROIANameRect.p2.X ? ROIANameRect.p1.X - ROIANameRect.p2.X : ROIANameRect.p2.X - ROIANameRect.p1.X;
                                                            intROIAHigth = ROIANameRect.p1.Y > ROIANameRect.p2.Y ? ROIANameRect.p1.Y - ROIANameRect.p2.Y : ROIANameRect.p2.Y - ROIANameRect.p1.Y;
                                                            if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAIsSmallerThanMaximumSize);
                                                            }
                                                        }
                                                        else if (iROIANameRecIndex < 0 && iROIBNameRecIndex >= 0)
                                                        {
                                                            ROIANameRect = (SharpType)addArray[iROIBNameRecIndex];
                                                            intROIAWidth = ROIANameRect.p1.X > ROIANameRect.p2.X ? ROIANameRect.p1.X - ROIANameRect.p2.X : ROIANameRect.p2.X - ROIANameRect.p1.X;
                                                            intROIAHigth = ROIANameRect.p1.Y > ROIANameRect.p2.Y ? ROIANameRect.p1.Y - ROIANameRect.p2.Y : ROIANameRect.p2.Y - ROIANameRect.p1.Y;
                                                            if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIBIsSmallerThanMaximumSize);
                                                            }
                                                        }
                                                        else if (iROIBNameRecIndex >= 0 && iROIANameRecIndex >= 0)
                                                        {
                                                            SharpType ROIARect = (SharpType)addArray[iROIANameRecIndex];
                                                            SharpType ROIBRect = (SharpType)addArray[iROIBNameRecIndex];
                                                            intROIAWidth = ROIARect.p1.X > ROIARect.p2.X ? ROIARect.p1.X - ROIARect.p2.X : ROIARect.p2.X - ROIARect.p1.X;
                                                            intROIAHigth = ROIARect.p1.Y > ROIARect.p2.Y ? ROIARect.p1.Y - ROIARect.p2.Y : ROIARect.p2.Y - ROIARect.p1.Y;
                                                            int intROIBWidth = ROIBRect.p1.X > ROIBRect.p2.X ? ROIBRect.p1.X - ROIBRect.p2.X : ROIBRect.p2.X - ROIBRect.p1.X;
                                                            int intROIBHigth = ROIBRect.p1.Y > ROIBRect.p2.Y ? ROIBRect.p1.Y - ROIBRect.p2.Y : ROIBRect.p2.Y - ROIBRect.p1.Y;
                                                            if (intMaxWidth * intMaxHigth >= Math.Min(intROIAWidth, intROIBWidth) * Math.Min(intROIAHigth, intROIBHigth))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (rstype == RuleShapeType.MinSizes)
                                                {
                                                    // Min box against an existing max box, as in
                                                    // MouseMove.
                                                    int iMinMaxIndex = -1;
                                                    iMinMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                    if (iMinMaxIndex >= 0)
                                                    {
                                                        SharpType MinMaxRect = (SharpType)addArray[iMinMaxIndex];
                                                        int intMaxWidth = MinMaxRect.p1.X > MinMaxRect.p2.X ? MinMaxRect.p1.X - MinMaxRect.p2.X : MinMaxRect.p2.X - MinMaxRect.p1.X;
                                                        int intMaxHigth = MinMaxRect.p1.Y > MinMaxRect.p2.Y ? MinMaxRect.p1.Y - MinMaxRect.p2.Y : MinMaxRect.p2.Y - MinMaxRect.p1.Y;
                                                        int intMinWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intMinHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        if (VideoPanel_RuleType == BRILATOR_EVENT_TYPE.CROWD_DENSITY || VideoPanel_RuleType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)
                                                        {
                                                            if ((PointInRectangle(pPoint, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(pPoint1, MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(pPoint.X, pPoint1.Y), MinMaxRect.p1, MinMaxRect.p2)) && (PointInRectangle(new Point(pPoint1.X, pPoint.Y), MinMaxRect.p1, MinMaxRect.p2)))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                            }
                                                        }
                                                        if (intMaxWidth * intMaxHigth <= intMinWidth * intMinHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                        }
                                                    }
                                                }
                                                else if (rstype == RuleShapeType.ROIRectangle)
                                                {
                                                    // ROI rectangle: larger than the max box, containing
                                                    // every trip-line point strictly, and collapsed when
                                                    // every forecast vertex lies inside it.
                                                    int iMaxIndex = -1;
                                                    int iTripLineIndex = -1;
                                                    int iROIPointIndex = -1;
                                                    iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                    iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLine, addArray);
                                                    if (iTripLineIndex < 0)
                                                    {
                                                        iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineClockwise, addArray);
                                                    }
                                                    if (iTripLineIndex < 0)
                                                    {
                                                        iTripLineIndex = SelectRuleShapeListIndex(RuleShapeType.TripLineInversehour, addArray);
                                                    }
                                                    iROIPointIndex = SelectRuleShapeListIndex(RuleShapeType.ForecastROIPolygon, addArray);
                                                    if (iMaxIndex >= 0)
                                                    {
                                                        SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                        int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                        int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                        int intROIWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intROIHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIWidth * intROIHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                                                        }
                                                    }
                                                    if ((iTripLineIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType TripLin = (SharpType)addArray[iTripLineIndex];
                                                        for (int j = 0; j < TripLin.plist.Count; j++)
                                                        {

                                                            if (!PointInRectangle((Point)TripLin.plist[j], pPoint, pPoint1))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.TripWirenotexcessintheROI);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if ((iROIPointIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType ROIFit = (SharpType)addArray[iROIPointIndex];
                                                        bool isInSide = false;
                                                        for (int j = 0; j < ROIFit.plist.Count; j++)
                                                        {

                                                            if (!PointInRectangle((Point)ROIFit.plist[j], pPoint, pPoint1))
                                                            {
                                                                isInSide = true;
                                                                break;
                                                            }
                                                        }
                                                        if (isInSide == false)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.DontForecastROIincludedintheROI);
                                                        }
                                                    }
                                                }
                                                else if (rstype == RuleShapeType.ROIARectangle)
                                                {
                                                    // ROIA rectangle being created: the MouseMove checks
                                                    // plus an edge-crossing test against ROIB.
                                                    int iMaxIndex = -1;
                                                    int iROIBRecIndex = -1;
                                                    int iROIBPolygonIndex = -1;
                                                    iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                    iROIBRecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBRectangle, addArray);
                                                    iROIBPolygonIndex = SelectRuleShapeListIndex(RuleShapeType.ROIBPolygon, addArray);
                                                    if (iMaxIndex >= 0)
                                                    {
                                                        SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                        int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                        int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                        int intROIAWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intROIAHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIAWidth * intROIAHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAIsSmallerThanMaximumSize);
                                                        }
                                                    }
                                                    if ((iROIBRecIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType ROIBRect = (SharpType)addArray[iROIBRecIndex];
                                                        if ((PointInRectangle(ROIBRect.p1, pPoint, pPoint1)) || (PointInRectangle(ROIBRect.p2, pPoint, pPoint1)) || (PointInRectangle(new Point(ROIBRect.p1.X, ROIBRect.p2.Y), pPoint, pPoint1)) || (PointInRectangle(new Point(ROIBRect.p2.X, ROIBRect.p1.Y), pPoint, pPoint1)) || (PointInRectangle(pPoint, ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(pPoint1, ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(new Point(pPoint.X, pPoint1.Y), ROIBRect.p1, ROIBRect.p2)) || (PointInRectangle(new Point(pPoint1.X, pPoint.Y), ROIBRect.p1, ROIBRect.p2)))
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                        }
                                                        // The crossing test runs only when every ROIB corner
                                                        // coordinate is positive; both rectangles go to
                                                        // GetPolygonIntersect as two-corner arrays, and 0
                                                        // means they meet.
                                                        if (ROIBRect.p1.X > 0 && ROIBRect.p1.Y > 0 && ROIBRect.p2.X > 0 && ROIBRect.p2.Y > 0)
                                                        {
                                                            Point[] Linepnts = new Point[2];
                                                            Point[] LPpnts = new Point[2];
                                                            Linepnts[0].X = pPoint.X;
                                                            Linepnts[0].Y = pPoint.Y;
                                                            Linepnts[1].X = pPoint1.X;
                                                            Linepnts[1].Y = pPoint1.Y;
                                                            LPpnts[0].X = ROIBRect.p1.X;
                                                            LPpnts[0].Y = ROIBRect.p1.Y;
                                                            LPpnts[1].X = ROIBRect.p2.X;
                                                            LPpnts[1].Y = ROIBRect.p2.Y;
                                                            if (GetPolygonIntersect(Linepnts, Linepnts.Length, LPpnts, LPpnts.Length) == 0)
                                                            { pPoint.X = pPoint1.X; pPoint.Y = pPoint1.Y; System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross); }
                                                        }
                                                        
                                                    }
                                                    else if ((iROIBPolygonIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        // Against a ROIB polygon: a closed-array crossing
                                                        // test, the new box's corners inside the polygon,
                                                        // and polygon vertices strictly inside the box.
                                                        SharpType ROIBPolygon = (SharpType)addArray[iROIBPolygonIndex];
                                                        if (ROIBPolygon.plist.Count > 0)
                                                        {
                                                            Point[] Linepnts = new Point[2];
                                                            Point[] CPpnts = new Point[ROIBPolygon.plist.Count + 1];
                                                            Linepnts[0].X = pPoint.X;
                                                            Linepnts[0].Y = pPoint.Y;
                                                            Linepnts[1].X = pPoint1.X;
                                                            Linepnts[1].Y = pPoint1.Y;
                                                            for (int i = 0; i <= ROIBPolygon.plist.Count; i++)
                                                            {
                                                                if (i == ROIBPolygon.plist.Count)
                                                                {
                                                                    CPpnts[i] = (Point)ROIBPolygon.plist[0];
                                                                }
                                                                else
                                                                {
                                                                    CPpnts[i] = (Point)ROIBPolygon.plist[i];
                                                                }
                                                            }
                                                            if (GetPolygonIntersect(Linepnts, Linepnts.Length, CPpnts, CPpnts.Length) == 0)
                                                            { pPoint.X = pPoint1.X; pPoint.Y = pPoint1.Y; System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross); }
                                                        }
                                                        if ((PointInSideArea(pPoint, ROIBPolygon.plist)) || (PointInSideArea(pPoint1, ROIBPolygon.plist)) || (PointInSideArea(new Point(pPoint.X, pPoint1.Y), ROIBPolygon.plist)) || (PointInSideArea(new Point(pPoint1.X, pPoint.Y), ROIBPolygon.plist)))
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                        }
                                                        for (int j = 0; j < ROIBPolygon.plist.Count; j++)
                                                        {
                                                            if (PointInRectangle((Point)ROIBPolygon.plist[j], pPoint, pPoint1))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (rstype == RuleShapeType.ROIBRectangle)
                                                {
                                                    // ROIB rectangle mirrors the ROIA rules with the two
                                                    // regions swapped.
                                                    int iMaxIndex = -1;
                                                    int iROIARecIndex = -1;
                                                    int iROIAPolygonIndex=-1;
                                                    iMaxIndex = SelectRuleShapeListIndex(RuleShapeType.MaxSizes, addArray);
                                                    iROIARecIndex = SelectRuleShapeListIndex(RuleShapeType.ROIARectangle, addArray);
                                                    iROIAPolygonIndex = SelectRuleShapeListIndex(RuleShapeType.ROIAPolygon, addArray);
                                                    if (iMaxIndex >= 0)
                                                    {
                                                        SharpType MaxRect = (SharpType)addArray[iMaxIndex];
                                                        int intMaxWidth = MaxRect.p1.X > MaxRect.p2.X ? MaxRect.p1.X - MaxRect.p2.X : MaxRect.p2.X - MaxRect.p1.X;
                                                        int intMaxHigth = MaxRect.p1.Y > MaxRect.p2.Y ? MaxRect.p1.Y - MaxRect.p2.Y : MaxRect.p2.Y - MaxRect.p1.Y;
                                                        int intROIBWidth = pPoint.X > pPoint1.X ? pPoint.X - pPoint1.X : pPoint1.X - pPoint.X;
                                                        int intROIBHigth = pPoint.Y > pPoint1.Y ? pPoint.Y - pPoint1.Y : pPoint1.Y - pPoint.Y;
                                                        if (intMaxWidth * intMaxHigth >= intROIBWidth * intROIBHigth)
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIBIsSmallerThanMaximumSize);
                                                        }
                                                    }
                                                    if ((iROIARecIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType ROIARect = (SharpType)addArray[iROIARecIndex];
                                                        if ((PointInRectangle(ROIARect.p1, pPoint, pPoint1)) || (PointInRectangle(ROIARect.p2, pPoint, pPoint1)) || (PointInRectangle(new Point(ROIARect.p1.X, ROIARect.p2.Y), pPoint, pPoint1)) || (PointInRectangle(new Point(ROIARect.p2.X, ROIARect.p1.Y), pPoint, pPoint1)) || (PointInRectangle(pPoint, ROIARect.p1, ROIARect.p2)) || (PointInRectangle(pPoint1, ROIARect.p1, ROIARect.p2)) || (PointInRectangle(new Point(pPoint.X, pPoint1.Y), ROIARect.p1, ROIARect.p2)) || (PointInRectangle(new Point(pPoint1.X, pPoint.Y), ROIARect.p1, ROIARect.p2)))
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                        }
                                                        if (ROIARect.p1.X > 0 && ROIARect.p1.Y > 0 && ROIARect.p2.X > 0 && ROIARect.p2.Y > 0)
                                                        {
                                                            Point[] Linepnts = new Point[2];
                                                            Point[] LPpnts = new Point[2];
                                                            Linepnts[0].X = pPoint.X;
                                                            Linepnts[0].Y = pPoint.Y;
                                                            Linepnts[1].X = pPoint1.X;
                                                            Linepnts[1].Y = pPoint1.Y;
                                                            LPpnts[0].X = ROIARect.p1.X;
                                                            LPpnts[0].Y = ROIARect.p1.Y;
                                                            LPpnts[1].X = ROIARect.p2.X;
                                                            LPpnts[1].Y = ROIARect.p2.Y;
                                                            if (GetPolygonIntersect(Linepnts, Linepnts.Length, LPpnts, LPpnts.Length) == 0)
                                                            { pPoint.X = pPoint1.X; pPoint.Y = pPoint1.Y; System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross); }
                                                        }
                                                    }
                                                    else if ((iROIAPolygonIndex >= 0) && (pPoint.X != pPoint1.X) && (pPoint.Y != pPoint1.Y))
                                                    {
                                                        SharpType ROIAPolygon = (SharpType)addArray[iROIAPolygonIndex];
                                                        if (ROIAPolygon.plist.Count > 0)
                                                        {
                                                            Point[] Linepnts = new Point[2];
                                                            Point[] CPpnts = new Point[ROIAPolygon.plist.Count + 1];
                                                            Linepnts[0].X = pPoint.X;
                                                            Linepnts[0].Y = pPoint.Y;
                                                            Linepnts[1].X = pPoint1.X;
                                                            Linepnts[1].Y = pPoint1.Y;
                                                            for (int i = 0; i <= ROIAPolygon.plist.Count; i++)
                                                            {
                                                                if (i == ROIAPolygon.plist.Count)
                                                                {
                                                                    CPpnts[i] = (Point)ROIAPolygon.plist[0];
                                                                }
                                                                else
                                                                {
                                                                    CPpnts[i] = (Point)ROIAPolygon.plist[i];
                                                                }
                                                            }
                                                            if (GetPolygonIntersect(Linepnts, Linepnts.Length, CPpnts, CPpnts.Length) == 0)
                                                            { pPoint.X = pPoint1.X; pPoint.Y = pPoint1.Y; System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross); }
                                                        }
                                                        if ((PointInSideArea(pPoint, ROIAPolygon.plist)) || (PointInSideArea(pPoint1, ROIAPolygon.plist)) || (PointInSideArea(new Point(pPoint.X, pPoint1.Y), ROIAPolygon.plist)) || (PointInSideArea(new Point(pPoint1.X, pPoint.Y), ROIAPolygon.plist)))
                                                        {
                                                            pPoint.X = pPoint1.X;
                                                            pPoint.Y = pPoint1.Y;
                                                            System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                        }
                                                        for (int j = 0; j < ROIAPolygon.plist.Count; j++)
                                                        {
                                                            if (PointInRectangle((Point)ROIAPolygon.plist[j], pPoint, pPoint1))
                                                            {
                                                                pPoint.X = pPoint1.X;
                                                                pPoint.Y = pPoint1.Y;
                                                                System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIAAndROIBCanNotCross);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // A zero width or height removes the new rectangle,
                                                // which covers both a failed rule and a plain click
                                                // without a drag.
                                                if ((pPoint.X == pPoint1.X || pPoint.Y == pPoint1.Y))
                                                {
                                                    addArray.RemoveAt(SelectIndex);
                                                }
                                                else
                                                {
                                                    // plistcount 2 marks the rectangle finished, so
                                                    // later presses grab its edges instead of drawing it
                                                    // anew.
                                                    st.SetSharpType(pPoint, pPoint1);
                                                    st.plistcount = 2;
                                                    addArray[SelectIndex] = st;
                                                }
                                            }
                                        }
                                    }
                                    // The grabbed edge is released whether or not the box was new.
                                    if(P1orP2!="")
                                    {
                                        P1orP2 = "";
                                    }
                                }
                                if (shape == "DrawEllipse")
                                {
                                    if (rstype == RuleShapeType.NoType)
                                    {
                                        int iEllipseIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (iEllipseIndex >= 0)
                                        {
                                            SharpType st = (SharpType)addArray[iEllipseIndex];
                                            // Fixes the ellipse at the release point and marks it
                                            // finished.
                                            if (st.plistcount == 0)
                                            {
                                                st.SetSharpType(pPoint, pPoint1);
                                                st.plistcount = 2;
                                                addArray[iEllipseIndex] = st;
                                            }
                                        }
                                    }
                                }
                                if (shape == "DrawLine")
                                {
                                    if ((rstype == RuleShapeType.TripLine) || (rstype == RuleShapeType.TripLineClockwise) || (rstype == RuleShapeType.TripLineInversehour))
                                    {
                                        int SelectIndex = SelectRuleShapeListIndex(rstype, addArray);
                                        if (SelectIndex >= 0)
                                        {
                                            SharpType st = (SharpType)addArray[SelectIndex];
                                            if (st.plistcount <= 16)
                                            {
                                                bool isRemoved = false;
                                                if (st.plist.Count > 0)
                                                {
                                                    // A release at the start of the newest pair, a click
                                                    // without dragging, drops that pair. Example: plist
                                                    // [A, B, C, C'] released at C loses C and C'.
                                                    if (pPoint1.X == ((Point)st.plist[st.plist.Count - 2]).X && pPoint1.Y == ((Point)st.plist[st.plist.Count - 2]).Y)
                                                    {
                                                        st.plist.RemoveAt(st.plist.Count - 1);
                                                        st.plist.RemoveAt(st.plist.Count - 1);
                                                        st.plistcount = st.plist.Count;
                                                        addArray[SelectIndex] = st;
                                                        isRemoved = true;
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the end of the newest pair is fixed at
                                                        // the release point.
                                                        st.plist[st.plist.Count - 1] = pPoint1;
                                                        st.plistcount = st.plist.Count;
                                                        addArray[SelectIndex] = st;
                                                    }
                                                }
                                                int index = SelectRuleShapeListIndex(RuleShapeType.ROIPolygon, addArray);
                                                int rectangleIndex = SelectRuleShapeListIndex(RuleShapeType.ROIRectangle, addArray);
                                                // The newest segment must have both ends inside an
                                                // existing ROI polygon or ROI rectangle, or the pair
                                                // is dropped. Example: ROI rectangle (10, 10)–(200,
                                                // 200) and a segment from (50, 50) to (250, 60) lose
                                                // that pair.
                                                if (index >= 0 && !isRemoved)
                                                {
                                                    SharpType ROI = (SharpType)addArray[index];
                                                    if (st.plist.Count > 0)
                                                    {
                                                        // Index Count-2 is the start of the newest pair.
                                                        // When the pair was already removed just above, this
                                                        // check is skipped.
                                                        if (PointInSideArea(pPoint1, ROI.plist) && PointInSideArea((Point)st.plist[st.plist.Count - 2], ROI.plist))
                                                        {
                                                            st.plist[st.plist.Count - 1] = pPoint1;
                                                            st.plistcount = st.plist.Count;
                                                            addArray[SelectIndex] = st;
                                                        }
                                                        else
                                                        {
                                                            st.plist.RemoveAt(st.plist.Count - 1);
                                                            st.plist.RemoveAt(st.plist.Count - 1);
                                                            st.plistcount = st.plist.Count;
                                                            addArray[SelectIndex] = st;
                                                        }
                                                    }
                                                }
                                                if (rectangleIndex >= 0 && !isRemoved)
                                                {
                                                    SharpType ROIRect = (SharpType)addArray[rectangleIndex];
                                                    if (st.plist.Count > 0)
                                                    {
                                                        // The rectangle test is strict, so an end lying on
                                                        // the ROI edge also drops the pair.
                                                        if (PointInRectangle(pPoint1, ROIRect.p1, ROIRect.p2) && PointInRectangle((Point)st.plist[st.plist.Count - 2], ROIRect.p1, ROIRect.p2))
                                                        {
                                                            st.plist[st.plist.Count - 1] = pPoint1;
                                                            st.plistcount = st.plist.Count;
                                                            addArray[SelectIndex] = st;
                                                        }
                                                        else
                                                        {
                                                            st.plist.RemoveAt(st.plist.Count - 1);
                                                            st.plist.RemoveAt(st.plist.Count - 1);
                                                            st.plistcount = st.plist.Count;
                                                            addArray[SelectIndex] = st;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Resets the press and move points, so pPoint in MouseMove reads
                                // (0, 0) until the next press.
                                p1 = Point.Empty;
                                p2 = Point.Empty;
                                // Marks the press as handled, which lets the next left press
                                // append a trip-line pair.
                                isMouseUp = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 查找相同的规则类型
        /// </summary>
        /// <param name="sharptypename">类型</param>
        /// <param name="al">数组</param>
        /// <returns></returns>
        private int SelectRuleShapeListIndex(RuleShapeType sharptypename, ArrayList al)
        {
             // Returns the first index whose kind matches, or -1 for a null or empty list or no
             // match; any trip-line kind matches all three. Example: entries [ROIRectangle,
             // TripLineInversehour] asked for TripLine give 1.
             if (al != null && al.Count > 0)
            {
                for (int i = 0; i < al.Count; i++)
                {                           
                    if (sharptypename == RuleShapeType.TripLine || sharptypename == RuleShapeType.TripLineClockwise || sharptypename == RuleShapeType.TripLineInversehour)
                    {
                        if (((SharpType)al[i]).rstype == RuleShapeType.TripLine || ((SharpType)al[i]).rstype == RuleShapeType.TripLineClockwise || ((SharpType)al[i]).rstype == RuleShapeType.TripLineInversehour)
                        {
                            return i;
                        }
                    }
                    else
                    {
                        if (((SharpType)al[i]).rstype == sharptypename)
                        {
                            return i;
                        }
                    }
                    
                }
            }
            return -1;
        }

        private int SeletePointInPointList(Point pt, ArrayList al)
        {
            // Returns the first vertex whose open box of half-width pointRadius contains the
            // point, or -1. With radius 5 and a vertex at (100, 100), X and Y from 96 to 104 hit.
            // Where boxes overlap, the lower index wins.
            if (al.Count > 0)
            {
                for (int i = 0; i < al.Count; i++)
                {
                    if ((((Point)al[i]).X - pointRadius) < pt.X && pt.X < ((Point)al[i]).X + pointRadius && (((Point)al[i]).Y - pointRadius) < pt.Y && pt.Y < ((Point)al[i]).Y + pointRadius)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        #region TRIPLINE
        /// <summary>
        /// 删除绊线
        /// </summary>
        public void DeleteTripLineRule()
        {
            // Walks backwards so RemoveAt does not shift entries still to be visited; removes
            // every trip line of any direction.
            if (addArray.Count > 0)
            {
                for (int SelectIndex = addArray.Count - 1; SelectIndex >= 0; SelectIndex--)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.TripLine || ((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.TripLineClockwise || ((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.TripLineInversehour)
                    {
                        addArray.RemoveAt(SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 更新绊线规则
        /// </summary>
        public void UpdateTripLine(RuleShapeType triptype)
        {
             // Switches every trip line to the given direction kind and keeps its points; the
             // struct copy is stored back because rstype is a value field.
             if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.TripLine || ((SharpType)addArray[i]).rstype == RuleShapeType.TripLineClockwise || ((SharpType)addArray[i]).rstype == RuleShapeType.TripLineInversehour)
                    {
                        SharpType st = new SharpType();            
                        st = (SharpType)addArray[i];
                        st.rstype = triptype;
                        addArray[i] = st;
                    }
                }
            }
        }

        /// <summary>
        /// undo绊线规则
        /// </summary>
        public bool UndoTripLineRule()
        {
             // Removes the newest pair from each trip line and returns true, also when no trip
             // line exists. A trip line with fewer than 3 points is removed whole and false is
             // returned. Example: 4 points become 2; 2 points remove the line.
             if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.TripLine || ((SharpType)addArray[i]).rstype == RuleShapeType.TripLineClockwise || ((SharpType)addArray[i]).rstype == RuleShapeType.TripLineInversehour)
                    {
                        if (((SharpType)addArray[i]).plist.Count < 3)
                        {
                            addArray.RemoveAt(i);
                            return false;
                        }
                        else
                        {
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region FORECASTROI
        /// <summary>
        /// 删除检测区
        /// </summary>
        public void DeleteForecastROIRule()
        {
            // Drops the open vertex list and removes forecast polygon entries, clearing isPolygon
            // so the next press starts a new polygon.
            int SelectIndex = 0;
            parraylist.Clear();
            if (addArray.Count > 0)
            {
                for (SelectIndex = 0; SelectIndex < addArray.Count; SelectIndex++)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ForecastROIPolygon)
                    {
                        isPolygon = false;
                        addArray.RemoveAt(SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// undo检测区
        /// </summary>
        public bool UndoForecastROIRule()
        {
             // Removes the newest vertex of the forecast polygon and of the open vertex list and
             // returns true. With fewer than 4 points the polygon is removed whole and false
             // returned; false also when no forecast polygon exists. Example: 5 points become 4; 3
             // points remove it.
             if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.ForecastROIPolygon)
                    {
                        if (((SharpType)addArray[i]).plist.Count < 4)
                        {
                            isPolygon = false;
                            addArray.RemoveAt(i);
                            return false;
                        }
                        else
                        {
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            if (parraylist.Count > 0)
                            {
                                parraylist.RemoveAt(parraylist.Count - 1);
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
             return false;
        }
        #endregion
        #region MAXMIN
        /// <summary>
        /// 删除最大最小尺寸
        /// </summary>
        public bool DeleteMaxMinRule()
        {
            // Scans from the end, removes the first min or max box met, and returns whether
            // another min or max box remains, so a caller can repeat until false. Returns false
            // when none was found.
            int SelectIndex = 0;
            if (addArray.Count > 0)
            {
                for (SelectIndex = addArray.Count-1; SelectIndex >= 0; SelectIndex--)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.MinSizes)
                    {
                        addArray.RemoveAt(SelectIndex);
                        return SelectMaxMinRule(addArray);
                    }
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.MaxSizes)
                    {
                        addArray.RemoveAt(SelectIndex);
                        return SelectMaxMinRule(addArray);
                    }
                    if (SelectIndex == 0)
                    {
                        return false;
                    }
                }
                return false;
            }
            return false;
        }

        private bool SelectMaxMinRule(System.Collections.ArrayList addArray)
        {
            // True when any min or max box is present; the parameter hides the field of the same
            // name.
            for (int i = 0; i < addArray.Count; i++)
            {
                if (((SharpType)addArray[i]).rstype == RuleShapeType.MinSizes)
                {
                    return true;
                }            
                if(((SharpType)addArray[i]).rstype == RuleShapeType.MaxSizes)
                {
                    return true;
                }                
            }
            return false;
        }
        #endregion
        #region ROIA
        /// <summary>
        /// 删除ROIA
        /// </summary>
        public void DeleteROIARule()
        {
            // Drops the open vertex list and removes ROIA entries of either form; isPolygon is
            // reset only when the polygon form is removed.
            int SelectIndex = 0;
            parraylist.Clear();
            if (addArray.Count > 0)
            {
                for (SelectIndex = 0; SelectIndex < addArray.Count; SelectIndex++)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIARectangle)
                    {
                        addArray.RemoveAt(SelectIndex);
                    }
                    else if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIAPolygon)
                    {
                        isPolygon = false;
                        addArray.RemoveAt(SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// undoROIA
        /// </summary>
        public bool UndoROIARule()
        {
             // A ROIA rectangle is removed whole and false returned. A ROIA polygon loses its
             // newest vertex and returns true, or with fewer than 4 points is removed and returns
             // false. Only the first ROIA entry is considered.
             if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIARectangle)
                    {
                        addArray.RemoveAt(i);
                        return false;
                    }
                    else if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIAPolygon)
                    {
                        if (((SharpType)addArray[i]).plist.Count < 4)
                        {
                            isPolygon = false;
                            addArray.RemoveAt(i);
                            return false;
                        }
                        else
                        {
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            if (parraylist.Count > 0)
                            {
                                parraylist.RemoveAt(parraylist.Count - 1);
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
             return false;
        }
        #endregion
        #region ROIB
        /// <summary>
        /// 删除ROIB
        /// </summary>
        public void DeleteROIBRule()
        {
            // Same as DeleteROIARule, for ROIB entries.
            int SelectIndex = 0;
            parraylist.Clear();
            if (addArray.Count > 0)
            {
                for (SelectIndex = 0; SelectIndex < addArray.Count; SelectIndex++)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIBRectangle)
                    {
                        addArray.RemoveAt(SelectIndex);
                    }
                    else if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIBPolygon)
                    {
                        isPolygon = false;
                        addArray.RemoveAt(SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// undoROIB
        /// </summary>
        public bool UndoROIBRule()
        {
            // Same as UndoROIARule, for the first ROIB entry.
            if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIBRectangle)
                    {
                        addArray.RemoveAt(i);
                        return false;
                    }
                    else if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIBPolygon)
                    {
                        if (((SharpType)addArray[i]).plist.Count < 4)
                        {
                            isPolygon = false;
                            addArray.RemoveAt(i);
                            return false;
                        }
                        else
                        {
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            if (parraylist.Count > 0)
                            {
                                parraylist.RemoveAt(parraylist.Count - 1);
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
        #endregion
        #region ROI
        /// <summary>
        /// 删除ROI
        /// </summary>
        public void DeleteROIRule()
        {
            // Same as DeleteROIARule, for the ROI rectangle and ROI polygon.
            int SelectIndex = 0;
            parraylist.Clear();
            if (addArray.Count > 0)
            {
                for (SelectIndex = 0; SelectIndex < addArray.Count; SelectIndex++)
                {
                    if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIRectangle)
                    {
                        addArray.RemoveAt(SelectIndex);
                    }
                    else if (((SharpType)addArray[SelectIndex]).rstype == RuleShapeType.ROIPolygon)
                    {
                        isPolygon = false;
                        addArray.RemoveAt(SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// undoROI
        /// </summary>
        public bool UndoROIRule()
        {
            // Same as UndoROIARule, for the first ROI rectangle or ROI polygon.
            if (addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIRectangle)
                    {
                        addArray.RemoveAt(i);
                        return false;
                    }
                    else if (((SharpType)addArray[i]).rstype == RuleShapeType.ROIPolygon)
                    {
                        if (((SharpType)addArray[i]).plist.Count < 4)
                        {
                            isPolygon = false;
                            addArray.RemoveAt(i);
                            return false;
                        }
                        else
                        {
                            ((SharpType)addArray[i]).plist.RemoveAt(((SharpType)addArray[i]).plist.Count - 1);
                            if (parraylist.Count > 0)
                            {
                                parraylist.RemoveAt(parraylist.Count - 1);
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }
        #endregion


        #region ALL
        /// <summary>
        /// 删除全部规则
        /// </summary>
        public void DeleteAllRule()
        {
            // Removes every shape and resets the open-polygon state, so the next press starts from
            // scratch.
            if(addArray.Count >= 0)
            {
                addArray.Clear();
                parraylist.Clear();
                isPolygon = false;
                isPolygonPoint = false;
            }
        }
        #endregion
        /// <summary>
        /// True when all four points have non-negative coordinates and the diagonals 0–2 and 1–3
        /// have equal X spans and equal Y spans. The corner order GetVideoRule writes, p1, (p1.x,
        /// p2.y), p2, (p2.x, p1.y), passes for any non-negative corners, so saved rectangles load
        /// back as rectangles. Example: (10,20), (10,80), (50,80), (50,20) give spans 40 and 40, 60
        /// and 60.
        /// </summary>
        private bool IsNoRectangle(BRILATOR_TPOINT[] Brilator_tpoint)
        {
            if (Brilator_tpoint[0].x >= 0 && Brilator_tpoint[0].y >= 0 && Brilator_tpoint[1].x >= 0 && Brilator_tpoint[1].y >= 0 && Brilator_tpoint[2].x >= 0 && Brilator_tpoint[2].y >= 0 && Brilator_tpoint[3].x >= 0 && Brilator_tpoint[3].y >= 0 && Math.Abs(Brilator_tpoint[0].x - Brilator_tpoint[2].x) == Math.Abs(Brilator_tpoint[1].x - Brilator_tpoint[3].x) && Math.Abs(Brilator_tpoint[0].y - Brilator_tpoint[2].y) == Math.Abs(Brilator_tpoint[1].y - Brilator_tpoint[3].y))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置规则
        /// </summary>
        /// <param name="BrilatorRule"></param>
        public void SetVideoRule(BRILATOR_RULE BrilatorRule)
        {
            // Replaces all shapes with those described by the rule and records its event type.
            // Rectangles come from four-point lists that IsNoRectangle accepts, keeping points 0
            // and 2 as corners; other lists with more than two points become polygons. Loaded
            // shapes count as finished: rectangles get plistcount 2, polygons and trip lines their
            // point count.
            if(addArray.Count>=0)
            {
                addArray.Clear();
            }
            VideoPanel_RuleType = BrilatorRule.EventType;
            // ROIA: four rectangle-shaped points give a rectangle, other lists with more than two
            // points a polygon, and fewer points leave ROIA out.
            if (BrilatorRule.nDirectROIA == 4 && IsNoRectangle(BrilatorRule.pDirectROIA))
            {
                Point p1 = new Point();
                Point p2 = new Point();
                p1.X = BrilatorRule.pDirectROIA[0].x;
                p1.Y = BrilatorRule.pDirectROIA[0].y;
                p2.X = BrilatorRule.pDirectROIA[2].x;
                p2.Y = BrilatorRule.pDirectROIA[2].y;
                // Points 0 and 2 are opposite corners in the order GetVideoRule writes.
                addArray.Add(new SharpType("DrawRectangle", RuleShapeType.ROIARectangle, p1, p2, color, Color.Empty, Brushes.Red, parraylist, 2));
            }
            else if (BrilatorRule.nDirectROIA > 2)
            {
                System.Collections.ArrayList pointArray = new ArrayList();
                for (int i = 0; i < BrilatorRule.nDirectROIA; i++)
                {
                    Point p = new Point();
                    p.X = BrilatorRule.pDirectROIA[i].x;
                    p.Y = BrilatorRule.pDirectROIA[i].y;
                    pointArray.Add(p);
                }
                addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIAPolygon, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
            }
            if (BrilatorRule.nDirectROIB == 4 && IsNoRectangle(BrilatorRule.pDirectROIB))
            {
                Point p1 = new Point();
                Point p2 = new Point();
                p1.X = BrilatorRule.pDirectROIB[0].x;
                p1.Y = BrilatorRule.pDirectROIB[0].y;
                p2.X = BrilatorRule.pDirectROIB[2].x;
                p2.Y = BrilatorRule.pDirectROIB[2].y;
                addArray.Add(new SharpType("DrawRectangle", RuleShapeType.ROIBRectangle, p1, p2, color, Color.Empty, Brushes.Red, parraylist, 2));
            }
            else if (BrilatorRule.nDirectROIB > 2)
            {
                System.Collections.ArrayList pointArray = new ArrayList();
                for (int i = 0; i < BrilatorRule.nDirectROIB; i++)
                {
                    Point p = new Point();
                    p.X = BrilatorRule.pDirectROIB[i].x;
                    p.Y = BrilatorRule.pDirectROIB[i].y;
                    pointArray.Add(p);
                }
                addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIBPolygon, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
            }
            // Size boxes need all four sizes positive, and both are then created together.
            if (BrilatorRule.MaxObjectSize.height > 0 && BrilatorRule.MaxObjectSize.width > 0 && BrilatorRule.MinObjectSize.height > 0 && BrilatorRule.MinObjectSize.width > 0)
            {
                Point p1 = new Point();
                Point p2 = new Point();
                Point pMin1 = new Point();
                Point pMin2 = new Point();
                // People counting and crowd density keep real positions from PedMaxRect and
                // PedMinRect, points 0 and 2. Other event types place both boxes at the origin
                // with their size only, and DrawOnGraphics centres them on the next frame.
                if (BrilatorRule.EventType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT || BrilatorRule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY)
                {
                    p1.X = BrilatorRule.PedMaxRect[0].x;
                    p1.Y = BrilatorRule.PedMaxRect[0].y;
                    pMin1.X = BrilatorRule.PedMinRect[0].x;
                    pMin1.Y = BrilatorRule.PedMinRect[0].y;
                    p2.X = BrilatorRule.PedMaxRect[2].x;
                    p2.Y = BrilatorRule.PedMaxRect[2].y;
                    pMin2.X = BrilatorRule.PedMinRect[2].x;
                    pMin2.Y = BrilatorRule.PedMinRect[2].y;
                }
                else
                {
                    p1.X = 0;
                    p1.Y = 0;
                    pMin1.X = 0;
                    pMin1.Y = 0;
                    p2.X = BrilatorRule.MaxObjectSize.width;
                    p2.Y = BrilatorRule.MaxObjectSize.height;
                    pMin2.X = BrilatorRule.MinObjectSize.width;
                    pMin2.Y = BrilatorRule.MinObjectSize.height;
                }
                addArray.Add(new SharpType("DrawRectangle", RuleShapeType.MaxSizes, p1, p2, color, Color.Empty, Brushes.Red, parraylist, 2));
                addArray.Add(new SharpType("DrawRectangle", RuleShapeType.MinSizes, pMin1, pMin2, color, Color.Empty, Brushes.Red, parraylist, 2));
            }
            if (BrilatorRule.nPolyPointNum == 4 && IsNoRectangle(BrilatorRule.pPolygonInfo))
            {
                Point p1 = new Point();
                Point p2 = new Point();
                p1.X = BrilatorRule.pPolygonInfo[0].x;
                p1.Y = BrilatorRule.pPolygonInfo[0].y;
                p2.X = BrilatorRule.pPolygonInfo[2].x;
                p2.Y = BrilatorRule.pPolygonInfo[2].y;
                addArray.Add(new SharpType("DrawRectangle", RuleShapeType.ROIRectangle, p1, p2, color, Color.Empty, Brushes.Red, parraylist, 2));
            }
            else if (BrilatorRule.nPolyPointNum > 2)
            {
                System.Collections.ArrayList pointArray = new ArrayList();
                for (int i = 0; i < BrilatorRule.nPolyPointNum; i++)
                {
                    Point p = new Point();
                    p.X = BrilatorRule.pPolygonInfo[i].x;
                    p.Y = BrilatorRule.pPolygonInfo[i].y;
                    pointArray.Add(p);
                }
                addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ROIPolygon, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
            }
            // Trip wires need an even count of at least 2, since points pair into segments; an odd
            // count loads no trip line.
            if (BrilatorRule.nTripwireNum % 2 == 0 && BrilatorRule.nTripwireNum > 1)
            {
                System.Collections.ArrayList pointArray = new ArrayList();
                for (int i = 0; i < BrilatorRule.nTripwireNum; i++)
                {
                    Point p = new Point();
                    p.X = BrilatorRule.pTripwireInfo[i].x;
                    p.Y = BrilatorRule.pTripwireInfo[i].y;
                    pointArray.Add(p);
                }
                // BOTHWISE maps to the arrowless kind, CLOCKWISE and INVERSEHOUR to their arrow
                // kinds, and any other value to the clockwise kind.
                if (BrilatorRule.TripLineType == BRILATOR_TRIPWIRE.BOTHWISE)
                {
                    addArray.Add(new SharpType("DrawLine", RuleShapeType.TripLine, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
                }
                else if (BrilatorRule.TripLineType == BRILATOR_TRIPWIRE.CLOCKWISE)
                {
                    addArray.Add(new SharpType("DrawLine", RuleShapeType.TripLineClockwise, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
                }
                else if (BrilatorRule.TripLineType == BRILATOR_TRIPWIRE.INVERSEHOUR)
                {
                    addArray.Add(new SharpType("DrawLine", RuleShapeType.TripLineInversehour, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
                }
                else
                {
                    addArray.Add(new SharpType("DrawLine", RuleShapeType.TripLineClockwise, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
                }
            }
            // A forecast polygon needs more than two points.
            if (BrilatorRule.nEarlyWarningPointNum > 2)
            {
                System.Collections.ArrayList pointArray = new ArrayList();
                for (int i = 0; i < BrilatorRule.nEarlyWarningPointNum; i++)
                {
                    Point p = new Point();
                    p.X = BrilatorRule.pEarlyWarningInfo[i].x;
                    p.Y = BrilatorRule.pEarlyWarningInfo[i].y;
                    pointArray.Add(p);
                }
                addArray.Add(new SharpType("DrawPolygon", RuleShapeType.ForecastROIPolygon, p1, p1, color, Color.Empty, Brushes.Red, pointArray, pointArray.Count));
            }
        }
        /// <summary>
        /// 获取多边形区域交集
        /// </summary>
        /// <param name="pInAPolygon">多边形A</param>
        /// <param name="nInAPolygonNum">多边形A点集</param>
        /// <param name="pInBPolygon">多边形B</param>
        /// <param name="nInBPolygonNum">多边形B点集</param>
        /// <returns>0为交集，1无交集</returns>
        private int GetPolygonIntersect(Point[] pInAPolygon, int nInAPolygonNum, Point[] pInBPolygon, int nInBPolygonNum)
        {
            // Two-point inputs are expanded into closed five-point rectangles from opposite
            // corners; other inputs must already be closed and have more than three points.
            // Example: (10, 20), (50, 80) becomes (10,20), (10,80), (50,80), (50,20), (10,20).
            // Null input, fewer than two points, or a count of three on either side returns 1.
            int nAPointNum = 0;
            int nBPointNum = 0;
            // Five slots: four corners plus the first repeated to close the outline.
            Point[] Apoints = new Point[5];
            Point[] Bpoints = new Point[5];
            int nReturn = 0;


            if (pInAPolygon == null || pInBPolygon == null || nInAPolygonNum <= 1 || nInBPolygonNum <= 1)
            {
                return 1;
            }

            if (nInAPolygonNum == 2)//判断是否是矩形
            {
                Apoints[0].X = pInAPolygon[0].X;
                Apoints[0].Y = pInAPolygon[0].Y;
                Apoints[1].X = pInAPolygon[0].X;
                Apoints[1].Y = pInAPolygon[1].Y;
                Apoints[2].X = pInAPolygon[1].X;
                Apoints[2].Y = pInAPolygon[1].Y;
                Apoints[3].X = pInAPolygon[1].X;
                Apoints[3].Y = pInAPolygon[0].Y;
                Apoints[4].X = pInAPolygon[0].X;
                Apoints[4].Y = pInAPolygon[0].Y;

                nAPointNum = 5;

            }
            else
            {
                nAPointNum = nInAPolygonNum + 1;
            }

            if (nInBPolygonNum == 2)//判断是否是矩形
            {
                Bpoints[0].X = pInBPolygon[0].X;
                Bpoints[0].Y = pInBPolygon[0].Y;
                Bpoints[1].X = pInBPolygon[0].X;
                Bpoints[1].Y = pInBPolygon[1].Y;
                Bpoints[2].X = pInBPolygon[1].X;
                Bpoints[2].Y = pInBPolygon[1].Y;
                Bpoints[3].X = pInBPolygon[1].X;
                Bpoints[3].Y = pInBPolygon[0].Y;
                Bpoints[4].X = pInBPolygon[0].X;
                Bpoints[4].Y = pInBPolygon[0].Y;

                nBPointNum = 5;

            }

            if (nInAPolygonNum == 2 && nInBPolygonNum == 2)//两者都是矩形
            {
                nReturn = PolygonIntersect(Apoints, nAPointNum, Bpoints, nBPointNum);
                return nReturn; //矩形判断
            }
            else if (nInAPolygonNum == 2 && nInBPolygonNum > 3)
            {
                nReturn = PolygonIntersect(Apoints, nAPointNum, pInBPolygon, nInBPolygonNum);
                return nReturn; //一个矩形，一个多边形判断 
            }
            else if (nInAPolygonNum > 3 && nInBPolygonNum == 2)
            {
                nReturn = PolygonIntersect(pInAPolygon, nInAPolygonNum, Bpoints, nBPointNum);
                return nReturn; //一个多边形，一个矩形判断	
            }
            else if (nInAPolygonNum > 3 && nInBPolygonNum > 3)
            {
                nReturn = PolygonIntersect(pInAPolygon, nInAPolygonNum, pInBPolygon, nInBPolygonNum);
                return nReturn; //两个多边形判断	
            }

            return 1;
        }

        /// <summary>
        /// True only for a proper crossing: the segments intersect and no endpoint of either lies
        /// on the other, so shared vertices and touching ends are not reported.
        /// </summary>
        private bool intersect_A(LINESEG u, LINESEG v)
        {
            return intersect(u, v) && (!online(u, v.s) && !online(u, v.e) && !online(v, u.e) && !online(v, u.s));
        }


        /// <summary>
        /// True when p is collinear with the segment and within its bounding box, endpoints
        /// included.
        /// </summary>
        private bool online(LINESEG l, Point p)
        {
            return multiply(l.e, p, l.s) == 0 && ((p.X - l.s.X) * (p.X - l.e.X) <= 0 && (p.Y - l.s.Y) * (p.Y - l.e.Y) <= 0);
        }

        /// <summary>
        /// Cross product of (sp - op) and (ep - op), computed in int and widened to double.
        /// </summary>
        private double multiply(Point sp, Point ep, Point op)
        {
            return (sp.X - op.X) * (ep.Y - op.Y) - (ep.X - op.X) * (sp.Y - op.Y);
        }

        /// <summary>
        /// Returns 0 when any edge of A properly crosses any edge of B, or when any vertex of one
        /// lies inside the other by the winding test, and 1 otherwise. Both arrays must be closed,
        /// with the last point equal to the first.
        /// </summary>
        private int PolygonIntersect(Point[] APolygon, int nInAPolygonNum, Point[] BPolygon, int nInBPolygonNum)
        {
            LINESEG AL = new LINESEG();
            LINESEG BL = new LINESEG();
            bool bReturnLine, bReturnPoint, bReturnPoint2;
            bReturnLine = bReturnPoint = bReturnPoint2 = false;
            AL.e = AL.s = new Point();
            BL.e = BL.s = new Point();
            int i, j;


            //先判断两个封闭的多边形的边是否有交点		
            for (i = 0; i < nInAPolygonNum - 1; i++)
            {
                // Edges come from consecutive points, so the repeated closing point supplies the
                // last edge.
                AL.e = APolygon[i];
                AL.s = APolygon[i + 1];

                for (j = 0; j < nInBPolygonNum - 1; j++)
                {
                    BL.e = BPolygon[j];
                    BL.s = BPolygon[j + 1];

                    bReturnLine = intersect_A(AL, BL);
                    if (bReturnLine == true)
                    {
                        return 0;
                    }
                }
            }

            //判断多边形是否存在包含关系

            for (i = 0; i < nInAPolygonNum; i++)
            {
                // Containment without any edge crossing, such as one polygon wholly inside the
                // other, is caught by testing each vertex.
                bReturnPoint = PointInSideArea(APolygon[i], BPolygon, nInBPolygonNum);
                if (bReturnPoint == true)
                {
                    return 0;
                }
            }

            for (j = 0; j < nInBPolygonNum; j++)
            {
                bReturnPoint2 = PointInSideArea(BPolygon[j], APolygon, nInAPolygonNum);
                if (bReturnPoint2 == true)
                {
                    return 0;
                }
            }
            return 1;
        }

        #region 获取参数
        /// <summary>
        /// 获取规则
        /// </summary>
        /// <param name="brilator_type">规则类型</param>
        /// <returns></returns>
        public BRILATOR_RULE GetVideoRule(BRILATOR_EVENT_TYPE brilator_type)
        {
            // Builds a rule for the given event type from the current shapes and records that type
            // for later mouse checks. Every point array gets 16 slots; coordinates are cast to
            // short and counts to ushort. Kinds absent from addArray leave their counts at zero.
            VideoPanel_RuleType = brilator_type;
            BRILATOR_RULE BrilatorRule = new BRILATOR_RULE();
            BrilatorRule.EventType = brilator_type;
            BrilatorRule.pPolygonInfo = new BRILATOR_TPOINT[16];
            BrilatorRule.pEarlyWarningInfo = new BRILATOR_TPOINT[16];
            BrilatorRule.pTripwireInfo = new BRILATOR_TPOINT[16];
            BrilatorRule.pDirectROIA = new BRILATOR_TPOINT[16];
            BrilatorRule.pDirectROIB = new BRILATOR_TPOINT[16];
            BrilatorRule.PedMaxRect = new BRILATOR_TPOINT[16];
            BrilatorRule.PedMinRect = new BRILATOR_TPOINT[16];
            if (addArray.Count > 0)
            {
                // foreach is enough here since addArray is only read.
                foreach (SharpType st in addArray)
                {
                    switch (st.rstype)
                    {
                        // ROI polygon and ROI rectangle both write pPolygonInfo; the mouse
                        // handlers refuse one while the other exists.
                        case RuleShapeType.ROIPolygon:
                            #region ROIPolygon
                            if (st.plist.Count > 2)
                            {
                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pPolygonInfo[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pPolygonInfo[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nPolyPointNum = (ushort)st.plist.Count;
                            }
                            break;
                            #endregion
                        case RuleShapeType.ROIRectangle:
                            #region ROIRectangle
                            // The rectangle is written as four corners: p1, (p1.x, p2.y), p2,
                            // (p2.x, p1.y); SetVideoRule reads points 0 and 2 back as opposite
                            // corners.
                            BrilatorRule.pPolygonInfo[0].x = (short)st.p1.X;
                            BrilatorRule.pPolygonInfo[0].y = (short)st.p1.Y;
                            BrilatorRule.pPolygonInfo[1].x = (short)st.p1.X;
                            BrilatorRule.pPolygonInfo[1].y = (short)st.p2.Y;
                            BrilatorRule.pPolygonInfo[2].x = (short)st.p2.X;
                            BrilatorRule.pPolygonInfo[2].y = (short)st.p2.Y;
                            BrilatorRule.pPolygonInfo[3].x = (short)st.p2.X;
                            BrilatorRule.pPolygonInfo[3].y = (short)st.p1.Y;
                            BrilatorRule.nPolyPointNum = 4;
                            break;
                            #endregion
                        case RuleShapeType.ROIARectangle:
                            #region ROIARectangle
                            BrilatorRule.pDirectROIA[0].x = (short)st.p1.X;
                            BrilatorRule.pDirectROIA[0].y = (short)st.p1.Y;
                            BrilatorRule.pDirectROIA[1].x = (short)st.p1.X;
                            BrilatorRule.pDirectROIA[1].y = (short)st.p2.Y;
                            BrilatorRule.pDirectROIA[2].x = (short)st.p2.X;
                            BrilatorRule.pDirectROIA[2].y = (short)st.p2.Y;
                            BrilatorRule.pDirectROIA[3].x = (short)st.p2.X;
                            BrilatorRule.pDirectROIA[3].y = (short)st.p1.Y;
                            BrilatorRule.nDirectROIA = 4;
                            break;
                            #endregion
                        case RuleShapeType.ROIBRectangle:
                            #region ROIBRectangle
                            BrilatorRule.pDirectROIB[0].x = (short)st.p1.X;
                            BrilatorRule.pDirectROIB[0].y = (short)st.p1.Y;
                            BrilatorRule.pDirectROIB[1].x = (short)st.p1.X;
                            BrilatorRule.pDirectROIB[1].y = (short)st.p2.Y;
                            BrilatorRule.pDirectROIB[2].x = (short)st.p2.X;
                            BrilatorRule.pDirectROIB[2].y = (short)st.p2.Y;
                            BrilatorRule.pDirectROIB[3].x = (short)st.p2.X;
                            BrilatorRule.pDirectROIB[3].y = (short)st.p1.Y;
                            BrilatorRule.nDirectROIB = 4;
                            break;
                            #endregion
                        case RuleShapeType.MaxSizes:
                            #region MaxSizes
                            // Width and height are absolute spans, so drag direction does not
                            // matter.
                            BrilatorRule.MaxObjectSize.width = st.p1.X >= st.p2.X ? (short)(st.p1.X - st.p2.X) : (short)(st.p2.X - st.p1.X);
                            BrilatorRule.MaxObjectSize.height = st.p1.Y >= st.p2.Y ? (short)(st.p1.Y - st.p2.Y) : (short)(st.p2.Y - st.p1.Y);
                            if (BrilatorRule.EventType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT || BrilatorRule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY)
                            {
                                // For people counting and crowd density the box position is kept
                                // as well: point 0 gets the smaller X and Y, point 2 the larger.
                                // Example: p1 (300, 40) and p2 (100, 200) give (100, 40) and (300,
                                // 200).
                                BrilatorRule.PedMaxRect[0].x = st.p1.X >= st.p2.X ? (short)st.p2.X : (short)st.p1.X;
                                BrilatorRule.PedMaxRect[0].y = st.p1.Y >= st.p2.Y ? (short)st.p2.Y : (short)st.p1.Y;
                                BrilatorRule.PedMaxRect[2].x = st.p1.X <= st.p2.X ? (short)st.p2.X : (short)st.p1.X;
                                BrilatorRule.PedMaxRect[2].y = st.p1.Y <= st.p2.Y ? (short)st.p2.Y : (short)st.p1.Y;

                            }
                            break;
                            #endregion
                        case RuleShapeType.MinSizes:
                            #region MinSizes
                            BrilatorRule.MinObjectSize.width = st.p1.X >= st.p2.X ? (short)(st.p1.X - st.p2.X) : (short)(st.p2.X - st.p1.X);
                            BrilatorRule.MinObjectSize.height = st.p1.Y >= st.p2.Y ? (short)(st.p1.Y - st.p2.Y) : (short)(st.p2.Y - st.p1.Y);
                            if (BrilatorRule.EventType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT || BrilatorRule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY)
                            {
                                BrilatorRule.PedMinRect[0].x = st.p1.X >= st.p2.X ? (short)st.p2.X : (short)st.p1.X;
                                BrilatorRule.PedMinRect[0].y = st.p1.Y >= st.p2.Y ? (short)st.p2.Y : (short)st.p1.Y;
                                BrilatorRule.PedMinRect[2].x = st.p1.X <= st.p2.X ? (short)st.p2.X : (short)st.p1.X;
                                BrilatorRule.PedMinRect[2].y = st.p1.Y <= st.p2.Y ? (short)st.p2.Y : (short)st.p1.Y;
                            }
                            break;
                            #endregion
                        case RuleShapeType.ForecastROIPolygon:
                            #region ForecastROIPolygon
                            if (st.plist.Count > 2)
                            {
                                {
                                    for (int i = 0; i < st.plist.Count; i++)
                                    {
                                        BrilatorRule.pEarlyWarningInfo[i].x = (short)((Point)st.plist[i]).X;
                                        BrilatorRule.pEarlyWarningInfo[i].y = (short)((Point)st.plist[i]).Y;
                                    }
                                    BrilatorRule.nEarlyWarningPointNum = (ushort)st.plist.Count;
                                }
                            }
                            break;
                            #endregion
                        case RuleShapeType.ROIAPolygon:
                            #region ROIAPolygon
                            if (st.plist.Count > 2)
                            {

                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pDirectROIA[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pDirectROIA[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nDirectROIA = (ushort)st.plist.Count;
                            }
                            break;
                            #endregion
                        case RuleShapeType.ROIBPolygon:
                            #region ROIBPolygon
                            if (st.plist.Count > 2)
                            {


                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pDirectROIB[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pDirectROIB[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nDirectROIB = (ushort)st.plist.Count;


                            }
                            break;
                            #endregion
                        // All three trip-line kinds write the same array; the grouped count in
                        // MouseDown allows only one trip-line entry to be drawn.
                        case RuleShapeType.TripLine:
                            #region TripLine
                            if (st.plist.Count > 1)
                            {
                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pTripwireInfo[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pTripwireInfo[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nTripwireNum = (ushort)st.plist.Count;
                            }
                            break;
                            #endregion
                        case RuleShapeType.TripLineClockwise:
                            #region TripLineClockwise
                            if (st.plist.Count > 1)
                            {
                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pTripwireInfo[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pTripwireInfo[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nTripwireNum = (ushort)st.plist.Count;
                            }
                            break;
                            #endregion
                        case RuleShapeType.TripLineInversehour:
                            #region TripLineInversehour
                            if (st.plist.Count > 1)
                            {
                                for (int i = 0; i < st.plist.Count; i++)
                                {
                                    BrilatorRule.pTripwireInfo[i].x = (short)((Point)st.plist[i]).X;
                                    BrilatorRule.pTripwireInfo[i].y = (short)((Point)st.plist[i]).Y;
                                }
                                BrilatorRule.nTripwireNum = (ushort)st.plist.Count;
                            }
                            break;
                            #endregion
                    }
                }
            }
            return BrilatorRule;
        }
        #endregion
        #region form
        private void uc_VideoPanel_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Captures the picture box window handle once the control is loaded and opens the native
        /// renderer on it; GetBmp blits only after this succeeds. Errors are swallowed, leaving
        /// hRuleHandle unchanged.
        /// </summary>
        private void uc_VideoPanel_Load(object sender, EventArgs e)
        {
            try
            {
                ptrWnd = pictureBox1.Handle;
                hRuleHandle = HWRuleShow.BrilatorInitDirectDraw(ptrWnd);
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// One drawn shape. type picks the drawing routine and rstype the rule it stands for; p1
        /// and p2 are opposite corners in bitmap coordinates for rectangles and ellipses, and plist
        /// holds polygon vertices or trip-line pairs. plistcount is 0 while the shape is being
        /// drawn and non-zero once finished. Each cast out of addArray copies the struct, but plist
        /// stays a shared reference.
        /// </summary>
        private struct SharpType
        {
           public string type;
           public RuleShapeType rstype;
           public Point p1;
           public Point p2;
           public ArrayList plist;
           public Color foreColor;
           public Color backColor;
           public Brush brush;
           public int plistcount;
           public SharpType(string type, RuleShapeType rstype, Point p1, Point p2, Color foreColor, Color backColor,
                             Brush brush, ArrayList pList,int plistcount)
           {
               this.rstype = rstype;
               this.type = type;
               this.p1 = p1;
               this.p2 = p2;
               this.plist = pList;
               this.foreColor = foreColor;
               this.backColor = backColor;
               this.brush = brush;
               this.plistcount = plistcount;
           
           }
           /// <summary>
           /// Replaces both corners; callers must store the struct back into addArray for the
           /// change to persist.
           /// </summary>
           public void SetSharpType(Point p1, Point p2)
           {
               this.p1 = p1;
               this.p2 = p2;              
           }
        }
        /// <summary>
        /// Segment with start s and end e, used by the crossing tests.
        /// </summary>
        private struct LINESEG
        {
            public Point s;
            public Point e;
        }
    }
}
