/*
 * Incremental color search box for a color drop-down. Typing starts a 500 ms timer, and on its
 * tick Search scans every cell of every swatch in ColorDropDown.ColorLibrary for tags that contain
 * the text, ignoring case, and loads the matches into an owner-drawn ListBox. ShowSearchResult and
 * ClearSearchResult toggle that list and raise ResultShown or ResultClosed, holding the parent
 * drop-down's layout while they do. Picking a row clears the search and then raises
 * SearchResultItemClicked with the chosen cell. Both show and clear cast Parent to ColorDropDown,
 * so the box must sit directly on one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.UI.Properties;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色搜索框。
    /// </summary>
    internal class ColorSearchBox:ToolStripIconTextBox
    {
        #region 事件

        /// <summary>
        /// 颜色搜索结果显示出来时激发的事件。
        /// </summary>
        public event EventHandler ResultShown;

        /// <summary>
        /// 颜色搜索结果关闭时激发的事件。
        /// </summary>
        public event EventHandler ResultClosed;

        /// <summary>
        /// 颜色搜索结果项目单击事件。
        /// </summary>
        public event ItemClickedEventHandler SearchResultItemClicked;

        #endregion

        #region 界面

        /// <summary>
        /// The result list is not added to any container here; the ResultList property lets the
        /// hosting code place it.
        /// </summary>
        private ListBox m_resultList;

        public ListBox ResultList
        {
            get { return m_resultList; }
            set { m_resultList = value; }
        }

        /// <summary>
        /// Shown inside the result list at its top left when a search finds nothing, so it is
        /// visible only while the list itself is visible.
        /// </summary>
        private Label m_noResultLabel;

        /// <summary>
        /// Makes the search run on a timer tick rather than inside each text change; Search stops
        /// it after every run.
        /// </summary>
        private Timer m_timer;
                
        #endregion

        #region 构造函数及组件

        /// <summary>
        /// Disposes the control exposed by the base class's Control property before the base
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are 28 px tall to fit the 26 px swatch drawn with a 1 px inset in
        /// m_resultList_DrawItem. Owner-drawn mode is what sends painting to that handler.
        /// </summary>
        public ColorSearchBox():base()
        {
            m_resultList = new ListBox();
            m_resultList.Height = 250;
            m_resultList.ItemHeight =28;
            m_resultList.BorderStyle = BorderStyle.FixedSingle;
            m_resultList.DrawMode = DrawMode.OwnerDrawFixed;
            m_resultList.DrawItem += new DrawItemEventHandler(m_resultList_DrawItem);
            m_resultList.SelectedIndexChanged += new EventHandler(m_resultList_SelectedIndexChanged);

            m_timer = new Timer();
            m_timer.Interval = 500;
            m_timer.Tick += new EventHandler(m_timer_Tick);

            this.Font = new Font(ColorParameter.DefaultTextFont.FontFamily, 8);

            ImageFile = ControlsResources.Image_SearchLibrary;
            ImageFileActive = ControlsResources.Image_SearchLibrary_Active;

            m_noResultLabel = new Label();
            m_noResultLabel.BackColor = m_resultList.BackColor;
            m_noResultLabel.Text = Properties.StringResources.String_ColorSearchBox_NoResult;
            m_noResultLabel.Location = new Point(3, 3);
            m_resultList.Controls.Add(m_noResultLabel);
            m_noResultLabel.Visible = false;
        }

        #endregion

        #region 搜索结果列表事件

        /// <summary>
        /// Nothing happens unless someone listens to SearchResultItemClicked. The cell is copied
        /// into args before clearing, because SelectedItem is gone afterwards. If clearing raises
        /// this handler again, SelectedIndex is -1 there and the first test ignores it.
        /// </summary>
        private void m_resultList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_resultList.SelectedIndex > -1 && SearchResultItemClicked != null)
            {
                ItemClickedEventArgs args = new ItemClickedEventArgs();
                args.ColorCell = m_resultList.SelectedItem as ColorCell;

                // Clearing also empties Text, which starts the timer again. The next tick takes
                // the empty-text branch of Search and restores the search icons.
                ClearSearchResult();

                SearchResultItemClicked(this, args);
            }
        }
       
        /// <summary>
        /// Each row shows a color square, then the tags, with a yellow box behind the first place
        /// the typed text occurs in them.
        /// </summary>
        private void m_resultList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            ColorCell color = m_resultList.Items[e.Index] as ColorCell;
            using (SolidBrush b = new SolidBrush(color.Color))
            {
                e.Graphics.FillRectangle(b,
                    e.Bounds.Left + 1, 1 + e.Bounds.Top, 26, 26);
            }
            PointF p = new PointF(e.Bounds.Left + 30, e.Bounds.Top + e.Bounds.Height / 3);
            PointF sp = p;
            // Finds the match ignoring case, the same way Search does. The result decides where
            // the highlight starts.
            int tagIndex = color.Tags.ToLower().IndexOf(Text.ToLower());
            string tags = color.Tags;
            // A match far into the tags is shown in a window that starts 6 characters before it
            // and is framed by dots. For example, 20-character tags with the match at index 10
            // give Substring(4, 12), shown as "..." + 12 chars + "...". The match then follows 3
            // dots plus 6 characters, hence tagIndex 9.
            if (tagIndex > 6)
            {
                int tempSubStringLength = 6 + 6;
                string tempLengthEndString = "...";
                // Near the end of the tags, the window is shortened and the trailing dots are
                // dropped.
                if(tagIndex+6 >= color.Tags.Length)
                {
                    tempSubStringLength = 6 + color.Tags.Length - tagIndex - 1;
                    tempLengthEndString = string.Empty; 
                }
 
                tags = color.Tags.Substring(tagIndex - 6 ,tempSubStringLength);
                tags = "..." +tags +tempLengthEndString;
                tagIndex = 6 + 3;
            }

            // An unbounded size makes MeasureText return single-line widths with no wrapping.
            Size size = new Size(int.MaxValue, int.MaxValue);
            if (tagIndex > 0)
            {
                // The width of the text before the match moves the highlight's left edge.
                Size hs = TextRenderer.MeasureText(e.Graphics, tags.Substring(0, tagIndex), e.Font, size, TextFormatFlags.NoPadding);
                sp = new PointF(p.X + hs.Width, p.Y);
            }
            Size ts = TextRenderer.MeasureText(e.Graphics, Text, e.Font, size, TextFormatFlags.NoPadding);
            // The box is sized to the typed text. The tags are drawn afterwards, so the yellow
            // shows behind the matched letters.
            e.Graphics.FillRectangle(Brushes.Yellow, sp.X, sp.Y, ts.Width, ts.Height);
            e.Graphics.DrawString(tags, e.Font, Brushes.Black, p);
            e.DrawFocusRectangle();
        }
        
        #endregion

        #region 搜索逻辑

        /// <summary>
        /// Every text change starts the timer, including the clear done by ClearSearchResult; the
        /// search itself runs on the tick.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            
            m_timer.Start();
        }

        /// <summary>
        /// 开始搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Non-empty text rebuilds the list from scratch between BeginUpdate and EndUpdate. With no
        /// match, the box turns pink and the label shows over the empty list, which is still shown.
        /// Empty text hides and empties the results instead. The timer stops either way, so the
        /// search does not repeat until the text changes again.
        /// </summary>
        private void Search()
        {
            if (!string.IsNullOrEmpty(Text))
            {
                m_resultList.BeginUpdate();
                m_resultList.Items.Clear();

                List<ColorCell> cells = new List<ColorCell>();
                foreach (ColorSwatch swatch in ColorDropDown.ColorLibrary)
                {
                    foreach (ColorCell cell in swatch.ColorCells)
                    {
                        if (cell.Tags.ToLower().Contains(Text.ToLower()))
                        {
                            cells.Add(cell);
                        }
                    }
                }

                if (cells.Count > 0)
                {
                    BackColor = Color.White;
                    m_noResultLabel.Visible = false;
                    m_resultList.Items.AddRange(cells.ToArray());
                }
                else
                {
                    BackColor = Color.FromArgb(255, 180, 180);
                    m_noResultLabel.Visible = true;
                }

                ShowSearchResult();

                m_resultList.EndUpdate();

                // While results are up, the icon switches to the stop-search images.
                ImageFile = ControlsResources.Image_StopSearch;
                ImageFileActive = ControlsResources.Image_StopSearch_Active;
            }
            else
            {
                BackColor = Color.White;
                m_noResultLabel.Visible = false;

                ClearSearchResult();

                ImageFile = ControlsResources.Image_SearchLibrary;
                ImageFileActive = ControlsResources.Image_SearchLibrary_Active;
            }
            m_timer.Stop();
        }

        /// <summary>
        /// 清空搜索结果列表。
        /// </summary>
        private void ClearSearchResult()
        {
            // The drop-down's layout is held while the list is hidden and the ResultClosed
            // handlers run, then applied once.
            ColorDropDown dropDown = Parent as ColorDropDown;
            dropDown.SuspendLayout();

            Text = string.Empty;
            m_resultList.Items.Clear();
            m_resultList.Visible = false;
            
            if (ResultClosed != null)
            {
                ResultClosed(this, null);
            }

            dropDown.ResumeLayout();
        }

        /// <summary>
        /// 显示搜索结果
        /// </summary>
        private void ShowSearchResult()
        {
            // Holds the drop-down's layout while the list is shown and the ResultShown handlers
            // react.
            ColorDropDown dropDown = Parent as ColorDropDown;
            dropDown.SuspendLayout();

            m_resultList.Visible = true;
           
            if (ResultShown != null)
            {
                ResultShown(this, null);
            }

            dropDown.ResumeLayout();
        }
        #endregion
    }

    /// <summary>
    /// 子项被点击的事件委托。
    /// </summary>
    /// <param name="sender">发送消息的类。</param>
    /// <param name="e">点击事件的参数。</param>
    internal delegate void ItemClickedEventHandler(object sender, ItemClickedEventArgs e);

    /// <summary>
    /// Carries the cell picked in the result list to SearchResultItemClicked handlers.
    /// </summary>
    internal class ItemClickedEventArgs
    {
        /// <summary>
        /// 被单击的颜色单元格。
        /// </summary>
        public ColorCell ColorCell
        {
            get;
            set;
        }
    }
}
