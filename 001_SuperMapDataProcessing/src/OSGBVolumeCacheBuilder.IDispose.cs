/*
 * Implements disposal for the volume cache builder: both Dispose overloads end in
 * DisposeUnmanaged, and the disposing flag is ignored.
 */
using System;

using UGC;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    public unsafe partial class OSGBVolumeCacheBuilder
    {
        #region IDispose监测函数用于标识是否已经Dispose

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// 释放对象占用的资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
