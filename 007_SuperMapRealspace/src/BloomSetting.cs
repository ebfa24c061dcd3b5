using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景的泛光效果。
    /// </summary>
    public class BloomSetting
    {
        /// <summary>
        /// Native bloom setting this wrapper points at. Nothing here frees it. ClearHandle only
        /// nulls the pointer, after which ugcHandle returns null.
        /// </summary>
        private unsafe UGC.UGBloomSetting* m_pUGBloomSetting;

        private unsafe BloomSetting(UGC.UGBloomSetting* pUGBloomSetting)
        {
            this.m_pUGBloomSetting = pUGBloomSetting;
        }

        internal static unsafe BloomSetting CreateUGCManagedInstance(UGC.UGBloomSetting* pUGBloomSetting)
        {
            return new BloomSetting(pUGBloomSetting);
        }

        internal unsafe UGC.UGBloomSetting* ugcHandle
        {
            get
            {
                return m_pUGBloomSetting;
            }
        }

        internal unsafe void ClearHandle()
        {
            this.m_pUGBloomSetting = null;
        }
    }
}
