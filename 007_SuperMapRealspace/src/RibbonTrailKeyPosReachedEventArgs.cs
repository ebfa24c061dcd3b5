/*
 * Carries the data for a key-position-reached notification on a ribbon trail: the geometry that
 * drives the leading point, the index of the key position reached, and the RibbonTrailController
 * through which a handler can act on the trail. Values are stored once in the constructor and only
 * read afterwards.
 */
using System;

using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 到达绕点后处理事件参数类
    /// </summary>
    public class RibbonTrailKeyPosReachedEventArgs : EventArgs
    {
        private Geometry m_activeGeometry;
        private int m_nKeyPosIndex;
        private RibbonTrailController m_RibbonTrail;

        /// <summary>
        /// The index is stored as passed, with no range check.
        /// </summary>
        public RibbonTrailKeyPosReachedEventArgs(Geometry ActiveGeometry, int nKeyPosIndex, RibbonTrailController RibbonTrail)
        {
            m_activeGeometry = ActiveGeometry;
            m_nKeyPosIndex = nKeyPosIndex;
            m_RibbonTrail = RibbonTrail;
        }

        /// <summary>
        /// 用于控制牵引点的Geometry
        /// </summary>
        public Geometry ActiveGeometry
        {
            get
            {
                return m_activeGeometry;
            }
        }

        /// <summary>
        /// 到达绕点的索引
        /// </summary>
        public int KeyPosIndex
        {
            get
            {
                return m_nKeyPosIndex;
            }
        }

        /// <summary>
        /// 用于交互的轨迹带控制器
        /// </summary>
        public RibbonTrailController RibbonTrail
        {
            get
            {
                return m_RibbonTrail;
            }
        }
    }
}
