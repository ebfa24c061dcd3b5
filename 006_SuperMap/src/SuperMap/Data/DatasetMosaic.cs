/*
 * Wraps a native mosaic dataset for managed callers. The internal constructor takes the native
 * pointer and registers a weak GC handle and a native mutex. ClearHandle releases the mutex and
 * the handle before the base class clears the rest. Most public members are thin overloads that
 * fill in default arguments and forward to fuller overloads of the same partial class, so the
 * behaviour lives in those targets. Build notifications go through one static Stepped event that
 * every instance shares. MosaicToolkit is an empty class with only a default constructor.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    ///挂接数据集基类
    /// </summary>
    public partial class DatasetMosaic : Dataset
    {
        private Colors m_colors;

        #region 继承Dataset接口
        /// <summary>
        /// Leaves the native pointer, datasource, weak handle and mutex unset; only the internal
        /// constructor fills them.
        /// </summary>
        protected DatasetMosaic()
        {
        }
        /// <summary>
        /// pUGDtRaster is stored as the base dataset pointer, so later members cast it back to
        /// UGDatasetMosaic*, as RemoveOverview does.
        /// </summary>
        internal unsafe DatasetMosaic(UGDatasetMosaic* pUGDtRaster, Datasource datasource)
        {
            m_pUGDataset = (UGDataset*)pUGDtRaster;
            m_datasource = datasource;
            // A weak handle does not keep this object alive; ClearHandle frees it, and
            // GCHandle.Free may be called only once for each allocation.
            m_weakHandle = GCHandle.Alloc(this, GCHandleType.Weak);

            // Raw native memory is allocated first and the mutex is then constructed into it in
            // place.
            UGMutex* pMemory = Native.New(96);
            UGMutex* pMutex;
            bool constructed = false;
            // If Native.New returned null, pMutex becomes null without any construction, and
            // ClearHandle later skips the mutex. If UGMutex_Construct throws, constructed stays
            // false and the finally block deletes the raw block before the exception leaves the
            // constructor.
            try
            {
                pMutex = pMemory != null ? Native.UGMutex_Construct(pMemory, true) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Native.Delete(pMemory);
                }
            }
            // Assigned only after construction succeeded, so m_pMutex is either null or a fully
            // constructed mutex.
            m_pMutex = pMutex;
            m_strMethodNameSender = "BuildPyramid";
        }

        /// <summary>
        /// Destructs the mutex before deleting its memory, the reverse of the constructor's
        /// allocate-then-construct order. The field is then zeroed, so a second call does not
        /// destroy the mutex again. The weak handle is freed before base.ClearHandle runs.
        /// </summary>
        internal override unsafe void ClearHandle()
        {
            UGMutex* pMutex = m_pMutex;
            if (pMutex != null)
            {
                Native.UGMutex_Destruct(pMutex);
                Native.Delete(pMutex);
                m_pMutex = (UGMutex*)0;
            }

            m_weakHandle.Free();
            base.ClearHandle();
        }
        #endregion

        private DatasetVector m_footprintDataset;
        private DatasetVector m_boundaryDataset;
        private DatasetVector m_clipDataset;
        private unsafe UGMutex* m_pMutex;
        /// <summary>
        /// 挂接数据集的构建事件
        /// </summary>
        public static event MosaicSteppedEventHandler Stepped;

        /// <summary>
        /// Raises the static event with a null sender, so handlers cannot learn from the sender
        /// which dataset raised it. With no subscribers, nothing happens.
        /// </summary>
        internal static void OnStepped(MosaicSteppedEventArgs args)
        {
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }
        /// <summary>
        /// 向影像金字塔数据集中添加多个目录下的栅格数据集。
        /// </summary>
        /// <remarks>添加的栅格数据集的波段数、采样格式等等信息必须和影像金字塔数据集一致。</remarks>	
        /// <param name="directoryPaths">要添加的多个影像数据的存储目录，必须为绝对路径。</param>
        /// <param name="clipFileExtension">视野文件名后缀。</param>
        /// <returns>如果添加成功则返回true，否则返回false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddFiles(string[] directoryPaths, string clipFileExtension)
        {
            // The report text written through ref is discarded; only the success flag is returned.
            string info = "";
            return AddFiles(directoryPaths, clipFileExtension, ref info);
        }
        /// <summary>
        /// 向镶嵌数据集中添加多个目录下的影像数据。
        /// </summary>
        /// <param name="directoryPaths">添加的多个目录，必须为绝对路径。</param>		
        /// <returns>如果添加成功则返回true，否则返回false。</returns>
        [Obsolete]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddFiles(string[] directoryPaths)
        {
            // The report buffer and the clip file extension both start as the empty string, so an
            // empty clip extension is forwarded.
            string info = "", clipFileExtension = info;
            return AddFiles(directoryPaths, clipFileExtension, ref info);
        }

        /// <summary>
        /// 将指定目录和文件公共后缀的遥感影像添加到镶嵌数据集中
        /// </summary>
        /// <param name="directoryPath">添加到镶嵌数据集中的文件所在目录</param>
        /// <param name="extension">添加的影像文件公共的后缀名</param>
        [Obsolete]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddFiles(string directoryPath, string extension)
        {
            // Forwards to the three-string overload with an empty string as the third argument.
            return AddFiles(directoryPath, extension, "");
        }

        /// <summary>
        /// 向镶嵌数据集中添加多个目录下的影像数据，并返回添加过程的报告信息。
        /// </summary>
        /// <param name="directoryPaths">要添加的多个影像数据的存储目录，必须为绝对路径。</param>
        /// <param name="clipFileExtension">视野文件名后缀。</param>
        /// <returns>添加过程的报告信息。</returns>
        public string AddFilesWithReport(string[] directoryPaths, string clipFileExtension)
        {
            // The success flag from AddFiles is discarded, so callers get only the report text.
            // That text stays empty if the called overload writes nothing to it.
            string info = "";
            AddFiles(directoryPaths, clipFileExtension, ref info);
            return info;
        }

        /// <summary>
        /// 以 LZW 压缩方式为镶嵌数据集创建影像金字塔。
        /// </summary>
        /// <param name="type">金字塔重采样方式。</param>
        /// <param name="skipExists">是否跳过已存在的金字塔。</param>
        /// <returns>如果创建成功则返回true，否则返回false。</returns>
        [Obsolete]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildPyramid(PyramidResampleType type, [MarshalAs(UnmanagedType.U1)] bool skipExists)
        {
            // Fixes compression to TiffCompressType.LZW and forwards the other two arguments
            // unchanged.
            return BuildPyramid(type, TiffCompressType.LZW, skipExists);
        }

        /// <summary>
        /// 删除镶嵌数据集的概视图。
        /// </summary>
        /// <returns>总是返回0。</returns>
        public unsafe int RemoveOverview()
        {
            // A null native pointer means the dataset has been disposed, so the call throws
            // ObjectDisposedException instead of passing null to native code.
            UGDataset* pUGDataset = m_pUGDataset;
            if (pUGDataset == null)
            {
                throw new System.ObjectDisposedException("DatasetMosaic", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            Native.UGDatasetMosaic_RemoveOverview((UGDatasetMosaic*)pUGDataset);
            // The outcome of the native call is not inspected; the method returns 0 whenever it
            // does not throw.
            return 0;
        }

        /// <summary>
        /// 重建镶嵌数据集的足迹面、边界面和视野面数据集。
        /// </summary>
        [Obsolete]
        public int Rebuild([MarshalAs(UnmanagedType.U1)] bool isRebuildFootprint, [MarshalAs(UnmanagedType.U1)] bool isRebuildBoundary, GeoRegion exRegion, [MarshalAs(UnmanagedType.U1)] bool isRebuildClip, string postfix, [MarshalAs(UnmanagedType.U1)] bool isAutoContour, [MarshalAs(UnmanagedType.U1)] bool isExactClip, int tolerance, int clipPixelLength)
        {
            // Forwards to the ten-argument overload, inserting true after isExactClip and passing
            // 0 as the last argument.
            return Rebuild(isRebuildFootprint, isRebuildBoundary, exRegion, isRebuildClip, postfix, isAutoContour, isExactClip, true, tolerance, 0);
        }

        /// <summary>
        /// 重建镶嵌数据集的足迹面、边界面和视野面数据集，容限取整后使用。
        /// </summary>
        [Obsolete]
        public int Rebuild([MarshalAs(UnmanagedType.U1)] bool isRebuildFootprint, [MarshalAs(UnmanagedType.U1)] bool isRebuildBoundary, GeoRegion exRegion, [MarshalAs(UnmanagedType.U1)] bool isRebuildClip, string postfix, [MarshalAs(UnmanagedType.U1)] bool isAutoContour, [MarshalAs(UnmanagedType.U1)] bool isExactClip, double tolerance)
        {
            // The cast truncates the double tolerance toward zero: 2.9 becomes 2 and -1.5 becomes
            // -1. Values outside the int range give an unspecified result in an unchecked context.
            return Rebuild(isRebuildFootprint, isRebuildBoundary, exRegion, isRebuildClip, postfix, isAutoContour, isExactClip, true, (int)tolerance, 0);
        }

        /// <summary>
        /// 重建镶嵌数据集的足迹面、边界面和视野面数据集，不自动提取轮廓，不精确裁剪。
        /// </summary>
        [Obsolete]
        public int Rebuild([MarshalAs(UnmanagedType.U1)] bool isRebuildFootprint, [MarshalAs(UnmanagedType.U1)] bool isRebuildBoundary, GeoRegion exRegion, [MarshalAs(UnmanagedType.U1)] bool isRebuildClip, string postfix)
        {
            // Fixes isAutoContour and isExactClip to false and the tolerance and last argument to
            // 0. It passes true in the same slot as the other Rebuild overloads.
            return Rebuild(isRebuildFootprint, isRebuildBoundary, exRegion, isRebuildClip, postfix, false, false, true, 0, 0);
        }
    }
     /// <summary>
    /// 镶嵌数据集的工具箱。
    /// </summary>
    /// <remarks>
    /// 镶嵌数据集的工具箱用于对镶嵌数据集的数据包括删除，添加等操作。
    /// </remarks>
    public class MosaicToolkit
    {
        /// <summary>
        /// 默认构造函数，构造并创建镶嵌数据集的工具箱。
        /// </summary>
        public MosaicToolkit()
        { }
    }
}
