/*
 * Draws a button split by a vertical divider at 80 percent of its width, with a small downward
 * triangle on the narrow right part. Clicks left of the divider raise the normal Click, and clicks
 * right of it open a ToolStripDropDown whose items are reached through DropDownItems. The divider,
 * the arrow and both hit rectangles come from SCALE_LINE and the current Width, and the rectangles
 * are rebuilt when the handle is created and on each resize.
 */
namespace SuperMap.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    internal class CustomizeDropDownButton : Button
    {
        /// <summary>
        /// Fraction of Width where the divider sits; the painted lines, the arrow and both hit
        /// rectangles derive from it, so changing it moves all of them together.
        /// </summary>
        private const double SCALE_LINE = 0.80;//分界线的x坐标位置
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Popup opened by DropDown; its Items collection is what DropDownItems returns, so callers
        /// fill the menu through that property.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDown m_dropDown;

        private Rectangle m_rectangleLeft;
        private Rectangle m_rectangleRight;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法
        /// 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dropDown = new System.Windows.Forms.ToolStripDropDown();
            // m_dropDown
            //
            this.m_dropDown.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            this.m_dropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.m_dropDown.Name = "m_dropDown";
            //
            // CustomizeButton
            //
            this.Name = "buttonCustom";
            this.Size = new System.Drawing.Size(75, 23);
            this.ResumeLayout(false);
        }

        #endregion
        public CustomizeDropDownButton()
        {
            InitializeComponent();
            // One handler serves both events, so the hit rectangles are recomputed on every resize
            // and not only once.
            HandleCreated += new EventHandler(CustomizeDropDownButton_HandleCreated);
            SizeChanged += new EventHandler(CustomizeDropDownButton_HandleCreated);
        }

        /// <summary>
        /// Hit areas are computed when the handle is created and again whenever the size changes,
        /// so they follow the current Width as OnPaint does. Width 75 gives a left area of x 0
        /// to 59 and a right area starting at x 61, so column 60 under the divider is in neither.
        /// </summary>
        private void CustomizeDropDownButton_HandleCreated(object sender, EventArgs e)
        {
            this.m_rectangleLeft = new Rectangle(0, 0, (int)(this.Width * SCALE_LINE), this.Height);
            this.m_rectangleRight = new Rectangle((int)(this.Width * SCALE_LINE + 1), 0, (int)(this.Width * (1 - SCALE_LINE)), this.Height);
        }

        public ToolStripItemCollection DropDownItems
        {
            get
            {
                return this.m_dropDown.Items;
            }
        }

        public int DropDownWidth
        {
            get
            {
                return this.m_dropDown.Width;
            }

            set
            {
                this.m_dropDown.Width = value;
            }
        }

        public int DropDownHeight
        {
            get
            {
                return this.m_dropDown.Height;
            }

            set
            {
                this.m_dropDown.Height = value;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            pevent.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            #region 画分割线

            // Same truncated value as the left hit rectangle's width: at Width 75 it is 60, so a
            // dark line is drawn at x 60 and a light one at x 61, each from y 4 to Height minus 4.
            int lineX = (int)(this.Width * SCALE_LINE);

            pevent.Graphics.DrawLine(new Pen(SystemColors.ControlDark), lineX, 4, lineX, this.Height - 4); //分界线左边的线

            pevent.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), lineX + 1, 4, lineX + 1, this.Height - 4); //分界线右边的线
            #endregion

            #region 画右边的下拉框

            #region 设置参数与常量

            double percentageAcross = 0.4;
            double percentageUp = 0.2;
            double percentageDown = 0.2;
            // Middle of the area right of the divider, moved one pixel left; Width 75 and Height
            // 23 give (66, 11).
            Point center = new Point(lineX + (this.Width - lineX) / 2 - 1, this.Height / 2);

            #endregion

            // The triangle reaches 40 percent of the way to the divider and to the right edge, and
            // 20 percent of center.Y up and down; centre (66, 11) yields (64, 9), (69, 9) and (66,
            // 13), each offset truncated by the int casts.
            Point pointTopLeft = new Point(center.X - (int)((center.X - lineX) * percentageAcross), center.Y - (int)((center.Y) * percentageUp));
            Point pointTopRight = new Point(center.X + (int)(((this.Width - center.X) * percentageAcross)), center.Y - (int)((center.Y) * percentageUp));
            Point pointBottomCenter = new Point(center.X, center.Y + (int)((center.Y) * percentageDown));

            GraphicsPath graphicsPath = new GraphicsPath();
            Point[] pointArray = new Point[] { pointTopLeft, pointTopRight, pointBottomCenter };
            graphicsPath.AddLines(pointArray);
            pevent.Graphics.FillPath(new SolidBrush(Color.Black), graphicsPath);

            #endregion

        }


        protected override void OnClick(EventArgs e)
        {
            // The side is chosen from the cursor position when the click is handled, so a click
            // with the cursor in neither rectangle, such as over the divider column, raises no
            // Click and opens nothing.
            Point pttmp = this.PointToClient(System.Windows.Forms.Cursor.Position);
            if (m_rectangleLeft.Contains(pttmp))
            {
                base.OnClick(e);
            }
            else if (m_rectangleRight.Contains(pttmp))
            {
                this.DropDown();
            }
        }

        private void DropDown()
        {
            // The point is in the button's client coordinates, so the popup opens at its bottom
            // edge, one pixel in from the left.
            this.m_dropDown.Show(this, new Point(1, this.Height - 1));
            this.m_dropDown.Focus();
        }
    }
}
