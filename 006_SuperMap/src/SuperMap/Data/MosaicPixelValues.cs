/*
 * Holds the band values and source details returned for one queried pixel location. Code in the
 * same assembly fills the internal fields, and the public properties only read them back.
 */
using System.Drawing;

namespace SuperMap.Data
{
    /// <summary>
    /// 定义了返回的多波段像素信息类
    /// </summary>
    public class MosaicPixelValues
    {
        internal int m_footPrintID = 0;
        internal int m_bandCount = 0;
        /// <summary>
        /// Point is a struct, so Location hands callers a copy and changing it leaves this object
        /// unchanged.
        /// </summary>
        internal Point m_location = new Point(0, 0);
        internal string m_filePath = null;
        /// <summary>
        /// Starts as an empty array rather than null, and m_bandCount is a separate field that
        /// nothing here keeps equal to the array's length.
        /// </summary>
        internal double[] m_dBandValues = new double[0];
        internal PixelFormat m_pixelFormat = PixelFormat.UBit8;

        /// <summary>
        /// 对应的 FootPrint 中的 DataID 值
        /// </summary>
        public int FootPrintID
        {
            get
            {
                return m_footPrintID;
            }
        }
        /// <summary>
        /// 波段数
        /// </summary>
        public int BandCount
        {
            get
            {
                return m_bandCount;
            }
        }
        /// <summary>
        /// 查询点
        /// </summary>
        public Point Location
        {
            get
            {
                return m_location;
            }
        }
        /// <summary>
        /// 影像文件的完整路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_filePath;
            }
        }
        /// <summary>
        /// 像素值
        /// </summary>
        public double[] BandValues
        {
            get
            {
                // Returns the stored array itself, so a caller who changes its elements changes
                // this object's values.
                return m_dBandValues;
            }
        }
        /// <summary>
        /// 像素格式
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                return m_pixelFormat;
            }
        }
    }
}
