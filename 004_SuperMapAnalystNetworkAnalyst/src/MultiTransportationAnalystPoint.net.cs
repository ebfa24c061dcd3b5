/*
 * Holds one selected point for transportation analysis, made up of an index, its coordinates and
 * an optional name. The copy constructor duplicates all three fields, and the default constructor
 * marks the point as unset with index -1 at the origin.
 */
using System;
namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通网络分析选中的点的信息类。
    /// </summary>
    public class MultiTransportationAnalystPoint
    {
        int m_nIndex;

        SuperMap.Data.Point2D m_point;

        /// <summary>
        /// Reachable only through the private Name property, so code outside the class cannot read
        /// or set it; the copy constructor still carries it across.
        /// </summary>
        string m_strName;

        /// <summary>
        /// 选中点的文本名称，如果没有指定名称则为空。
        /// </summary>
        private string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        /// <summary>
        /// 初始化 MultiTransportationAnalystPoint 类的新实例。
        /// </summary>
        public MultiTransportationAnalystPoint(MultiTransportationAnalystPoint info)
        {
            // A null info throws NullReferenceException on this first field read.
            m_nIndex = info.m_nIndex;
            m_point = info.m_point;
            m_strName = info.m_strName;
        }
        /// <summary>
        /// 初始化 MultiTransportationAnalystPoint 类的新实例。
        /// </summary>
        public MultiTransportationAnalystPoint()
        {
            // -1 marks that no index has been assigned; Index has no range check, so any int can
            // replace it.
            m_nIndex = -1;
            SuperMap.Data.Point2D pointTemp = new SuperMap.Data.Point2D(0, 0);
            m_point = pointTemp;
            m_strName = null;
        }
        /// <summary>
        /// 返回当前对象的序数。
        /// </summary>
        public int Index
        {
            get
            {
                return m_nIndex;
            }
            set
            {
                m_nIndex = value;
            }
        }

        /// <summary>
        /// 返回选中点坐标数据。
        /// </summary>
        public SuperMap.Data.Point2D Point
        {
            get
            {
                return m_point;
            }
            set
            {
                m_point = value;
            }
        }
    }
}
