using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using static SuperMap.UI.UIEnvriment;
using System;

namespace SuperMap.UI
{
    internal class GalleryControl: UserControl
    {
        // 大小
        private static readonly int g_galleryItemSize = 27;
        private static readonly int g_moveDistance = 3;

        #region 成员变量
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel m_flowLayoutPanelMove;
        private ImageList m_imageList;
        private PictureItem m_pictureUp;
        private PictureItem m_pictureDown;
        private PictureItem m_pictureDropDown;
        internal System.Windows.Forms.FlowLayoutPanel m_flowLayoutPanel;
        #endregion
        #region 向下点击和向上点击滚动效果
        private Timer m_moveTimer;
        private int moveCout = 0;
        private bool moveUp = false;
        private Point locationBak;          //FlowLayoutPanel在下拉之前的实际位置，处理滚动条遮住之前的位置
        private int widthBak;               //FlowLayoutPanel在下拉之前的实际宽度，处理滚动条遮住之前的宽度

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public GalleryControl()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(GalleryControl_Load);
            m_flowLayoutPanel.LostFocus += new EventHandler(m_flowLayoutPanel_LostFocus);
            // 向上点击和向下点击的滚动效果内部实现
            m_moveTimer = new Timer();
            m_moveTimer.Interval = 18;
            m_moveTimer.Tick += new EventHandler(m_moveTimer_Tick);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// 添加一个GalleryGroupControl或者它的一个子类；
        /// </summary>
        /// <param name="control"></param>
        public void AddItem(Control control)
        {
            this.m_flowLayoutPanel.Controls.Add(control);
        }

        #region 单击小按钮时显示的平滑的带有动画效果,用的定时器
        /// <summary>
        /// 单击向下箭头事件
        /// </summary>
        private void m_pictureDown_Click(object sender, EventArgs e)
        {
            this.moveUp = false;
            m_moveTimer.Start();
        }

        /// <summary>
        /// 点击向上箭头的事件
        /// </summary>
        private void m_pictureUp_Click(object sender, EventArgs e)
        {
            this.moveUp = true;
            m_moveTimer.Start();
        }

        /// <summary>
        /// 定时器
        /// </summary>
        private void m_moveTimer_Tick(object sender, EventArgs e)
        {
            int moveY = 0;
            if (moveUp)
            {
                moveY = m_flowLayoutPanel.Location.Y + g_moveDistance;
            }
            else
            {
                moveY = m_flowLayoutPanel.Location.Y - g_moveDistance;
            }
            m_flowLayoutPanel.Location = new Point(m_flowLayoutPanel.Location.X, moveY);
            this.moveCout = moveCout + g_moveDistance;
            // 一个行高就停止，
            if (this.moveCout >= g_galleryItemSize)
            {
                // 重置移动距离；并停止timer
                this.moveCout = 0;
                m_moveTimer.Stop();
                this.Invalidate(true);
            }
        }
        #endregion

        /// <summary>
        /// 重新加载子面板大小
        /// </summary>
        private void ReLoadItemPanel()
        {
            // 重新加载子面板的大小
            Point location = m_flowLayoutPanel.Location;
            Size size = this.m_flowLayoutPanel.Size;
            m_flowLayoutPanel.Dock = DockStyle.None;
            m_flowLayoutPanel.Location = location;
            //游标控件的宽要与工具栏的宽一致,（因为工具栏的的宽会随图层控件或者属性窗体的宽的变化而变化）
            m_flowLayoutPanel.Width = size.Width;
            //游标面板高度为6个小按钮的高
            m_flowLayoutPanel.Height = g_galleryItemSize * 6;
        }

