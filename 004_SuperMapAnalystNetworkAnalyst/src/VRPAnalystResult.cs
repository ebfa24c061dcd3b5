/*
 * Wraps a natively allocated vehicle routing result together with the path guides read from it.
 * The internal constructor takes the result pointer, builds one PathGuide per entry the native
 * result reports, and keeps both. Dispose later deletes that pointer and calls ClearHandle on
 * every guide, so this object owns the pointer it was given. PathGuides can only be read while the
 * pointer is live.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// VRP 分析结果类。
    /// VRPAnalystResult 维护最佳路径分析返回结果，保存分析的状态和分析结果。
    /// </summary>
    /// <remarks>
    /// VRP 分析结果类。 VRPAnalystResult 维护最佳路径分析返回结果，保存分析的状态和分析结果。 VRPAnalystResult 的属性行驶导引 PathGuides，结点集 Node
    /// IDs，弧段集 EdgeIDs 和表示是否是只有一个访问目标的路程（OneRoutes）。
    /// 当你调用 VRPAnalyst 对象的 LoadTSPData 设置符合要求的分析参数后，用 ComputeVRPTSP 开始一次 VRP 分析，分析完成后，系统返回一个 VRPAnalystResult 类的对象。
    /// PathGuides、NodeIDs 和 EdgeIDs 属性得到问题的最终最佳路径解，
    /// OneRoutes 属性提供是否是只只有一个访问目标的路程的信息，用户通过这个信息，可以获得配送车辆用于返程的信息。最重要的信息是通过 PathGuides 返回的，要用 EdgeIDs 和 NodeIDs 信息时，将布尔型属性 VRPAnalystParameter.IsEdgesReturn 和 VRPAnalystParameter.IsNodesReturn 设置为 true 。
    /// 有关属性的示例代码可参见 <see cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalyst"/> 的示例。
    /// 备注：VRPAnalystResult 和  TransportationAnalystResult类均为分析结果类，但是VRPAnalystResult类中没有route。
    /// </remarks>
    public class VRPAnalystResult : IDisposable
    {
        // 行驶导引
        List<PathGuide> m_pathGuides;

        // 结果对应的接口对象
        unsafe private protected GeoComponents.tagUGResultInfo* m_pResultInfo;

        /// <summary>
        /// The caller hands over ownership of pResultInfo: Dispose deletes it, so nothing else
        /// should free it. All guides are read here, once. A count of zero gives an empty list, not
        /// null.
        /// </summary>
        internal unsafe VRPAnalystResult(GeoComponents.tagUGResultInfo* pResultInfo)
        {
            m_pResultInfo = pResultInfo;
            m_pathGuides = new List<PathGuide>();
            int count = GeoComponents.tagUGResultInfo.GetPathGuideCount(pResultInfo);
            for (int i = 0; i < count; i++)
            {
                // Guides are fetched by index from 0 to count - 1, so list position i matches
                // native index i.
                m_pathGuides.Add(new PathGuide(GeoComponents.tagUGResultInfo.GetPathGuide(pResultInfo, i)));
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // 不需要调用 Finalize 方法，已经释放了
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both branches do the same work. The native block is deleted first; then each guide has
        /// ClearHandle called, and the list is emptied and set to null. A second call finds both
        /// fields null and does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            //删除 m_pResultInfo，释放内存资源
            if (disposing)
            {
                if (m_pResultInfo != null)
                {
                    UGCBase.UGC_DelPtrOfResultInfo(m_pResultInfo);
                    UGCBase.UGCDelete(m_pResultInfo);
                    m_pResultInfo = null;
                }
                // 将各个成员的 Dispose 全部都加上，还有一些 new 的内存，并不是 UGC 的，但是他们构成了本类的成员。需要释放的
                if (this.m_pathGuides != null)
                {
                    foreach (PathGuide pathGuide in this.m_pathGuides)
                    {
                        if (pathGuide != null)
                        {
                            // Guides handed out earlier through PathGuides are these same objects,
                            // so callers holding them see the cleared handles too.
                            pathGuide.ClearHandle();
                        }
                    }
                    this.m_pathGuides.Clear();
                    this.m_pathGuides = null;
                }
            }
            else
            {
                if (m_pResultInfo != null)
                {
                    UGCBase.UGC_DelPtrOfResultInfo(m_pResultInfo);
                    UGCBase.UGCDelete(m_pResultInfo);
                    m_pResultInfo = null;
                }
                if (this.m_pathGuides != null)
                {
                    foreach (PathGuide pathGuide in this.m_pathGuides)
                    {
                        if (pathGuide != null)
                        {
                            pathGuide.ClearHandle();
                        }
                    }
                    this.m_pathGuides.Clear();
                    this.m_pathGuides = null;
                }
            }
        }

        /// <summary>
        /// 获取最佳路径分析的行驶导引数组，用于描述行驶路线的导引。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经被释放。</exception>
        public unsafe PathGuide[] PathGuides
        {
            get
            {
                if (m_pResultInfo == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                else
                {
                    // ToArray builds a new array on each call, so reordering that array does not
                    // affect this result. Its elements, however, are the shared PathGuide objects.
                    return m_pathGuides.ToArray();
                }
            }
        }
    }
}
