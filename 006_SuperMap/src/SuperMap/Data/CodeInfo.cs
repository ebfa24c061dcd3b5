/*
 * Wraps a native UGCodeInfo pointer for use inside the assembly through ugcHandle. Disposing hands
 * the native object to UGCCodeInfoSwigDispose.
 */
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    public partial class CodeInfo : IDisposable
    {
        /// <summary>
        /// Raw native pointer. The code here reads it but never sets it.
        /// </summary>
        private unsafe UGC.UGCodeInfo* m_pUGCodeInfo;

        internal unsafe UGC.UGCodeInfo* ugcHandle
        {
            get
            {
                return m_pUGCodeInfo;
            }
        }

        private void Release()
        {
            UGCCodeInfoSwigDispose();
        }

        #region IDisposable 成员

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches make the same call, so the native release runs whether or not disposal
            // came from Dispose().
            if (disposing)
            {
                UGCCodeInfoSwigDispose();
            }
            else
            {
                UGCCodeInfoSwigDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The native release has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
