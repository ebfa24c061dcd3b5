/*
 * Wraps a native ribbon trail, received as an address in a long, for handlers of the key-position
 * event. Construction also allocates a weak GCHandle to the instance, which does not keep it
 * alive; Dispose and the finalizer both call ReleaseHandle, which nulls the pointer and frees that
 * handle.
 */
using System;
using SuperMap.Data;
namespace SuperMap.Realspace
{
    /// <summary>
    /// 当轨迹带沿牵引对象行进到关键点时，可利用此类的相关事件处理方法定制相应的处理，例如遇到一个关键点时进行瞬间视点切换、旋转角度改变等。<br />
    /// </summary>
    public class RibbonTrailController : IDisposable
    {
        private unsafe UGC.UGRibbonTrail3D* m_pUGRibbonTrail3D;
        private System.Runtime.InteropServices.GCHandle m_selfHandle;

        /// <summary>
        /// Wraps the trail the engine hands to the key-position callback, by its address.
        /// </summary>
        internal unsafe RibbonTrailController(long pRibbonTrail3D)
        {
            m_pUGRibbonTrail3D = (UGC.UGRibbonTrail3D*)pRibbonTrail3D;
            m_selfHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
        }

        #region destructors

        internal virtual unsafe void ClearHandle()
        {
            m_pUGRibbonTrail3D = null;
        }

        private void ReleaseHandle()
        {
            ClearHandle();
            // Free is called on the field itself, so IsAllocated turns false and a later release
            // from the finalizer or a second Dispose skips it.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }

        ~RibbonTrailController()
        {
            ReleaseHandle();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                this.ReleaseHandle();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
