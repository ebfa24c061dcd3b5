/*
 * Exposes a native spatial-temporal pointer through ugcHandle and routes all disposal to
 * DisposeUnmanaged. Dispose() calls Dispose(true) and then suppresses finalization.
 */
namespace SuperMap.Data
{
    using System;




    /// <summary>
    /// <para>时空图表/文档类。</para>
    /// </summary>
    public partial class SpatialTemporalObject : IDisposable
    {
        
        // ===========================================================
        // ===========================================================
        private unsafe UGC.UGSpatialTemporal* m_pUGSpatialTemporal;


        internal unsafe UGC.UGSpatialTemporal* ugcHandle
        {
            get {
                return m_pUGSpatialTemporal;
            }
        }

        #region

        // =========================================================================
        private unsafe void DisposeManaged()
        {
            // The managed path only forwards to DisposeUnmanaged, so both disposing paths end in
            // the same cleanup.
            DisposeUnmanaged();
        }

        /// <summary>
        /// 释放由 SpatialTemporalObject 类的实例所使用的所有资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放由 SpatialTemporalObject 类的实例所使用的所有资源。
        /// </summary>
        /// <remarks>
        /// <para>调试的时候可以通过捕捉异常来检查对象是否已经释放资源。</para>
        /// <para>调用这个方法之后再访问对象的成员属性将引发一个异常，表明这个对象已经被释放了。</para>
        /// <para>Dispose 方法调用完之后，系统会自动调用垃圾回收器来立即回收资源。</para>
        /// </remarks>
        /// <param name="disposing">表示是否同时释放托管资源，为 true 时释放托管资源和非托管资源，为 false 时只释放非托管资源（如由其他对象持有的对象引用）。
        /// 资源类如果派生自 SuperMap.Data.ResourceManager.DisposableObject, 则忽略此参数</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is true the call goes through DisposeManaged; when false it goes
            // straight to DisposeUnmanaged. Either way, DisposeUnmanaged runs once per call.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }

        #endregion
        
    }
}
