/*
 * A Windows Forms button that paints the current colour as a swatch beside a drop-down arrow. On
 * click it opens a ColorDropDown beneath itself, and a colour picked there is written back through
 * Color and reported by ColorChanged. The palette sits in the static list g_ColorGrids, which
 * every button shares. The first ColorButtonEx constructed fills it in display order: the
 * pick-colour and automatic entries, then the theme, user and standard sections read from XML by
 * LoadColors, then the more-colours entry. The theme section also sets ColorDropDown.ColumnCount,
 * which the later sections use as their row width, so it must be read first. Paths set through the
 * Extra*ColorXML properties, or by ColorsXMLLoading handlers, apply on the next LoadColors run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SuperMap.UI.Properties;

namespace SuperMap.UI.ColorButtonEx
{
    /// <summary>
    /// 支持设置自定义颜色板的颜色拾取器
    /// 若要支持自定义颜色板 请调用静态方法LoadColors()加载新的颜色板XML
    /// </summary>
    internal class ColorButtonEx : System.Windows.Forms.Button
    {
        /// <summary>
        /// Raised from OnChanged only after a colour picked in the drop-down has been stored in
        /// Color; assigning Color in code does not raise it.
        /// </summary>
        public event EventHandler ColorChanged;
        /// <summary>
        /// Raised with this button as sender and the drop-down's close arguments, before the button
        /// drops its pressed look.
        /// </summary>
        public event EventHandler ColorDropDownClosed;
        /// <summary>
        /// Static and shared by all buttons: raised with a null sender at the start of each
        /// LoadColors run that finds the palette list, before any XML path is read, so a handler
        /// can still set the Extra*ColorXML paths for that run.
        /// </summary>
        public static event EventHandler ColorsXMLLoading;

        /// <summary>
        /// 按钮颜色
        /// </summary>
        public Color Color
        {
            get { return m_buttonColor; }
            set
            {
                // Refresh repaints at once so the swatch shows the new colour; setting the value
                // raises no event.
                m_buttonColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// 获取或设置主题颜色XML所在文件路径
        /// </summary>
        public static string ExtraThemeColorXML
        {
            get { return g_extraThemeColorXML; }
            set
            {
                // Only stored here; LoadColors reads it on its next run, and null or empty there
                // means the built-in path from the string resources.
                g_extraThemeColorXML = value;
            }
        }

        /// <summary>
        /// 标准颜色XML所在文件路径
        /// </summary>
        public static string ExtraStandColorXML
        {
            get { return g_extraStandColorXML; }
            set
            {
                // Read by LoadColors on its next run; null or empty falls back to the resource
                // path.
                g_extraStandColorXML = value;
            }
        }

        /// <summary>
        /// 获取或设置用户定义颜色XML所在文件路径
        /// </summary>
        public static string ExtraUserColorXML
        {
            get { return g_extraUserColorXML; }
            set
            {
                // Read by LoadColors on its next run; null or empty falls back to the resource
                // path.
                g_extraUserColorXML = value;
            }
        }

        /// <summary>
        /// Side length in pixels of the square swatch bitmaps made by ColorPicture.
        /// </summary>
        private const int WIDTH = 10;
        /// <summary>
        /// Upper bound on theme header colours; LoadThemeColorButtonEx stops reading headers once
        /// this many are collected.
        /// </summary>
        private const int g_maxColumn = 18;
        private static string g_extraThemeColorXML;
        private static string g_extraStandColorXML;
        private static string g_extraUserColorXML;
        /// <summary>
        /// Palette in display order: index 0 is the pick-colour entry, 1 the automatic black entry,
        /// then theme, user and standard sections, and the more-colours entry last. Null until the
        /// first button is constructed.
        /// </summary>
        internal static List<ColorGrid> g_ColorGrids;

        private System.ComponentModel.Container m_components;
        /// <summary>
        /// True from mouse down to mouse up; OnPaint draws the pushed look from it only while the
        /// cursor is also over the button.
        /// </summary>
        private bool m_buttonPushed;
        /// <summary>
        /// Starts transparent, so a new button's swatch shows the background until a colour is set.
        /// </summary>
        private Color m_buttonColor = Color.Transparent;
        /// <summary>
        /// True while the drop-down is open so the button keeps painting pushed; cleared in
        /// m_dropdown_Closed.
        /// </summary>
        private bool m_panelVisible;
        /// <summary>
        /// Created on the first click and reused afterwards, so its two event handlers are attached
        /// once.
        /// </summary>
        private ColorDropDown m_dropdown;

        public ColorButtonEx()
            : base()
        {
            InitializeComponent();
            // InitializeUI builds the shared palette only when no earlier instance has done so.
            InitializeUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_components != null))
            {
                m_components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 使用扩展XML
        /// </summary>
        internal static void LoadColors()
        {
            // Before the first button exists there is no list yet; that button loads the colours.
            if (g_ColorGrids == null)
            {
                return;
            }

            // On a reload, drop the earlier palette sections and keep the more-colours entry last.
            ColorGrid moreColorGrid = null;
            // Indexes 0 and 1 hold the fixed pick and automatic entries, so RemoveRange(2, Count -
            // 2) drops every XML section and the more-colours entry, which is saved and appended
            // again at the end. During the first fill from InitializeUI the list holds only the
            // two fixed entries, so this step is skipped.
            if (g_ColorGrids.Count > 2 && g_ColorGrids[g_ColorGrids.Count - 1].IsMoreColor)
            {
                moreColorGrid = g_ColorGrids[g_ColorGrids.Count - 1];
                g_ColorGrids.RemoveRange(2, g_ColorGrids.Count - 2);
            }

            //事件通知添加扩展XML
            if (ColorsXMLLoading != null)
            {
                // Handlers run before the three paths below are read, so paths they assign are
                // used by this same load.
                ColorsXMLLoading(null, new EventArgs());
            }

            //主题颜色
            string themeXmlPath = g_extraThemeColorXML;
            if (string.IsNullOrEmpty(themeXmlPath))
            {
                // The fallback path text comes from the string resources; the user and standard
                // paths fall back the same way.
                themeXmlPath = StringResources.String_ColorButton_ThemeColor;
            }

            //用户颜色
            string userXmlPath = g_extraUserColorXML;
            if (string.IsNullOrEmpty(userXmlPath))
            {
                userXmlPath = StringResources.String_ColorButton_UserColor;
            }

            // 标准颜色
            string standXmlPath = g_extraStandColorXML;
            if (string.IsNullOrEmpty(standXmlPath))
            {
                standXmlPath = StringResources.String_ColorButton_StandColor;
            }

            #region 加载XML

            // A null root skips that section. The theme header and body are looked up separately
            // under themeColor/header and themeColor/body.
            XmlNode themeColorRootNode = ObjectsToolkit.GetRootNode(themeXmlPath);
            XmlNode userColorRootNode = ObjectsToolkit.GetRootNode(userXmlPath);
            XmlNode standColorRootNode = ObjectsToolkit.GetRootNode(standXmlPath);

            XmlNode themeHeaderXmlEle = ObjectsToolkit.GetXMLNode(themeXmlPath, "themeColor/header");
            XmlNode themeBodyXmlEle = ObjectsToolkit.GetXMLNode(themeXmlPath, "themeColor/body");

            // The theme goes first because it sets ColorDropDown.ColumnCount, which
            // LoadNormalColor uses as the row width for the user and standard sections added after
            // it.
            if (themeColorRootNode != null)
            {
                LoadThemeColorButtonEx(themeHeaderXmlEle as XmlElement, themeBodyXmlEle as XmlElement);
            }

            // 用户定义
            if (userColorRootNode != null)
            {
                // LoadNormalColor returns null when the root is not an XmlElement; such a section
                // is left out rather than added empty.
                ColorGrid normalGrid = LoadNormalColor(userColorRootNode as XmlElement);
                if (normalGrid != null)
                {
                    g_ColorGrids.Add(normalGrid);
                }
            }

            //标准颜色
            if (standColorRootNode != null)
            {
                ColorGrid normalGrid = LoadNormalColor(standColorRootNode as XmlElement);
                if (normalGrid != null)
                {
                    g_ColorGrids.Add(normalGrid);
                }
            }

            // Appended last so the more-colours entry stays at the bottom, where the next
            // LoadColors expects to find it.
            if (moreColorGrid != null)
            {
                g_ColorGrids.Add(moreColorGrid);
            }

            #endregion
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.m_components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitializeUI()
        {
            // Only the first button builds the list. The order of the Add calls below is the
            // display order, and LoadColors relies on the first two entries being these fixed
            // ones.
            if (g_ColorGrids == null)
            {
                g_ColorGrids = new List<ColorGrid>();
                #region 初始化固定的部分并放在List最前面

                // Pick-colour entry: a selectable header whose icon is a fully transparent white
                // swatch, marked with IsPickColor.
                ColorGrid pickColorGrid = new ColorGrid();
                pickColorGrid.GridHeader.CanSelect = true;
                pickColorGrid.GridHeader.Image = ColorPicture(Color.FromArgb(0, Color.White));
                pickColorGrid.GridHeader.Text = StringResources.String_PickColor;
                pickColorGrid.IsPickColor = true;
                g_ColorGrids.Add(pickColorGrid);

                // Automatic entry: a selectable header with a black swatch, no column headers and
                // Color set to black.
                Color cor = Color.Black;
                Image imgAuto = ColorPicture(cor);
                ColorGrid autoColorGrid = new ColorGrid();
                autoColorGrid.GridHeader.CanSelect = true;
                autoColorGrid.GridHeader.Image = imgAuto;
                autoColorGrid.GridHeader.Text = StringResources.String_ColorButton_ColorAutoText;

                autoColorGrid.ColumnHeadersVisible = false;
                autoColorGrid.Color = cor;

                g_ColorGrids.Add(autoColorGrid);

                #endregion

                #region 主题颜色、标准颜色、自定义颜色等通过加载默认XML/扩展XML来实现

                // Only the two fixed entries exist at this point, so LoadColors removes nothing
                // and appends the XML sections after them.
                LoadColors();

                #endregion

                #region 最后加载更多颜色按钮

                // Added after LoadColors so it is last; later LoadColors runs find it at the end
                // and move it back there after reloading.
                ColorGrid moreColorGrid = new ColorGrid();
                moreColorGrid.GridHeader.CanSelect = true;
                moreColorGrid.GridHeader.Text = StringResources.String_ColorButton_ColorMoreText;
                moreColorGrid.IsMoreColor = true;
                g_ColorGrids.Add(moreColorGrid);

                #endregion
            }
        }

        /// <summary>
        /// 加载XML 转换为ColorInfo对象的集合 以及具体第几列为主题列
        /// </summary>
        /// <param name="headerNode">头节点 Header</param>
        /// <param name="bodyNode">内容节点 Body</param>
        /// <returns></returns>
        private static void LoadThemeColorButtonEx(XmlElement headerNode, XmlElement bodyNode)
        {
            // Builds one theme grid. Up to 18 header colours become the column heads, and depth
            // rows of shades go under them. Any failure is traced and no theme grid is added.
            try
            {
                int depth = 5;
                // The header's parent element carries the caption in its text attribute and the
                // number of shade rows in its depth attribute.
                XmlElement hostElement = headerNode.ParentNode as XmlElement;
                string themeColorText = hostElement.GetAttribute("text");

                List<Color> headerColors = new List<Color>();
                List<Color> bodyColors = new List<Color>();

                //深度值渐变
                try
                {
                    // GetAttribute returns an empty string for a missing attribute, and Convert
                    // throws on it as on any non-number, so the default of 5 rows is kept.
                    depth = Convert.ToInt32(hostElement.GetAttribute("depth"));
                }
                catch
                {
                    depth = 5;
                }

                //Header
                foreach (XmlNode node in headerNode.ChildNodes)
                {
                    // Only element children named color count; whitespace, comments and other
                    // elements are skipped.
                    if (node is XmlElement && node.Name.Equals("color"))
                    {
                        Color color = GetColor(node);
                        headerColors.Add(color);
                        //最大允许18列
                        if (headerColors.Count >= g_maxColumn)
                        {
                            break;
                        }
                    }
                }

                //Body
                foreach (XmlNode node in bodyNode.ChildNodes)
                {
                    if (node is XmlElement && node.Name.Equals("color"))
                    {
                        Color color = GetColor(node);
                        bodyColors.Add(color);
                    }
                }

                // The theme caption row cannot be selected and has a fixed light blue-grey
                // background.
                ColorGrid colorGrid = new ColorGrid();
                colorGrid.GridHeader.CanSelect = false;
                colorGrid.GridHeader.Image = null;
                colorGrid.GridHeader.Text = themeColorText;
                colorGrid.GridHeader.BackColor = Color.FromArgb(221, 231, 238);

                colorGrid.ColumnHeadersVisible = true;
                // Shared static width read by LoadNormalColor, so the sections loaded after the
                // theme get as many columns as it has headers.
                ColorDropDown.ColumnCount = headerColors.Count;

                for (int i = 0; i < headerColors.Count; i++)
                {
                    ColorGridColumn column = new ColorGridColumn();
                    column.ColumnHeader.Color = headerColors[i];
                    colorGrid.Columns.Add(column);
                }

                // The body list is column-major: cell (row i, column j) takes bodyColors[j * depth
                // + i]. With depth 5, row 3 of column 2 reads index 13. The body therefore needs
                // at least headers × depth colours; a shorter list makes the index throw, the
                // error is traced and no theme grid is added.
                for (int i = 0; i < depth; i++)
                {
                    ColorGridRow bodyRow = new ColorGridRow();
                    colorGrid.Rows.Add(bodyRow);

                    for (int j = 0; j < headerColors.Count; j++)
                    {
                        bodyRow.Cells[j].Color = bodyColors[j * depth + i];
                    }
                }

                // Reached only when every row was filled, so a theme grid is never added half
                // built.
                g_ColorGrids.Add(colorGrid);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }


        /// <summary>
        /// 加载非Header,Body的正常颜色
        /// </summary>
        /// <param name="rootXml"></param>
        /// <returns></returns>
        private static ColorGrid LoadNormalColor(XmlElement rootXml)
        {
            // Lays out one plain section: ColumnCount columns with no column headers, and the
            // color elements filled left to right, a new row starting every ColumnCount colours.
            ColorGrid userColorGrid = null;

            try
            {
                string colorGridText = rootXml.GetAttribute("text");
                userColorGrid = new ColorGrid();
                userColorGrid.GridHeader.CanSelect = false;
                userColorGrid.GridHeader.Image = null;
                userColorGrid.GridHeader.Text = colorGridText;
                userColorGrid.GridHeader.BackColor = Color.FromArgb(221, 231, 238);

                userColorGrid.ColumnHeadersVisible = false;

                for (int colIndex = 0; colIndex < ColorDropDown.ColumnCount; colIndex++)
                {
                    ColorGridColumn colorGridColumn = new ColorGridColumn();
                    userColorGrid.Columns.Add(colorGridColumn);
                }

                ColorGridRow currentRow = null;
                // colIdx starts at -1 so the first colour makes it 0, which opens the first row.
                // With ColumnCount 10, colours 0 to 9 fill row one and colour 10 opens row two at
                // column 0.
                int colIdx = -1;
                foreach (XmlNode node in rootXml.ChildNodes)
                {
                    if (node is XmlElement && node.Name.Equals("color"))
                    {
                        colIdx++;
                        if (colIdx % ColorDropDown.ColumnCount == 0)
                        {
                            currentRow = new ColorGridRow();
                            userColorGrid.Rows.Add(currentRow);
                        }

                        Color color = GetColor(node);
                        currentRow.Cells[colIdx % ColorDropDown.ColumnCount].Color = color;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            // Null only when the grid was never created, as with a null rootXml; a failure later
            // still returns the rows filled so far.
            return userColorGrid;
        }

        /// <summary>
        /// 获取XmlNode中的<Color/>
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static Color GetColor(XmlNode node)
        {
            // Returns Color.Empty when an attribute is missing or not an integer, or when a value
            // falls outside 0 to 255 and FromArgb throws; the error is traced.
            Color c = Color.Empty;
            try
            {
                int alpha = 255;
                // The a attribute is read only when the element carries more than four attributes;
                // otherwise the colour is fully opaque.
                if (node.Attributes.Count > 4)
                {
                    alpha = Convert.ToInt32(node.Attributes["a"].Value);
                }
                int red = Convert.ToInt32(node.Attributes["r"].Value);
                int green = Convert.ToInt32(node.Attributes["g"].Value);
                int blue = Convert.ToInt32(node.Attributes["b"].Value);
                c = Color.FromArgb(alpha, red, green, blue);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return c;
        }

        /// <summary>
        /// 根据色调,饱和度,亮度合成颜色
        /// </summary>
        /// <param name="hue">色调</param>
        /// <param name="saturation">饱和度</param>
        /// <param name="brigthness">亮度</param>
        /// <returns></returns>
        private static Color HSBToColor(double hue, double saturation, double brigthness)
        {
            // HSV-to-RGB conversion: hue in degrees, saturation and brightness from 0 to 1, and
            // each channel is built from 0 to 1 before scaling.
            double r = 0.0;
            double g = 0.0;
            double b = 0.0;

            // Zero saturation is a grey whose three channels all equal the brightness.
            if (saturation == 0)
            {
                r = g = b = brigthness;
            }
            else
            {
                // The hue is split into one of six 60-degree sectors i and a fraction f inside it,
                // while p, q and t are the low, falling and rising channel levels. For hue 120,
                // saturation 1, brightness 1: i = 2, f = 0, p = 0, t = 0, giving r 0, g 1, b 0,
                // which is (0, 255, 0).
                double hueCalc = hue / 60;
                int i = (int)Math.Floor(hueCalc);
                double f = hueCalc - i;
                double p = brigthness * (1 - saturation);
                double q = brigthness * (1 - saturation * f);
                double t = brigthness * (1 - saturation * (1 - f));
                // Only sectors 0 to 5 assign channels, so hue is expected in [0, 360); a hue
                // outside that range leaves r, g and b at 0.
                switch (i)
                {
                    case 0:
                        r = brigthness;
                        g = t;
                        b = p;
                        break;
                    case 1:
                        r = q;
                        g = brigthness;
                        b = p;
                        break;
                    case 2:
                        r = p;
                        g = brigthness;
                        b = t;
                        break;
                    case 3:
                        r = p;
                        g = q;
                        b = brigthness;
                        break;
                    case 4:
                        r = t;
                        g = p;
                        b = brigthness;
                        break;
                    case 5:
                        r = brigthness;
                        g = p;
                        b = q;
                        break;
                }
            }

            // Each channel is scaled to 0 to 255, formatted to two decimals and parsed back in the
            // same culture, and then Convert.ToInt32 rounds it to the nearest integer, with ties
            // going to the even one.
            return Color.FromArgb(Convert.ToInt32(double.Parse(String.Format("{0:0.00}", r * 255))),
                    Convert.ToInt32(double.Parse(String.Format("{0:0.00}", g * 255))),
                    Convert.ToInt32(double.Parse(String.Format("{0:0.00}", b * 255))));
        }

        /// <summary>
        /// 根据颜色得到色调,饱和度,亮度
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="hue">色调</param>
        /// <param name="saturation">饱和度</param>
        /// <param name="brigthness">亮度</param>
        private static void ColorToHSB(Color color, ref double hue, ref double saturation, ref double brigthness)
        {
            // Channels are scaled to 0 to 1. Brightness is the largest channel, saturation is 1 -
            // min/max, and hue comes from which channel is largest.
            double varR = (double)color.R / 255;
            double varG = (double)color.G / 255;
            double varB = (double)color.B / 255;
            double varMax = Math.Max(varR, Math.Max(varG, varB));
            double varMin = Math.Min(varR, Math.Min(varG, varB));
            double h = 0.0;

            // Red largest with green at least blue gives a hue from 0 to 60; pure red (255, 0, 0)
            // gives hue 0, saturation 1, brightness 1. A grey such as (128, 128, 128) also lands
            // here with max - min of 0 and gets hue 0.
            if ((varMax == varR) && (varG >= varB))
            {
                if (varMax - varMin == 0)
                {
                    h = 0;
                }
                else
                    h = 60 * (varG - varB) / (varMax - varMin);
            }
            else if ((varMax == varR) && (varG < varB))
            {
                // Red largest with blue above green makes the term negative, and adding 360 moves
                // it into the range 300 to 360.
                h = 60 * (varG - varB) / (varMax - varMin) + 360;
            }
            else if (varMax == varG)
            {
                // Green largest is offset by 120 and blue largest by 240; pure blue (0, 0, 255)
                // gives hue 240.
                h = 60 * (varB - varR) / (varMax - varMin) + 120;
            }
            else if (varMax == varB)
            {
                h = 60 * (varR - varG) / (varMax - varMin) + 240;
            }

            // Black, with a max of 0, gets saturation 0 instead of dividing by zero.
            double s = (varMax == 0) ? 0 : (1 - (double)varMin / varMax);

            hue = h;
            saturation = s;
            brigthness = varMax;
        }

        /// <summary>
        /// 获取颜色图片
        /// </summary>
        /// <returns></returns>
        private static Image ColorPicture(Color color)
        {
            // Returns a WIDTH × WIDTH bitmap filled with one colour; if drawing fails, the blank
            // bitmap is still returned.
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

        /// <summary>
        /// 触发颜色变更事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChanged(EventArgs e)
        {
            if (ColorChanged != null)
                ColorChanged(this, e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While the button is drawn pushed, offset moves the swatch and arrow one pixel right
            // and down.
            int offset = 0;
            // Drawn pushed while the drop-down is open, or while the mouse is held down and the
            // cursor is still over the button in screen coordinates.
            if (m_panelVisible || 
                (m_buttonPushed && this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position)))
            {
                System.Windows.Forms.ControlPaint.DrawButton( e.Graphics, e.ClipRectangle, ButtonState.Pushed);
                offset = 1;
            }

            // For a 60 × 23 button the swatch box sits at (5, 5) and is 36 × 12, so its right edge
            // is 41. The separator lines fall at x 45 and 46, and the arrow spans x 50 to 54.
            int boxX = offset + 5;
            int boxY = offset + 5;
            int boxWidth = Width - 24;
            int boxHeight = Height - 11;
            Rectangle boxRectangle = new Rectangle(boxX, boxY, boxWidth, boxHeight);
            Pen drawingPen = new Pen(SystemColors.ControlDark);
            // A disabled button paints no swatch or frame, only the separator and a grey arrow.
            if (Enabled)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_buttonColor), boxRectangle);
                e.Graphics.DrawRectangle(drawingPen, boxRectangle);
            }
            e.Graphics.DrawLine(drawingPen, boxRectangle.Right + 4, boxRectangle.Top, boxRectangle.Right + 4, boxRectangle.Bottom);
            e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), boxRectangle.Right + 5, boxRectangle.Top, boxRectangle.Right + 5, boxRectangle.Bottom);

            Color drawingColor = SystemColors.ControlText;
            if (!Enabled)
            {
                drawingColor = SystemColors.GrayText;
            }

            Pen drawingPen2 = new Pen(drawingColor);
            // The arrow is three short lines, 5, 3 and 1 pixels across, stacked into a small
            // downward triangle around the vertical middle of the clip area.
            Point point1 = new Point(boxRectangle.Right, (e.ClipRectangle.Height + offset) / 2);

            e.Graphics.DrawLine(drawingPen2, point1.X + 9, point1.Y - 1, point1.X + 13, point1.Y - 1);
            e.Graphics.DrawLine(drawingPen2, point1.X + 10, point1.Y, point1.X + 12, point1.Y);
            e.Graphics.DrawLine(drawingPen2, point1.X + 11, point1.Y, point1.X + 11, point1.Y + 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Set before base handling so a repaint during the press already draws pushed.
            m_buttonPushed = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_buttonPushed = false;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // The pushed look is set and painted before the drop-down opens.
            base.OnClick(e);
            m_panelVisible = true;
            Refresh();

            if (m_dropdown == null)
            {
                m_dropdown = new ColorDropDown(false);
                m_dropdown.SelectedColorChanged += new EventHandler(m_dropdown_SelectedColorChanged);
                m_dropdown.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(m_dropdown_Closed);
            }
            // The drop-down opens on the button's current colour.
            m_dropdown.SelectedColor = Color;
            // Width is fixed at 100 pixels, and height comes from the drop-down's display
            // rectangle.
            m_dropdown.Size = new Size(100, m_dropdown.DisplayRectangle.Height);
            // Falls back to the cursor position. With a parent, it opens under the button's
            // lower-left corner, three pixels up so it overlaps the button's bottom edge.
            Point point = Cursor.Position;
            point = new Point(Cursor.Position.X, Cursor.Position.Y);
            if (this.Parent != null)
            {
                point = this.Parent.PointToScreen(new Point(Bounds.Left, Bounds.Bottom - 3));
            }
            m_dropdown.Show(point);
        }

        private void m_dropdown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.ColorDropDownClosed != null)
            {
                this.ColorDropDownClosed(this, e);
            }

            // Clears the pushed look once the drop-down has closed; the Closed event above is
            // raised first.
            m_panelVisible = false;
            Refresh();
        }

        private void m_dropdown_SelectedColorChanged(object sender, EventArgs e)
        {
            // Setting Color repaints the swatch, and ColorChanged then follows with the
            // drop-down's event arguments.
            Color = m_dropdown.SelectedColor;
            OnChanged(e);
        }
    }
}
