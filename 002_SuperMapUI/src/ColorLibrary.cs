/*
 * Holds the color data used by the color button. ColorCell is one ARGB color with a tags string.
 * ColorLibrary is an ordered list of ColorSwatch objects read from and written to XML.
 * ColorParameter gathers XML names, sizes and shared brushes, and ColorComparer orders colors with
 * grays first. Reading runs FromFile, then LoadXml, which passes each colorSwatch element to
 * ColorSwatch.LoadXml. Writing runs ToFile, which calls SaveXml and each swatch's SaveXml. Cells
 * store colors as unsigned hex ARGB text that GetColorComponent parses back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// Carries one index value; it does not derive from EventArgs.
    /// </summary>
    internal class SwatchEventArgs
    {
        public int Index { get; set; }

        public SwatchEventArgs(int index)
        {
            this.Index = index;
        }
    }

    /// <summary>
    /// 颜色类。
    /// </summary>
    internal class ColorCell
    {
        /// <summary>
        /// 色彩标识。
        /// </summary>
        private string m_tags;
        /// <summary>
        /// 颜色值。
        /// </summary>
        private Color m_color;

        /// <summary>
        /// 获取或设置色彩标识。
        /// </summary>
        /// <value>色彩标识。</value>
        public string Tags
        {
            get
            {
                return this.m_tags;
            }
            set
            {
                this.m_tags = value;
            }
        }

        /// <summary>
        /// 获取或设置颜色及透明度。
        /// </summary>
        /// <value>预设义平台颜色或自定义颜色。</value>
        public Color Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.m_color = value;
            }
        }

        /// <summary>
        /// Tags start as an empty string rather than null; the color stays default(Color), that is
        /// Color.Empty.
        /// </summary>
        public ColorCell()
        {
            this.m_tags = string.Empty;
        }

        public ColorCell(Color color)
        {
            this.m_tags = string.Empty;
            this.m_color = color;
        }

        public ColorCell(Color color, string tag)
        {
            this.m_tags = tag;
            this.m_color = color;
        }

        /// <summary>
        /// Overwrites this cell in place, so every holder of this reference sees the copied tags
        /// and color.
        /// </summary>
        internal void Reset(ColorCell cell)
        {
            this.m_tags = cell.Tags;
            this.m_color = cell.Color;
        }

        internal void LoadXml(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            // Only top-level colorCell elements are read; other nodes, such as an XML declaration,
            // fail the name check and are skipped.
            foreach (XmlNode node in document.ChildNodes)
            {
                if (node.Name != ColorParameter.XmlElementColorCell)
                {
                    continue;
                }
                XmlAttribute attributeItem = node.Attributes[ColorParameter.XmlAttributeColorCellTags];
                if (attributeItem != null)
                {
                    // A missing tags attribute keeps the current tags unchanged.
                    this.m_tags = attributeItem.Value;
                }
                int argb = 0;
                attributeItem = node.Attributes[ColorParameter.XmlAttributeColorCellARGB];
                if (attributeItem != null)
                {
                    // Parsed as hex; for example "FFFF0000" becomes 0xFFFF0000, opaque red.
                    argb = GetColorComponent(attributeItem.Value);
                }
                // A missing or unparsable argb gives 0, that is fully transparent black.
                this.m_color = Color.FromArgb(argb);
            }
        }

        internal string ToXml()
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<");
            xml.Append(ColorParameter.XmlElementColorCell);
            xml.Append(" ");
            xml.Append(ColorParameter.XmlAttributeColorCellARGB);
            // A negative ARGB int prints as its two's-complement hex: opaque red, -65536, becomes
            // "FFFF0000", which GetColorComponent reads back. Alpha 0 drops leading zeros, as in
            // "FF0000", which parses to the same value.
            string attriColor = this.Color.ToArgb().ToString("X");
            xml.Append("=\"" + attriColor + "\" ");
            xml.Append(ColorParameter.XmlAttributeColorCellTags);
            // Escape turns &, <, > and quote characters in the tags into entities so the attribute
            // stays well-formed.
            xml.Append("=\"" + System.Security.SecurityElement.Escape(this.m_tags) + "\" ");
            xml.AppendLine("/>");
            return xml.ToString();
        }

        private int GetColorComponent(string color)
        {
            uint result = 0;
            // Parsing into uint lets values with the high bit set fit, such as any alpha of 0x80
            // or more. A failed parse leaves result 0. In the default unchecked context the int
            // cast keeps the bit pattern.
            uint.TryParse(color, System.Globalization.NumberStyles.AllowHexSpecifier, null, out result);
            return (int)result;
        }  
    }

    /// <summary>
    /// 颜色库类。
    /// </summary>
    internal class ColorLibrary : IEnumerable
    {
        /// <summary>
        /// 色板集合。
        /// </summary>
        private List<ColorSwatch> m_colorSwatches;

        public IEnumerator GetEnumerator()
        {
            // Returns the live list's enumerator, so changing the library during a foreach throws.
            return this.m_colorSwatches.GetEnumerator();
        }

        /// <summary>
        /// 获取色板在色板集合中的数量。
        /// </summary>
        /// <value>在色板集合中的色板的数量。</value>
        public int Count
        {
            get
            {
                return this.m_colorSwatches.Count;
            }
        }

        /// <summary>
        /// 通过色板名称确定指定的色板在色板集合中的位置。
        /// </summary>
        /// <param name="name">色板名称。</param>
        /// <returns>名称相同的色板。</returns>
        public ColorSwatch this[string name]
        {
            // Linear search by exact string equality. Names need not be unique, so the first match
            // is returned, or null when nothing matches.
            get
            {
                ColorSwatch item = null;
                foreach (ColorSwatch colorSwatch in this.m_colorSwatches)
                {
                    if (colorSwatch.Name == name)
                    {
                        item = colorSwatch;
                        break;
                    }
                }
                return item;
            }
        }

        /// <summary>
        /// 通过索引确定指定的颜色在色板集合中的位置。
        /// </summary>
        /// <param name="index">色板集合中的索引。</param>
        /// <returns>指定位置的颜色。</returns>
        public ColorSwatch this[int index]
        {
            get
            {
                ColorSwatch item = null;
                // Out-of-range indexes such as -1 or Count return null instead of throwing.
                if (index > -1 && index < this.m_colorSwatches.Count)
                {
                    item = this.m_colorSwatches[index];
                }
                return item;
            }
        }

        /// <summary>
        /// 初始化 <see cref="ColorLibrary"/> 类的新实例。
        /// </summary>
        public ColorLibrary()
        {
            this.m_colorSwatches = new List<ColorSwatch>();
        }

        /// <summary>
        /// 向色板集合中添加指定的颜色色板。
        /// </summary>
        /// <param name="colorSwatch">颜色色板。</param>
        public void Add(ColorSwatch colorSwatch)
        {
            // Neither null nor duplicate names are checked.
            this.m_colorSwatches.Add(colorSwatch);
        }

        /// <summary>
        /// 移除与指定对象匹配的第一个颜色色板。
        /// </summary>
        /// <param name="colorSwatch">颜色色板。</param>
        /// <returns>如果成功移除该色板，则为 <c>true</c>；否则为 <c>false</c> 。</returns>
        public bool Remove(ColorSwatch colorSwatch)
        {
            return this.m_colorSwatches.Remove(colorSwatch);
        }

        /// <summary>
        /// 移除位于指定索引处的颜色色板。
        /// </summary>
        /// <param name="index">索引。</param>
        public void RemoveAt(int index)
        {
            // Unlike the int indexer, an out-of-range index throws here.
            this.m_colorSwatches.RemoveAt(index);
        }

        /// <summary>
        /// 确定色板集合中的某色板的索引。
        /// </summary>
        /// <param name="item">颜色色板。</param>
        /// <returns>如果找到，则为色板集合中该色板的索引；否则为 -1。</returns>
        public int IndexOf(ColorSwatch item)
        {
            return this.m_colorSwatches.IndexOf(item);
        }

        /// <summary>
        /// 从 XML 文件中加载颜色库数据。
        /// </summary>
        /// <param name="fileName">XML 文件名。</param>
        public void FromFile(string fileName)
        {
            // A missing file is ignored without a message. A file whose root is not colorLibrary
            // shows a message and keeps the current swatches.
            if (File.Exists(fileName))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities.
                document.XmlResolver = null;
                document.Load(fileName);
                XmlNode nodeColorLibrary = document.SelectSingleNode("/" + ColorParameter.XmlElementColorLibrary);
                if (nodeColorLibrary != null)
                {
                    this.m_colorSwatches.Clear();
                    this.LoadXml(nodeColorLibrary.OuterXml);
                }
                else
                {
                    MessageBox.Show(StringResources.String_ColorButton_MessageBox_NotLibraryFile);
                }
            }
        }

        /// <summary>
        /// 从 XML 数据串中加载颜色库数据。
        /// </summary>
        /// <param name="xml">描述颜色库数据的 XML 数据串。</param>
        public void LoadXml(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            // Callers in this code pass an element's OuterXml, so the only top-level node is the
            // element itself; any other top-level node shows the not-a-library message.
            foreach (XmlNode childNode in document.ChildNodes)
            {
                if (childNode.Name == ColorParameter.XmlElementColorLibrary)
                {
                    this.m_colorSwatches.Clear();
                    // The list is replaced by one ColorSwatch per colorSwatch child, in document
                    // order; other children are ignored.
                    foreach (XmlNode nodeSwatch in childNode.ChildNodes)
                    {
                        if (nodeSwatch.Name == ColorParameter.XmlElementColorSwatch)
                        {
                            ColorSwatch colorSwatch = new ColorSwatch();
                            colorSwatch.LoadXml(nodeSwatch.OuterXml);
                            this.m_colorSwatches.Add(colorSwatch);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(StringResources.String_ColorButton_MessageBox_NotLibraryFile);
                }
            }
        }

        public string SaveXml()
        {
            StringBuilder xml = new StringBuilder();
            // The output is an XML declaration, then the colorLibrary root holding each swatch's
            // SaveXml text on a tab-indented line; LoadXml reads this layout back.
            xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            xml.Append("<");
            xml.Append(ColorParameter.XmlElementColorLibrary);
            xml.AppendLine(">");
            foreach (ColorSwatch colorSwatch in this.m_colorSwatches)
            {
                xml.Append("\t");
                xml.Append(colorSwatch.SaveXml());
            }
            xml.Append("</");
            xml.Append(ColorParameter.XmlElementColorLibrary);
            xml.Append(">");

            return xml.ToString();
        }

        public void ToFile(string fileName)
        {
            // Encoding.UTF8 matches the declaration written by SaveXml and adds a byte order mark;
            // an existing file is overwritten.
            File.WriteAllText(fileName, this.SaveXml(), Encoding.UTF8);
        }

        internal List<ColorSwatch> ColorSwatches
        {
            get
            {
                // Returns the live list itself, so changes made through it change the library
                // directly.
                return this.m_colorSwatches;
            }
        }
    }

    /// <summary>
    /// 颜色参数配置
    /// </summary>
    internal class ColorParameter
    {
        /// <summary>
        /// 颜色选择面板的背景色
        /// </summary>
        internal static Color ColorDropDownBackColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// 颜色选择面板的默认大小
        /// </summary>
        internal static Size ColorDropDownMainDefaultSize
        {
            get
            {
                // The width comes from ControlsWidthInDropDownMain and the height is passed
                // through GetHighDPIValue, so both follow the display scaling.
                return new Size(ControlsWidthInDropDownMain, ObjectsToolkit.GetHighDPIValue(253));
            }
        }

        /// <summary>
        /// 颜色选择面板中颜色项的默认大小
        /// </summary>
        internal static Size ColorDropDownItemDefaultSize
        {
            get
            {
                return new Size(ControlsWidthInDropDownMain, ObjectsToolkit.GetHighDPIValue(20));
            }
        }

        /// <summary>
        /// 颜色选择面板中颜色项的默认背景色
        /// </summary>
        internal static Color ColorDropDownItemDefaultBackColor
        {
            get
            {
                return Color.FromArgb(235, 235, 235);
            }
        }

        /// <summary>
        /// 颜色选择面板中颜色项的默认背景刷
        /// </summary>
        internal static Brush ColorDropDownItemDefaultBackbrush
        {
            get
            {
                // The brushes and pen are single static instances shared by every item; callers
                // paint with them but must not dispose them.
                return g_colorDropDownItemDefaultBackbrush;
            }
        }

        /// <summary>
        /// 进入颜色选择面板中颜色项的默认背景刷
        /// </summary>
        internal static Brush ColorDropDownItemDefaultEnterBackbrush
        {
            get
            {
                return g_colorDropDownItemDefaultEnterBackbrush;
            }
        }

        /// <summary>
        /// 颜色选择面板中颜色项的默认背景画笔
        /// </summary>
        internal static Pen ColorDropDownItemDefauleBackPen
        {
            get
            {
                return g_colorDropDownItemDefauleBackPen;
            }
        }

        /// <summary>
        /// 颜色按钮的XML元素名
        /// </summary>
        internal static string XmlElementColorButton
        {
            get
            {
                return "colorButton";
            }
        }

        /// <summary>
        /// 颜色库的XML元素名
        /// </summary>
        internal static string XmlElementColorLibrary
        {
            get
            {
                return "colorLibrary";
            }
        }

        /// <summary>
        /// 色板的XML元素名
        /// </summary>
        internal static string XmlElementColorSwatch
        {
            get
            {
                return "colorSwatch";
            }
        }

        /// <summary>
        /// 颜色的XML元素名
        /// </summary>
        internal static string XmlElementColorCell
        {
            get
            {
                return "colorCell";
            }
        }

        /// <summary>
        /// 常用颜色的XML元素名
        /// </summary>
        internal static string XmlElementNormalColor
        {
            get
            {
                return "normalColor";
            }
        }

        /// <summary>
        /// 色板名的XML属性名
        /// </summary>
        internal static string XmlAttributeColorSwatchName
        {
            get
            {
                return "name";
            }
        }

        /// <summary>
        /// 颜色标签的XML属性名
        /// </summary>
        internal static string XmlAttributeColorCellTags
        {
            get
            {
                return "tags";
            }
        }

        /// <summary>
        /// 颜色值的XML属性名
        /// </summary>
        internal static readonly string XmlAttributeColorCellARGB = "argb";

        /// <summary>
        /// 文本框字体
        /// </summary>
        internal static Font DefaultTextFont
        {
            get
            {
                Font font = null;
                try
                {
                    // A new Font is created on each access. If constructing the first font throws,
                    // the second resource name is used instead.
                    font = new Font(StringResources.String_YaHei, 9F);
                }
                catch
                {
                    font = new Font(StringResources.String_Simsun, 9F);
                }
                return font;
            }
        }

        /// <summary>
        /// 文本框背景色
        /// </summary>
        internal static Color ColorTextBoxBackColor
        {
            get
            {
                return Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// 风格栏的加深背景色
        /// </summary>
        internal static Color StyleDeepBackColor
        {
            get
            {
                return Color.FromArgb(220, 220, 220);
            }
        }

        /// <summary>
        /// 风格栏的淡化背景色
        /// </summary>
        internal static Color StyleLightBackColor
        {
            get
            {
                return Color.FromArgb(250, 250, 250);
            }
        }

        private static Brush g_colorDropDownItemDefaultBackbrush = new SolidBrush(ColorDropDownItemDefaultBackColor);
        private static Brush g_colorDropDownItemDefaultEnterBackbrush = new SolidBrush(Color.FromArgb(196, 225, 255));
        private static Pen g_colorDropDownItemDefauleBackPen = new Pen(Color.FromArgb(51, 153, 255));

        /// <summary>
        /// Unlike the readonly values below, this one can be changed at runtime.
        /// </summary>
        internal static int MaxPatchCount = 196;
        internal static readonly int ColorItemSizeNomal = 13;
        internal static readonly int ColorItemSizeInLibrary = 24;
        /// <summary>
        /// Computed once when the type is initialized, so later DPI changes are not reflected.
        /// </summary>
        internal static readonly int ControlsWidthInDropDownMain = ObjectsToolkit.GetHighDPIValue(200);
        /// <summary>
        /// ColorDropDown.OnColorChanged also uses this value as the maximum length of the
        /// recent-colors list.
        /// </summary>
        internal static readonly int ColorItemCountInRow = 14;
        internal static readonly int ColorItemRowCount = 10;
        internal static readonly int PallateItemPadding = 1;
        internal static readonly int SiderItemHeaderHeight = 30;
    }

    /// <summary>
    /// 颜色比较器。
    /// </summary>
    internal class ColorComparer : IComparer<Color>
    {
        /// <summary>
        /// Grays come before all other colors and compare among themselves by red. Other colors
        /// compare by hue divided by 5, then by saturation times 100. Brightness times 100 decides
        /// instead when the saturation difference is under 5.
        /// </summary>
        public int Compare(Color x, Color y)
        {
            //灰色被认为是最小的
            if (IsGrayColor(x) && !IsGrayColor(y))
            {
                return -1;
            }
            else if (IsGrayColor(y) && !IsGrayColor(x))
            {
                return 1;
            }
            else if (IsGrayColor(x) && IsGrayColor(y))//都为灰色的情况下，按亮度来取分出大小
            {
                // Within a gray the channels differ by less than 15, so red alone stands for
                // brightness.
                return (x.R - y.R);
            }

            //如果两个颜色都不是灰色，则按照色相分出大小
            double c1H = 0, c1S = 0, c1B = 0;
            double c2H = 0, c2S = 0, c2B = 0;
            ColorTransform.ColorToHSB(x, ref c1H, ref c1S, ref c1B);
            ColorTransform.ColorToHSB(y, ref c2H, ref c2S, ref c2B);

            // Truncating toward zero merges nearby hues; for example, hues 10 and 14 give 2 - 2.8
            // = -0.8, which becomes 0, so saturation decides.
            int hue = (int)(c1H / 5 - c2H / 5);
            if (hue != 0)
            {
                return hue;
            }
            else//色相相同，按照饱和度分出大小
            {
                //然而如果饱和度带来的差别过于小，不足以清晰的区分，则按照亮度分出大小
                hue = (int)(c1S * 100 - c2S * 100);
                // For example, S values 0.50 and 0.53 give -3, which is under 5, so the brightness
                // difference is returned instead.
                if (Math.Abs(hue) < 5)
                {
                    hue = (int)(c1B * 100 - c2B * 100);
                }
                return hue;
            }
        }

        private bool IsGrayColor(Color color)
        {
            int R = (Math.Max(Math.Max(color.R, color.G), color.B));
            int L = (Math.Min(Math.Min(color.R, color.G), color.B));
            // Gray means the widest channel minus the narrowest is under 15. For example,
            // (120,128,130) spans 10 and is gray, while (120,140,130) spans 20 and is not.
            return ((R - L) < 15);
        }
    }
}
