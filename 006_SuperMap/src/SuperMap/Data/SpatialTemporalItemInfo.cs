/*
 * Wraps a native item-info pointer together with the SpatialTemporalObject passed to its
 * constructor. The pointer is exposed internally through ugcHandle. ClearHandle and Dispose only
 * set the pointer to null; nothing in this class frees native memory.
 */
namespace SuperMap.Data
{
    using System;





    /// <summary>
    /// <para>时空图表/文档中元素信息类。</para>
    /// </summary>
    public class SpatialTemporalItemInfo : IDisposable
    {
        
        // ===========================================================
        // ===========================================================
        private DateTime m_Time;
        private string m_ItemKey;
        private string m_DatasetName;
        private string m_strSourceXml;
        private SpatialTemporalObject m_spatialtemporalobject;
        /// <summary>
        /// Native handle returned by ugcHandle; it is null after ClearHandle or Dispose.
        /// </summary>
        private unsafe UGC.UGItemInfo* m_pUGItemInfo;

        /// <summary>
        /// Keeps the SpatialTemporalObject reference alongside the pointer; neither argument is
        /// checked for null.
        /// </summary>
        internal unsafe SpatialTemporalItemInfo(UGC.UGItemInfo* pUGItemInfo, SpatialTemporalObject sptObject)
        {
            m_pUGItemInfo = pUGItemInfo;
            m_spatialtemporalobject = sptObject;
        }

        internal unsafe UGC.UGItemInfo* ugcHandle
        {
            get {
                return this.m_pUGItemInfo;
            }
        }

        internal unsafe void ClearHandle()
        {
            m_pUGItemInfo = null;
        }

        #region

        // =========================================================================

        /// <summary>
        /// <para>释放由 SpatialTemporalItemInfo 类的实例所使用的所有资源。</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>释放由 SpatialTemporalItemInfo 类的实例所使用的所有资源。</para>
        /// </summary>
        /// <remarks>
        /// <para>调试的时候可以通过捕捉异常来检查对象是否已经释放资源。</para>
        /// <para>调用这个方法之后再访问对象的成员属性将引发一个异常，表明这个对象已经被释放了。</para>
        /// <para>Dispose 方法调用完之后，系统会自动调用垃圾回收器来立即回收资源。</para>
        /// </remarks>
        /// <param name="disposing">表示是否同时释放托管资源，为 true 时释放托管资源和非托管资源，为 false 时只释放非托管资源（如由其他对象持有的对象引用）。
        /// 资源类如果派生自 SuperMap.Data.ResourceManager.DisposableObject, 则忽略此参数</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both branches do the same thing, so the disposing flag makes no difference: the
            // pointer is cleared and ugcHandle returns null afterward.
            if (disposing)
            {
                //pointer
                m_pUGItemInfo = null;

            }
            else
            {
                //pointer
                m_pUGItemInfo = null;
            }
        }

        #endregion
        
    }
}
