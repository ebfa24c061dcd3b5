/*
 * Holds the settings of a heat map as a plain mutable container: the pixel size of an influence
 * point, an intensity decay value and a bounding rectangle. Each value has a get/set property that
 * stores what it is given, with no range or null checks.
 */
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 热点图的属性项。
    /// </summary>
    public class HeatMapInfo
    {
        /// <summary>
        /// 影响点的像素大小。
        /// </summary>
        private int m_nPointPixel;

        /// <summary>
        /// 强度的衰减值。
        /// </summary>
        private double m_dIntensity;

        /// <summary>
        /// 影响点的有效矩形区域范围。
        /// </summary>
        private Rectangle2D m_rcBounds;

        /// <summary>
        /// 初始化
        /// </summary>
        public HeatMapInfo()
        {
            // The defaults are 30 pixels and an intensity of 200.
            this.m_nPointPixel = 30;
            this.m_dIntensity = 200;

            // The bounds start as a rectangle built from four zeros, until a caller assigns
            // Bounds.
            Rectangle2D rctBlank = new Rectangle2D(0, 0, 0, 0);
            this.m_rcBounds = rctBlank;
        }

        /// <summary>
        ///  影响点的像素大小。
        /// </summary>
        public int PointPixel
        {
            get
            {
                return this.m_nPointPixel;
            }
            set
            {
                this.m_nPointPixel = value;
            }
        }

        /// <summary>
        /// 强度的衰减值。
        /// </summary>
        public double Intension
        {
            // Intension reads and writes the same intensity field that the constructor sets to
            // 200.
            get
            {
                return this.m_dIntensity;
            }
            set
            {
                this.m_dIntensity = value;
            }
        }

        /// <summary>
        /// 影响点的有效矩形区域范围。
        /// </summary>
        public Rectangle2D Bounds
        {
            get
            {
                return this.m_rcBounds;
            }
            set
            {
                this.m_rcBounds = value;
            }
        }
    }
}
