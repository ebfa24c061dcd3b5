/*
 * Wraps a natively allocated analysis-parameter block for multi-mode transportation analysis,
 * together with a managed list of chosen points. Each constructor allocates a raw byte buffer the
 * size of tagUGAnalyseParams and passes it to ugcAnalyParamCreate. The pointer that call returns
 * is the shared state that every property reads or writes and that ugcHandle exposes. The five
 * Is...Return properties map to bits of nResultFlag: getters test a fixed bit position and setters
 * go through SetFlagValue. Dispose destroys and frees the native block and nulls the pointer,
 * after which every property throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通网络分析参数类。用户通过对此类的设置可以对交通网络分析的参数进行配置。
    /// </summary>
    public class MultiTransportationAnalystParameter : IDisposable
    {
        /// <summary>
        /// Null if the buffer could not be allocated and after DisposeUnmanaged; every public
        /// accessor treats null as the disposed state.
        /// </summary>
        private unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;

        /// <summary>
        /// In this class a list is only assigned here by the copy constructor, when its source
        /// holds one; disposal resets it to null.
        /// </summary>
        List<MultiTransportationAnalystPoint> m_points;
        /// <summary>
        /// Sets or clears all bits of flag in nResultFlag. Setting ORs the mask in. Clearing uses
        /// XOR, which toggles, so it is guarded to run only when every bit of flag is already on;
        /// without the guard XOR would turn a cleared bit on. Example: nResultFlag 13 (1101) with
        /// flag 4 becomes 9 (1001), while with flag 2 the test 13 &amp; 2 is 0, so nothing changes.
        /// Callers must have checked the pointer for null first.
        /// </summary>
        unsafe void SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            if (value == true)
            {
                m_pUGAnalyseParams->nResultFlag |= (int)flag;
            }
            else
            {
                int curValue = m_pUGAnalyseParams->nResultFlag;
                if ((curValue & (int)flag) == (int)flag)
                {
                    m_pUGAnalyseParams->nResultFlag = (curValue ^ (int)flag);
                }
            }
        }

        /// <summary>
        /// True only when all bits of flag are set, so a multi-bit mask with one bit missing
        /// reports false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag)
        {
            return ((m_pUGAnalyseParams->nResultFlag & (int)flag) == (int)flag);
        }

        /// <summary>
        /// used to CS.
        /// </summary>
        internal unsafe GeoComponents.tagUGAnalyseParams* ugcHandle
        {
            // Raw pointer for other classes in this assembly; it becomes null after disposal, so
            // callers have to check it before dereferencing.
            get
            {
                return m_pUGAnalyseParams;
            }
        }

        /// <summary>
        /// Both branches run DisposeUnmanaged, so the outcome is the same whether isDisposing is
        /// true or false.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                DisposeUnmanaged();
            }
            else
            {
                DisposeUnmanaged();
            }
        }

        /// <summary>
        /// Tears down in two steps: ugcAnalyParamDestroy on the parameter block, then
        /// ImpDeleteArrayUInt8 to free the byte buffer, mirroring the alloc-then-create order of
        /// the constructors. Nulling the field makes a second call do nothing and makes later
        /// property access throw ObjectDisposedException.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            GeoComponents.tagUGAnalyseParams* handle = m_pUGAnalyseParams;
            if (handle != null)//已经析构的不再析构
            {
                GeoComponents.tagUGAnalyseParams* ptr = handle;
                GeoComponents.UGNetworkAnalyst.ugcAnalyParamDestroy(ptr);
                GeoComponents.UGC.ImpDeleteArrayUInt8(ptr);
                m_pUGAnalyseParams = null;
            }
            m_points = null;
        }

        #region IDisposable 成员
        /// <summary>
        /// SuppressFinalize tells the runtime not to finalize this object, since the native block
        /// has already been released here.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        /// <summary>
        /// 初始化 MultiTransportationAnalystParameter 类的新实例。
        /// </summary>
        /// <param name="transportationAnalystParameter">指定的用于初始化的 MultiTransportationAnalystParameter 类实例对象。</param>
        public unsafe MultiTransportationAnalystParameter(MultiTransportationAnalystParameter transportationAnalystParameter)
        {
            // A null source is reported as ObjectDisposedException rather than
            // ArgumentNullException.
            if (transportationAnalystParameter == null)
            {
                throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
            }
            // Same alloc/create pattern as the default constructor; a null buffer leaves the
            // pointer null.
            GeoComponents.tagUGAnalyseParams* ptrTemp = (GeoComponents.tagUGAnalyseParams*)SuperMap.Data.UGCEngine.ImpAllocArrayUInt8((ulong)sizeof(GeoComponents.tagUGAnalyseParams));
            bool createSucc = false;
            try
            {
                if (ptrTemp != null)
                {
                    m_pUGAnalyseParams = GeoComponents.UGNetworkAnalyst.ugcAnalyParamCreate(ptrTemp);
                    createSucc = true;
                }
                else
                {
                    m_pUGAnalyseParams = null;
                    createSucc = true;
                }
            }
            finally
            {
                // createSucc stays false only if ugcAnalyParamCreate throws, and the buffer is
                // then freed here before the exception propagates.
                if (createSucc == false)
                {
                    GeoComponents.UGC.ImpDeleteArrayUInt8(ptrTemp);
                }
            }
            // Copies the source's native parameter block into the block just created.
            GeoComponents.UGNetworkAnalyst.ugcAnalyParamCopyFrom(m_pUGAnalyseParams, transportationAnalystParameter.m_pUGAnalyseParams);
            m_points = null;
            // The new list copies references, so both parameter objects share the same point
            // instances while holding separate lists.
            List<MultiTransportationAnalystPoint> _pointsTemp = transportationAnalystParameter.m_points;
            if (_pointsTemp != null)
            {
                this.m_points = new List<MultiTransportationAnalystPoint>(_pointsTemp);
            }
        }
        /// <summary>
        /// 初始化 MultiTransportationAnalystParameter 类的新实例。
        /// </summary>
        public unsafe MultiTransportationAnalystParameter()
        {
            // The pointer returned by ugcAnalyParamCreate is stored, not ptrTemp, and that stored
            // pointer is what DisposeUnmanaged later destroys and frees.
            GeoComponents.tagUGAnalyseParams* ptrTemp = (GeoComponents.tagUGAnalyseParams*)SuperMap.Data.UGCEngine.ImpAllocArrayUInt8((ulong)sizeof(GeoComponents.tagUGAnalyseParams));
            bool createSucc = false;
            try
            {
                if (ptrTemp != null)
                {
                    m_pUGAnalyseParams = GeoComponents.UGNetworkAnalyst.ugcAnalyParamCreate(ptrTemp);
                    createSucc = true;
                }
                else
                {
                    m_pUGAnalyseParams = null;
                    createSucc = true;
                }
            }
            finally
            {
                // Frees the raw buffer only when the create call threw, so no allocation leaks on
                // that path.
                if (createSucc == false)
                {
                    GeoComponents.UGC.ImpDeleteArrayUInt8(ptrTemp);
                }
            }
        }
        /// <summary>
        /// 按选择的点的顺序会被依次记录下来的点对象集合，只读属性。
        /// </summary>
        public unsafe MultiTransportationAnalystPoint[] Points
        {
            // Returns a new array on each call, so changing it leaves m_points untouched. It
            // returns null rather than an empty array when no list is held, and it throws once
            // disposed even though the list itself is managed.
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                MultiTransportationAnalystPoint[] points = null;
                List<MultiTransportationAnalystPoint> _points = m_points;
                if (_points != null)
                {
                    points = _points.ToArray();
                }
                return points;
            }
        }
        /// <summary>
        /// 决定是否返回结点集合。
        /// </summary>
        public unsafe bool IsNodesReturn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                GeoComponents.tagUGAnalyseParams* tagTemp = m_pUGAnalyseParams;
                // Reads bit 3 (value 8) of nResultFlag directly instead of through HasFlag.
                // Example: for nResultFlag 9 (1001), 9 >> 3 is 1, so the result is true.
                return (tagTemp->nResultFlag >> 3 & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                // Turning off a bit that is already off leaves nResultFlag unchanged because of
                // the guard in SetFlagValue.
                SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_NODES, value);
            }
        }
        /// <summary>
        /// 决定是否返回途经的所有弧段集合。
        /// </summary>
        public unsafe bool IsEdgesReturn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                GeoComponents.tagUGAnalyseParams* tagTemp = m_pUGAnalyseParams;
                // Bit 2 (value 4). Example: for 9, 9 >> 2 is 2 and 2 & 1 is 0, so the result is
                // false.
                return ((tagTemp->nResultFlag >> 2) & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_EDGES, value);
            }
        }
        /// <summary>
        /// 决定是否返回行驶导引。
        /// </summary>
        public unsafe bool IsPathGuidesReturn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                GeoComponents.tagUGAnalyseParams* tagTemp = m_pUGAnalyseParams;
                // Bit 1 (value 2). Example: for 10 (1010), 10 >> 1 is 5 and 5 & 1 is 1, so the
                // result is true.
                return ((tagTemp->nResultFlag >> 1) & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_PATHGUIDES, value);
            }
        }

        /// <summary>
        /// 决定是否返回路由线。
        /// </summary>
        public unsafe bool IsRoutesReturn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                GeoComponents.tagUGAnalyseParams* tagTemp = m_pUGAnalyseParams;
                // Bit 0 (value 1), so any odd nResultFlag reports true.
                return (tagTemp->nResultFlag & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_ROUTES, value);
            }
        }
        /// <summary>
        /// 决定是否返回站点索引。
        /// </summary>
        public unsafe bool IsStopIndexesReturn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                GeoComponents.tagUGAnalyseParams* tagTemp = m_pUGAnalyseParams;
                // Bit 7 (value 128). Example: 136 (10001000) reports true here and also for
                // IsNodesReturn.
                return (tagTemp->nResultFlag >> 7 & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("MultiTransportationAnalystParameter", Data.RS.GetString(Data.RS.HasDisposed));
                }
                SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_STOPINDEXES, value);
            }
        }
    }
}
