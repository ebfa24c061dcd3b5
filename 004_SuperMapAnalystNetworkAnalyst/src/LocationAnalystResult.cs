/*
 * Wraps an unmanaged location-analysis result record. The constructor allocates ResultInfoSize
 * bytes, has the native side create a result in that block, then copies the caller's result into
 * it with SetInfo. The ugcHandle property exposes this owned block to internal callers. Dispose
 * has the native side release the record, frees the block and clears the pointer, so repeated
 * calls do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 定位分析分析结果类，该类存储选址分析的结果信息。
    /// </summary>
    public class LocationAnalystResult : IDisposable
    {
        #region 类方法

        private void Dispose_Internal()
        {
            //释放该对象内部直接分配的资源	
            this.DisposeNative();
        }

        unsafe void DisposeNative()
        {

            GeoComponents.tagUGResultInfo* pResultInfo = m_pUGResultInfo;

            if (pResultInfo != null)
            {
                GeoComponents.tagUGResultInfo* ptr2 = pResultInfo;

                // The native dispose runs before FreeHGlobal because it works on memory inside the
                // block being freed.
                GeoComponents.UGSetMethod.ugc_RouteAnalystResult_Dispose(ptr2);


                Marshal.FreeHGlobal((IntPtr)ptr2);
                // Clearing the pointer makes a second Dispose a no-op, and ugcHandle returns null
                // from then on.
                m_pUGResultInfo = null;
            }
           
        }

        #endregion

        #region ==========构造函数==========


        /// <summary>
        /// 初始化 LocationAnalystResult 对象
        /// </summary>
        unsafe internal LocationAnalystResult(GeoComponents.tagUGResultInfo* pResultInfo)
        {
            //首先通过构造函数分配指针内存预留空间
            GeoComponents.tagUGResultInfo* ptr = (GeoComponents.tagUGResultInfo*)Marshal.AllocHGlobal(ResultInfoSize).ToPointer();
            // The flag records whether native creation finished, so the finally block knows if the
            // raw allocation must be released.
            bool created = false;
            try
            {
                GeoComponents.UGSetMethod.ugc_RouteAnalystResult_Create(ptr);
                created = true;
            }
            finally
            {
                // If Create throws, the block is freed here and the exception still propagates, so
                // no memory leaks and the field is never set.
                if (!created)
                {
                    Marshal.FreeHGlobal((IntPtr)ptr);
                }
            }

            // The field is assigned only after Create succeeds, so it never points at an
            // uninitialized block.
            this.m_pUGResultInfo = ptr;
            //将对象信息传递给新分配的对象
            GeoComponents.UGSetMethod.ugc_RouteAnalystResult_SetInfo(this.m_pUGResultInfo, pResultInfo);
        }

        #endregion

        #region  自由类成员属性与方法
        /// <summary>
        /// 获得选址分析分析结果的句柄。
        /// </summary>
        internal unsafe GeoComponents.tagUGResultInfo* ugcHandle
        {
            get
            {
                // Returns null after disposal, so callers must not keep this handle beyond the
                // object's lifetime.
                return this.m_pUGResultInfo;
            }
        }
        #endregion

        #region NetAnalyst20100128
        /// <summary>
        /// 底层结果信息对象所占的字节数
        /// </summary>
        private const int ResultInfoSize = 744;

        /// <summary>
        /// C++ 对象指针,保存引擎对象指针
        /// </summary>
        private unsafe GeoComponents.tagUGResultInfo* m_pUGResultInfo;

        #endregion

        #region IDisposable 成员
        //Note: 此代码模块提供了一种正确实现可释放模式的方法。

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">是否由 Dispose() 调用</param>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches make the same call, so native memory is released whichever way Dispose
            // is reached.
            if (disposing)
            {
                //托管资源的释放能够较好的处理
                this.Dispose_Internal();
            }
            else
            {
                //尝试释放非托管资源
                this.Dispose_Internal();
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // 需要设置终止析构不执行
            GC.SuppressFinalize(this);

        }
        #endregion


    }
}
