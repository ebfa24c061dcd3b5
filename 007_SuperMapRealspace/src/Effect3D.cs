using System;
using System.Runtime.InteropServices;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 三维地理特效的基类。
    /// </summary>
    public abstract class Effect3D : IDisposable
    {
        internal unsafe UGC.UGEffect3D* m_pUGEffect;
        // Only an effect the wrapper owns frees its native object.
        internal bool m_isDisposable;

        /// <summary>
        /// 特效的类型。
        /// </summary>
        public abstract EffectType Type { get; }

        internal virtual void InitiallizeParameters()
        {
        }

        /// <summary>
        /// Calling this again does nothing, because the pointer is nulled whether or not it was
        /// freed. A pointer the wrapper does not own is only dropped, never deleted.
        /// </summary>
        internal unsafe void ReleaseNativeEffect()
        {
            if (m_isDisposable && m_pUGEffect != null)
            {
                Module1.delete(m_pUGEffect);
            }
            m_pUGEffect = null;
        }

        /// <summary>
        /// The disposing flag is ignored, so the native effect is released the same way on either
        /// path.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNativeEffect();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
