/*
 * Keeps an owned copy of a native illegal-message record, so it stays valid regardless of the
 * pointer it was copied from. Rule reinterprets the record pointer as a rule pointer and wraps it
 * in a new RelationshipRule, which copies it again. The class has no public Dispose, so its copy
 * is freed only by the finalizer.
 */
namespace SuperMap.Data
{
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 非法的消息，如不符合关系规则的错误消息
    /// </summary>
    internal class IllegalMessage
    {
        private unsafe UGC.UGIllegalMsg* m_pRelMsg;
        /// <summary>
        ///  返回此非法消息的内部句柄
        /// </summary>
        internal unsafe UGC.UGIllegalMsg* ugcHandle
        {
            get
            {
                return m_pRelMsg;
            }
        }
        /// <summary>
        /// Copy-constructs into newly allocated storage; if CopyConstructIllegalMsg throws, the
        /// finally block deletes that storage.
        /// </summary>
        internal unsafe IllegalMessage(UGC.UGIllegalMsg* pRelMsg)
        {
            UGC.UGIllegalMsg* ugIllMsgPointer2 = (UGC.UGIllegalMsg*)Module1.@new(208ul);
            bool isInitialize = false;
            UGC.UGIllegalMsg* ugIllMsgPointer3;
            try
            {
                if (ugIllMsgPointer2 != null)
                {
                    ugIllMsgPointer3 = Module1.CopyConstructIllegalMsg(ugIllMsgPointer2, pRelMsg);
                }
                else
                {
                    ugIllMsgPointer3 = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(ugIllMsgPointer2);
                }
            }
            this.m_pRelMsg = ugIllMsgPointer3;
        }

        ~IllegalMessage()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// The null check and the nulling of the field make repeated calls harmless.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            UGC.UGIllegalMsg* ugIllMsgPointer = this.m_pRelMsg;
            if (ugIllMsgPointer != null)
            {
                Module1.DestructIllegalMsg(ugIllMsgPointer);
                Module1.delete(ugIllMsgPointer);
                this.m_pRelMsg = null;
            }

        }

        /// <summary>
        /// 获取规则
        /// </summary>
        public unsafe RelationshipRule Rule
        {
            get
            {
                // Each read creates a new RelationshipRule holding its own copy, so repeated reads
                // produce separate objects.
                return new RelationshipRule((UGC.UGRelRule*)m_pRelMsg);
            }
        }
       
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the finalizer path frees the record; Dispose(true) does nothing.
            if (!disposing)
            {
                this.ReleaseHandle();
            }
        }
    }
}
