/*
 * Keeps one current color in m_color and mirrors it across four views: the palette selector, the
 * numeric setting panel, the hex text box and the "now" preview, while the "old" preview keeps the
 * value last assigned through the Color property. When one view reports a change, its handler
 * writes m_color, pushes the value to the other views (not back to the sender) and raises
 * ColorChanging. ColorChanged is raised only on commit: a click on the "now" preview, or a screen
 * pick that is not cancelled. Toolbar buttons switch the setting panel's mode, collapse the
 * editor, add the color to the shown palette or to a chosen swatch (saving the library to
 * XmlFilePath), or start the screen picker; most of these cast Parent to ColorDropDown.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SuperMap.UI;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色下拉菜单编辑器条目
    /// </summary>
    internal partial class ColorDropDownItemColorEditor : UserControl
    {
        /// <summary>
        /// Raised while the user is still adjusting: after the hex box, setting panel or selector
        /// changes, and after the old preview is clicked; listeners read the value from Color.
        /// </summary>
        public event EventHandler ColorChanging;

        /// <summary>
        /// Raised only when the user commits: by clicking the "now" preview, or when a picker
        /// session ends without Cancel.
        /// </summary>
        public event EventHandler ColorChanged;

        //当前颜色
        private Color m_color;

        //吸色器
        private ColorPicker m_colorPicker;

        //用来选择颜色的调色板
        private ColorSelector m_colorItemSelector;

        //显示颜色属性的控件
        private ColorSetting m_colorItemSetting;

        //显示Hex值的textbox
        private HexColorTextBox m_hexColorTextBox;

        /// <summary>
        /// 所表示颜色
        /// </summary>
        public Color Color
        {
            get
            {
                return m_color;
            }
            // Setting resets both previews to the same value, so the old preview holds the color
            // this session started from; it also pushes the value into all three editing views and
            // raises neither event itself.
            set
            {
                m_color = value;
                m_colorStateOld.ForeColor = m_color;
                m_colorStateNow.ForeColor = m_color;

                m_hexColorTextBox.Color = value;
                m_colorItemSelector.Color = value;
                m_colorItemSetting.Color = value;
            }
        }


        /// <summary>
        /// 是否可以编辑透明度
        /// </summary>
        public bool AlphaEnabled
        {
            // Read only by the picker handlers, to decide whether a picked color keeps the setting
            // panel's alpha or is forced opaque.
            private get
            {
                return m_colorItemSetting.AlphaEnbaled;
            }
            set
            {
                // Forwarded to both the setting panel and the hex box so that they agree on
                // whether alpha can be edited.
                m_colorItemSetting.AlphaEnbaled = value;
                m_hexColorTextBox.AlphaEnabled = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorDropDownItemColorEditor()
        {
            // Must run first, because the steps below use the toolbar and preview controls that it
            // creates.
            InitializeComponent();

            (toolStripEditor.Renderer as ToolStripProfessionalRenderer).RoundedEdges = false;
            this.toolStripEditor.BackColor = ColorParameter.ColorDropDownItemDefaultBackColor;
            // Scales the toolbar's image size for high DPI, so the resource images set below are
            // laid out at the scaled size.
            this.toolStripEditor.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.toolStripEditor.ImageScalingSize);

            // These resource images and texts replace the ones assigned in InitializeComponent.
            toolStripButtonCollapse.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Collapse;
            toolStripButtonAdd.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_AddSwatch;
            toolStripButtonAddTo.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_AddOtherSwatch;
            toolStripButtonPicker.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Picker;
            toolStripButtonRGB.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_RGB;
            toolStripButtonCMYK.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_CMYK;
            toolStripButtonHSB.Image = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_HSB;

            toolStripButtonCollapse.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_CollapseEditor;
            toolStripButtonAdd.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_AddToCurrent;
            toolStripButtonAddTo.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_AddToTheOne;
            toolStripButtonPicker.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorPicker;
            toolStripButtonRGB.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeRGB;
            toolStripButtonCMYK.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeCMYK;
            toolStripButtonHSB.Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ModeHSB;

            this.toolStripButtonCollapse.Click += new EventHandler(this.toolStripButtonCollapse_Click);
            this.toolStripButtonAdd.Click += new EventHandler(this.toolStripButtonAdd_Click);
            this.toolStripButtonAddTo.Click += new EventHandler(this.toolStripButtonAddTo_Click);
            this.toolStripButtonPicker.Click += new EventHandler(this.toolStripButtonPicker_Click);
            this.toolStripButtonRGB.Click += new EventHandler(this.toolStripButtonRGB_Click);
            this.toolStripButtonCMYK.Click += new EventHandler(this.toolStripButtonCMYK_Click);
            this.toolStripButtonHSB.Click += new EventHandler(this.toolStripButtonHSB_Click);

            //用来选择颜色的调色板
            m_colorItemSelector = new ColorSelector();
            // Placed just below the toolbar, at 24 scaled pixels; the toolbar's designer height is
            // 25.
            m_colorItemSelector.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(24));
            m_colorItemSelector.HeightSelector = 101;
            m_colorItemSelector.WidthPanel = 101;
            m_colorItemSelector.WidthRibbon = 10;
            m_colorItemSelector.RibbonMarkerSide = 3;
            m_colorItemSelector.ColorStyle = ColorStyle.H;
            m_colorItemSelector.Name = "m_colorItemSelector";
            m_colorItemSelector.Height = ObjectsToolkit.GetHighDPIValue(114);
            m_colorItemSelector.ColorSelected += new ColorSelectedEventHandler(m_colorSelector_ColorSelected);
            Controls.Add(m_colorItemSelector);
            // SendToBack keeps the designer controls, the toolbar and the previews, in front of
            // the selector.
            m_colorItemSelector.SendToBack();

            //显示Hex值的textbox
            m_hexColorTextBox = new HexColorTextBox();
            m_hexColorTextBox.Name = "m_hexColorTextBox";
            // The hex box and the setting panel sit 2 pixels to the right of the selector, so
            // their X depends on the selector's Width as it stands after its properties are set
            // above.
            m_hexColorTextBox.Location = new Point(m_colorItemSelector.Width + 2, ObjectsToolkit.GetHighDPIValue(123));
            m_hexColorTextBox.Size = ObjectsToolkit.GetHighDPISize(new Size(75, 15));
            m_hexColorTextBox.TabIndex = 0;
            m_hexColorTextBox.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            m_hexColorTextBox.Font = ColorParameter.DefaultTextFont;
            m_hexColorTextBox.ColorChanged += new EventHandler(m_hexColorTextBox_ColorChanged);
            Controls.Add(m_hexColorTextBox);

            //显示颜色属性的对话框
            m_colorItemSetting = new ColorSetting();
            m_colorItemSetting.Location = new Point(m_colorItemSelector.Width + 2, ObjectsToolkit.GetHighDPIValue(24));
            m_colorItemSetting.ColorMode = ColorMode.RGB;
            m_colorItemSetting.ItemWidth = 75;
            m_colorItemSetting.Name = "m_colorItemSetting";
            m_colorItemSetting.ColorChanged += new EventHandler(m_colorItemSetting_ColorChanged);
            Controls.Add(m_colorItemSetting);
            m_colorItemSetting.SendToBack();

            // Created once here and disposed in Dispose; Start is called from the Picker button.
            m_colorPicker = new ColorPicker();
            m_colorPicker.Picking += new EventHandler(m_colorPicker_Picking);
            m_colorPicker.Picked += new CancelEventHandler(m_colorPicker_Picked);

            this.m_contextMenuStripAddTo.ItemClicked += new ToolStripItemClickedEventHandler(m_contextMenuStripAddTo_ItemClicked);
            this.m_contextMenuStripAddTo.Closed += new ToolStripDropDownClosedEventHandler(m_contextMenuStripAddTo_Closed);

            // Each preview gets half the selector's width, so together they span it; for example,
            // a selector 112 wide gives two 56-wide strips, with "now" starting 56 to the right of
            // "old".
            int colorSettingWidth = m_colorItemSelector.Width / 2;

            // Height takes the designer height of 10 and scales it; Y takes the designer value of
            // 127 and scales it.
            m_colorStateOld.Size = new Size(colorSettingWidth, ObjectsToolkit.GetHighDPIValue(m_colorStateOld.Height));
            m_colorStateOld.Location = new Point(m_colorStateOld.Location.X, ObjectsToolkit.GetHighDPIValue(127));
            m_colorStateNow.Size = new Size(colorSettingWidth, ObjectsToolkit.GetHighDPIValue(m_colorStateNow.Height));
            m_colorStateNow.Location = new Point(m_colorStateOld.Location.X + colorSettingWidth, ObjectsToolkit.GetHighDPIValue(127));

            m_colorStateOld.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent;
            m_colorStateNow.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Transparent;

            m_colorStateOld.Click += new EventHandler(m_colorStateOld_Click);
            m_colorStateNow.Click += new EventHandler(m_colorStateNow_Click);

            // Width follows the drop-down's main width minus 5; the height of 140 is not
            // DPI-scaled.
            this.Size = new Size(ColorParameter.ControlsWidthInDropDownMain - 5, 140);
        }

        /// <summary>
        /// Asks the parent drop-down to hide this editor through ShowOtherColorItem(false).
        /// </summary>
        private void toolStripButtonCollapse_Click(object sender, EventArgs e)
        {
            (Parent as ColorDropDown).ShowOtherColorItem(false);
        }

        /// <summary>
        /// The mode buttons only change how the setting panel shows values; m_color and the other
        /// views are untouched.
        /// </summary>
        private void toolStripButtonHSB_Click(object sender, EventArgs e)
        {
            m_colorItemSetting.ColorMode = ColorMode.HSB;
        }

        private void toolStripButtonCMYK_Click(object sender, EventArgs e)
        {
            m_colorItemSetting.ColorMode = ColorMode.CMYK;
        }

        private void toolStripButtonRGB_Click(object sender, EventArgs e)
        {
            m_colorItemSetting.ColorMode = ColorMode.RGB;
        }

        /// <summary>
        /// Appends the current color as a new cell to the palette the parent shows, resizes that
        /// palette, then writes the whole library to XmlFilePath.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            (Parent as ColorDropDown).ColorPallate.NewPatch(new ColorCell(m_color), false);
            (Parent as ColorDropDown).ColorPallate.ResetSize();

            ColorDropDown.ColorLibrary.ToFile(ColorDropDown.XmlFilePath);
        }

        private void toolStripButtonAddTo_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click so it lists the swatches currently in the
            // library; each item's Tag holds its swatch for the ItemClicked handler.
            m_contextMenuStripAddTo.Items.Clear();
            ToolStripMenuItem item = null;
            foreach (ColorSwatch amSwatch in ColorDropDown.ColorLibrary)
            {
                item = new ToolStripMenuItem();
                item.Tag = amSwatch;
                item.Text = amSwatch.Name;
                m_contextMenuStripAddTo.Items.Add(item);
            }
            (Parent as ColorDropDown).DropDownClosingCancel = true;
            // The parent's DropDownClosingCancel flag is set before the menu opens; the menu
            // appears under the AddTo button, at the button's X and the toolbar's height.
            this.m_contextMenuStripAddTo.Show(toolStripEditor, new Point(toolStripButtonAddTo.Bounds.Location.X, this.toolStripEditor.Height));
        }

        private void m_contextMenuStripAddTo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;
            // When the chosen swatch is the one the parent's palette shows, the cell goes through
            // the palette so its display grows; any other swatch gets the cell directly. In both
            // cases the library is saved afterwards.
            if (item.Tag as ColorSwatch == (Parent as ColorDropDown).ColorPallate.ColorSwatch)
            {
                (Parent as ColorDropDown).ColorPallate.NewPatch(new ColorCell(m_color), false);
                (Parent as ColorDropDown).ColorPallate.ResetSize();
            }
            else
            {
                (item.Tag as ColorSwatch).Add(new ColorCell(m_color));
            }

            ColorDropDown.ColorLibrary.ToFile(ColorDropDown.XmlFilePath);
        }

        /// <summary>
        /// Runs whether an item was chosen or the menu was dismissed, and shows the parent again.
        /// </summary>
        private void m_contextMenuStripAddTo_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            ColorDropDown dropDown = Parent as ColorDropDown;
            if (dropDown != null)
            {
                dropDown.ShowWithoutRefresh();
            }
        }

        /// <summary>
        /// The drop-down flag is set before Start, and the picker's TransparencyRect is this
        /// editor's area in screen coordinates; Bounds is relative to Parent, so the conversion
        /// goes through Parent.
        /// </summary>
        private void toolStripButtonPicker_Click(object sender, EventArgs e)
        {
            ColorDropDown dropDown = Parent as ColorDropDown;
            dropDown.DropDownClosingCancel = true;
            if (Parent != null)
            {
                m_colorPicker.TransparencyRect = this.Parent.RectangleToScreen(this.Bounds);
            }
            m_colorPicker.Start();
        }

        /// <summary>
        /// Live preview during a pick: the "now" preview and all three views change, but m_color
        /// does not and no event is raised, so a cancel can restore it. With AlphaEnabled, the
        /// picked RGB keeps the setting panel's alpha, so alpha 128 with picked red gives (128,
        /// 255, 0, 0); otherwise alpha is 255.
        /// </summary>
        private void m_colorPicker_Picking(object sender, EventArgs e)
        {
            Color color = Color.Empty;

            if (AlphaEnabled)
            {
                color = Color.FromArgb(m_colorItemSetting.Color.A, m_colorPicker.Color);
            }
            else
            {
                color = Color.FromArgb(255, m_colorPicker.Color);
            }

            m_colorStateNow.ForeColor = color;

            m_colorItemSelector.Color = color;
            m_colorItemSetting.Color = color;
            m_hexColorTextBox.Color = color;
        }

        /// <summary>
        /// On Cancel the views fall back to m_color; otherwise m_color takes the picked color,
        /// built with the same alpha rule as Picking. ColorChanged fires only when the pick is not
        /// cancelled, and the parent is re-shown on cancel but hidden on commit.
        /// </summary>
        private void m_colorPicker_Picked(object sender, CancelEventArgs e)
        {
            Color color = Color.Empty;

            if (e.Cancel)
            {
                color = m_color;
            }
            else
            {
                if (AlphaEnabled)
                {
                    color = Color.FromArgb(m_colorItemSetting.Color.A, m_colorPicker.Color);
                }
                else
                {
                    color = Color.FromArgb(255, m_colorPicker.Color);
                }
                m_color = color;
            }
            m_colorItemSelector.Color = color;
            m_colorItemSetting.Color = color;
            m_colorStateNow.ForeColor = color;
            m_hexColorTextBox.Color = color;

            if ((!e.Cancel) && this.ColorChanged != null)
            {
                this.ColorChanged(this, new EventArgs());
            }
            ColorDropDown dropDown = Parent as ColorDropDown;
            if (dropDown != null)
            {
                if (e.Cancel)
                {
                    dropDown.ShowWithoutRefresh();
                }
                else
                {
                    dropDown.Hide();
                }
            }
        }

        /// <summary>
        /// Reverts to the session's starting color: the Color setter resets both previews and all
        /// views, then listeners are told with ColorChanging.
        /// </summary>
        private void m_colorStateOld_Click(object sender, EventArgs e)
        {
            this.Color = m_colorStateOld.ForeColor;
            if (ColorChanging != null)
            {
                ColorChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Commits the current m_color without changing it, then closes the parent drop-down.
        /// </summary>
        private void m_colorStateNow_Click(object sender, EventArgs e)
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new EventArgs());
            }
            if (Parent is ColorDropDown)
            {
                (Parent as ColorDropDown).Hide();
            }
        }

        /// <summary>
        /// Like the other view handlers, copies the sender's color into m_color and updates every
        /// other view, but not the sender.
        /// </summary>
        private void m_colorItemSetting_ColorChanged(object sender, EventArgs e)
        {
            m_color = m_colorItemSetting.Color;
            m_colorStateNow.ForeColor = m_colorItemSetting.Color;
            m_hexColorTextBox.Color = m_color;
            m_colorItemSelector.Color = m_colorItemSetting.Color;

            if (ColorChanging != null)
            {
                ColorChanging(this, new EventArgs());
            }
        }

        private void m_colorSelector_ColorSelected(object sender, ColorSelectingEventArgs e)
        {
            // The selector's color replaces RGB while alpha is kept from the setting panel, so a
            // palette click doesn't reset transparency; for example, alpha 64 stays 64.
            m_color = Color.FromArgb(m_colorItemSetting.Color.A, e.Color);
            m_colorStateNow.ForeColor = m_color;
            m_hexColorTextBox.Color = m_color;
            m_colorItemSetting.Color = m_color;
            if (ColorChanging != null)
            {
                ColorChanging(this, new EventArgs());
            }
        }

        private void m_hexColorTextBox_ColorChanged(object sender, EventArgs e)
        {
            // The hex box's color, alpha included, is taken as it stands.
            m_color = m_hexColorTextBox.Color;
            m_colorStateNow.ForeColor = m_color;
            m_colorItemSelector.Color = m_color;
            m_colorItemSetting.Color = m_color;

            if (ColorChanging != null)
            {
                ColorChanging(this, new EventArgs());
            }
        }
    }
}
