/*
 * Shows the chosen color on a button and, when clicked, opens a ColorDropDown below the button so
 * the user can pick a color. At runtime the constructor creates the drop-down and subscribes to
 * its events. When the drop-down reports a change, the button copies the drop-down's Color into
 * m_color, repaints, and raises its own ColorChangeContinuing or ColorChanged event. Just before
 * each opening, the drop-down is reset to the button's color, so the panel always starts from the
 * button's current value. ShowOtherColor, XmlFilePath and ColorLibrary forward to static members
 * of ColorDropDown, so they affect every color button in the process, not only this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Properties;
using System.Drawing.Design;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色下拉按钮。 
    /// </summary>
    /// <preliminary/>
    [ToolboxBitmap(typeof(ColorButton))]
    public class ColorButton : Button
    {
        /// <summary>
        /// 颜色值。
        /// </summary>
        private Color m_color;
        /// <summary>
        /// 颜色选择主窗体。
        /// </summary>
        private ColorDropDown m_colorDropDownMain;

        /// <summary>
        /// 初始化颜色按钮的新实例。
        /// </summary>
        public ColorButton()
        {
            // The tiled image and the color fill from OnPaint are drawn off-screen first and then
            // shown together.
            this.DoubleBuffered = true;
            // In the designer no drop-down is created and m_colorDropDownMain stays null, so
            // Color, AlphaEnabled and ShowOtherColor all test it for null. In that mode m_color
            // keeps default(Color).
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                m_colorDropDownMain = new ColorDropDown(this);
                // ColorChanging arrives while the editor is still being dragged; ColorChanged
                // arrives once a value is settled. Both handlers copy the drop-down's Color back
                // into m_color.
                m_colorDropDownMain.ColorChanging += new EventHandler(m_colorDropDownMain_ColorChanging);
                m_colorDropDownMain.ColorChanged += new EventHandler(m_colorDropDownMain_ColorChanged);
                m_colorDropDownMain.Opening += new CancelEventHandler(m_colorDropDownMain_Opening);
                m_colorDropDownMain.Closed += new ToolStripDropDownClosedEventHandler(m_colorDropDownMain_Closed);
                //创建按钮后，默认显示的颜色和菜单中默认选中的颜色
                m_color = SystemColors.Control;
                // SetColor is used instead of the Color property so the drop-down gets the initial
                // color without raising ColorChanged back into this button during construction.
                m_colorDropDownMain.SetColor(m_color);
            }
        }

        /// <summary>
        /// 获取或设置一个 System.Drawing.Color 值，该值表示颜色按钮上的颜色。
        /// </summary>
        /// <value>颜色值。</value>
        public Color Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.m_color = value;

                if (this.m_colorDropDownMain != null)
                {
                    // ColorDropDown.Color also syncs the palette selection and always raises its
                    // ColorChanged. That event reaches m_colorDropDownMain_ColorChanged, so
                    // setting Color at runtime repaints the button and raises this button's
                    // ColorChanged even when the value is unchanged. In the designer only m_color
                    // is stored.
                    this.m_colorDropDownMain.Color = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置是否启用颜色透明度。
        /// </summary>
        /// <value>若为 <c>true</c> ，则启用颜色透明度；否则，为 <c>false</c> 。</value>
        public bool AlphaEnabled
        {
            get
            {
                // Returns false when no drop-down exists, so OnPaint draws the opaque fill in the
                // designer.
                return this.m_colorDropDownMain != null && this.m_colorDropDownMain.AlphaEnabled;
            }
            set
            {
                if (m_colorDropDownMain != null)
                {
                    this.m_colorDropDownMain.AlphaEnabled = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置是否显示“其他颜色”列表项。
        /// </summary>
        /// <value>若为 <c>true</c> ，则显示“其他颜色”列表项；否则，为 <c>false</c> 。</value>
        public bool ShowOtherColor
        {
            get
            {
                return ColorDropDown.ShowOtherColor;
            }
            set
            {
                // The flag is static and shared by all drop-downs. This button's drop-down is
                // updated at once; other drop-downs apply the flag on their next refreshed
                // opening.
                ColorDropDown.ShowOtherColor = value;
                if (m_colorDropDownMain != null)
                {
                    m_colorDropDownMain.ShowOtherColorItem(value);
                }
            }
        }

        /// <summary>
        /// 默认色板数据源文件路径。 
        /// </summary>
        /// <value>色板数据源文件路径。</value>
        public static string XmlFilePath
        {
            get
            {
                return ColorDropDown.XmlFilePath;
            }
            set
            {
                // Each assignment reloads the shared library and normal colors through
                // ColorDropDown.LoadDefault, but only when the file exists.
                ColorDropDown.XmlFilePath = value;
            }
        }

        /// <summary>
        /// 用户自定义色板是否修正Alpha值
        /// </summary>
        public static bool IsAlphaFixed
        {
            get;
            set;
        }

        static ColorButton()
        {
            // With the default of true, picking a palette color keeps the current alpha and takes
            // only RGB from the patch. With false, the patch's own alpha is used.
            IsAlphaFixed = true;
        }

        /// <summary>
        /// Returns the single library shared by every drop-down.
        /// </summary>
        internal static ColorLibrary ColorLibrary
        {
            get
            {
                return ColorDropDown.ColorLibrary;
            }
        }

        /// <summary>
        /// 释放 <see cref="ColorButton"/> 类的实例占用的所有资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。<c>true</c> 表示释放托管资源与非托管资源；<c>false</c> 表示仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // The drop-down is released only from Dispose(), never on the finalizer thread, and the
            // field is cleared so later null checks see it as gone.
            if (disposing && this.m_colorDropDownMain != null)
            {
                this.m_colorDropDownMain.Dispose();
                this.m_colorDropDownMain = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 单击按钮时引发 OnClick 事件。
        /// </summary>
        /// <param name="e">一个包含事件数据的 <see cref="EventArgs"/> 对象。</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Show takes coordinates relative to the button, so the point (0, Height) puts the
            // panel's top-left corner at the button's bottom-left corner.
            this.m_colorDropDownMain.Show(this, new Point(0, this.Height));
        }

        /// <summary>
        /// 绘制按钮。
        /// </summary>
        /// <param name="pevent">一个包含事件数据的 <see cref="PaintEventArgs"/> 对象。</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Color color = Color.Empty;
            // With alpha enabled, a tiled image is drawn first so a translucent color shows it
            // through the fill. Otherwise alpha is forced to 255.
            if (this.AlphaEnabled)
            {
                color = this.m_color;
                //绘制 透明颜色 效果图
                int imagehW = ControlsResources.Image_ColorButton_Transparent.Width;
                // x steps down the rows and y steps across the columns. Tiling covers 6 to
                // Height-6 and 6 to Width-6, the same 6-pixel inset as the final fill.
                int x = 6;
                int y = 0;
                int w = 0;
                int h = 0;
                while (x < (this.Height - 6))
                {
                    y = 6;
                    w = 0;
                    while (y < (this.Width - 6))
                    {
                        // The last tile in each row or column is cut to the remaining space, and
                        // both limits use the image width. For example, with Width 50 and a
                        // 16-pixel image, columns start at 6, 22 and 38, and the last one is 44-38
                        // = 6 pixels wide.
                        w = (this.Width - 6) - y;
                        h = (this.Height - 6) - x;
                        if (w >= imagehW)
                        {
                            w = imagehW;
                        }
                        if (h >= imagehW)
                        {
                            h = imagehW;
                        }
                        pevent.Graphics.DrawImageUnscaledAndClipped(ControlsResources.Image_ColorButton_Transparent, new Rectangle(y, x, w, h));
                        y += imagehW;
                    }
                    x += imagehW;
                }
            }
            else
            {
                // Keeps the RGB value and sets alpha to 255; a color with alpha 80 is therefore
                // painted fully opaque.
                color = Color.FromArgb(255, this.m_color);
            }
            // The fill lies over the tiles, so the tiles show only when the color is translucent.
            pevent.Graphics.FillRectangle(new SolidBrush(color), new Rectangle(6, 6, this.Width - 12, this.Height - 12));
        }

        private void m_colorDropDownMain_Opening(object sender, CancelEventArgs e)
        {
            // Seeds the drop-down without raising events, so its backup starts equal to the
            // button's color and only a real change is reported on close.
            this.m_colorDropDownMain.SetColor(this.m_color);
        }

        private void m_colorDropDownMain_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (ColorDropDownClosed != null)
            {
                // Raised with null EventArgs, so handlers must not read e.
                this.ColorDropDownClosed(this, null);
            }
        }

        private void m_colorDropDownMain_ColorChanging(object sender, EventArgs e)
        {
            this.m_color = this.m_colorDropDownMain.Color;
            // Repaints on every intermediate value, so the button previews the color while the
            // editor is dragged.
            this.Invalidate();
            if (this.ColorChangeContinuing != null)
            {
                this.ColorChangeContinuing(this, new EventArgs());
            }
        }

        private void m_colorDropDownMain_ColorChanged(object sender, EventArgs e)
        {
            // Keeps m_color in step with the drop-down before ColorChanged is raised, so handlers
            // that read Color get the new value.
            this.m_color = this.m_colorDropDownMain.Color;
            this.Invalidate();
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 颜色改变过程中发生。
        /// </summary>
        public event EventHandler ColorChangeContinuing;

        /// <summary>
        /// 颜色改变后发生。
        /// </summary>
        public event EventHandler ColorChanged;

        /// <summary>
        /// 颜色下拉面板关闭后发生。
        /// </summary>
        public event EventHandler ColorDropDownClosed;
    }
}
