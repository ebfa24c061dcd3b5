/*
 * Shows the shared colour library as a drop-down submenu: one entry per swatch, the current swatch
 * highlighted, and then Load and Save entries. The entries are rebuilt each time the menu opens.
 * Clicking a swatch makes it the current swatch and asks the parent to refresh. Load and Save hide
 * the owning drop-down, run a file dialog, then show it again without refreshing.
 * ColorDropDownParent must be set before any click or close, because those handlers call it
 * directly.
 */
namespace SuperMap.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SuperMap.UI.Properties;

    /// <summary>
    /// 颜色库下拉菜单
    /// </summary>
    internal class ColorDropDownSwatch : ToolStripDropDownMenu
    {
        /// <summary>
        /// When true, OnOpening cancels every attempt to open this menu.
        /// </summary>
        bool m_dropDownOpeningCancel;
        /// <summary>
        /// When true, OnClosing cancels closing, so the menu stays open.
        /// </summary>
        bool m_dropDownClosingCancel;

        public bool DropDownOpeningCancel
        {
            get
            {
                return this.m_dropDownOpeningCancel;
            }
            set
            {
                this.m_dropDownOpeningCancel = value;
            }
        }

        public bool DropDownClosingCancel
        {
            get
            {
                return this.m_dropDownClosingCancel;
            }
            set
            {
                this.m_dropDownClosingCancel = value;
            }
        }

        /// <summary>
        /// Refreshed after the current swatch changes and shown again after this menu closes.
        /// </summary>
        ColorDropDown m_colorDropDownParent;
        /// <summary>
        /// Set true in OnOpened and false in OnClosed.
        /// </summary>
        bool m_isOpend;

        internal ColorDropDown ColorDropDownParent
        {
            get
            {
                return m_colorDropDownParent;
            }
            set
            {
                m_colorDropDownParent = value;
            }
        }

        internal bool IsOpend
        {
            get
            {
                return this.m_isOpend;
            }
        }

        #region 私有方法
        public ColorDropDownSwatch()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.Font = ColorParameter.DefaultTextFont;
            this.ShowItemToolTips = false;
            this.ShowCheckMargin = false;
            this.ShowImageMargin = false;

            this.m_isOpend = false;

            this.RefreshItems();

            this.ItemClicked += new ToolStripItemClickedEventHandler(ColorDropDownSwatch_ItemClicked);
        }

        /// <summary>
        /// For example, three swatches give six entries: the three swatches, a separator, Load and
        /// Save. An empty library gives only Load and Save.
        /// </summary>
        private void RefreshItems()
        {
            this.Items.Clear();

            ColorDropDownItem item = null;
            foreach (ColorSwatch swatch in ColorDropDown.ColorLibrary)
            {
                item = new ColorDropDownItem();
                item.Tag = swatch;
                if (swatch == ColorDropDown.CurrentSwatch)
                {
                    item.BackColor = Color.SkyBlue;
                }
                item.Text = swatch.Name;
                this.Items.Add(item);
            }

            // The separator appears only when at least one swatch entry sits above it.
            if (ColorDropDown.ColorLibrary.Count > 0)
            {
                ToolStripSeparator itemSeparator = new ToolStripSeparator();
                itemSeparator.Name = "itemSeparator";
                this.Items.Add(itemSeparator);
            }

            // The click handler tells these two entries apart from swatch entries by their Name.
            item = new ColorDropDownItem();
            item.Name = "LoadSwatch";
            item.Text = StringResources.String_ColorButton_LoadSwatch;
            this.Items.Add(item);

            item = new ColorDropDownItem();
            item.Name = "SaveSwatch";
            item.Text = StringResources.String_ColorButton_SaveSwatch;
            this.Items.Add(item);
        }

        void ColorDropDownSwatch_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicks are ignored unless the owner item sits on a ColorDropDown.
            ColorDropDown colorDropDown
                = this.OwnerItem.Owner as ColorDropDown;
            if (colorDropDown != null)
            {
                // This is a substring match on the item name, not an equality test.
                if (e.ClickedItem.Name.Contains("LoadSwatch"))
                {
                    // The owner stays hidden while the modal dialog runs. It is shown again
                    // whatever the dialog result.
                    colorDropDown.Hide();
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = StringResources.String_ColorButton_SwatchFileFilter;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ColorSwatch colorSwatch = new ColorSwatch();
                        // The swatch is added and made current only when FromFile reports success.
                        if (colorSwatch.FromFile(openFileDialog.FileName))
                        {
                            ColorDropDown.ColorLibrary.Add(colorSwatch);
                            ColorDropDown.CurrentSwatch = colorSwatch;
                            this.m_colorDropDownParent.RefreshCurrentSwatch();
                        }
                    }
                    colorDropDown.ShowWithoutRefresh();
                }
                else if (e.ClickedItem.Name.Contains("SaveSwatch"))
                {
                    colorDropDown.Hide();
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = StringResources.String_ColorButton_SwatchFileFilter;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only the current swatch is written to the file.
                        ColorDropDown.CurrentSwatch.ToFile(saveFileDialog.FileName);
                    }
                    colorDropDown.ShowWithoutRefresh();
                }
                else
                {
                    // The owner's closing-cancel flag is raised before the current swatch changes.
                    colorDropDown.DropDownClosingCancel = true;
                    ToolStripMenuItem itemClicked = e.ClickedItem as ToolStripMenuItem;
                    // Tag holds the ColorSwatch that RefreshItems assigned to this entry.
                    ColorDropDown.CurrentSwatch = itemClicked.Tag as ColorSwatch;
                    this.m_colorDropDownParent.RefreshCurrentSwatch();
                }
            }
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            // The entries are rebuilt before the cancel flag is applied, so a swatch loaded since
            // the last opening appears even if this opening is cancelled.
            this.RefreshItems();
            e.Cancel = this.DropDownOpeningCancel;
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            this.m_isOpend = true;
            base.OnOpened(e);
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            e.Cancel = this.DropDownClosingCancel;
            base.OnClosing(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            this.m_isOpend = false;
            base.OnClosed(e);
            // Runs after the base close handling, so the parent reappears once this menu is
            // closed.
            this.m_colorDropDownParent.ShowWithoutRefresh();
        }
        #endregion
    }
}
