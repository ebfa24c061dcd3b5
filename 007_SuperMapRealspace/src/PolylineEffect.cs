/*
 * Wraps a UGEffect3D pointer as an Effect3D whose Type is POLYLINE. The constructor disposes the
 * base if parameter setup throws. Dispose calls ReleaseNativeEffect only when disposing is false.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 跑道边界特效类。
    /// <remarks>
    /// 该类是对跑道边界特效的抽象，用于构建飞机跑道。主要包括材质设置等。
    /// </remarks>
    /// </summary>
    internal partial class PolylineEffect : Effect3D
    {
        internal unsafe PolylineEffect(UGEffect3D* pUGEffect)
        {
            // flag turns true only after InitiallizeParameters returns, so an exception there
            // makes the finally block call base.Dispose(true) before the exception propagates.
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
                return EffectType.POLYLINE;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                // When disposing is false, base.Dispose(false) runs in finally, so it still
                // happens if ReleaseNativeEffect throws.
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
