/*
 * Holds the settings for a location analysis. A block of native analysis parameters lives in
 * unmanaged memory, and managed fields hold the supply centers, the node demand field name and the
 * barrier node and edge arrays. The native pointer also serves as the disposed flag: every guarded
 * accessor throws ObjectDisposedException once it is null. Constructors allocate 680 raw bytes
 * with DataUtility.New and then build the native structure in place with tagUGAnalyseParams.New.
 * The copy constructor also copies the source's native contents. Dispose tears the structure down
 * and frees the block in reverse order.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    ///<para>SuperMap.Analyst.NetworkAnalyst.LocationAnalystParameter 位置分析参数类。关于设施点选址分析请参阅 {<see cref="SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst"/>}  ，关于需求点分配请参阅 {<see cref="SuperMap.Analyst.NetworkAnalyst.DemandAssignmentAnalyst"/>} 。
    ///</para>
    /// </summary>
    public class LocationAnalystParameter : IDisposable
    {
        /// <summary>
        /// Hands the raw native pointer to other internal code. Unlike the public accessors, it
        /// does not throw after disposal; it returns null instead.
        /// </summary>
        internal unsafe GeoComponents.tagUGAnalyseParams* ugcHandle
        {
            get
            {
                return this.m_pUGAnalyseParams;
            }
        }
        /// <summary>
        /// Null after ReleaseHandle, or when the unmanaged allocation returned null. Each guarded
        /// member tests this field before doing anything else.
        /// </summary>
        private unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;
        private SupplyCenters m_supplyCenters;
        private string m_nodeDemandField;

        /// <summary>
        /// Only the copy constructor assigns the barrier arrays, so after the default constructor
        /// they stay null.
        /// </summary>
        private int[] m_barrierNodes;
        private int[] m_barrierEdges;

        #region 构造函数

        /// <summary>
        ///<para>复制构造函数，根据给定的 LocationAnalystParameter 对象创建一个新的 LocationAnalystParameter 对象。</para>
        /// </summary>
        /// <param name="locationAnalystParameter">给定的位置分析参数对象。</param>
        /// <exception cref="ObjectDisposedException">传入的 locationAnalystParameter 已经释放后再访问。</exception>
        public unsafe LocationAnalystParameter(LocationAnalystParameter locationAnalystParameter)
            {
                // The source's native block is read below, so a disposed source is rejected before
                // anything is allocated.
                if (locationAnalystParameter.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("locationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Allocates raw memory only. The structure is constructed in that memory by
                // tagUGAnalyseParams.New on the next lines.
                GeoComponents.tagUGAnalyseParams* pUGAnalyseParams = (GeoComponents.tagUGAnalyseParams*)GeoComponents.DataUtility.New(680ul);
                // If New throws, constructed stays false and the finally block frees the raw block
                // so it does not leak. The exception still propagates to the caller.
                bool constructed = false;
                try
                {
                    if (pUGAnalyseParams != null)
                    {
                        pUGAnalyseParams = GeoComponents.tagUGAnalyseParams.New(pUGAnalyseParams);
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        GeoComponents.DataUtility.Delete(pUGAnalyseParams);
                    }
                }
                this.m_pUGAnalyseParams = pUGAnalyseParams;
                // Copies the source's native parameter values into the newly constructed block.
                GeoComponents.tagUGAnalyseParams.assign(this.m_pUGAnalyseParams, locationAnalystParameter.m_pUGAnalyseParams);

                // A new SupplyCenters instance is created and Reset from the source's, so this
                // object holds its own instance rather than the source's reference.
                m_supplyCenters = new SupplyCenters();
                m_supplyCenters.Reset(locationAnalystParameter.SupplyCenters);
                m_nodeDemandField = locationAnalystParameter.NodeDemandField;
                // Arrays are assigned by reference, so the copy and the source share the same
                // barrier arrays.
                m_barrierEdges = locationAnalystParameter.BarrierEdges;
                m_barrierNodes = locationAnalystParameter.BarrierNodes;
        }

        /// <summary>
        ///<para>默认构造函数，构造一个新的 LocationAnalystParameter 对象。</para>
        /// </summary>
        public unsafe LocationAnalystParameter()
        {
            GeoComponents.tagUGAnalyseParams* pUGAnalyseParams = (GeoComponents.tagUGAnalyseParams*)GeoComponents.DataUtility.New(680ul);
            // When the allocation returns null, the pointer stays null and the new object behaves
            // as already disposed.
            this.m_pUGAnalyseParams = pUGAnalyseParams == null ? null : GeoComponents.tagUGAnalyseParams.New(pUGAnalyseParams);
            m_supplyCenters = new SupplyCenters();
            m_nodeDemandField = string.Empty;
        }
        #endregion 构造函数

        /// <summary>
        ///<para>获取或设置用于替代路网中存储的权值信息的供给中心。指定供给中心后，路网中存储的权值将被替代，与需求结点相关的速度与耗费信息将被采用。</para>
        /// </summary>
        public unsafe SupplyCenters SupplyCenters
        {
            get
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_supplyCenters;
            }
            set
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // The held instance is never replaced; it is Reset from value. Any reference
                // previously returned by the getter therefore sees the new contents.
                m_supplyCenters.Reset(value);
            }
        }

        /// <summary>
        ///<para>获取或设置存储结点需求量的结点字段。需求量为正值，供给中心服务范围内需求点的需求权值之和不能超过供给中心服务范围的限制。</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public unsafe string NodeDemandField
        {
            get
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_nodeDemandField;
            }
            set
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Converting null to an empty string keeps the field non-null, which matches the
                // default constructor's empty string.
                if (value == null)
                {
                    value = string.Empty;
                }
                m_nodeDemandField = value;
            }
        }

        #region 内存释放
        /// <summary>
        /// These private getters let the copy constructor read the barrier arrays of another
        /// instance. Reading through them throws if that source has been disposed.
        /// </summary>
        private unsafe int[] BarrierNodes
        {
            get
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_barrierNodes;
            }
        }

        private unsafe int[] BarrierEdges
        {
            get
            {
                if (this.m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("LocationAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_barrierEdges;
            }
        }
        /// <summary>
        ///<para>手工释放非托管资源。为了保证程序性能、稳定，建议用户在合适时机手动释放非托管资源或者使用using语句。释放完资源后，如果再次操作本对象将不可预知。</para>
        /// </summary>
        /// <param name="disposing">标示是否由 Dispose 方法调用。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is not used; both call paths only release the native block.
            this.ReleaseHandle();
        }

        private unsafe void ReleaseHandle()
        {
            // Because of this null check, a second call to Dispose does nothing.
            if (null != this.m_pUGAnalyseParams)
            {
                GeoComponents.tagUGAnalyseParams* pUGAnalyseParams = this.m_pUGAnalyseParams;
                GeoComponents.tagUGAnalyseParams* pThis = pUGAnalyseParams;
                // Runs the native teardown first, then frees the raw 680-byte block, reversing the
                // two-step construction.
                GeoComponents.tagUGAnalyseParams.pDelete(pThis);
                GeoComponents.DataUtility.Delete(pUGAnalyseParams);
                // Clearing the pointer is what makes later guarded calls throw
                // ObjectDisposedException.
                this.m_pUGAnalyseParams = null;
            }
        }
        /// <summary>
        ///<para>手工释放非托管资源。为了保证程序性能、稳定，建议用户在合适时机手动释放非托管资源或者使用using语句。释放完资源后，如果再次操作本对象将不可预知。 </para>
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime that no finalization is needed, since the native block has already
            // been released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
