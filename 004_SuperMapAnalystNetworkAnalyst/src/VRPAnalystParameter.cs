/*
 * Holds the settings for a vehicle routing analysis in two places: a natively allocated parameter
 * block reached through m_pUGAnalyseParams, and managed fields for barrier points, barrier edges,
 * barrier nodes, the analyst type and the direction type. The constructors allocate and initialise
 * the native block, and Dispose releases it and sets the pointer to null. The properties check
 * that pointer first and throw ObjectDisposedException once it is null, so they cannot be used
 * after Dispose. The five Is...Return properties read and write bits of the block's nResultFlag
 * through HasFlag and SetFlagValue. AnalystType and VRPDirectionType live only in managed fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// VRP 分析参数类。
    /// VRPAnalystParameter 类提供设定最佳路径分析参数的功能。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 使用本类可以设定最佳路径分析的参数。
    /// 所谓的 最佳路径分析参数 ，包括结点序列、障碍边集、障碍点集、障碍点处理模式、是否使返回最终结果、是否使返回弧段 ID、是否使结果返回行驶导引、是否使返回停靠点、权值字段类型等。
    /// 所有这些参数中最为核心的是结点序列。结点序列是指沿着通向结点的方向参与最佳路径分析的所有结点的序列。
    /// 障碍边集和障碍点集不能同时被设置。障碍结点的序列（如果这个值不为空，那么它的大小必须为2）和障碍点集不能同时被设定，另外，障碍结点的ID序列不能做为返回结果（注意：即使你设定了障碍结点为返回结果，系统也没有把障碍结点加入到结果返回的节点集合中去）。
    /// 行驶导引的权值信息类型由 VRPAnalystParameter.WeightFieldName 权值字段
    /// 和 VRPAnalystParameter.WeightFieldInfo 权值字段信息 两个参数确定，注意：由于后者包含前者，所以，当
    /// VRPAnalystParameter.WeightFieldInfo 的非空的时候，WeightFieldName 无效。
    /// 有关方法和事件的示例代码可参见 <see cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalyst"/> 的示例。
    /// </para>
    /// <para>
    /// <pre>
    /// **代码示例**
    /// ``` csharp
    /// 　　int[] nodes, barrierEdges;
    /// 　　nodes=new int[5]{ 9, 7, 8, 15, 27 };
    /// 　　barrierEdges=new int[2]{ 5, 6 };
    /// 　　VRPAnalystParameter tempPara = new VRPAnalystParameter();
    /// 　　tempPara.Nodes = nodes;
    /// 　　tempPara.BarrierEdges = barrierEdges;
    /// 　　tempPara.IsNodesReturn = true;
    /// 　　tempPara.IsEdgesReturn = true;
    /// 　　tempPara.IsPathGuidesReturn = true;
    /// 　　tempPara.IsRoutesReturn = true;
    /// 　　tempPara.IsStopIndexesReturn = true;
    /// 　　tempPara.WeightFieldName = "FT_LEN";
    /// 　　VRPAnalystResult tempAnalystResult =VRPAnalyst.LoadTSPData(tempTransportationAnalystParameter);         
    /// ```
    /// </pre>
    /// </para>
    /// </remarks>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalystResult"/>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalyst"/>
    public partial class VRPAnalystParameter : IDisposable
    {

        //该分析参数对应的接口对象
        unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;

        // 点集，分析完成后，可以从返回的结果中获取，这个值目前没有处理。
        SuperMap.Data.Point2Ds m_points;

        // 障碍结点。障碍结点的坐标的集合，与 m_barrierNodes 必须要有一个设置。
        SuperMap.Data.Point2Ds m_barrierPoints;

        // 结点城市，和 nodes 一一对应。
        int[] m_nodes;
        // 弧段ID顺序。和edgeIDs一一对应。
        int[] m_barrierEdges;


        //障碍结点。如果这个值不为空，那么它的大小必须为2.
        int[] m_barrierNodes;

        //分析类型。
        AnalystType m_analystType;

        //旅行商问题分析的行程类型
        VRPDirectionType m_vrpDirectionType;



        /// <summary>
        /// Turns one result bit on or off in the native nResultFlag without touching the other
        /// bits. For example, with nResultFlag 0110 and flag 0010, passing true leaves 0110 and
        /// passing false gives 0100. The pointer must be live, which is why callers check it for
        /// null first.
        /// </summary>
        unsafe void SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag, bool value)
        {
            if (value)
            {
                m_pUGAnalyseParams->nResultFlag |= flag;
            }
            else
            {
                // The XOR clears the bit only when it is already set. Without this test, clearing
                // a flag that was off would switch it on: for example, 0100 ^ 0010 gives 0110.
                if ((m_pUGAnalyseParams->nResultFlag & flag) == flag)
                {
                    m_pUGAnalyseParams->nResultFlag ^= flag;
                }
            }
        }

        /// <summary>
        /// Returns true only when every bit of flag is set, so a flag made of several bits counts
        /// as present only if all of them are on.
        /// </summary>
        unsafe bool HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag)
        {
            return (m_pUGAnalyseParams->nResultFlag & flag) == flag;
        }

        /// <summary>
        /// 释放资源，包括释放本类所占资源和父类的资源
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            // Releases the native block through the virtual overload, so a derived class can add
            // its own cleanup. SuppressFinalize then stops the garbage collector from running a
            // finalizer for this object.
            this.Dispose(true);
            // Now tell the GC not to call its Finalize method.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both branches run the same steps, so the outcome does not depend on disposing. A second
        /// call finds the pointer already null and skips the native calls.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            //删除参数，释放内存资源。
            if (disposing)
            {
                if (m_pUGAnalyseParams != null)
                {
                    // UGC_DelPtr is called on the block before UGCDelete frees the block itself.
                    // This mirrors the UGCNew then UGC_InitPtr pair in the constructors.
                    UGCBase.UGC_DelPtr(m_pUGAnalyseParams);
                    UGCBase.UGCDelete(m_pUGAnalyseParams);
                    // Nulling the pointer makes the properties throw ObjectDisposedException
                    // afterwards. It also keeps a second Dispose from deleting the block twice.
                    m_pUGAnalyseParams = null;
                }
                // The point collections are dropped by reference only. The int arrays and the two
                // enum fields keep the values they had.
                m_points = null;
                m_barrierPoints = null;
            }
            else
            {
                // Uses the same release order as the disposing branch: UGC_DelPtr first, then
                // UGCDelete, then the pointer is nulled.
                if (m_pUGAnalyseParams != null)
                {
                    UGCBase.UGC_DelPtr(m_pUGAnalyseParams);
                    UGCBase.UGCDelete(m_pUGAnalyseParams);
                    m_pUGAnalyseParams = null;
                }
                m_points = null;
                m_barrierPoints = null;
            }
        }

        /// <summary>
        /// 最佳路径分析参数构造函数。
        /// </summary>
        /// <param name="analystParameter"> 指定的 <see cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalystParameter"/> 对象。</param>
        public unsafe VRPAnalystParameter(VRPAnalystParameter analystParameter)
        {
            // A source whose ugcHandle is null is rejected before any native memory is allocated,
            // so nothing needs freeing when this throws. A null analystParameter itself raises
            // NullReferenceException here.
            if (analystParameter.ugcHandle == null)
            {
                throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // A fresh native block is allocated for this copy, so the copy and the source each
            // own, and each free, their own block.
            m_pUGAnalyseParams = UGCBase.UGCNew(sizeof(GeoComponents.tagUGAnalyseParams));
            UGCBase.UGC_InitPtr(m_pUGAnalyseParams);
            // The source's native block is assigned into the new one only after UGC_InitPtr has
            // run on the target.
            UGCBase.UGC_AssignAnalyseParams(m_pUGAnalyseParams, analystParameter.m_pUGAnalyseParams);
            // Barrier edge and node arrays are shared with the source, and barrier points are
            // copied, as are the analyst type and the direction type.
            this.m_analystType = analystParameter.m_analystType;
            this.m_vrpDirectionType = analystParameter.m_vrpDirectionType;
            this.m_barrierEdges = analystParameter.m_barrierEdges;
            this.m_barrierNodes = analystParameter.m_barrierNodes;
            // m_barrierPoints is reset to null first, so a source with no barrier points yields a
            // copy with none. If the source has a collection, it is passed to the Point2Ds
            // constructor, which gives the copy its own collection object.
            this.m_barrierPoints = null;
            Data.Point2Ds points = analystParameter.m_barrierPoints;
            if (points != null)
            {
                this.m_barrierPoints = new Data.Point2Ds(points);
            }
        }

        /// <summary>
        /// <see cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalystParameter"/> 的构造函数。
        /// </summary>
        public unsafe VRPAnalystParameter()
        {
            // Allocates and initialises the native block that every property depends on. The
            // managed fields keep their defaults: null arrays, null point collections, and the
            // zero value of each enum.
            m_pUGAnalyseParams = UGCBase.UGCNew(sizeof(GeoComponents.tagUGAnalyseParams));
            UGCBase.UGC_InitPtr(m_pUGAnalyseParams);
        }

        /// <summary>
        /// 获取或设置障碍点几何对象集合。
        /// </summary>
        public unsafe SuperMap.Data.Point2Ds BarrierPoints
        {
            get
            {
                // The check runs before the field is read, so a disposed object throws even though
                // m_barrierPoints was already nulled and could have been returned.
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Returns the stored collection itself, so adding or removing points through
                    // it changes this object's barrier points. The setter behaves differently,
                    // because it copies.
                    return m_barrierPoints;
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Null clears. A non-empty value replaces the contents with a copy. An empty value
                // empties any existing points.
                if (value == null)
                {
                    this.m_barrierPoints = null;
                }
                else if (value.Count > 0)
                {
                    // The collection is created on first use, and after that the same Point2Ds
                    // object is reused. A reference obtained earlier from the getter therefore
                    // sees the new points.
                    if (this.m_barrierPoints == null)
                    {
                        this.m_barrierPoints = new Data.Point2Ds();
                    }

                    // Clear runs before AddRange, so the new points replace the old set rather
                    // than being added to it; the copy is taken first, as value may be this set.
                    Data.Point2D[] points = value.ToArray();
                    this.m_barrierPoints.Clear();
                    this.m_barrierPoints.AddRange(points);
                }
                else
                {
                    // An empty collection creates a container if none exists, and removes
                    // existing points.
                    if (this.m_barrierPoints == null)
                    {
                        // For example, assigning an empty Point2Ds when three points were stored
                        // leaves the getter returning an empty collection, not null. Only
                        // assigning null makes the getter return null.
                        this.m_barrierPoints = new Data.Point2Ds();
                    }
                    this.m_barrierPoints.Clear();
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回结点 ID。
        /// </summary>
        public unsafe bool IsNodesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Reads the node ID bit of the native result flags. A new object reports
                    // whatever UGC_InitPtr left in nResultFlag.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_NODEID);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Only the node ID bit changes; the other Is...Return settings that share
                    // nResultFlag keep their values.
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_NODEID, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回弧段 ID。
        /// </summary>
        public unsafe bool IsEdgesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Reads the edge ID bit, independently of the node ID bit, so either kind of
                    // ID can be requested alone.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_EDGEID);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Sets or clears only the edge ID bit, following the XOR guard in
                    // SetFlagValue.
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_EDGEID, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回行驶导引。
        /// </summary>
        public unsafe bool IsPathGuidesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // The path guide bit is separate from the ID bits, so guides can be requested
                    // without node or edge IDs.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_PATHGUIDE);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Setting the same value twice leaves nResultFlag unchanged, because
                    // SetFlagValue tests the bit before clearing it.
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_PATHGUIDE, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回路由。
        /// </summary>
        public unsafe bool IsRoutesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Reads the route bit from the same nResultFlag word that the other four
                    // properties share.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_RESULTROUTE);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Only the route bit is changed.
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_RESULTROUTE, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使返回结果中的最佳路径记录停靠点的索引，这些索引对应于最佳路径分析参数中的结点索引。
        /// </summary>
        public unsafe bool IsStopIndexesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Reads the stop index bit. Per the summary, the returned indexes refer to
                    // positions in the node sequence.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_STOPNODEINDEX);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Only the stop index bit is changed; the other result bits stay as they were.
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_STOPNODEINDEX, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置多旅行商问题（MTSP）的分析类型，AnalystType.ClosedRoute 为闭合问题 AnalystType.OpenRoute 为开放问题，默认为闭合问题。
        /// </summary>
        public unsafe AnalystType AnalystType
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Held only in the managed field. The shown code never writes it into the
                    // native block, and the copy constructor carries it across by value.
                    return m_analystType;
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Stored without a range check, including an undefined integer cast to
                    // AnalystType.
                    m_analystType = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置旅行商问题（MTSP）的行程类型，VRPDirectionType.Direct 为点到点的线路, VRPDirectionType.Round 为一点出发最终返回起点的回路。
        /// </summary>
        /// <returns>旅行商问题（MTSP）的行程类型，返回 VRPDirectionType.Direct，表示点到点的线路，返回 VRPDirectionType.Round 表示一点出发最终返回起点的回路，默认为点到点的线路。</returns>
        public unsafe VRPDirectionType VRPDirectionType
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Like AnalystType, this is a managed field copied by the copy constructor. A
                    // new object holds the enum's zero value until it is set.
                    return m_vrpDirectionType;
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("VRPAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Any value is kept as given, whether or not it is a defined member.
                    m_vrpDirectionType = value;
                }
            }
        }
    }
}
