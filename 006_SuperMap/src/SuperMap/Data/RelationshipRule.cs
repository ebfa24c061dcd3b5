/*
 * Wraps an owned native rule record, made either empty or as a copy of another native rule, using
 * the allocate-then-construct pattern. Dispose() and the finalizer both end in ReleaseHandle,
 * which deletes the storage and nulls the pointer, so a second call does nothing. SuppressFinalize
 * after an explicit Dispose skips the finalizer pass.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 关系建立的规则
    /// </summary>
    internal class RelationshipRule : IDisposable
    {
        private unsafe UGC.UGRelRule* m_pRelRule;

        internal unsafe RelationshipRule(UGC.UGRelRule* pUGRule)
        {
            // If ConstructRelRule throws, isInitialize stays false and the finally block deletes
            // the raw storage.
            UGC.UGRelRule* pNewRule = (UGC.UGRelRule*)Module1.@new(36ul);
            bool isInitialize = false;
            UGC.UGRelRule* pRule;
            try
            {
                if (pNewRule != null)
                {
                    pRule = Module1.ConstructRelRule(pNewRule, pUGRule);
                }
                else
                {
                    // When allocation returned null, ugcHandle reports null for the life of the
                    // instance.
                    pRule = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewRule);
                }
            }
            this.m_pRelRule = pRule;
        }

        public unsafe RelationshipRule()
        {
            UGC.UGRelRule* pNewRule = (UGC.UGRelRule*)Module1.@new(36ul);
            bool isInitialize = false;
            UGC.UGRelRule* pRule;
            try
            {
                if (pNewRule != null)
                {
                    pRule = Module1.ConstructRelRule(pNewRule);
                }
                else
                {
                    pRule = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewRule);
                }
            }
            this.m_pRelRule = pRule;
        }

        ~RelationshipRule()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Nulling the pointer after the delete makes later calls to this method do nothing.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            UGC.UGRelRule* pRule = this.m_pRelRule;
            if (pRule != null)
            {
                Module1.delete(pRule);
                this.m_pRelRule = null;
            }
        }

        private void DisposeCore()
        {
            this.ReleaseHandle();
        }

        /// <summary>
        /// Null after release or after a failed allocation; callers get the raw pointer with no
        /// check.
        /// </summary>
        internal unsafe UGC.UGRelRule* ugcHandle
        {
            get
            {
                return this.m_pRelRule;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeCore();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit release the finalizer would find nothing to free, so it is
            // suppressed.
            System.GC.SuppressFinalize(this);
        }
    }
}
