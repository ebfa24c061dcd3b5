/*
 * Immutable description of one point cloud classification, built internally from a class name, a
 * numeric ID and a point count. The count is a long, so it can go beyond the int range.
 */
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class PointCloudClassificationInfo
    {
        private string m_ClassName;
        private int m_ID;
        private long m_PointCounts;

        internal PointCloudClassificationInfo(string className, int id, long pointCounts)
        {
            m_ClassName = className;
            m_ID = id;
            m_PointCounts = pointCounts;
        }

        public string ClassName
        {
            get
            {
                return m_ClassName;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        public long PointCounts
        {
            get
            {
                return m_PointCounts;
            }
        }
    }
}
