/*
 * Holds an LOD number and a skeleton number as a mutable pair; the parameterless constructor
 * starts them at -2 and -1.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 模型数据骨架信息
    /// </summary>
    public class SkeletonID
    {
        private int m_nLOD;
        private int m_nSkeleton;
        /// <summary>
        /// Copies both numbers from id; a null id throws NullReferenceException.
        /// </summary>
        public SkeletonID(SkeletonID id)
        {
            m_nLOD = id.m_nLOD;
            m_nSkeleton = id.m_nSkeleton;
        }

        public SkeletonID(int nLod, int nSkeleton)
        {
            m_nLOD = nLod;
            m_nSkeleton = nSkeleton;
        }

        /// <summary>
        /// Default values: LOD -2 and skeleton -1.
        /// </summary>
        public SkeletonID()
        {
            m_nLOD = -2;
            m_nSkeleton = -1;
        }

        /// <summary>
        /// 模型节点
        /// </summary>
        public int LOD
        {
            get { return m_nLOD; }
            set { m_nLOD = value; }
        }
        /// <summary>
        /// 模型骨架
        /// </summary>
        public int Skeleton
        {
            get { return m_nSkeleton; }
            set { m_nSkeleton = value; }
        }
    }
}
