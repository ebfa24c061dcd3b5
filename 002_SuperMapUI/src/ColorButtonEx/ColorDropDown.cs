/*
 * A ToolStripDropDown that hosts one ColorPicker and passes its colour through: SelectedColor
 * reads and writes the picker, and the picker's SelectedColorChanged is raised again with this
 * drop-down as sender. A mouse-up inside the picker closes the drop-down unless CanClose is false,
 * and either Windows key closes it at once. It also keeps static state shared by all instances:
 * the column count for palette rows and slots for named palette grids, of which only
 * MousePickColor builds itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SuperMap.UI.ColorButtonEx
{
    /// <summary>
    /// 颜色选择菜单类(ToolStripDropDown)
    /// </summary>
    internal class ColorDropDown : ToolStripDropDown
    {
        /// <summary>
        /// Side length in pixels of the swatch bitmaps made by ColorPicture.
        /// </summary>
        public static readonly int WIDTH = 10;
        private ColorPicker colorPicker;
        private static int g_columnCount;

        /// <summary>
        /// Constructing one ColorButtonEx here fills the shared palette list and sets ColumnCount
        /// if no button has done so yet, so both are ready before the first drop-down instance is
        /// built.
        /// </summary>
        static ColorDropDown()
        {
            new ColorButtonEx();
        }

        public ColorDropDown(bool showTransparencyColor)
        {
            // The transparency flag is passed straight to the picker.
            colorPicker = new ColorPicker(showTransparencyColor);
            colorPicker.SelectedColorChanged += new EventHandler(colorPicker_SelectedColorChanged);
            colorPicker.MouseUp += new MouseEventHandler(colorPicker_MouseUp);
            // Gives the picker a reference back to the drop-down that hosts it.
            colorPicker.ColorDropDown = this;

            ToolStripControlHost control = new ToolStripControlHost(colorPicker);
            colorPicker.Dock = DockStyle.Fill;
            // The host takes the picker's preferred size and the picker is resized to match, so
            // the drop-down fits the picker.
            control.Size = colorPicker.GetPreferredSize(new Size());
            colorPicker.Size = control.Size;

            this.Items.Add(control);
        }

        internal ColorGridCollection ColorGrids
        {
            get
            {
                return colorPicker.ColorGrids;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            //按下Win键时立即关闭弹出框

            //LWin:
            //    The left Windows logo key (Microsoft Natural Keyboard).
            //RWin:
            //    The right Windows logo key (Microsoft Natural Keyboard).

            if (e.KeyData == Keys.LWin || e.KeyData == Keys.RWin)
            {
                this.Close();
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// True by default; while false, a mouse-up in the picker leaves the drop-down open.
        /// </summary>
        private bool m_canClose = true;
        internal bool CanClose
        {
            get { return m_canClose; }
            set
            {
                m_canClose = value;
            }
        }

        private void colorPicker_MouseUp(object sender, MouseEventArgs e)
        {
            if (CanClose)
            {
                this.Close();
            }
        }

        public event EventHandler SelectedColorChanged;
        /// <summary>
        /// Raised again with the drop-down as sender and the picker's own event arguments.
        /// </summary>
        private void colorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            if (SelectedColorChanged != null)
                this.SelectedColorChanged(this, e);
        }

        /// <summary>
        /// 获得或设置当前使用的颜色
        /// </summary>
        public Color SelectedColor
        {
            get { return colorPicker.SelectedColor; }
            set
            {
                colorPicker.SelectedColor = value;
            }
        }

        /// <summary>
        /// 规定每行显示多少列
        /// </summary>
        public static int ColumnCount
        {
            // Written by LoadThemeColorButtonEx as the number of theme header colours and read by
            // LoadNormalColor as its row width; it stays 0 until a theme section has loaded.
            get { return g_columnCount; }
            set
            {
                g_columnCount = value;
            }
        }

        #region 静态颜色方块

        private static ColorGrid g_autoColor;
        internal static ColorGrid AutoColor
        {
            get { return g_autoColor; }

            set { g_autoColor = value; }
        }

        private static ColorGrid g_moreColor;
        internal static ColorGrid MoreColor
        {
            get { return g_moreColor; }
            set { g_moreColor = value; }
        }


        private static ColorGrid g_transparencyColor;
        internal static ColorGrid TransparencyColor
        {
            get { return g_transparencyColor; }
            set { g_transparencyColor = value; }
        }

        private static ColorGrid g_mousePickColor;
        internal static ColorGrid MousePickColor
        {
            get
            {
                // Built on first read and then shared; its header icon is a fully transparent
                // white swatch and IsPickColor marks it as the pick entry.
                if (g_mousePickColor == null)
                {
                    g_mousePickColor = new ColorGrid();
                    g_mousePickColor.GridHeader.CanSelect = true;
                    g_mousePickColor.GridHeader.Image = ColorPicture(Color.FromArgb(0, Color.White));
                    g_mousePickColor.GridHeader.Text = SuperMap.UI.Properties.StringResources.String_PickColor;
                    g_mousePickColor.IsPickColor = true;
                }
                return g_mousePickColor;
            }
        }

        /// <summary>
        /// 根据颜色显示相应的图片
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        internal static Image ColorPicture(Color color)
        {
            Bitmap bitMap = new Bitmap(WIDTH, WIDTH);
            try
            {
                Rectangle rectangle = new Rectangle(0, 0, WIDTH, WIDTH);
                Graphics gph = Graphics.FromImage(bitMap);
                gph.FillRectangle(new SolidBrush(color), rectangle);
                gph.Dispose();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return bitMap;
        }

        private static ColorGrid g_themeColor;
        internal static ColorGrid ThemeColor
        {
            get { return g_themeColor; }
            set { g_themeColor = value; }
        }

        private static ColorGrid g_userColor;
        internal static ColorGrid UserColor
        {
            get { return g_userColor; }
            set { g_userColor = value; }
        }

        private static ColorGrid g_normalColor;
        internal static ColorGrid NormalColor
        {
            get { return g_normalColor; }
            set { g_normalColor = value; }
        }



        #endregion
    }
}
