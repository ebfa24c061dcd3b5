/*
 * Mutable text settings for a symbol marker: font family name, color with a fixed flag, and size.
 * A new instance uses the system default font name from the string resources, unfixed black, and
 * size 25; only the size setter checks its input.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 管理文本样式
    /// </summary>
    internal class SymbolMarkerTextStyle
    {
        public SymbolMarkerTextStyle()
        {
            m_fontFamily = UI.Properties.StringResources.String_SystemDefaultFontName;
            m_isColorFixed = false;
            m_color = Color.Black;
            m_textSize = 25;
        }

        #region Field
        /// <summary>
        /// Stored as a family name string; nothing here checks that the font exists.
        /// </summary>
        private string m_fontFamily;

        /// <summary>
        /// 字体
        /// </summary>
        public string FontFamily
        {
            get { return m_fontFamily; }
            set { m_fontFamily = value; }
        }

        private bool m_isColorFixed;

        /// <summary>
        /// 颜色是否固定
        /// </summary>
        public bool IsColorFixed
        {
            get { return m_isColorFixed; }
            set { m_isColorFixed = value; }
        }

        private Color m_color;

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        private double m_textSize;

        /// <summary>
        /// 字号
        /// </summary>
        public double TextSize
        {
            get { return m_textSize; }
            set
            {
                // Zero or negative sizes are ignored; setting 0 on a new instance keeps 25.
                if (value > 0)
                {
                    m_textSize = value;
                }
            }
        }

        #endregion Field
    }
}
