/*
 * Line symbol wrapper that keeps a list of SymbolLineBase wrappers and can draw itself through a
 * symbol library other than its own. Clearing the handle or disposing cuts every wrapper off from
 * native memory and drops the list, and the explicit disposal path first checks that this symbol
 * may be disposed.
 */
using System;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// 线状符号。
    /// </summary>
    public partial class SymbolLine:Symbol
    {
        /// <summary>
        /// Line base wrappers. Entries may be null, so each cleanup loop checks an entry before
        /// calling ClearHandle on it. The list is set to null once cleared.
        /// </summary>
        private List<SymbolLineBase> m_baseLines;

        private SymbolLineDecoration m_lineDecoration;

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool Draw(System.Drawing.Bitmap bitmap, SymbolLine symbolLine, SymbolLibrary dependingLib, Point2Ds points, GeoStyle style)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
            }
            if (symbolLine.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("symbolLine", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
            }
            bool result;
            // The current library is saved, and dependingLib is installed only for the
            // points-based Draw. The finally block restores the saved library even when drawing
            // throws, so a call never leaves the symbol bound to dependingLib.
            SymbolLibrary symbolLibrary = symbolLine.Library;
            result = false;
            try
            {
                symbolLine.m_symbolLibrary = dependingLib;
                result = symbolLine.Draw(bitmap, points, style);
            }
            finally
            {
                symbolLine.m_symbolLibrary = symbolLibrary;
            }
            return result;
        }

        internal override void ClearHandle()
        {
            if (null != m_baseLines)
            {
                foreach (SymbolLineBase tmpSymbolLineBase in m_baseLines)
                {
                    if (null != tmpSymbolLineBase)
                    {
                        tmpSymbolLineBase.ClearHandle();
                    }
                }
                m_baseLines.Clear();
                m_baseLines = null;
            }
            base.ClearHandle();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal unsafe bool IsLine3D()
        {
            // The native check returns a byte, and any nonzero value is read as a 3D line.
            byte returnValue = UGLineSymbol.IsLine3D((UGLineSymbol*)this.m_pUGSymbol);
            return (returnValue != 0 ? true : false);
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void DisposeManaged()
        {
            // Throws InvalidOperationException for a symbol marked as not disposable; otherwise
            // the cleanup is the same as on the finalizer path.
            if (!this.m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }	
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void DisposeUnmanaged()
        {
            // Only the wrapper list is cleared here; the symbol's library reference is kept.
            if (null != m_baseLines)
            {
                foreach (SymbolLineBase tmpSymbolLineBase in m_baseLines)
                {
                    if (null != tmpSymbolLineBase)
                    {
                        tmpSymbolLineBase.ClearHandle();
                    }
                }
                m_baseLines.Clear();
                m_baseLines = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose runs in a finally block, so it is reached even when DisposeManaged
            // throws for a non-disposable symbol.
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
       



    }
}
