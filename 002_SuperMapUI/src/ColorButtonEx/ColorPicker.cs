/*
 * Implements the drop-down colour palette: an ordered list of ColorGrid objects in m_colorGrids is
 * measured, painted into an off-screen bitmap and hit-tested on mouse moves and clicks. A click on
 * a cell or a selectable grid header goes through ChangeColor, which stores the colour, raises
 * SelectedColorChanged and adds colours that no grid holds to a recent-colours grid. That recent
 * grid is static, so every picker shares it. Header clicks can instead open the system colour
 * dialog or a full-screen eyedropper form that samples a screenshot. MakeDefault fills the grid
 * list from the shared default grids, while SelectedColor only marks cells and raises no event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SuperMap.UI.ColorButtonEx
{
    internal partial class ColorPicker : UserControl
    {
        #region 变量定义
        /// <summary>
        /// Painting, hit-testing, DefaultSize and colour lookup all walk this list in its order.
        /// </summary>
        private ColorGridCollection m_colorGrids;
        private ColorDropDown m_colorDropDown;
        /// <summary>
        /// Current colour, written by the SelectedColor setter and by ChangeColor; the eyedropper
        /// and the colour dialog both start from it.
        /// </summary>
        private Color m_selectColor;
        /// <summary>
        /// Backing delegates for the two events, read directly when the events are raised.
        /// </summary>
        private EventHandler _SelectedColorChanged;
        private EventHandler _HotColorChanged;
        /// <summary>
        /// Colour under the eyedropper cursor, updated on every mouse move over the capture form
        /// and committed on left mouse-up.
        /// </summary>
        private Color m_pickColor;
        /// <summary>
        /// Static, so the recent-colours grid and its columns are shared by all ColorPicker
        /// instances in the process.
        /// </summary>
        private static ColorGrid g_recentColor;
        private ColorGrid m_pickGrid;
        /// <summary>
        /// Cursor saved before the eyedropper form opens and restored when it closes.
        /// </summary>
        private Cursor m_beforeCursor = null;
        /// <summary>
        /// Eyedropper cursor, loaded once and then reused; while it is null the cross cursor is
        /// used instead.
        /// </summary>
        private Cursor m_cursorColorPicker = null;
        #endregion

        #region 构造函数
        internal ColorPicker(bool showTransparencyColor)
        {
            InitializeComponent();
            // The collection must exist before MakeDefault adds to it, and before DefaultSize can
            // report anything but its fallback.
            m_colorGrids = new ColorGridCollection(this);
            MakeDefault();
        }
        #endregion

        #region 属性
        internal ColorGridCollection ColorGrids
        {
            get
            {
                return m_colorGrids;
            }
        }

        internal ColorDropDown ColorDropDown
        {
            get
            {
                return m_colorDropDown;
            }
            set
            {
                m_colorDropDown = value;
            }
        }

        internal Color SelectedColor
        {
            get
            {
                return m_selectColor;
            }
            // Setting the colour raises no event and only resets the visual selection: every grid
            // is cleared, but only the first cell found with the colour, in list order, is marked
            // Select.
            set
            {


                m_selectColor = value;

                ColorGridCell cell = null;
                foreach (ColorGrid grid in m_colorGrids)
                {
                    grid.UnSelectAll();
                    if (cell == null)
                    {
                        cell = grid.GetCellByColor(m_selectColor);
                        if (cell != null)
                        {
                            cell.State = ColorCellState.Select;
                        }
                    }

                }
            }
        }
        #endregion

        #region 事件
        internal event EventHandler SelectedColorChanged
        {
            add
            {
                // Lock-free subscribe: builds the combined delegate from a snapshot and swaps it
                // in only if the field still holds that snapshot, retrying otherwise, so
                // concurrent add and remove calls do not lose handlers.
                EventHandler current = _SelectedColorChanged;
                EventHandler temp;
                do
                {
                    temp = current;
                    EventHandler newtemp = (EventHandler)Delegate.Combine(temp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _SelectedColorChanged, newtemp, temp);
                }
                while ((Object)current != (Object)temp);
            }
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove.
                EventHandler current = _SelectedColorChanged;
                EventHandler temp;
                do
                {
                    temp = current;
                    EventHandler newtemp = (EventHandler)Delegate.Remove(temp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _SelectedColorChanged, newtemp, temp);
                }
                while ((Object)current != (Object)temp);
            }
        }

        internal event EventHandler HotColorChanged
        {
            add
            {
                // Same lock-free retry pattern as SelectedColorChanged.
                EventHandler current = _HotColorChanged;
                EventHandler temp;
                do
                {
                    temp = current;
                    EventHandler newtemp = (EventHandler)Delegate.Combine(temp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _HotColorChanged, newtemp, temp);
                }
                while ((Object)current != (Object)temp);

            }
            remove
            {
                EventHandler current = _HotColorChanged;
                EventHandler temp;
                do
                {
                    temp = current;
                    EventHandler newtemp = (EventHandler)Delegate.Remove(temp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _HotColorChanged, newtemp, temp);
                }
                while ((Object)current != (Object)temp);
            }
        }
        #endregion

        #region 窗体事件处理


        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // The first grid that handles the click ends the loop through break, so a click
                // changes the colour at most once.
                foreach (ColorGrid grid in m_colorGrids)
                {
                    //选择了header区域
                    if (grid.GridHeader.CanSelect)
                    {
                        if (grid.GridHeader.Bounds.Contains(e.Location))
                        {
                            //将状态设为Hot，保证在切换选择的颜色时，不会将选择状态覆盖

                            grid.GridHeader.State = ColorCellState.Hot;
                            //选中了更多颜色
                            if (grid.IsMoreColor)
                            {
                                this.ColorDropDown.Close();
                                ShowMoreColorDialog();
                            }
                            // 选中吸管
                            else if (grid.IsPickColor)
                            {
                                // Blocks in a modal full-screen form until the user clicks or
                                // presses Esc.
                                PickColorFromScreen(grid);
                            }
                            // 改变颜色
                            else
                            {
                                ChangeColor(grid.Color);
                            }

                            break;
                        }
                    }

                    // Clicks outside a selectable header fall through to a cell hit test; a null
                    // result means this grid was missed and the next one is tried.
                    grid.HotCell = grid.HitTest(e.Location);
                    if (grid.HotCell != null)
                    {
                        ChangeColor(grid.HotCell.Color);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are reported through TraceMessage and the base handler still runs.
                TraceMessage.Show(ex);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 挑取屏幕上的颜色
        /// </summary>
        /// <param name="grid"></param>
        private void PickColorFromScreen(ColorGrid grid)
        {
            m_pickGrid = grid;
            // Seeding with the current colour means a click without any mouse movement leaves the
            // selection unchanged, because ChangeColor ignores an equal colour.
            m_pickColor = m_selectColor;
            m_beforeCursor = Cursor.Current;
            ColorPicking();
        }

        private void ColorPicking()
        {
            // 生成窗体
            Form form = new Form();
            // A maximized borderless form showing a screenshot makes the screen look frozen, and
            // clicks land on this form rather than on other windows.
            form.WindowState = FormWindowState.Maximized;
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.MouseUp += new MouseEventHandler(form_MouseUp);
            form.MouseMove += new MouseEventHandler(form_MouseMove);
            form.KeyUp += new KeyEventHandler(form_KeyUp);

            // 获取屏幕快照
            Image formCapture;
            Graphics graphicsForm;

            // Only the first entry of Screen.AllScreens is captured, starting at pixel (0,0); its
            // size sets the bitmap size.
            Rectangle bounds = Screen.AllScreens[0].Bounds;
            formCapture = new Bitmap(bounds.Width, Screen.AllScreens[0].Bounds.Height);
            graphicsForm = Graphics.FromImage(formCapture);
            graphicsForm.CopyFromScreen(new Point(0, 0), new Point(0, 0), Screen.AllScreens[0].Bounds.Size);
            form.BackgroundImage = formCapture;
            if (m_cursorColorPicker == null)
            {
                // The resource bytes are written to a temp file, loaded through
                // LoadCursorFromFile, and the file is deleted; the cursor is cached, so this runs
                // once per picker.
                string cursorPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "File_ColorPicker.cur");
                File.WriteAllBytes(cursorPath, SuperMap.UI.Properties.ControlsResources.File_ColorPicker);
                if (File.Exists(cursorPath))
                {
                    m_cursorColorPicker = new Cursor(SuperMap.Data.Toolkit.LoadCursorFromFile(cursorPath));
                    File.Delete(cursorPath);
                }
            }
            if (m_cursorColorPicker != null)
            {
                form.Cursor = m_cursorColorPicker;
            }
            else
            {
                form.Cursor = Cursors.Cross;
            }
            // Shown sets Cursor.Current to the form cursor once the form is visible; FormClosed
            // restores the saved cursor.
            form.Shown += new EventHandler(form_Shown);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            // Modal, so ColorPicking returns only after one of the form handlers closes the form.
            form.ShowDialog();


        }

        void form_Shown(object sender, EventArgs e)
        {
            Cursor.Current = (sender as Form).Cursor;
        }

        void form_MouseMove(object sender, MouseEventArgs e)
        {
            Form form = sender as Form;
            Bitmap bitmap = form.BackgroundImage as Bitmap;
            // Samples the captured bitmap, not the live screen, at the mouse position in form
            // client coordinates.
            m_pickColor = bitmap.GetPixel(e.X, e.Y);
        }

        private void form_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button commits the colour, but any button closes the form.
            if (e.Button == MouseButtons.Left)
            {
                ChangeColor(m_pickColor);
            }

            (sender as Form).Close();
        }
        /// <summary>
        /// 使用 Esc 退出拾取窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                (sender as Form).Close();
            }
        }
        /// <summary>
        /// 取得拾取颜色窗口关闭时的鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor.Current = m_beforeCursor;
        }
        #endregion

        #region Helpers
        private void ShowMoreColorDialog()
        {
            ColorDialog dialog = new ColorDialog();
            // The dialog opens on the current colour with the custom-colour panel expanded.
            dialog.Color = SelectedColor;
            dialog.FullOpen = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // This compares the full Color value, while ChangeColor afterwards checks only
                // RGB.
                if (SelectedColor != dialog.Color)
                {
                    ChangeColor(dialog.Color);
                }
            }
        }

        /// <summary>
        /// Returns the first matching cell in list order, or null when no grid holds the colour.
        /// </summary>
        private ColorGridCell GetCellByColor(Color color)
        {
            ColorGridCell cell = null;
            foreach (ColorGrid grid in m_colorGrids)
            {
                cell = grid.GetCellByColor(m_selectColor);
                if (cell != null)
                {
                    break;
                }
            }
            return cell;

        }

        internal void MakeDefault()
        {
            // Default grids come from the shared ColorButtonEx.g_ColorGrids, so the same grid
            // objects appear in every picker.
            foreach (ColorGrid grid in ColorButtonEx.g_ColorGrids)
            {
                m_colorGrids.Add(grid);
            }
            // The recent grid goes just before a trailing more-colours grid, so that entry stays
            // last; otherwise it is appended.
            if (RecentColor != null)
            {
                if (m_colorGrids[m_colorGrids.Count - 1].IsMoreColor)
                {
                    m_colorGrids.Insert(m_colorGrids.Count - 1, RecentColor);
                }
                else
                {
                    m_colorGrids.Add(RecentColor);
                }
            }
        }

        /// <summary>
        /// Builds the list in a fixed order: mouse pick, auto, theme, normal, user, recent,
        /// transparency, more. Missing grids are skipped, and transparency is added only when
        /// showTransparencyColor is true.
        /// </summary>
        internal void MakeDefault(bool showTransparencyColor)
        {
            if (ColorDropDown.MousePickColor != null)
            {
                m_colorGrids.Add(ColorDropDown.MousePickColor);
            }
            if (ColorDropDown.AutoColor != null)
            {
                m_colorGrids.Add(ColorDropDown.AutoColor);
            }
            if (ColorDropDown.ThemeColor != null)
            {
                m_colorGrids.Add(ColorDropDown.ThemeColor);
            }
            if (ColorDropDown.NormalColor != null)
            {
                m_colorGrids.Add(ColorDropDown.NormalColor);
            }
            if (ColorDropDown.UserColor != null)
            {
                m_colorGrids.Add(ColorDropDown.UserColor);
            }
            if (RecentColor != null)
            {
                m_colorGrids.Add(RecentColor);
            }
            if (ColorDropDown.TransparencyColor != null)
            {
                if (showTransparencyColor)
                {
                    m_colorGrids.Add(ColorDropDown.TransparencyColor);
                }
            }
            if (ColorDropDown.MoreColor != null)
            {
                m_colorGrids.Add(ColorDropDown.MoreColor);
            }
        }

        private static ColorGrid RecentColor
        {
            get
            {
                return g_recentColor;
            }
            set
            {
                g_recentColor = value;
            }
        }

        private ColorGrid CreateRecentColorGrid()
        {
            ColorGrid grid = new ColorGrid();
            // The header cannot be selected, so hovering or clicking it goes to the cell hit test
            // like any other area.
            grid.GridHeader.CanSelect = false;
            grid.GridHeader.Image = null;
            grid.GridHeader.Text = SuperMap.UI.Properties.StringResources.String_RecentColor;
            grid.GridHeader.BackColor = Color.FromArgb(221, 231, 238);
            grid.ColumnHeadersVisible = true;
            return grid;

        }



        private void ChangeColor(Color color)
        {
            // Only RGB is compared, so ARGB(128,255,0,0) against a selected ARGB(255,255,0,0)
            // neither changes the selection nor raises the event.
            if (m_selectColor.R != color.R ||
                m_selectColor.G != color.G ||
                m_selectColor.B != color.B)
            {
                m_selectColor = color;
                if (_SelectedColorChanged != null)
                {
                    _SelectedColorChanged(this, new EventArgs());
                }
                // Colours already present in some grid are not added to the recent list.
                if (GetCellByColor(color) == null)
                {
                    ColorGridColumn col = new ColorGridColumn();
                    col.ColumnHeader.Color = color;


                    // First recent colour: the grid is created and inserted before a trailing
                    // more-colours grid, and the control is resized to the new DefaultSize because
                    // the stack grew.
                    if (RecentColor == null)
                    {
                        RecentColor = CreateRecentColorGrid();

                        if (m_colorGrids[m_colorGrids.Count - 1].IsMoreColor)
                        {
                            m_colorGrids.Insert(m_colorGrids.Count - 1, RecentColor);
                        }
                        else
                        {
                            m_colorGrids.Add(RecentColor);
                        }
                        RecentColor.Columns.Add(col);

                        RecentColor.RecalculateCellPosition();

                        this.Size = DefaultSize;
                    }
                    else
                    {
                        // When the list is full, the oldest entry is dropped: with ColumnCount 8
                        // and 8 columns, index 7 is removed and the new colour goes to index 0.
                        // Entries stay newest-first and capped at ColumnCount.
                        if (RecentColor.Columns.Count >= ColorDropDown.ColumnCount)
                        {
                            RecentColor.Columns.RemoveAt(ColorDropDown.ColumnCount - 1);
                        }
                        RecentColor.Columns.Insert(0, col);


                        // The grid already exists here, so only cell positions are recalculated
                        // and the control size is kept.
                        RecentColor.RecalculateCellPosition();
                    }
                }
            }

        }
        #endregion

        #region Paint Events
        protected override void OnPaint(PaintEventArgs e)
        {
            // Grid bounds are recomputed on every paint so the layout follows list changes before
            // drawing.
            m_colorGrids.RecaculateColorGridBounds();

            Bitmap bufferImage;
            Graphics g;

            // Draws into an off-screen bitmap and copies it in one call; together with the empty
            // OnPaintBackground this avoids flicker.
            bufferImage = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);
            g = Graphics.FromImage(bufferImage);
            g.FillRectangle(SystemBrushes.Control, this.ClientRectangle);
            foreach (ColorGrid grid in m_colorGrids)
            {
                grid.Draw(g, this.Font);
            }
            g.Dispose();
            e.Graphics.DrawImage(bufferImage, 0, 0);
            bufferImage.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //这个函数禁止刷新背景，提升界面响应速度
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);


            // A selectable header under the mouse turns Hot unless it is already Selected, and
            // continue then skips the cell hit test for that grid.
            foreach (ColorGrid grid in m_colorGrids)
            {
                if (grid.GridHeader.CanSelect)
                {// 鼠标移进颜色标题范围内，并且状态并不是选中状态，即从别的颜色转入
                    if ((grid.GridHeader.Bounds.Contains(e.Location)) && (grid.GridHeader.State != ColorCellState.Select))
                    {
                        grid.GridHeader.State = ColorCellState.Hot;
                        continue;
                    }
                }
                //如果上个header样式为选中样式，则保留，否则样式为一般
                if (grid.GridHeader.State != ColorCellState.Select)
                {
                    grid.GridHeader.State = ColorCellState.Normal;
                }

                // 鼠标滑过颜色格
                grid.HotCell = grid.HitTest(e.Location);


            }

            // Repaints and raises HotColorChanged on every move, even when nothing changed.
            this.Invalidate();

            if (_HotColorChanged != null)
            {
                _HotColorChanged(this, new EventArgs());
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing every hot cell removes hover highlighting once the mouse leaves.
            foreach (ColorGrid grid in m_colorGrids)
            {
                grid.HotCell = null;
            }
            this.Invalidate();
            if (_HotColorChanged != null)
            {
                _HotColorChanged(this, new EventArgs());
            }
        }


        protected override Size DefaultSize
        {
            get
            {
                // Falls back to 100 by 0 when the collection is missing or empty; otherwise uses
                // the first grid's width and the sum of all grid heights.
                int width = 100;
                int height = 0;
                if ((m_colorGrids != null) && (m_colorGrids.Count > 0))
                {
                    width = m_colorGrids[0].Bounds.Width;


                    foreach (ColorGrid grid in m_colorGrids)
                    {
                        height += grid.Bounds.Height;

                    }
                }
                return new Size(width, height);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // The proposed size is ignored, so layout always gets the grid-derived size.
            return DefaultSize;
        }



        #endregion


    }
}
