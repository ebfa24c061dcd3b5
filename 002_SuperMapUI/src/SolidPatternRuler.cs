using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 实线标尺
    /// </summary>
    internal class SolidPatternRuler : PictureBox
    {
        /// <summary>
        /// 长刻度长度
        /// </summary>
        static readonly int LONG_RULER_VALUE = 3;
        /// <summary>
        /// 短刻度长度
        /// </summary>
        static readonly int SHORT_RULER_VALUE = 1;
        /// <summary>
        /// 标尺刻度下面间距
        /// </summary>
        static readonly int RULER_VALUE_MARGIN = 0;
        /// <summary>
        /// 标尺数字显示最小间距
        /// </summary>
        static readonly int RULER_MIN_VALUE = 10;
        /// <summary>
        /// 标尺数字显示间距
        /// </summary>
        static readonly int RULER_SHOW_VALUE = 20;
        /// <summary>
        /// 1个图元单位显示像素数
        /// </summary>
        static readonly int PIXEL_SCALE = SolidPatternHelper.ZOOMSCALE;

        /// <summary>
        /// Pixel offset of the ruler's zero mark from the left edge. OnPaint measures every tick
        /// from this value, so it can be negative or exceed Width.
        /// </summary>
        private int m_startValue;
        public int StartValue
        {
            get
            {
                return m_startValue;
            }
            set
            {
                m_startValue = value;
            }
        }
        private Pen m_pen;
        private Brush m_brush;
        private Font m_font;

        public SolidPatternRuler()
        {
            m_pen = new Pen(Color.Black);
            m_brush = new SolidBrush(Color.Black);
            m_font = new Font("Arial", 7);
        }

        /// <summary>
        /// Moves the zero mark and repaints; the editor calls this when the unit blocks scroll or
        /// shift so the scale stays aligned with them.
        /// </summary>
        public void RefreshRuler(int startValue)
        {
            m_startValue = startValue;
            Invalidate();
        }

        /// <summary>
        /// Walks every pixel column and draws a short tick every PIXEL_SCALE * RULER_MIN_VALUE
        /// pixels from the zero mark, plus a long tick and a label every PIXEL_SCALE *
        /// RULER_SHOW_VALUE pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int temp = 0;
            for (int i = 0; i < Width; i++)
            {
                // Distance in pixels from the zero mark. C# % keeps the sign of the dividend, so
                // columns left of the zero mark still hit ticks when temp is a negative multiple.
                temp = i - m_startValue;
                if (temp % (PIXEL_SCALE * RULER_MIN_VALUE) == 0)
                {
                    e.Graphics.DrawLine(m_pen, i, Height - 1, i, Height - 1 - SHORT_RULER_VALUE);
                    if (temp % (PIXEL_SCALE * RULER_SHOW_VALUE) == 0)
                    {
                        e.Graphics.DrawLine(m_pen, i, Height - 1, i, Height - 1 - LONG_RULER_VALUE);

                        // The label is temp halved, not temp / PIXEL_SCALE, so the numbers only
                        // match symbol units when PIXEL_SCALE is 2. With PIXEL_SCALE 2, a column
                        // 40 pixels right of zero gets label 20.
                        temp = temp / 2;
                        SizeF size = e.Graphics.MeasureString(temp.ToString(), m_font);
                        // The zero label sits just right of its tick rather than centred on it, so
                        // it is not clipped at the left edge when the zero mark is at column 0.
                        if (temp == 0)
                        {
                            e.Graphics.DrawString(temp.ToString(), m_font, m_brush, new PointF(i - 1, Height - 1 - LONG_RULER_VALUE - RULER_VALUE_MARGIN - (int)size.Height));
                        }
                        else
                        {
                            e.Graphics.DrawString(temp.ToString(), m_font, m_brush, new PointF(i - (int)(size.Width / 2), Height - 1 - LONG_RULER_VALUE - RULER_VALUE_MARGIN - (int)size.Height));
                        }
                    }
                }
            }
        }
    }
}
