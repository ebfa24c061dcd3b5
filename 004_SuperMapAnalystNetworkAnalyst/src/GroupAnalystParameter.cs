/*
 * Holds the inputs of a grouping analysis: a natively allocated parameter block plus managed point
 * collections, barrier ID arrays, analysis type, along-road switch and group mode. Both
 * constructors allocate and initialize the native block. The copy constructor then copies the
 * source's native block into it and duplicates the point collections. The first int of the native
 * block serves as a word of result flags, which SetFlagValue edits and HasFlag reads. Disposal
 * destroys and frees the block and nulls its pointer, after which the pointer-checking properties
 * throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// <para>裂锚点分析参数类。</para>
    /// </summary>
    public partial class GroupAnalystParameter : IDisposable
    {
        #region 变量申明
        /// <summary>
        /// Native parameter block owned by this instance. It is null after disposal or after a
        /// failed allocation, and the guarded properties test it to detect that state.
        /// </summary>
        private unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;
        private Point2Ds m_points;
        private Point2Ds m_barrierPoints;

        private int[] m_barrierEdges;
        private int[] m_barrierNodes;
        private AnalystType m_analystType;
        private string m_weightName;
        private string m_turnWeightField;

        private bool m_bAlongRoad;

        /// <summary>
        /// Set only through the internal GroupMode property; the parameterless constructor gives it
        /// MinGroups.
        /// </summary>
        private GroupMode m_eGroupMode;
        #endregion

        #region 内部函数
        /// <summary>
        /// Edits the flag word, the first int of the native block. True ORs the flag bits in; false
        /// XORs them out only if all of them are already set. For example, with word 6 and flag 4,
        /// clearing gives 2. Clearing flag 1 leaves 6, because bit 1 is not set. A multi-bit flag
        /// that is only partly set stays unchanged when cleared.
        /// </summary>
        private unsafe void SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag, bool value)
        {
            if (value == true)
            {
                * (int*)m_pUGAnalyseParams |= (int)flag;
            }
            else
            {
                int temp = * (int*)m_pUGAnalyseParams;
                if ((temp & (int)flag) == (int)flag)
                {
                    * (int*)m_pUGAnalyseParams ^= (int)flag;
                }
            }
        }

        /// <summary>
        /// Returns true only when every bit of flag is set in the word. With word 6 and flag 5, 6
        /// &amp; 5 is 4, not 5, so the result is false.
        /// </summary>
        private unsafe bool HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag)
        {
            if ((*(int*)m_pUGAnalyseParams & (int)flag) == (int)flag)
                return true;
            else
                return false;
        }       
        private void DisposeImp()
        {
            DisposeUnmanaged();
        }
        /// <summary>
        /// Destroys the block's contents before freeing its memory, then nulls the pointer so a
        /// repeated call skips the native part. The point collections are dropped on every call.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            GeoComponents.tagUGAnalyseParams* delHandle = m_pUGAnalyseParams;
            if (delHandle != null)
            {
                GeoComponents.tagUGAnalyseParams* h = delHandle;
                GeoComponents.tagUGAnalyseParams.Destroy(h);
                GeoComponents.UGDataCodec.delete(h);
                m_pUGAnalyseParams = null;
            }
            m_points = null;
            m_barrierPoints = null;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// <para>基于指定的分析参数副本的构造函数。</para>
        /// </summary>
        public unsafe GroupAnalystParameter(GroupAnalystParameter analystParameter)
        {
            // Rejects a source whose native handle has already been released, before any memory is
            // allocated here.
            if (analystParameter.ugcHandle == null)
            {
                throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
            }
            GeoComponents.tagUGAnalyseParams* pUGAnalyseParams = (GeoComponents.tagUGAnalyseParams*)GeoComponents.UGDataCodec.@new(680);

            bool flag = false;
            // If initialize throws, flag stays false and the finally block frees the raw memory so
            // it does not leak. A null allocation leaves the pointer null, and the instance then
            // behaves as disposed.
            try
            {
                if (pUGAnalyseParams != null)
                {
                    m_pUGAnalyseParams = GeoComponents.tagUGAnalyseParams.initialize(pUGAnalyseParams);
                    flag = true;
                }
                else
                {
                    m_pUGAnalyseParams = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    GeoComponents.UGDataCodec.delete(pUGAnalyseParams);
                }
            }
            // Copies the source's native block into the freshly initialized one.
            GeoComponents.tagUGAnalyseParams.Assign(m_pUGAnalyseParams, analystParameter.m_pUGAnalyseParams);
           
            // These arrays are assigned by reference, so the copy and its source share the same
            // edge and node ID arrays.
            m_barrierEdges = analystParameter.m_barrierEdges;
            m_barrierNodes = analystParameter.m_barrierNodes;
            m_barrierPoints = null;
            if (analystParameter.m_barrierPoints != null)
            {
                // Barrier points are copied deeply, and so are the points below.
                m_barrierPoints = new Point2Ds(analystParameter.m_barrierPoints);
            }
            m_points = analystParameter.m_points == null ? null : new Point2Ds(analystParameter.m_points);
            // The analysis type, along-road switch and group mode are plain values, copied
            // directly.
            m_analystType = analystParameter.m_analystType;
           
            m_bAlongRoad = analystParameter.m_bAlongRoad;

            m_eGroupMode = analystParameter.m_eGroupMode;
        }

        /// <summary>
        /// <para>默认构造函数。</para>
        /// </summary>
        public unsafe GroupAnalystParameter()
        {
            GeoComponents.tagUGAnalyseParams* pUGAnalyseParams = (GeoComponents.tagUGAnalyseParams*)GeoComponents.UGDataCodec.@new(680);

            // Same guard as in the copy constructor: the finally block frees the raw memory only
            // when initialize threw.
            bool flag = false;
            try
            {
                if (pUGAnalyseParams != null)
                {
                    m_pUGAnalyseParams = GeoComponents.tagUGAnalyseParams.initialize(pUGAnalyseParams);
                    flag = true;
                }
                else
                {
                    m_pUGAnalyseParams = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    GeoComponents.UGDataCodec.delete(pUGAnalyseParams);
                }
            }
            // Defaults are not along roads and MinGroups; the analysis type keeps its enum
            // default.
            m_bAlongRoad = false;
            m_eGroupMode = GroupMode.MinGroups;
        }
        #endregion

        #region 属性

        /// <summary>
        /// <para>分析的阻碍点集合。</para>
        /// </summary>
        public unsafe Point2Ds BarrierPoints
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Returns the stored collection itself, so a caller's edits change this parameter
                // in place, while the setter always goes through a copy.
                return m_barrierPoints;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }

                // Null clears the collection, while an empty value empties it.
                if (value == null)
                {
                    m_barrierPoints = null;
                }
                else if (value.Count == 0)
                {
                    if (m_barrierPoints == null)
                    {
                        m_barrierPoints = new Point2Ds();
                    }
                    m_barrierPoints.Clear();
                }
                else
                {
                    if (m_barrierPoints == null)
                    {
                        m_barrierPoints = new Point2Ds();
                    }
                    // Copies from an array taken before Clear, so later changes to the caller's
                    // collection have no effect here, and assigning back this collection keeps it.
                    Point2D[] points = value.ToArray();
                    m_barrierPoints.Clear();
                    m_barrierPoints.AddRange(points);
                }
            }
        }

        /// <summary>
        /// <para>默认点集合。</para>
        /// </summary>
        public unsafe Point2Ds Points
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Like BarrierPoints, this returns the live collection rather than a copy.
                return m_points;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }

                // Null clears the collection, while an empty value empties it.
                if (value == null)
                {
                    m_points = null;
                }
                else if (value.Count == 0)
                {
                    if (m_points == null)
                    {
                        m_points = new Point2Ds();
                    }
                    m_points.Clear();
                }
                else
                {
                    if (m_points == null)
                    {
                        m_points = new Point2Ds();
                    }
                    // The points are copied by value before Clear, so the collection the caller
                    // passed stays independent of this one, even when it is this one.
                    Point2D[] points = value.ToArray();
                    m_points.Clear();
                    m_points.AddRange(points);
                }
            }
        }

        /// <summary>
        /// <para>分析类型，网络分析类型。包含旅行商和最佳路径分析。</para>
        /// </summary>
        public unsafe AnalystType AnalystType
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_analystType;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new System.ObjectDisposedException("GroupAnalystParameter", RS.GetString(RS.HasDisposed));
                }

                // Only the disposal check guards this value; any AnalystType is accepted.
                m_analystType = value;
            }

        }

        /// <summary>
        /// <para>是否沿着道路。</para>
        /// </summary>
        public bool IsAlongRoad
        {
            // Unlike the properties above, this one and GroupMode do not check for disposal and
            // keep working afterwards.
            get
            {
                return m_bAlongRoad;
            }
            set
            {
                m_bAlongRoad = value;
            }
        }

        internal GroupMode GroupMode
        {
            set
            {
                m_eGroupMode = value;
            }
            get
            {
                return m_eGroupMode;
            }
        }

        #endregion
        
        #region IDisposable Members
        /// <summary>
        /// 释放资源。
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches run the same release, so explicit disposal and finalization free the
            // native block alike.
            if (disposing)
            {
                //传入 True 时将由用户代码直接或间接调用。 
                // 可以引用其他对象。
                // 只能释放用户自己的资源（托管对象和非托管对象）
                DisposeUnmanaged();
               
            }
            else
            {

                //传入 False 时表示析构函数正在执行 
                DisposeUnmanaged();
                 
            }

        }

        public void Dispose()
        {
            // Releases now, then tells the GC this object needs no finalization.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }



        #endregion
    }
}
