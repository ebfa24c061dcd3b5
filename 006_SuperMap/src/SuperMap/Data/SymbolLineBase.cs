/*
 * Managed wrapper around one native line symbol base, which it either owns or only borrows. The
 * public constructors, and the internal constructor with cloneable true, allocate and construct a
 * native object, so the wrapper owns it and frees it on Dispose. The internal constructor with
 * cloneable false wraps a pointer owned elsewhere, and an explicit Dispose of such a wrapper
 * throws InvalidOperationException. ClearHandle detaches the wrapper without freeing anything.
 */
using System;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    ///线元素内部接口类型，包括基本元素，箭头符号，方向符号等。
    /// </summary>
    public partial class SymbolLineBase : IDisposable
    {

        private unsafe UGLineSymbolBase* m_pUGLineBase;//UGLine元素基类指针

        /// <summary>
        /// True when this wrapper created the native object and must destroy it; false for a
        /// borrowed pointer.
        /// </summary>
        private bool m_isDisposable;

        private List<int> m_patternValues;

        /// <summary>
        /// 构造新的线基本元素对象。
        /// </summary>
        /// <param name="dashPattern">点划线型列表。</param>
        /// <param name="type">线基本元素类型。</param>
        public unsafe SymbolLineBase(int[] dashPattern, SymbolLineBaseType type)
        {
            // Raw memory is allocated and the native object is constructed in place. If Construct
            // throws, constructed stays false, and the finally block frees the memory before the
            // exception leaves the constructor.
            UGLineSymbolBase* pMemory = (UGLineSymbolBase*)Module1.@new(200ul);
            UGLineSymbolBase* pUGLineSymbolBase = null;
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    pUGLineSymbolBase = UGLineSymbolBase.Construct(pMemory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
            m_pUGLineBase = pUGLineSymbolBase;

            m_patternValues = new List<int>();
            m_isDisposable = true;

            this.SolidPattern = dashPattern;
            this.Type = type;
        }

        /// <summary>
        /// 创建默认的单线元素对象。
        /// </summary>
        public unsafe SymbolLineBase()
        {
            UGLineSymbolBase* pMemory = (UGLineSymbolBase*)Module1.@new(200ul);
            UGLineSymbolBase* pUGLineSymbol = null;
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    pUGLineSymbol = UGLineSymbolBase.Construct(pMemory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMemory);
            }
            m_pUGLineBase = pUGLineSymbol;

            this.m_patternValues = new List<int>();

            this.m_isDisposable = true;
        }

        internal unsafe SymbolLineBase(UGLineSymbolBase* pUGLineSymBase, bool cloneable)
        {
            if (cloneable)
            {
                UGLineSymbolBase* pMemory = (UGLineSymbolBase*)Module1.@new(200ul);
                UGLineSymbolBase* pUGLineSymbolBase = null;
                bool constructed = false;
                try
                {
                    if (pMemory != null)
                    {
                        pUGLineSymbolBase = UGLineSymbolBase.Construct(pMemory);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                        Module1.delete(pMemory);
                }
                this.m_pUGLineBase = pUGLineSymbolBase;

                // CopyTo is called with the new object first and the given pointer second. The
                // wrapper owns the new object and leaves the given one to its source.
                UGLineSymbolBase.CopyTo(pUGLineSymbolBase, pUGLineSymBase);

                this.m_isDisposable = true;
            }
            else
            {
                // The given pointer is used as is and stays owned by its source, so disposal of
                // this wrapper never frees it.
                this.m_pUGLineBase = pUGLineSymBase;
                this.m_isDisposable = false;
            }

            this.m_patternValues = new List<int>();

            this.ResetList();
        }

        internal unsafe UGLineSymbolBase* ugcHandle
        {
            get
            {
                return this.m_pUGLineBase;
            }
        }

        internal unsafe void ClearHandle()
        {
            if (null != m_patternValues)
            {
                m_patternValues.Clear();
                m_patternValues = null;
            }

            // Only the pointer is dropped. Native memory is not freed here, so whoever owns it
            // must release it.
            this.m_pUGLineBase = null;
        }

        internal unsafe void Reset(SymbolLineBase lineBase)
        {
            // The native state of lineBase is copied into this wrapper's existing native object,
            // so this wrapper's pointer and ownership do not change.
            UGLineSymbolBase.CopyTo(this.m_pUGLineBase, lineBase.m_pUGLineBase);

            this.ResetList();
        }


        private void DisposeManaged()
        {
            if (!this.m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeUnmanaged();
        }

        private unsafe void DisposeUnmanaged()
        {
            if (null != m_patternValues)
            {
                m_patternValues.Clear();
                m_patternValues = null;
            }

            // Only an owned object is destroyed and its memory released; a borrowed pointer is
            // simply forgotten.
            if (this.m_isDisposable)
            {
                UGLineSymbolBase *pUGLineSymbolBase = this.m_pUGLineBase;

                if (pUGLineSymbolBase != null)
                {
                    UGLineSymbolBase.Destroy(pUGLineSymbolBase);
                    Module1.delete(pUGLineSymbolBase);
                }
            }

            this.m_pUGLineBase = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            this.DisposeUnmanaged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
