/*
 * Keeps an owned copy of a native related-objects record, copy-constructed from a pointer supplied
 * by other code, and exposes the dataset name read from that copy. The class has no public
 * Dispose, so its copy is freed only by the finalizer.
 */
namespace SuperMap.Data
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 关系中的关联对象
    /// </summary>
    internal class RelatedObjects
    {
        private unsafe UGC.RelObjects* m_pRelObjects;
        internal unsafe UGC.RelObjects* ugcHandle
        {
            get
            {
                return m_pRelObjects;
            }
        }
        internal unsafe RelatedObjects(UGC.RelObjects* pRelObjecs)
        {
            // If CopyConstructRelObjects throws, the finally block deletes the raw storage so it
            // does not leak.
            UGC.RelObjects* pNewObjects = (UGC.RelObjects*)Module1.@new(96ul);
            bool isInitialize = false;

            UGC.RelObjects* pObjects;
            try
            {
                if (pNewObjects != null)
                {
                    pObjects = Module1.CopyConstructRelObjects(pNewObjects, pRelObjecs);
                }
                else
                {
                    // When allocation returned null, the instance holds null.
                    pObjects = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewObjects);
                }
            }
            this.m_pRelObjects = pObjects;
        }

        ~RelatedObjects()
        {
            this.Dispose(false);
        }

        private unsafe void ReleaseHandle()
        {
            // The null check and the nulling of the field make repeated calls harmless.
            UGC.RelObjects* pObjects = this.m_pRelObjects;
            if (pObjects != null)
            {
                Module1.DestructRelObjects(pObjects);
                Module1.delete(pObjects);
                this.m_pRelObjects = null;
            }

        }

        /// <summary>
        /// 获取关联对象所属数据集的名称。
        /// </summary>
        public unsafe string DatasetName
        {
            get
            {
                // The record pointer is reinterpreted as a Unicode string pointer, so the name is
                // read from the start of the record.
                return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)m_pRelObjects);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the finalizer path releases; Dispose(true) does nothing.
            if (!disposing)
            {
                this.ReleaseHandle();
            }
        }
    }
}
