/*
 * Wraps a native UGProjection pointer and exposes its projection type, with an ownership flag
 * fixed at creation. CreateUGCManagedInstance yields a borrowed wrapper that refuses explicit
 * Dispose, while CreateObjectsManagedInstance yields one that may release its pointer. ClearHandle
 * and SetugcHandle change the pointer without releasing anything. Once the pointer is null,
 * CheckIsNotDisposed makes Type throw ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class Projection : IDisposable
    {
        private unsafe UGNamespace.UGProjection *m_pUGProjection;
        private bool m_isDisposable;
        # region 私有函数

        private unsafe Projection(UGNamespace.UGProjection* pUGProjection, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            this.m_pUGProjection = pUGProjection;
            this.m_isDisposable = isDisposable;
        }

        private unsafe void CheckIsNotDisposed()
        {
            if (this.m_pUGProjection == null)
            {
                throw new ObjectDisposedException(typeof(Projection).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }
        internal unsafe UGNamespace.UGProjection* ugcHandle
        {
            get
            {
                return this.m_pUGProjection;
            }
        }
        internal unsafe void ClearHandle()
        {
            this.m_pUGProjection = null;
        }
        internal unsafe void SetugcHandle(UGNamespace.UGProjection* pUGProjection)
        {
            this.m_pUGProjection = pUGProjection;
        }
        internal static unsafe Projection CreateUGCManagedInstance(UGNamespace.UGProjection* pUGProjection)
        {
            return new Projection(pUGProjection, false);
        }
        internal static unsafe Projection CreateObjectsManagedInstance(UGNamespace.UGProjection* pUGProjection)
        {
            // Marks the wrapper as owner, so Dispose(true) passes DoDispose's check and goes on to
            // ReleaseHandle.
            return new Projection(pUGProjection, true);
        }
        private void DoDispose()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ReleaseHandle();
        }
        #endregion
        # region 属性
        public unsafe ProjectionType Type
        {
            get
            {
                this.CheckIsNotDisposed();
                // The native value is cast straight to ProjectionType, and the setter casts back
                // to tagPJObjectType, so the two enums correspond only through their underlying
                // numbers.
                return (ProjectionType)UGNamespace.UGProjection.GetType(this.m_pUGProjection);
            }
            set
            {
                this.CheckIsNotDisposed();
                UGNamespace.UGProjection.SetType(this.m_pUGProjection, (UGNamespace.tagPJObjectType)value);
            }
        }

        #endregion
        # region IDisposable 成员

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() goes through DoDispose, which throws for a borrowed wrapper. The false
            // branch calls ReleaseHandle without that check.
            if (disposing)
            {
                this.DoDispose();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // If Dispose(true) throws for a borrowed wrapper, SuppressFinalize is not reached.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
