/*
 * Builds the drop-down panel used by ColorButton. It holds a search box with a result list, a
 * swatch item with the current swatch's palette, a recent-colors row, an other-color item, a color
 * editor and a library item. The chosen color is kept in m_color and a copy in _colorBackup;
 * OnColorChanged compares the two and, on a difference, moves the color to the front of the shared
 * RecentColor swatch and raises ColorChanged. Palette, recent-row, search and editor selections
 * each update m_color and the editor. Library, swatches, file path and the other-color flag are
 * static and shared by every drop-down.
 */
namespace SuperMap.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;


    /// <summary>
    /// A menu item that opens a ColorDropDownSwatch linked back to the owning drop-down. It paints
    /// itself completely: a hover background, a right-pointing arrow and black text.
    /// </summary>
    internal class ColorDropDownItemSwatch : ColorDropDownItem
    {
        private bool _isMouseEnter;
        /// <summary>
        /// Fill for the small triangle whose tip is 10 pixels from the right edge, at half the
        /// item's height.
        /// </summary>
        private Brush _brush = new SolidBrush(Color.FromArgb(70,144,216));

        public ColorDropDownItemSwatch(ColorDropDown colorDropDown)
        {
            this.AutoSize = false;
            this.Font = ColorParameter.DefaultTextFont;
            this.Size = ColorParameter.ColorDropDownItemDefaultSize;
            // Initial text only. ColorDropDown replaces it with the current swatch's name, or with
            // a fallback text, in InitializeComponent and RefreshCurrentSwatch.
            this.Text = UI.Properties.StringResources.String_Theme + UI.Properties.StringResources.String_ColorButton_ColorSwatch;
            ColorDropDownSwatch dropDownSwatch = new ColorDropDownSwatch();
            dropDownSwatch.ColorDropDownParent = colorDropDown;
            this.DropDown = dropDownSwatch;
            this._isMouseEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // IsOpend is read before base.OnMouseDown runs, so it reflects the state before this
            // click. When it is true, the item hides its drop-down.
            bool isOpend = ((ColorDropDownSwatch)this.DropDown).IsOpend;
            base.OnMouseDown(e);
            if (isOpend)
            {
                //隐藏下拉容器
                this.HideDropDown();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hover flag decides which background OnPaint uses; Invalidate redraws the item
            // with the new state.
            this._isMouseEnter = true;
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this._isMouseEnter = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this._isMouseEnter)
            {
                e.Graphics.FillRectangle(
                    ColorParameter.ColorDropDownItemDefaultEnterBackbrush, e.ClipRectangle);
                // The border is one pixel smaller than the clip size because DrawRectangle covers
                // width+1 by height+1 pixels; this keeps the right and bottom edges visible.
                e.Graphics.DrawRectangle(
                    ColorParameter.ColorDropDownItemDefauleBackPen,
                    new Rectangle(0, 0, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
            }
            else
            {
                e.Graphics.FillRectangle(
                    ColorParameter.ColorDropDownItemDefaultBackbrush, e.ClipRectangle);  
            }

            e.Graphics.FillPolygon(_brush, new Point[]
                {new Point(this.Width - 10, this.Height/2), new Point(this.Width - 14, this.Height/2 - 4), new Point(this.Width - 14, this.Height/2 + 4)});
            // The text is drawn over the background just filled, inside the same clip rectangle.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, e.ClipRectangle, Color.Black);
        }
    }


    /// <summary>
    /// 颜色按钮的下拉框控件类。
    /// </summary>
    internal class ColorDropDown : ColorDropDownBase
    {

        #region 事件

        /// <summary>
        /// 控件内部使用。包括拖动色块滑钮、色块滑钮滑动和拖动透明滑钮过程中触发。 
        /// </summary>
        public event EventHandler ColorChanging;

        /// <summary>
        /// 控件内部使用。当前选择颜色发生改变后触发。
        /// </summary>
        public event EventHandler ColorChanged;

        #endregion

        #region public 属性

        /// <summary>
        /// Unlike SetColor, assigning Color also updates the palette selection and raises
        /// ColorChanged every time, even when the value is unchanged.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.SetColor(value);
                // When the selected patch already has the same ARGB, it stays selected. Otherwise
                // the selection is cleared and the first patch in Controls with matching ARGB is
                // selected; a color that is not in the palette leaves nothing selected.
                if (this.m_colorPallate.SelectedColorPatch != null &&
                    this.m_colorPallate.SelectedColorPatch.ColorCell.Color.ToArgb() == value.ToArgb())
                {
                    //选择不变则不再改变。
                }
                else
                {
                    this.m_colorPallate.SetSelectedColorPatch(null);
                    foreach (ColorPatch patch in this.m_colorPallate.Controls)
                    {
                        if (patch.ColorCell.Color.ToArgb() == value.ToArgb())
                        {
                            this.m_colorPallate.SetSelectedColorPatch(patch);
                            break;
                        }
                    }
                }

                if (this.ColorChanged != null)
                {
                    this.ColorChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Sets the color, its backup and the editor together and raises no event. Because the
        /// backup equals the new value, OnColorChanged sees no change until the user picks a
        /// different color.
        /// </summary>
        internal void SetColor(Color value)
        {
            this.m_color = value;
            this._colorBackup = Color.FromArgb(this.m_color.ToArgb());
            this.m_itemColorEditor.Color = value;
        }

        public bool AlphaEnabled
        {
            get
            {
                return this.m_alphaEnabled;
            }
            set
            {
                this.m_alphaEnabled = value;
                this.m_itemColorEditor.AlphaEnabled = value;
                // Only the enabling case touches the palette tips, and only when IsAlphaFixed is
                // false; setting false leaves the tips as they are.
                if (value && !ColorButton.IsAlphaFixed)
                {
                    //颜色操作面板开启透明度显示，同时开启颜色块的透明度显示
                    this.m_colorPallate.IsTipContainAlphaValue = true;
                }
            }
        }
        #endregion

        #region 静态成员
        /// <summary>
        /// Shared by every drop-down: OnOpening and searchBox_ResultClosed read it, and
        /// ShowOtherColorItem writes it.
        /// </summary>
        private static bool g_showOtherColor;
        private static ColorLibrary g_colorLibrary = new ColorLibrary();
        private static string g_xmlFilePath;
        /// <summary>
        /// Filled by LoadDefault from the children of the file's normalColor element.
        /// </summary>
        private static ColorSwatch g_normalColor = new ColorSwatch();
        /// <summary>
        /// Recent colors, shared by all drop-downs and kept newest-first by OnColorChanged, with at
        /// most ColorItemCountInRow entries.
        /// </summary>
        private static ColorSwatch g_recentColor = new ColorSwatch();
        /// <summary>
        /// The swatch shown in the palette; LoadDefault sets it to the library's first swatch when
        /// the library has any.
        /// </summary>
        private static ColorSwatch g_currentSwatch = new ColorSwatch();

        //默认色板文件路径(ColorButton.xml)匹配当前的语言文化信息
        static ColorDropDown()
        {
            g_showOtherColor = false;
            string templateFile = "";
            // When CurrentCulture equals "zh-CN" the Chinese palette file under the base path is
            // chosen; otherwise ColorButton.xml is used.
            if (SuperMap.Data.Environment.CurrentCulture.Equals("zh-CN"))
            {
                templateFile = Path.Combine(SuperMap.Data.Environment.GetBasePath(), "Resource/ColorButton/ColorButton.zh-CN.xml");
            }
            else
            {
                templateFile = Path.Combine(SuperMap.Data.Environment.GetBasePath(), "Resource/ColorButton/ColorButton.xml");
            }

            // Assigned through the property so LoadDefault runs now. The static field initializers
            // have already created the library and swatches it fills.
            XmlFilePath = templateFile;
        }

        public static bool ShowOtherColor
        {
            get
            {
                return ColorDropDown.g_showOtherColor;
            }
            set
            {
                ColorDropDown.g_showOtherColor = value;
            }
        }

        public static ColorLibrary ColorLibrary
        {
            get
            {
                return ColorDropDown.g_colorLibrary;
            }
        }

        public static string XmlFilePath
        {
            get
            {
                return ColorDropDown.g_xmlFilePath;
            }
            set
            {
                ColorDropDown.g_xmlFilePath = value;
                // Reloads on every assignment, even when the path is unchanged. A missing file
                // leaves the previous library and colors in place.
                ColorDropDown.LoadDefault();
            }
        }

        internal static ColorSwatch NormalColor
        {
            get
            {
                return ColorDropDown.g_normalColor;
            }
        }

        internal static ColorSwatch RecentColor
        {
            get
            {
                return ColorDropDown.g_recentColor;
            }
        }


        internal static ColorSwatch CurrentSwatch
        {
            get
            {
                return ColorDropDown.g_currentSwatch;
            }
            set
            {
                if (ColorDropDown.g_currentSwatch != value)
                {
                    ColorDropDown.g_currentSwatch = value;
                }
            }
        }

        internal ColorPalette ColorPallate
        {
            get
            {
                return this.m_colorPallate;
            }
        }

        //从默认色板文件加载颜色库和常用颜色
        private static void LoadDefault()
        {
            if (File.Exists(XmlFilePath))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities.
                document.XmlResolver = null;
                document.Load(XmlFilePath);
                XmlNode node = document.SelectSingleNode("/" + ColorParameter.XmlElementColorLibrary);
                if (node != null)
                {
                    // ColorLibrary.LoadXml expects the colorLibrary element itself, so OuterXml is
                    // passed. For normal colors, InnerXml passes only the element's children.
                    ColorDropDown.g_colorLibrary.LoadXml(node.OuterXml);
                }
                node = document.SelectSingleNode("/" + ColorParameter.XmlElementNormalColor);
                if (node != null)
                {
                    ColorDropDown.g_normalColor.LoadXml(node.InnerXml);
                }
                // An empty library leaves the current swatch unchanged.
                if (ColorDropDown.g_colorLibrary.Count > 0)
                {
                    ColorDropDown.g_currentSwatch = ColorDropDown.g_colorLibrary[0];
                }
            }
        }
        #endregion

        #region  私有字段
        bool m_alphaEnabled = true;
        private Color m_color;
        /// <summary>
        /// Holds the color last seeded or reported; OnColorChanged and the recent-row handler
        /// compare m_color against it to decide whether ColorChanged fires.
        /// </summary>
        private Color _colorBackup;
        /// <summary>
        /// True except while ShowWithoutRefresh runs. When true, OnOpening rebuilds the swatch
        /// text, the recent row and the other-color layout.
        /// </summary>
        private bool _openingWithRefresh;
        #endregion


        #region 私有方法
        public ColorDropDown()
        {
            this.InitializeComponent();
            this._openingWithRefresh = true;
        }

        public ColorDropDown(Control parent)
        {
            // m_parent must be set before InitializeComponent, which passes it to the library
            // item; the parameterless constructor passes null.
            this.m_parent = parent;
            this.InitializeComponent();
            this._openingWithRefresh = true;
        }


        private Control m_parent;

        #region 下拉容器子项
        private ColorDropDownItemSwatch m_itemSwatch;
        private ColorPalette m_colorPallate;

        private ColorDropDownItemColorEditor m_itemColorEditor;
        private ColorDropDownHost m_hostColorEditor;

        private ColorDropDownItemRecentColor m_itemRecentColor;
        private ColorPalette m_colorBoxRecent;
        private ColorDropDownHost m_hostRecent;

        private ColorDropDownItemOtherColor m_itemOtherColor;

        private ColorDropDownItemColorLibrary m_itemColorLibrary;


        private ColorSearchBox m_searchBox;
        #endregion

        /// <summary>
        /// Adds the items from top to bottom: search box, hidden result list, swatch item,
        /// current-swatch palette, recent label and row, other-color item, editor host, library
        /// item. All use ControlsWidthInDropDownMain and 5/2 pixel margins. The swatch item's text
        /// follows the same null and empty-name fallbacks as RefreshCurrentSwatch. The event
        /// subscriptions made here connect the children to the selection handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            int controlsWidth = ColorParameter.ControlsWidthInDropDownMain;
            Padding itemMargin = new Padding(5, 2, 5, 2);
            //下拉容器
            this.AutoSize = true;
            this.Size = ColorParameter.ColorDropDownMainDefaultSize;
            //搜索框
            this.m_searchBox = new ColorSearchBox();
            this.m_searchBox.Name = "m_searchBox";
            this.m_searchBox.Margin = itemMargin;
            this.m_searchBox.BorderStyle = BorderStyle.FixedSingle;
            this.m_searchBox.ForeColor = Color.Black;
            this.m_searchBox.Size = new Size(controlsWidth - 2, ObjectsToolkit.GetHighDPIValue(23));

            this.m_searchBox.IconTooltipText = UI.Properties.StringResources.String_ColorButton_SearchTigs;
            this.m_searchBox.ResultShown += new EventHandler(this.searchBox_ResultShown);
            this.m_searchBox.ResultClosed += new EventHandler(this.searchBox_ResultClosed);
            this.m_searchBox.SearchResultItemClicked += new ItemClickedEventHandler(this.searchBox_SearchResultItemClicked);
            //清除文本框替换原来的搜索按钮
            this.m_searchBox.IconClicked += new EventHandler(m_searchBox_IconClicked);
            this.Items.Add(this.m_searchBox);

            this.m_searchBox.ResultList.Width = controlsWidth;
            ColorDropDownHost hostResultList = new ColorDropDownHost(this.m_searchBox.ResultList);
            hostResultList.Margin = itemMargin;
            hostResultList.Width = controlsWidth - 2;
            this.m_searchBox.ResultList.Visible = false;
            this.Items.Add(hostResultList);

            //ItemSwatch
            this.m_itemSwatch = new ColorDropDownItemSwatch(this);
            this.m_itemSwatch.Name = "m_itemSwatch";
            this.m_itemSwatch.Margin = itemMargin;
            this.m_itemSwatch.Width = controlsWidth - 2;
            this.Items.Add(this.m_itemSwatch);

            //ColorPallate
            m_colorPallate = new ColorPalette();
            this.m_colorPallate.Name = "m_colorPalette";
            this.m_colorPallate.BackColor = Color.White;
            this.m_colorPallate.SelectOnly = true;
            this.m_colorPallate.Size = new Size(controlsWidth, this.m_colorPallate.Size.Height);
            this.m_colorPallate.ColorSwatch = CurrentSwatch;
            this.m_colorPallate.SelectedChanged += new EventHandler(this.m_colorPallate_SelectedChanged);
            if (this.m_colorPallate.ColorSwatch == null)
                this.m_itemSwatch.Text = UI.Properties.StringResources.String_ColorButton_NoSwatch;
            else if (String.IsNullOrEmpty(this.m_colorPallate.ColorSwatch.Name))
                this.m_itemSwatch.Text = UI.Properties.StringResources.String_UntitledName + UI.Properties.StringResources.String_ColorButton_ColorSwatch;
            else
                this.m_itemSwatch.Text = this.m_colorPallate.ColorSwatch.Name;
            m_colorPallate.ResetSize();
            ColorDropDownHost hostCpolorPallate = new ColorDropDownHost(this.m_colorPallate);
            hostCpolorPallate.Margin = itemMargin;
            this.Items.Add(hostCpolorPallate);

            //ItemRecentColor
            this.m_itemRecentColor = new ColorDropDownItemRecentColor();
            this.m_itemRecentColor.Name = "m_itemRecentColor";
            this.m_itemRecentColor.Margin = itemMargin;
            this.m_itemRecentColor.Width = controlsWidth - 2;
            this.Items.Add(this.m_itemRecentColor);
            //ColorPallateResentColor
            this.m_colorBoxRecent = new ColorPalette();
            this.m_colorBoxRecent.Name = "m_colorBoxRecent";
            this.m_colorBoxRecent.SelectOnly = true;
            this.m_colorBoxRecent.ColorSwatch = RecentColor;
            this.m_colorBoxRecent.Size = new Size(controlsWidth, ObjectsToolkit.GetHighDPIValue(20));
            this.m_colorBoxRecent.ResetSize();
            //开启颜色块的透明度显示
            this.m_colorBoxRecent.IsTipContainAlphaValue = true;
            this.m_colorBoxRecent.SelectedChanged += new EventHandler(this.m_colorBoxRecent_SelectedChanged);
            this.m_hostRecent = new ColorDropDownHost(this.m_colorBoxRecent);
            this.m_hostRecent.Margin = itemMargin;
            this.Items.Add(this.m_hostRecent);

            //ItemOtherColor
            this.m_itemOtherColor = new ColorDropDownItemOtherColor();
            this.m_itemOtherColor.Name = "m_itemOtherColor";
            this.m_itemOtherColor.Margin = itemMargin;
            this.m_itemOtherColor.Width = controlsWidth - 2;
            this.Items.Add(this.m_itemOtherColor);

            //ColorEditor
            this.m_itemColorEditor = new ColorDropDownItemColorEditor();
            this.m_itemColorEditor.Name = "m_itemColorEditor";
            this.m_itemColorEditor.ColorChanging += new EventHandler(this.m_colorEditor_ColorChanging);
            this.m_itemColorEditor.ColorChanged += new EventHandler(this.m_colorEditor_ColorChanged);
            m_hostColorEditor = new ColorDropDownHost(this.m_itemColorEditor);
            m_hostColorEditor.Margin = itemMargin;
            m_hostColorEditor.Name = "hostColorEditor";
            m_hostColorEditor.Size = new Size(controlsWidth, ObjectsToolkit.GetHighDPIValue(m_hostColorEditor.Height));
            this.Items.Add(m_hostColorEditor);

            //ItemColorLibrary
            this.m_itemColorLibrary = new ColorDropDownItemColorLibrary(this.m_parent);
            this.m_itemColorLibrary.Name = "m_itemColorLibrary";
            this.m_itemColorLibrary.Margin = itemMargin;
            this.m_itemColorLibrary.Width = controlsWidth - 2;
            this.Items.Add(this.m_itemColorLibrary);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed members are disposed only from Dispose(), never on the finalizer thread.
            if (disposing)
            {
                if (m_colorPallate != null)
                    m_colorPallate.Dispose();
                if (m_itemColorEditor != null)
                    m_itemColorEditor.Dispose();
                if (m_colorBoxRecent != null)
                    m_colorBoxRecent.Dispose();

                // Items are disposed from the end, so the remaining indexes stay valid if
                // disposing an item removes it from Items.
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    this.Items[i].Dispose();
                }
                this.Items.Clear();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 搜索框图标点击清除。
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">触发事件带入的参数</param>
        private void m_searchBox_IconClicked(object sender, EventArgs e)
        {
            // The icon works as a clear button; an empty box is left alone.
            if (!string.IsNullOrEmpty(this.m_searchBox.Text))
            {
                this.m_searchBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// 搜索框关闭结果面板的事件处理程序。
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">触发事件带入的参数</param>
        private void searchBox_ResultClosed(object sender, EventArgs e)
        {
            this.m_itemSwatch.Visible = true;
            this.m_colorPallate.Visible = true;
            // Restores the normal layout. The recent label and row return only when RecentColor
            // has entries, and the editor, library item and other-color item follow the shared
            // flag.
            this.m_itemRecentColor.Visible =
                this.m_hostRecent.Visible = RecentColor.Count > 0;
            this.ShowOtherColorItem(g_showOtherColor);
        }
        /// <summary>
        /// 搜索框显示搜索结果面板的事件处理程序。
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">触发事件带入的参数</param>
        private void searchBox_ResultShown(object sender, EventArgs e)
        {
            // While results are shown, every section except the search box and its result list is
            // hidden.
            this.m_itemSwatch.Visible = false;
            this.m_colorPallate.Visible = false;
            this.m_itemRecentColor.Visible = false;
            this.m_hostRecent.Visible = false;
            this.m_itemOtherColor.Visible = false;
            this.m_hostColorEditor.Visible = false;
            this.m_itemColorLibrary.Visible = false;
        }

        #region colorswatch操作后刷新
        //colorswatch操作后刷新
        internal void RefreshCurrentSwatch()
        {
            // The palette is reassigned and resized only when the shared CurrentSwatch differs
            // from the one shown; the item text is refreshed on every call.
            if (this.m_colorPallate.ColorSwatch != CurrentSwatch)
            {
                this.m_colorPallate.ColorSwatch = CurrentSwatch;
                this.m_colorPallate.ResetSize();
            }
            if (this.m_colorPallate.ColorSwatch != null)
            {
                if (!String.IsNullOrEmpty(this.m_colorPallate.ColorSwatch.Name))
                    this.m_itemSwatch.Text = this.m_colorPallate.ColorSwatch.Name;
                else
                {
                    this.m_itemSwatch.Text = UI.Properties.StringResources.String_UntitledName + UI.Properties.StringResources.String_ColorButton_ColorSwatch;
                }
            }
            else
            {
                this.m_itemSwatch.Text = UI.Properties.StringResources.String_ColorButton_NoSwatch;
            }
        }
        #endregion

        internal void RefreshPallate()
        {
            this.m_colorPallate.ResetColorSwatch();
            this.m_colorPallate.ResetSize();
        }

        internal void ShowWithoutRefresh()
        {
            // OnOpening runs inside Show, so clearing the flag here makes that opening skip the
            // swatch and recent-row refresh. The flag is set back afterwards.
            this._openingWithRefresh = false;
            this.Show();
            this._openingWithRefresh = true;
        }

        #endregion

        #region 标准下拉容器函数
        protected override void OnOpening(CancelEventArgs e)
        {           
            try
            {
                if (this._openingWithRefresh)
                {
                    //刷新当前的色板
                    this.RefreshCurrentSwatch();
                    //刷新最近使用的色板
                    this.m_colorBoxRecent.ColorSwatch = RecentColor;
                    this.m_colorBoxRecent.ResetSize();
                    this.m_itemRecentColor.Visible =
                        this.m_hostRecent.Visible = RecentColor.Count > 0;
                    //显示“其他颜色”下拉容器子项
                    ShowOtherColorItem(g_showOtherColor);                   
                }
                // The backup is reset on every opening, so a change is measured against the color
                // the panel opened with.
                this._colorBackup = Color.FromArgb(this.m_color.ToArgb());
                base.OnOpening(e);
               
            }
            catch (Exception ex)
            {
                // Exceptions are shown through TraceMessage instead of propagating. In that case
                // base.OnOpening is skipped, so Opening handlers such as ColorButton's do not run
                // for this opening.
                UI.TraceMessage.Show(ex);
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // Each opening moves focus to the search box so keyboard input goes there.
            this.m_searchBox.Focus();
            this.m_searchBox.Select();
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            // Clicking an item never closes the panel; the selection handlers call Hide
            // themselves. Any other close reason goes ahead unless DropDownClosingCancel is set.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                //屏蔽下拉容器条目的点击关闭
                e.Cancel = true;
            }
            else
            {
                //标准处理
                e.Cancel = this.DropDownClosingCancel;
            }
            base.OnClosing(e);
            // Reset after each attempt, so the flag vetoes only one close.
            this.DropDownClosingCancel = false;
        }

        /// <summary>
        /// OnColorChanged runs before base.OnClosed raises Closed, so ColorChanged reaches
        /// listeners before ColorButton raises ColorDropDownClosed.
        /// </summary>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {            
            //判断颜色是否改变并触发改变事件
            this.OnColorChanged();
            base.OnClosed(e);          
        }


        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            // Clicking the other-color item shows the editor and library item and hides the item
            // itself.
            if (e.ClickedItem is ColorDropDownItemOtherColor)
            {
                this.ShowOtherColorItem(true);
            }
        }

        #endregion

        /// <summary>
        /// Acts only when m_color differs from _colorBackup by ARGB. Every copy of the color is
        /// removed from RecentColor, the color is inserted at index 0, and the list is trimmed to
        /// ColorItemCountInRow. For example, a new color added to 14 entries makes 15, and the last
        /// is dropped; re-picking the third entry just moves it to the front with 14 kept.
        /// </summary>
        private void OnColorChanged()
        {
            if (this._colorBackup.ToArgb() != this.m_color.ToArgb())
            {
                // The backup is updated first, so a repeat call with the same color does nothing.
                this._colorBackup = Color.FromArgb(this.m_color.ToArgb());
                //最近使用色板维护
                for (int i = RecentColor.ColorCells.Count - 1; i >= 0; i--)
                {
                    if (RecentColor.ColorCells[i].Color.ToArgb() == this.m_color.ToArgb())
                    {
                        RecentColor.ColorCells.RemoveAt(i);
                    }
                }
                RecentColor.ColorCells.Insert(0, new ColorCell(this.m_color));
                if (RecentColor.ColorCells.Count > ColorParameter.ColorItemCountInRow)
                {
                    RecentColor.ColorCells.RemoveRange(ColorParameter.ColorItemCountInRow,
                        RecentColor.ColorCells.Count - ColorParameter.ColorItemCountInRow);
                }
                // Refresh the recent row after the shared list changed.
                this.m_colorBoxRecent.ResetColorSwatch();
                this.m_colorBoxRecent.ResetSize();
                if (this.ColorChanged != null)
                {
                    this.ColorChanged(this, new EventArgs());
                }
            }
        }

        #region 颜色操作面板事件处理
        /// <summary>
        /// During editing only m_color changes; the backup, recent list and palette selections wait
        /// for the editor's ColorChanged.
        /// </summary>
        private void m_colorEditor_ColorChanging(object sender, EventArgs e)
        {
            this.m_color = this.m_itemColorEditor.Color;
            if (this.ColorChanging != null)
            {
                this.ColorChanging(this, new EventArgs());
            }
        }

        private void m_colorEditor_ColorChanged(object sender, EventArgs e)
        {
            this.m_color = this.m_itemColorEditor.Color;
            // Clearing a selection may raise SelectedChanged, but both selection handlers ignore a
            // null selected patch.
            this.m_colorPallate.SelectedColorPatch = null;
            this.m_colorBoxRecent.SelectedColorPatch = null;
            this.OnColorChanged();
        }
        #endregion

        #region 颜色面板和最近使用颜色选择事件处理
        private void m_colorPallate_SelectedChanged(object sender, EventArgs e)
        {
            if (this.m_colorPallate.SelectedColorPatch != null)
            {
                Color color;
                bool isEmpty = (this.m_color == Color.Empty || this.m_color == Color.Transparent);
                // If IsAlphaFixed is on and the current color is neither Empty nor Transparent,
                // only RGB is taken from the patch. For example, current alpha 128 and patch
                // (255,0,0) give (128,255,0,0). When the current color is Empty or Transparent
                // (both alpha 0), the patch's alpha is used, so the first pick is not invisible.
                if (ColorButton.IsAlphaFixed && !isEmpty)
                {
                    color = Color.FromArgb(
                             this.m_color.A, this.m_colorPallate.SelectedColorPatch.ColorCell.Color);
                }
                else
                {
                    color = this.m_colorPallate.SelectedColorPatch.ColorCell.Color;
                }
                this.m_color = color;
                this.m_itemColorEditor.Color = color;
                this.m_colorBoxRecent.SelectedColorPatch = null;
                this.OnColorChanged();
                // Item clicks are blocked from closing the panel in OnClosing, so the panel hides
                // itself after a pick.
                this.Hide();
            }
        }

        private void searchBox_SearchResultItemClicked(object sender, ItemClickedEventArgs e)
        {
            // A search result's color, alpha included, is used as is; IsAlphaFixed is not applied
            // here.
            this.m_color = e.ColorCell.Color;
            this.m_itemColorEditor.Color = e.ColorCell.Color;
            this.m_colorPallate.SelectedColorPatch = null;
            this.m_colorBoxRecent.SelectedColorPatch = null;
            this.OnColorChanged();
            this.Hide();
        }

        private void m_colorBoxRecent_SelectedChanged(object sender, EventArgs e)
        {
            if (this.m_colorBoxRecent.SelectedColorPatch != null)
            {
                this.m_color = this.m_colorBoxRecent.SelectedColorPatch.ColorCell.Color;
                this.m_itemColorEditor.Color = this.m_colorBoxRecent.SelectedColorPatch.ColorCell.Color;
                this.m_colorPallate.SelectedColorPatch = null;
                this.m_colorBoxRecent.MovePatchToFirst(this.m_colorBoxRecent.SelectedColorPatch);
                // The change check is made here directly instead of through OnColorChanged, so
                // RecentColor is not run through insert-and-trim; MovePatchToFirst reorders the
                // row instead. The panel hides even when the color is unchanged.
                if (this._colorBackup.ToArgb() != this.m_color.ToArgb())
                {
                    this._colorBackup = Color.FromArgb(this.m_color.ToArgb());
                    if (this.ColorChanged != null)
                    {
                        this.ColorChanged(this, new EventArgs());
                    }
                }
                this.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Stores the flag in the shared static so the next refreshed opening of any drop-down uses
        /// it. The other-color item is visible exactly when the editor and library item are hidden.
        /// </summary>
        internal void ShowOtherColorItem(bool visible)
        {
            g_showOtherColor = visible;
            this.m_itemOtherColor.Visible = !visible;
            this.m_hostColorEditor.Visible = visible;
            this.m_itemColorLibrary.Visible = visible;
        }
    }
}
