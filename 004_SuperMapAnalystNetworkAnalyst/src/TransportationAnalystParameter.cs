using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通网络分析参数类。
    /// TransportationAnalystParameter 类提供设定交通网络分析（最佳路径查询和最近设施查询）参数的功能。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 使用本类可以设定交通网络分析（最佳路径查询和最近设施查询）的参数。
    /// 所谓的 交通网络分析（最佳路径查询和最近设施查询）参数 ，包括：结点序列、障碍边集、障碍点集、障碍点处理模式、是否使返回最终结果、是否使返回弧段 ID、是否使结果返回行驶导引、是否使返回停靠点、权值字段类型等。
    /// 所有这些参数中最为核心的是结点序列。结点序列是指沿着通向结点的方向参与交通网络分析（最佳路径查询和最近设施查询）的所有结点的序列。
    /// 障碍边集和障碍点集不能同时被舍弃。
    /// 障碍结点的序列（如果这个值不为空，那么它的大小必须为2）和障碍点集不能同时被设定，另外，障碍结点的ID序列不能做为返回结果（注意：即使你设定了障碍结点为返回结果，系统也没有把障碍结点加入到结果返回的节点集合中去）。
    /// <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystParameter.WeightFieldName"/> 这个属性是最佳路径分析中权值字段的名称。1 <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystParameter.WeightFieldInfos"/> 这个属性是预存权值中的权值字段的信息，如果这个属性的实例中的权值字段个数和各个参与计算的弧段集中的启用网络功能的弧段数据集中的预存字段数量相同，但是里面的权值字段的数量、名称与启用网络功能的弧段数据集中的相应的预存字段不一致，那么系统会自动按照类单应记录的信息去获取类型数据集中对应预存字段。
    /// 有关方法和事件的示例代码可参见 <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystAPI"/> 的示例。
    /// </para>
    /// <altheader>错误和异常</altheader>
    /// <para>
    /// TransportationAnalystParameter 类在构造或者调用它的方法的过程中，有可能抛出以下一些异常，包括 ArgumentNullException、ArgumentOutOfRangeException、InvalidCastException、ObjectDisposedException 或 SEHException，
    /// 具体说明如下：
    /// <list type="table">
    /// <listheader>
    /// <term>错误和异常类型</term>
    /// <description>抛出原因描述信息和一些可能的原因</description>
    /// </listheader>
    /// <item>
    /// <term>**ArgumentNullException** 参数空值异常</term>
    /// <description>
    /// <para>
    /// **原因**： 传入的参数值为<see langword="null"/>，空值。
    /// </para>
    /// <para>
    /// **可能的原因**：调用方法时导致“无法执行请求操作”的错误的原因很多，主要有： 
    /// 1. 不小心传入了空值，
    /// 2. 输入的网络分析参数的结点集为空，
    /// </para>
    /// </description>
    /// </item>
    /// <item>
    /// <term>**ArgumentOutOfRangeException** 参数越界异常</term>
    /// <description>
    /// <para>
    /// **原因**：输入的参数值不在期望的取值范围内。 
    /// </para>
    /// <para>
    /// **可能的原因**：调用方法时导致“无法执行请求操作”的错误的原因主要有：
    /// 1. 输入的索引掉边集或者障碍点集的下标越界
    /// </para>
    /// </description>
    /// </item>
    /// <item>
    /// <term>**InvalidCastException** 非法转换异常</term>
    /// <description>
    /// <para>
    /// **原因**：该异常在把一种类型的值转换为另一个类型的过程中出业。
    /// </para>
    /// <para>
    /// **可能的原因**： 调用下面任何一个方法时发生“非法转换”的错误，但是该类型不能被转换为任何一种被请求的类型：</para>
    /// </description>
    /// </item>
    /// <item>
    /// <term>**ObjectDisposedException** 对象被释放异常</term>
    /// <description>
    /// <para>
    /// **原因**： 该异常一般是由于对象被释放后，你却对该对象进行了操作。
    /// </para>
    /// <para>
    /// **可能的原因**： 用户调用方法 `Finalize`、`Dispose` 后，对象已经被释放掉了，在这种情况下用户调用任何方法、构造操作都会发生这个错误。</para>
    /// </description>
    /// </item>
    /// <item>
    /// <term>**SEHException**</term>
    /// <description>
    /// SEHException 是未知错误异常 1 用户可以单击“详细信息”获得出错信息的详细描述。
    /// </description>
    /// </item>
    /// </list>
    /// </para>
    /// <para>
    /// <pre>
    /// **代码示例** 下面的代码演示最佳路径分析构造过程中，怎样创建 TransportationAnalystParameter 的对象,
    /// 怎样构造最佳路径分析过程中的结点序列和障碍弧段序列 (完整代码见 <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystAPI"/> 的示例)。
    /// ``` csharp
    /// int[] nodes, barrierEdges ；
    /// nodes=new int[5]{ 9, 7, 8, 15, 27 };
    /// barrierEdges=new int[2]{ 5, 6 };
    /// TransportationAnalystParameter tempPara = new TransportationAnalystParameter();
    /// tempPara.Nodes = nodes;
    /// tempPara.BarrierEdges = barrierEdges;
    /// tempPara.WeightFieldName = "FT_LEN";
    /// tempPara.IsNodesReturn = true;
    /// tempPara.IsEdgesReturn = true;
    /// tempPara.IsPathGuidesReturn = true;
    /// tempPara.IsRoutesReturn = true;
    /// tempPara.IsStopIndexesReturn = true;
    /// TransportationAnalystResult tempAnalystResult = transportationAnalyst.FindPath(tempPara);
    /// for(int i=0;i 1)
    /// { 　　
    /// Console.WriteLine("The path_" + i + " 's FT_LEN is : " + tempAnalystResult.PathGuideItemCollections[i][j].Route.GetFieldValue("FT_LEN"));
    /// Console.WriteLine("The path_" {+ i + "'s pathguide is : " + tempAnalystResult.PathGuideItemCollections[i][j].PathGuideDescription);
    /// }
    /// Console.WriteLine("\n");
    /// }
    /// Console.ReadLine();
    /// ```
    /// </pre>
    /// </para>
    /// </remarks>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystResult"/>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystAPI"/>
    public partial class TransportationAnalystParameter : IDisposable
    {
        // 该分析参数对应的接口对象
        unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;

        // 点集，目前不能设置，在分析完成后返回。
        SuperMap.Data.Point2Ds m_points;

        // 障碍结点的坐标的集合
        SuperMap.Data.Point2Ds m_barrierPoints;

        // 结点城市，和 nodes 一一对应。
        int[] m_nodes;
        // 弧段ID顺序。和edgeIDs一一对应。
        int[] m_barrierEdges;

        // 障碍结点。如果这个值不为空，那么它的大小必须为2。
        int[] m_barrierNodes;

        // 网络分析类型
        ServiceType m_nType;

        /// <summary>
        /// Sets or clears one result bit in the native parameter block, leaving every other bit as
        /// it was. The caller must have checked that the native pointer is not null, because this
        /// method does not check it.
        /// </summary>
        unsafe void SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType flag, bool value)
        {
            // Setting uses OR, so setting a bit that is already on changes nothing.
            if (value)
            {
                m_pUGAnalyseParams->nResultFlag |= flag;
            }
            else
            {
                // The XOR only runs when every bit of the flag is already on. That makes it behave
                // as a clear. An unguarded XOR would turn the bit back on when the flag was
                // already off.
                if ((m_pUGAnalyseParams->nResultFlag & flag) == flag)
                {
                    m_pUGAnalyseParams->nResultFlag ^= flag;
                }
            }
        }

        /// <summary>
        /// Returns true only if every bit of the flag is set. For a flag with several bits, having
        /// some of them set still gives false.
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
            // Disposing twice is harmless, because the native block is freed only while the
            // pointer is non-null and is set to null afterwards.
            this.Dispose(true);
            // 不需要调用 Finalize 方法，已经释放了
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions from the native delete calls be caught in
        /// managed code on .NET 4.0. Without it, the runtime would not deliver them as catchable
        /// exceptions.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            //删除参数，释放内存资源。
            if (disposing)
            {
                if (m_pUGAnalyseParams != null)
                {
                    // First releases whatever the native block holds internally, then frees the
                    // block itself. Reversing the two calls would read freed memory.
                    UGCBase.UGC_DelPtr(m_pUGAnalyseParams);
                    UGCBase.UGCDelete(m_pUGAnalyseParams);
                    // Every public member treats a null pointer as meaning "disposed", so this
                    // assignment is what makes later calls throw ObjectDisposedException.
                    m_pUGAnalyseParams = null;
                }
                m_points = null;
                m_barrierPoints = null;
            }
            else
            {
                // The finalizer path does the same native release as the dispose path, so the
                // unmanaged block is still freed when Dispose is never called.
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
        /// 交通网络分析参数构造函数。
        /// </summary>
        /// <param name="transportationAnalystParameter">指定的 <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystParameter"/> 对象。</param>
        /// <exception cref="System.ObjectDisposedException"> 该对象已经被释放。</exception>
        public unsafe TransportationAnalystParameter(TransportationAnalystParameter transportationAnalystParameter)
        {
            // The source must not be disposed. Otherwise its native block could not be copied.
            if (transportationAnalystParameter.ugcHandle == null)
            {
                throw new ObjectDisposedException("transportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Allocates a new native block and copies the source's settings into it, so the two
            // objects never share or double-free the same block.
            m_pUGAnalyseParams = UGCBase.UGCNew(sizeof(GeoComponents.tagUGAnalyseParams));
            UGCBase.UGC_InitPtr(m_pUGAnalyseParams);
            UGCBase.UGC_AssignAnalyseParams(m_pUGAnalyseParams, transportationAnalystParameter.m_pUGAnalyseParams);
            // Points and barrier points are copied into new collections. The node, barrier edge and
            // barrier node arrays are shared by reference with the source, so changing the elements
            // in one object also changes them in the other.
            this.m_points = null;
            if (transportationAnalystParameter.m_points != null)
            {
                this.m_points = new Data.Point2Ds(transportationAnalystParameter.m_points);
            }
            this.m_nodes = transportationAnalystParameter.m_nodes;
            this.m_barrierEdges = transportationAnalystParameter.m_barrierEdges;
            this.m_barrierNodes = transportationAnalystParameter.m_barrierNodes;
            this.m_barrierPoints = null;
            Data.Point2Ds points = transportationAnalystParameter.m_barrierPoints;
            if (points != null)
            {
                this.m_barrierPoints = new Data.Point2Ds(points);
            }
        }

        /// <summary>
        /// <see cref="SuperMap.Analyst.NetworkAnalyst.TransportationAnalystParameter"/> 的构造函数
        /// </summary>
        public unsafe TransportationAnalystParameter()
        {
            // The native block is allocated and initialised here, and the pointer stays non-null
            // until Dispose. Every property relies on that to detect use after dispose.
            m_pUGAnalyseParams = UGCBase.UGCNew(sizeof(GeoComponents.tagUGAnalyseParams));
            UGCBase.UGC_InitPtr(m_pUGAnalyseParams);
        }

        /// <summary>
        /// 获取返回结果的点集，目前不能设置，只能在分析完毕后从系统的返回结果中获取。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"> 该对象已经被释放。</exception>
        public unsafe SuperMap.Data.Point2Ds Points
        {
            get
            {
                // The disposed check is on the native pointer. After Dispose, m_points has also
                // been nulled.
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Returns the stored collection itself rather than a copy, so changes the
                    // caller makes show up in this object.
                    return this.m_points;
                }
            }
        }

        /// <summary>
        /// 获取或设置障碍点几何对象集合。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"> 该对象已经被释放。</exception>
        public unsafe SuperMap.Data.Point2Ds BarrierPoints
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    return this.m_barrierPoints;
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Null clears the barrier points. A non-empty value is copied element by element,
                // so later changes to the caller's collection do not affect this object. An empty
                // value empties the current points, and creates an empty collection if there were
                // none.
                if (value == null)
                {
                    this.m_barrierPoints = null;
                }
                else if (value.Count > 0)
                {
                    if (this.m_barrierPoints == null)
                    {
                        this.m_barrierPoints = new Data.Point2Ds();
                    }

                    // Clear before AddRange replaces the old points instead of adding to them; the
                    // copy is taken first, as value may be this collection.
                    Data.Point2D[] points = value.ToArray();
                    this.m_barrierPoints.Clear();
                    this.m_barrierPoints.AddRange(points);
                }
                else
                {
                    // Assigning an empty collection removes points that were set earlier.
                    if (this.m_barrierPoints == null)
                    {
                        this.m_barrierPoints = new Data.Point2Ds();
                    }
                    this.m_barrierPoints.Clear();
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回结点 ID。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe bool IsNodesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // Every result-selection property reads and writes its own bit in the native
                    // nResultFlag, so the engine sees the change straight away without any
                    // separate sync step.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_NODEID);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_NODEID, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回弧段 ID。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe bool IsEdgesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_EDGEID);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_EDGEID, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回行驶导引。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe bool IsPathGuidesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_PATHGUIDE);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_PATHGUIDE, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置是否使结果返回路由。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe bool IsRoutesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_RESULTROUTE);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULTINFO_RESULTROUTE, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置该属性用于表示是否使返回结果中的最佳路径记录停靠点的索引，这些索引对应于最佳路径分析参数中的结点索引。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe bool IsStopIndexesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // The stop-index flag follows a different naming pattern from the other result
                    // flags, but it is toggled through the same bit mask.
                    return HasFlag(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_STOPNODEINDEX);
                }
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    SetFlagValue(GeoComponents.UGNetworkAnalystEnv.UGResultInfoType.UGRESULT_STOPNODEINDEX, value);
                }
            }
        }
    }
}
