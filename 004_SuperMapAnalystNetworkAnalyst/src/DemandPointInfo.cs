namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>物流配送需求点信息类：需求点的结点 ID（为 -1 时用坐标）及各项需求量，需求量的个数与车辆载重量的个数相同。</para>
    /// </summary>
    public class DemandPointInfo
    {
        int m_nDemandID;
        SuperMap.Data.Point2D m_point;
        double[] m_arrDemands;

        public DemandPointInfo()
        {
            m_nDemandID = -1;
            m_arrDemands = new double[0];
        }

        public int DemandID
        {
            get
            {
                return m_nDemandID;
            }
            set
            {
                m_nDemandID = value;
            }
        }

        public SuperMap.Data.Point2D DemandPoint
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

        public double[] Demands
        {
            get
            {
                return m_arrDemands;
            }
            set
            {
                m_arrDemands = value;
            }
        }
    }
}
