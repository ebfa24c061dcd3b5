namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>物流配送中心点信息类：中心点的结点 ID，或 ID 为 -1 时的中心点坐标。</para>
    /// </summary>
    public class CenterPointInfo
    {
        int m_nCenterID;
        SuperMap.Data.Point2D m_point;

        public CenterPointInfo()
        {
            m_nCenterID = -1;
        }

        public int CenterID
        {
            get
            {
                return m_nCenterID;
            }
            set
            {
                m_nCenterID = value;
            }
        }

        public SuperMap.Data.Point2D CenterPoint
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
