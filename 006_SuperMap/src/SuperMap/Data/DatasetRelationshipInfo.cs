/*
 * Wraps a natively allocated relationship-class info block in a managed object that can be
 * released explicitly or by the finalizer. An instance either borrows a pointer handed in by other
 * code, or owns a block it allocated itself, empty or copied from another instance's block. The
 * m_bDispose flag records which of the two it is. Name reads from the held block, and ugcHandle
 * exposes the raw pointer to other wrappers. Dispose(true) frees the block only when it is owned,
 * while the finalizer path frees any non-null block.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// 数据集关系信息
    /// 本类提供数据集关系配置或获取信息的方法和属性
    /// </summary>
    internal class DatasetRelationshipInfo : IDisposable
    {
        /// <summary>
        /// Native block this wrapper reads from. It is set to null after release, after which Name
        /// throws ObjectDisposedException.
        /// </summary>
        private unsafe UGC.RelationshipClassInfo* m_pUGDatasetRelationshipInfo;
        /// <summary>
        /// True when this object allocated the block itself; DisposeCore checks it before
        /// destructing and deleting the block.
        /// </summary>
        private bool m_bDispose;

        /// <summary>
        /// Borrowing constructor: it stores the caller's pointer without copying it and leaves
        /// m_bDispose false, so an explicit Dispose leaves the block alone.
        /// </summary>
        internal unsafe DatasetRelationshipInfo(UGC.RelationshipClassInfo* pRelInfo, [MarshalAs(UnmanagedType.U1)] bool isDispose)
        {
            m_pUGDatasetRelationshipInfo = pRelInfo;
            m_bDispose = false;
        }

        /// <summary>
        /// 使用DatasetRelationshipInfo 初始化DatasetRelationshipInfo 实例
        /// </summary>
        /// <param name="datasetRelationshipInfo"></param>
        public unsafe DatasetRelationshipInfo(DatasetRelationshipInfo datasetRelationshipInfo)
        {
            // A source whose block was already released cannot be copied, so this is reported as
            // disposal rather than as a null dereference further on.
            if (datasetRelationshipInfo.m_pUGDatasetRelationshipInfo == null)
            {
                throw new ObjectDisposedException("datasetRelationshipInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Raw storage is allocated first and then constructed in place; if
            // ConstructRelationshipClassInfo throws, isInitialize stays false and the finally
            // block deletes the storage so it does not leak.
            UGC.RelationshipClassInfo* pNewInfo = (UGC.RelationshipClassInfo*)Module1.@new(720ul);
            bool isInitialize = false;
            UGC.RelationshipClassInfo* pInfo;
            try
            {
                if (pNewInfo != null)
                {
                    UGC.RelationshipClassInfo* pSourceInfo = datasetRelationshipInfo.m_pUGDatasetRelationshipInfo;
                    pInfo = Module1.ConstructRelationshipClassInfo(pNewInfo, pSourceInfo);
                }
                else
                {
                    // When allocation returned null, the instance ends up holding null, so every
                    // later Name call throws ObjectDisposedException.
                    pInfo = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewInfo);
                }
            }
            this.m_pUGDatasetRelationshipInfo = pInfo;
            // The copied block belongs to this instance, so Dispose(true) will destruct and delete
            // it.
            this.m_bDispose = true;
        }
        /// <summary>
        /// Builds a fresh owned block with the same allocate-then-construct pattern, using the
        /// one-argument form of ConstructRelationshipClassInfo.
        /// </summary>
        public unsafe DatasetRelationshipInfo()
        {
            UGC.RelationshipClassInfo* pNewInfo = (UGC.RelationshipClassInfo*)Module1.@new(720ul);
            bool isInitialize = false;
            UGC.RelationshipClassInfo* pInfo;
            try
            {
                if (pNewInfo != null)
                {
                    pInfo = Module1.ConstructRelationshipClassInfo(pNewInfo);
                }
                else
                {
                    pInfo = null;
                }
                isInitialize = true;
            }
            finally
            {
                if (!isInitialize)
                {
                    Module1.delete(pNewInfo);
                }
            }
            this.m_pUGDatasetRelationshipInfo = pInfo;
            this.m_bDispose = true;
        }

        ~DatasetRelationshipInfo()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Finalizer path: it destructs and deletes whatever block is held without consulting
        /// m_bDispose, then nulls the field so a second call does nothing.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            UGC.RelationshipClassInfo* pInfo = this.m_pUGDatasetRelationshipInfo;
            if (pInfo != null)
            {
                Module1.DestructRelationshipClassInfo(pInfo);
                Module1.delete(pInfo);
            }
            this.m_pUGDatasetRelationshipInfo = null;
        }

        /// <summary>
        /// Explicit-dispose path: it frees only owned blocks. For a borrowed block the pointer is
        /// kept, so Name still works after Dispose.
        /// </summary>
        private unsafe void DisposeCore()
        {
            if (this.m_bDispose)
            {
                UGC.RelationshipClassInfo* pInfo = this.m_pUGDatasetRelationshipInfo;
                if (pInfo != null)
                {
                    Module1.DestructRelationshipClassInfo(pInfo);
                    Module1.delete(pInfo);
                }
                this.m_pUGDatasetRelationshipInfo = null;
            }
        }

        /// <summary>
        /// Raw pointer for other wrappers. It can be null after release or a failed allocation, and
        /// it is not checked here.
        /// </summary>
        internal unsafe UGC.RelationshipClassInfo* ugcHandle
        {
            get
            {
                return this.m_pUGDatasetRelationshipInfo;
            }
        }

        /// <summary>
        /// 返回关系类的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                UGC.RelationshipClassInfo* pInfo = this.m_pUGDatasetRelationshipInfo;
                if (pInfo == null)
                {
                    throw new ObjectDisposedException("DatasetVectorInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The block pointer is reinterpreted as a Unicode string pointer, so the name is
                // read from the start of the block.
                return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)pInfo);
            }
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer,
        /// which selects the ownership-aware path or the unconditional one.
        /// </summary>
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
            // Suppressing finalization after an explicit dispose keeps ReleaseHandle from later
            // freeing a borrowed block that DisposeCore left in place.
            GC.SuppressFinalize(this);
        }
    }
}
