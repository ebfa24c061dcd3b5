/*
 * Describes a link between two selected stops: start and end indexes with their coordinates, a
 * cost and a relation type. It only holds values. The copy constructor duplicates all six fields,
 * and the default constructor leaves both ends unset.
 */
namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通分析站点关系类
    /// </summary>
    public class MultiTransportationAnalystRelation
    {
        int m_nSIndex;

        SuperMap.Data.Point2D m_pointS;

        int m_nEIndex;

        SuperMap.Data.Point2D m_pointE;

        /// <summary>
        /// Cost is internal, so code outside this assembly cannot read or set it, yet the copy
        /// constructor copies it along with the public fields.
        /// </summary>
        double m_dCost;

        MultiRelationType m_type;

        internal double Cost
        {
            get
            {
                return m_dCost;
            }
            set
            {
                m_dCost = value;
            }
        }
        /// <summary>
        /// 初始化 MultiTransportationAnalystRelation 类的新实例。
        /// </summary>
        public MultiTransportationAnalystRelation(MultiTransportationAnalystRelation info)
        {
            // A null info throws NullReferenceException on this first field read.
            m_nSIndex = info.m_nSIndex;
            m_pointS = info.m_pointS;
            m_nEIndex = info.m_nEIndex;
            m_pointE = info.m_pointE;
            m_dCost = info.m_dCost;
            m_type = info.m_type;
        }
        /// <summary>
        /// 初始化 MultiTransportationAnalystRelation 类的新实例。
        /// </summary>
        public MultiTransportationAnalystRelation()
        {
            // Both indexes start at -1 and both points at (0, 0). Cost starts at 0.0 and the type
            // at Stairs, so even a default instance carries a concrete relation type.
            m_nSIndex = -1;
            SuperMap.Data.Point2D pointTempS = new SuperMap.Data.Point2D(0, 0);
            m_pointS = pointTempS;
            m_nEIndex = -1;
            SuperMap.Data.Point2D pointTmpE = new SuperMap.Data.Point2D(0, 0);
            m_pointE = pointTmpE;
            m_dCost = 0.0;
            m_type = MultiRelationType.Stairs;
        }
        /// <summary>
        /// 返回选中起始点在结果集中的序数
        /// </summary>
        public int StartIndex
        {
            // No validation is done: negative values, and a StartIndex greater than EndIndex, are
            // accepted as given.
            get
            {
                return m_nSIndex;
            }
            set
            {
                m_nSIndex = value;
            }
        }

        /// <summary>
        /// 返回选中起始点的坐标数据
        /// </summary>
        public SuperMap.Data.Point2D StartPoint
        {
            get
            {
                return m_pointS;
            }
            set
            {
                m_pointS = value;
            }
        }

        /// <summary>
        /// 返回选中结束点在结果集中的序数
        /// </summary>
        public int EndIndex
        {
            get
            {
                return m_nEIndex;
            }
            set
            {
                m_nEIndex = value;
            }
        }

        /// <summary>
        /// 返回选中终止点的坐标数据
        /// </summary>
        public SuperMap.Data.Point2D EndPoint
        {
            get
            {
                return m_pointE;
            }
            set
            {
                m_pointE = value;
            }
        }

        /// <summary>
        /// 表示当前站点的关系类型。
        /// </summary>
        public MultiRelationType RelationType
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }
    }
}
