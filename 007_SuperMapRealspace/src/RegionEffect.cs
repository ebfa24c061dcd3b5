/*
 * Wraps a UGEffect3D pointer as an Effect3D whose Type is REGION. It uses the same guarded
 * constructor and the same split between the two Dispose paths as the polyline effect.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 遮挡特效类。有平顶和圆顶两种遮挡特效。
    /// </summary>
    internal partial class RegionEffect : Effect3D
    {
        internal unsafe RegionEffect(UGC.UGEffect3D* pUGEffect)
        {
            // If InitiallizeParameters throws, flag is still false and the finally block calls
            // base.Dispose(true). m_isDisposable is set to false before setup runs.
            bool flag = false;
            try
            {
                this.m_pUGEffect = pUGEffect;
                this.m_isDisposable = false;
                this.InitiallizeParameters();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
        public override EffectType Type
        {
            get
            {
                return EffectType.REGION;
            }
        }

        /// <summary>
        /// 对象析构方法。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The managed path only defers to base.Dispose(true). The other path calls
            // ReleaseNativeEffect first and runs base.Dispose(false) in finally, even if the
            // release throws.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                try
                {
                    this.ReleaseNativeEffect();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
