using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 三维要素集合，即图层的要素列表。
    /// </summary>
    public class Feature3Ds
    {
        private unsafe UGC.UGFeature3Ds* m_pUGFeature3Ds;

        private unsafe Feature3Ds(UGC.UGFeature3Ds* pUGFeature3Ds)
        {
            this.m_pUGFeature3Ds = pUGFeature3Ds;
        }

        internal static unsafe Feature3Ds CreateUGCManagedInstance(UGC.UGFeature3Ds* pUGFeature3Ds)
        {
            return new Feature3Ds(pUGFeature3Ds);
        }

        internal unsafe UGC.UGFeature3Ds* ugcHandle
        {
            get
            {
                return m_pUGFeature3Ds;
            }
        }

        /// <summary>
        /// 集合中要素的数目。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                if (m_pUGFeature3Ds == null)
                {
                    throw new ObjectDisposedException("Feature3Ds");
                }
                return Module1.GetFeature3DsCount(m_pUGFeature3Ds);
            }
        }

        internal unsafe void ClearHandle()
        {
            this.m_pUGFeature3Ds = null;
        }
    }
}
