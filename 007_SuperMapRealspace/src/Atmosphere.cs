using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景的大气。
    /// </summary>
    public class Atmosphere
    {
        /// <summary>
        /// Native atmosphere this wrapper points at. Nothing here frees it. ClearHandle only nulls
        /// the pointer, after which ugcHandle returns null.
        /// </summary>
        private unsafe UGC.UGAtmosphere* m_pUGAtmosphere;

        /// <summary>
        /// Private, so instances come only from CreateUGCManagedInstance, which wraps an existing
        /// native atmosphere.
        /// </summary>
        private unsafe Atmosphere(UGC.UGAtmosphere* pUGAtmosphere)
        {
            this.m_pUGAtmosphere = pUGAtmosphere;
        }

        internal static unsafe Atmosphere CreateUGCManagedInstance(UGC.UGAtmosphere* pUGAtmosphere)
        {
            return new Atmosphere(pUGAtmosphere);
        }

        internal unsafe UGC.UGAtmosphere* ugcHandle
        {
            get
            {
                return m_pUGAtmosphere;
            }
        }

        internal unsafe void ClearHandle()
        {
            this.m_pUGAtmosphere = null;
        }
    }
}