        /// <summary>
        /// GalleryControl加载完成之后首先执行的方法
        /// </summary>
        private void GalleryControl_Load(object sender, EventArgs e)
        {
            this.ReLoadItemPanel();
        }
        #region 修改单击显式所有图标的效果，弹出式无遮挡而不是显示在之前的遮挡滚动条的面板中
        /// <summary>
        /// 返回下拉菜单的事件处理方法，实现平滑弹出式展示所有图标，而不是直接显示之前的面板，点击空白处时回到原来的面板上
        /// </summary>
        private void m_pictureDropDown_Click(object sender, EventArgs e)
        {
            locationBak = this.m_flowLayoutPanel.Location;
            widthBak = this.m_flowLayoutPanel.Width;

            m_flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_flowLayoutPanel.VerticalScroll.Enabled = false;
            m_flowLayoutPanel.VerticalScroll.Visible = true;
            m_flowLayoutPanel.Width = this.Width;
            Point formLocation = m_flowLayoutPanel.PointToScreen(m_flowLayoutPanel.Location);

            this.Controls.Remove(m_flowLayoutPanel);
            Form form = new Form();
            
            form.Deactivate += new EventHandler(form_LostFocus);
            //flowLayoutPanel在弹出显示的时候跳出控件，所以获取（前提）位置，在控件中删除panel，避免panel重复添加。
            form.Controls.Add(m_flowLayoutPanel);
            form.FormBorderStyle = FormBorderStyle.None;
            form.Width = m_flowLayoutPanel.Width;
            form.Height = m_flowLayoutPanel.Height;
            form.Location = formLocation;
            form.StartPosition = FormStartPosition.Manual;
            form.ShowInTaskbar = false;

            form.Show();
        }

        /// <summary>
        /// 点击弹窗外的点击事件，回到原来的游标展示窗口
        /// </summary>
        private void form_LostFocus(object sender, EventArgs e)
        {
            Form form = sender as Form;
            m_flowLayoutPanel.VerticalScroll.Visible = false;
            m_flowLayoutPanel.Location = locationBak;
            m_flowLayoutPanel.Width = widthBak;
            form.Controls.Remove(m_flowLayoutPanel);
            this.Controls.Add(m_flowLayoutPanel);
            form.Close();
        }


        /// <summary>
        /// flowLayoutPanel之前没有控制失去焦点，控制之后再单击滚动条按钮就会滚动条遮住原来的部分图片
        /// </summary>
        private void m_flowLayoutPanel_LostFocus(object sender, EventArgs e)
        {
            m_flowLayoutPanel.Location = locationBak;
            m_flowLayoutPanel.Width = widthBak;
        }
        #endregion
        /// <summary>
        /// 绘制游标控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                //填充白色背景
                e.Graphics.FillRectangle(new SolidBrush(Color.White), this.ClientRectangle);

                //显示控件名称
                //进行一些关于控件显示的参数计算
                Font displayNameFont = new Font(this.Font, FontStyle.Bold);
                Point centerOfThis = new Point(this.Bounds.Width / 2, this.Bounds.Height / 2);
                Size displayNameSize = TextRenderer.MeasureText(this.Name, displayNameFont);
                Point drawPoint = new Point(centerOfThis.X - displayNameSize.Width / 2,
                    centerOfThis.Y - displayNameSize.Height / 2);
                Color displayNameColor = Color.FromArgb(100, this.ForeColor);

