/*
 * Mutable set of stroke drawing settings for a symbol marker: line and fill colors with flags
 * saying whether each is fixed, line width, pen and brush types, transparency and gradient
 * settings. The constructor takes colors and gradient values from ObjectsToolkit.DefaultGeoStyle
 * and the rest from constants. LineWidth is the only property that checks its input.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal class SymbolMarkerStrokeStyle
    {
        #region function

        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolMarkerStrokeStyle()
        {
            m_isLineColorFixed = false;
            m_isFillColorFixed = false;
            // The default style is read once here; LineColor and FillColor are Color structs, so
            // they keep the values read at construction.
            GeoStyle geoStyle = ObjectsToolkit.DefaultGeoStyle;
            m_LineColor = geoStyle.LineColor;
            m_FillColor = geoStyle.FillForeColor;
            // Width, pen, brush and gradient mode start from constants, whatever the default style
            // holds.
            m_LineWidth = 1;
            m_penType = PenType.Solid;
            m_brushType = BrushType.Solid;
            // Transparency starts fixed at 0, whereas the line and fill colors start unfixed.
            m_isTransPercentFixed = true;
            m_transPercent = 0;
            m_gradientType = FillGradientMode.None;
            m_gradientBackColor = geoStyle.FillBackColor;
            m_gradientOffsetX = geoStyle.FillGradientOffsetRatioX;
            m_gradientOffsetY = geoStyle.FillGradientOffsetRatioY;
            // GradientRadian takes FillGradientAngle as it is, with no unit conversion.
            m_gradientRadian = geoStyle.FillGradientAngle;
        }

        #endregion function

        #region Field
        private bool m_isTransPercentFixed;

        /// <summary>
        /// 透明度是否固定
        /// </summary>
        public bool IsTransPercentFixed
        {
            get { return m_isTransPercentFixed; }
            set { m_isTransPercentFixed = value; }
        }

        /// <summary>
        /// Stored with no range check.
        /// </summary>
        private int m_transPercent;

        /// <summary>
        /// 透明度
        /// </summary>
        public int TransPercent
        {
            set { m_transPercent = value; }
            get { return m_transPercent; }
        }

        private bool m_isLineColorFixed;

        /// <summary>
        /// 线记号线条颜色是否固定
        /// </summary>
        public bool IsLineColorFixed
        {
            get { return m_isLineColorFixed; }
            set { m_isLineColorFixed = value; }
        }

        private bool m_isFillColorFixed;

        /// <summary>
        /// 线记号填充颜色是否固定
        /// </summary>
        public bool IsFillColorFixed
        {
            get { return m_isFillColorFixed; }
            set { m_isFillColorFixed = value; }
        }

        private Color m_LineColor;

        /// <summary>
        ///  记号线条颜色
        /// </summary>
        public Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; }
        }

        private Color m_FillColor;

        /// <summary>
        /// 记号填充颜色
        /// </summary>
        public Color FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; }
        }

        /// <summary>
        /// Starts at 1 and stays positive, because the setter below ignores other values.
        /// </summary>
        private int m_LineWidth;

        /// <summary>
        /// 记号线宽
        /// </summary>
        public int LineWidth
        {
            get { return m_LineWidth; }
            set
            {
                // Zero or negative widths are ignored, keeping the previous value; setting 0 after
                // 3 leaves 3.
                if (value > 0)
                {
                    m_LineWidth = value;
                }
            }
        }

        private PenType m_penType;

        /// <summary>
        /// 绘制线型
        /// </summary>
        public PenType PenType
        {
            get { return m_penType; }
            set { m_penType = value; }
        }

        private BrushType m_brushType;

        /// <summary>
        /// 填充样式
        /// </summary>
        public BrushType BrushType
        {
            get { return m_brushType; }
            set { m_brushType = value; }
        }

        /// <summary>
        /// Starts as FillGradientMode.None; the other gradient fields hold the default style's
        /// values even then.
        /// </summary>
        private FillGradientMode m_gradientType;

        /// <summary>
        /// 渐变模式
        /// </summary>
        public FillGradientMode GradientType
        {
            get { return m_gradientType; }
            set { m_gradientType = value; }
        }

        /// <summary>
        /// Second gradient color, read from FillBackColor of the default style.
        /// </summary>
        private Color m_gradientBackColor;
        /// <summary>
        /// 记号渐变背景色
        /// </summary>
        public Color GradientBackColor
        {
            get { return m_gradientBackColor; }
            set { m_gradientBackColor = value; }
        }

        private double m_gradientRadian;

        /// <summary>
        /// 渐变角度
        /// </summary>
        public double GradientRadian
        {
            get { return m_gradientRadian; }
            set { m_gradientRadian = value; }
        }

        /// <summary>
        /// Both offsets are plain integers with no range check; they start from the default style's
        /// offset ratios.
        /// </summary>
        private int m_gradientOffsetX;

        /// <summary>
        /// 渐变横向中心偏移
        /// </summary>
        public int GradientOffsetX
        {
            get { return m_gradientOffsetX; }
            set { m_gradientOffsetX = value; }
        }

        private int m_gradientOffsetY;

        /// <summary>
        /// 渐变纵向中心偏移
        /// </summary>
        public int GradientOffsetY
        {
            get { return m_gradientOffsetY; }
            set { m_gradientOffsetY = value; }
        }

        #endregion Field
    }
}
