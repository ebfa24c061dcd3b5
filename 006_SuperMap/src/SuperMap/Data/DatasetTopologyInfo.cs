/*
 * Wraps a native vector-info pointer for a topology dataset and frees it through the standard
 * dispose pattern. Calling Dispose() runs Dispose(true) and the finalizer runs Dispose(false).
 * Both paths end in ReleaseHandle, so there is one release routine for the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 拓扑数据集类型。
    /// </summary>
    public partial class DatasetTopologyInfo : IDisposable
    {
        /// <summary>
        /// Native object owned by this instance; ugcHandle hands it out to internal callers.
        /// </summary>
        private unsafe UGC.UGDatasetVectorInfo* m_pUGTopologyInfo;

        #region 构造函数和析构函数

        private void DisposeCore()
        {
            ReleaseHandle();
        }

        /// <summary>
        /// Dispose模式，子类重载该方法来释放非托管和托管资源
        /// </summary>
        /// <param name="disposing">是否释放托管和非托管资源</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                ReleaseHandle();
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~DatasetTopologyInfo()
        {
            Dispose(false);
        }

        #endregion

        #region Dispose 方法，释放资源

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The handle has just been released, so the finalizer must not run a second release on
            // the same object.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region 内部使用的方法

        /// <summary>
        /// 获取UGC的UGDatasetVectorinfo指针
        /// </summary>
        /// <value>UGDatasetVectorinfo指针</value>
        internal unsafe UGC.UGDatasetVectorInfo* ugcHandle
        {
            get
            {
                // Gives internal callers the raw pointer with no disposed check; it must not be
                // used after Dispose.
                return m_pUGTopologyInfo;
            }
        }
        #endregion
    }
}
