using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 供应中心分析结果类。
    /// <para>该类用于存放供应中心分析的分析结果信息，包括供应中心类型，供应中心点 ID，供应中心点序号，供应中心覆盖的服务范围等信息。供应中心分析结果信息可以通过 NetworkAnalyst.FindServiceAreas() 方法中的 ServiceAreaResult 类返回。</para> 
    /// </summary>
    public class SupplyResult : IDisposable
    {
        #region 类方法

        private void Dispose_Internal()
        {
            //释放该对象内部直接分配的资源	
            this.DisposeNative();
        }

        unsafe void DisposeNative()
        {

            GeoComponents.tagRetCenterInfo* pResultInfo = m_pUGRetCenterInfo;

            if (pResultInfo != null)
            {
                GeoComponents.tagRetCenterInfo* ptr2 = pResultInfo;
                // Here the block is freed directly, with no engine-side dispose call before it.
                Marshal.FreeHGlobal((IntPtr)ptr2);
                // Clearing the pointer makes repeated Dispose calls harmless, and makes Type throw
                // afterwards.
                m_pUGRetCenterInfo = null;
            }

        }


        #endregion

        #region  自由类成员属性与方法

        /// <summary>
        /// 获取供应中心的类型，即有中心点（POINT）模式和有中心边（EDGE）模式。具体反应的是输出 ServiceArea 几何对象所反应的先验条件。
        /// </summary>
        /// <value>供应中心的类型</value>
        /// <remarks>  
        /// 为 SupplyCenter 类型的，表示供应中心的类型。
        /// <para>1. SupplyCenter.POINT 为有中心点模式的供应中心，ServiceArea 几何对象为面对象。</para>
        /// <para>2. SupplyCenter.EDGE 为有中心边模式的供应中心，ServiceArea 几何对象为线对象。</para>
        /// </remarks>
        public unsafe SupplyCenterType Type
        {
            get
            {
                GeoComponents.tagRetCenterInfo* ptr1 = this.m_pUGRetCenterInfo;
                // A null pointer means there is nothing to read, so this throws
                // ObjectDisposedException instead of dereferencing it.
                if (ptr1 == null)
                {
                    ObjectDisposedException exception2 = new ObjectDisposedException("SupplyResult", RS.GetString(RS.HasDisposed));
                    throw exception2;
                }
                // The engine's integer is cast without a range check, so a value that
                // SupplyCenterType does not define is returned as is.
                return (SupplyCenterType)ptr1->nSupplyCenterType;
            }

        }
        #endregion

        #region NetAnalyst20141229
        #region 成员变量或属性

        // OS原生对象指针
        unsafe private GeoComponents.tagRetCenterInfo* m_pUGRetCenterInfo = null;


        #endregion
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
            // Both branches end in DisposeNative, so the same single free happens whether or not
            // Dispose() is the caller.
            if (disposing)
            {
                //托管资源的释放能够较好的处理
                this.Dispose_Internal();
            }
            else
            {
                //尝试释放非托管资源
                this.DisposeNative();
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