                e.Graphics.DrawString(this.Name, displayNameFont, new SolidBrush(displayNameColor),
                    drawPoint);
            }
            else
            {
                //获取m_flowLayoutPanel的Graphics句柄，因为DisplayRectangle是重绘的矩形，所以要在子空间绘制
                if (!m_moveTimer.Enabled)
                {
                    Graphics g = m_flowLayoutPanel.CreateGraphics();
                    Render.DrawButton(g, m_flowLayoutPanel.DisplayRectangle, ButtonState.Inactive);

                    g.Dispose();
                }
            }
            base.OnPaint(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件和各个成员变量
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_flowLayoutPanelMove = new System.Windows.Forms.FlowLayoutPanel();
            this.m_pictureUp = new SuperMap.UI.PictureItem();
            this.m_pictureDown = new SuperMap.UI.PictureItem();
            this.m_pictureDropDown = new SuperMap.UI.PictureItem();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_flowLayoutPanelMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDropDown)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanelMove
            // 
            this.m_flowLayoutPanelMove.BackColor = System.Drawing.Color.Transparent;
            this.m_flowLayoutPanelMove.Controls.Add(this.m_pictureUp);
            this.m_flowLayoutPanelMove.Controls.Add(this.m_pictureDown);
            this.m_flowLayoutPanelMove.Controls.Add(this.m_pictureDropDown);
            this.m_flowLayoutPanelMove.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_flowLayoutPanelMove.Location = new System.Drawing.Point(190, 0);
            this.m_flowLayoutPanelMove.Name = "m_flowLayoutPanelMove";
            this.m_flowLayoutPanelMove.Size = new System.Drawing.Size(17, 54);
            this.m_flowLayoutPanelMove.TabIndex = 2;

            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "freeline");
            this.m_imageList.Images.SetKeyName(1, "line");
            this.m_imageList.Images.SetKeyName(2, "lineText");
            this.m_imageList.Images.SetKeyName(3, "Lock");
            this.m_imageList.Images.SetKeyName(4, "parallel");
            this.m_imageList.Images.SetKeyName(5, "parallelogram");
            this.m_imageList.Images.SetKeyName(6, "point");
            this.m_imageList.Images.SetKeyName(7, "polyline");
            // 
            // m_flowLayoutPanel
            // 
            this.m_flowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_flowLayoutPanel.Name = "flowLayoutPanel1";
            this.m_flowLayoutPanel.Size = new System.Drawing.Size(190, 54);
            this.m_flowLayoutPanel.TabIndex = 3;
            // 
            // pictureUp
            // 
            this.m_pictureUp.ActiveImage = null;
            this.m_pictureUp.ClickedImage = null;
            this.m_pictureUp.Location = new System.Drawing.Point(0, 0);
            this.m_pictureUp.Margin = new System.Windows.Forms.Padding(0);
            this.m_pictureUp.Name = "m_pictureUp";
            this.m_pictureUp.Size = new System.Drawing.Size(16, 18);
            this.m_pictureUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureUp.TabIndex = 0;
            this.m_pictureUp.TabStop = false;
            this.m_pictureUp.UseOfficeRender = false;
            this.m_pictureUp.Click += new System.EventHandler(this.m_pictureUp_Click);
            // 
            // pictureDown
            // 
            this.m_pictureDown.ActiveImage = null;
            this.m_pictureDown.ClickedImage = null;
            this.m_pictureDown.Location = new System.Drawing.Point(0, 18);
            this.m_pictureDown.Margin = new System.Windows.Forms.Padding(0);
            this.m_pictureDown.Name = "m_pictureDown";
            this.m_pictureDown.Size = new System.Drawing.Size(16, 18);
            this.m_pictureDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureDown.TabIndex = 1;
            this.m_pictureDown.TabStop = false;
            this.m_pictureDown.UseOfficeRender = false;
            this.m_pictureDown.Click += new System.EventHandler(this.m_pictureDown_Click);
            // 
            // pictureDropDown
            // 
            this.m_pictureDropDown.ActiveImage = null;
            this.m_pictureDropDown.ClickedImage = null;
            this.m_pictureDropDown.Location = new System.Drawing.Point(0, 36);
            this.m_pictureDropDown.Margin = new System.Windows.Forms.Padding(0);
            this.m_pictureDropDown.Name = "m_pictureDropDown";
            this.m_pictureDropDown.Size = new System.Drawing.Size(16, 18);
            this.m_pictureDropDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureDropDown.TabIndex = 2;
            this.m_pictureDropDown.TabStop = false;
            this.m_pictureDropDown.UseOfficeRender = false;
            this.m_pictureDropDown.Click += new System.EventHandler(this.m_pictureDropDown_Click);
            // 
            // GalleryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_flowLayoutPanel);
            this.Controls.Add(this.m_flowLayoutPanelMove);
            this.Name = "GalleryControl";
            this.Size = new System.Drawing.Size(207, 54);
            this.m_flowLayoutPanelMove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDropDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
