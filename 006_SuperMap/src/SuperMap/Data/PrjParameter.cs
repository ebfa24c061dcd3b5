/*
 * Wraps a native UGPrjParams pointer together with an ownership flag that decides whether explicit
 * disposal is allowed. The only constructor is private, and CreateUGCManagedInstance builds a
 * borrowed wrapper whose Dispose throws InvalidOperationException. The disposing-false path calls
 * ReleaseHandle directly instead.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class PrjParameter : IDisposable
    {
        // Fields
        private unsafe UGNamespace.UGPrjParams* m_pUGPrjParams;

        // Methods
        private unsafe PrjParameter(UGNamespace.UGPrjParams* pUGPrjParams, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            this.m_pUGPrjParams = pUGPrjParams;
            this.m_isDisposable = isDisposable;
        }

        private unsafe void CheckIsNotDisposed()
        {
            // A null pointer is the disposed state, whether it came from disposal or from
            // ClearHandle.
            if (this.m_pUGPrjParams == null)
            {
                throw new ObjectDisposedException(typeof(PrjParameter).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }
        internal unsafe UGNamespace.UGPrjParams* ugcHandle
        {
           get { return this.m_pUGPrjParams; }
        }
        internal unsafe void ClearHandle()
        {
           this.m_pUGPrjParams = null;
        }
        internal unsafe void SetugcHandle(UGNamespace.UGPrjParams* pUGPrjParams)
        {
           // Replaces the pointer without releasing the previous one and without changing
           // m_isDisposable, so the new pointer follows the wrapper's existing ownership rule.
           this.m_pUGPrjParams = pUGPrjParams;
        }
        internal static unsafe PrjParameter CreateUGCManagedInstance(UGNamespace.UGPrjParams* pUGPrjParams)
        {
            return new PrjParameter(pUGPrjParams, false);
        }

        private void DoDispose()
        {
           if (!this.m_isDisposable)
           {
              throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
           }
            this.ReleaseHandle();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
            GC.SuppressFinalize(this);
        }

        // Fields
        private bool m_isDisposable;
    }
}
