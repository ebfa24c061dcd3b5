/*
 * Wraps a native point-cloud cache builder and a native spatial index, held as raw pointers,
 * behind a managed API for building point-cloud pyramid caches. Each property and
 * SetGenerateNormal forwards to a static UGProcessBridge call, mapping managed enums to native
 * ones and back. A null pointer is treated as disposed and raises ObjectDisposedException. The
 * Stepped event keeps managed handlers in a delegate and registers a GCHandle to this instance
 * with the native builder as the listener context. Dispose and the non-disposing path both release
 * native state through DisposeUnmanaged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using UGC;



namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 点云金字塔类。
    /// <para>该类可以将点云数据转化为载入速度较快的点云金字塔模型。</para>
    /// <para>支持一个或多个点云组块构建点云金字塔，且每个点云组块中支持一个或多个点云文件（包括高程文件和属性文件）</para>
    /// </summary>
    public partial class PointCloudCacheBuilder : IDisposable
    {
        /// <summary>
        /// Native builder pointer used by the pyramid split, file type, process type and
        /// normal-generation members; when it is null those members throw ObjectDisposedException.
        /// </summary>
        unsafe UGPointCloudCacheBuilder* m_pPointCloudBuilder;
        /// <summary>
        /// Native spatial-index pointer checked by the level, compression and PointCloudInfos
        /// members instead of the builder pointer, so each pointer guards its own group of members.
        /// </summary>
        unsafe UGPointCloudSpatialIndex* m_pPointCloudSpatialIndex;
        /// <summary>
        /// Managed file-info object; PointCloudInfos hands out this reference itself, so caller
        /// changes to it are visible here.
        /// </summary>
        PointCloudFileInfo m_pointCloudFileInfo;

        /// <summary>
        /// Handle to this instance, turned into a raw pointer with GCHandle.ToIntPtr and passed to
        /// native code as the listener context in the Stepped accessors.
        /// </summary>
        GCHandle m_selfHandle;
        /// <summary>
        /// Multicast delegate holding every subscribed Stepped handler; null when none are
        /// subscribed.
        /// </summary>
        SteppedEventHandler m_stepped;
        /// <summary>
        /// Invokes the handlers synchronously on the calling thread, in subscription order, with
        /// this builder as sender; does nothing when no handler is subscribed.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        private void Destroy()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// 构建进度事件。
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine with a null m_stepped yields the new handler alone; every add,
                // including the second and later ones, also registers the handle with the native
                // builder again.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                IntPtr ptr = GCHandle.ToIntPtr(m_selfHandle);
                UGProcessBridge.AddStepListener(m_pPointCloudBuilder, ptr.ToPointer());
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                // Delegate.Remove returns null only once the last handler is gone, so the native
                // call below runs just then; removing a handler that was never added leaves
                // m_stepped unchanged.
                if (m_stepped == null)
                {
                    IntPtr ptr = GCHandle.ToIntPtr(m_selfHandle);
                    UGProcessBridge.ListenOSGBCacheBuilder(null, ptr.ToPointer());
                }
            }
        }

        /// <summary>
        /// 金字塔分割方式，即金字塔按四叉树或者八叉树划分。
        /// </summary>
        public unsafe PyramidSplitType TilePyramidSplitType
        {
            get
            {
                // The field is read once into a local, and that local is both null-checked and
                // passed to the bridge.
                UGPointCloudCacheBuilder* pointCloudBuilder = m_pPointCloudBuilder;
                if (pointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The point-cloud builder pointer is cast to the OSGB builder type so the bridge's
                // OSGB accessors serve it, and the native split value is mapped to
                // PyramidSplitType.
                return ProcessingConvertor.ToPyramidSplitType(UGProcessBridge.GetTilePyramidSplitType((UGOSGBCacheBuilder*)pointCloudBuilder));
            }
            set
            {
                if (m_pPointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGProcessBridge.SetTilePyramidSplitType((UGOSGBCacheBuilder*)m_pPointCloudBuilder, ProcessingConvertor.ToUGPyramidSplitType(value));
            }
        }

        /// <summary>
        /// 缓存的文件类型
        /// </summary>
        public unsafe SuperMap.Realspace.CacheFileType FileType
        {
            get
            {
                UGPointCloudCacheBuilder* pointCloudBuilder = m_pPointCloudBuilder;
                if (pointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native cache file type is mapped through ConversionCacheFileType; the setter
                // maps the other way with ToUGOSGBCacheFileType.
                return SuperMap.Realspace.ConversionCacheFileType.ToCacheFileType(UGProcessBridge.GetCacheFileType((UGOSGBCacheBuilder*)pointCloudBuilder));
            }
            set
            {
                if (m_pPointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGProcessBridge.SetCacheFileType((UGOSGBCacheBuilder*)m_pPointCloudBuilder, SuperMap.Realspace.ConversionCacheFileType.ToUGOSGBCacheFileType(value));
            }
        }

        /// <summary>
        /// 构建缓存文件的处理方式
        /// </summary>
        public unsafe ProcessFileType ProcessType
        {
            get
            {
                UGPointCloudCacheBuilder* pointCloudBuilder = m_pPointCloudBuilder;
                if (pointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The bridge returns an int, which is cast to UGProcessFileType before mapping;
                // the setter does the reverse and passes the mapped value as an int.
                return ProcessingConvertor.ToProcessFileType((UGProcessFileType)UGProcessBridge.GetProcessType((UGOSGBCacheBuilder*)pointCloudBuilder));
            }
            set
            {
                if (m_pPointCloudBuilder == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGProcessBridge.SetProcessType((UGOSGBCacheBuilder*)m_pPointCloudBuilder, (int)ProcessingConvertor.ToUGProcessFileType(value));
            }
        }

        /// <summary>
        /// 已经构建的点云金字塔信息列表。
        /// </summary>
        public unsafe PointCloudFileInfo PointCloudInfos
        {
            get
            {
                // The returned value is a managed field, but access is still refused once the
                // spatial-index pointer is null.
                if (m_pPointCloudSpatialIndex == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pointCloudFileInfo;
            }
        }

        /// <summary>
        /// 构建金字塔的开始层级。
        /// </summary>
        public unsafe int BeginLevel
        {
            get
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGProcessBridge.GetBeginLevel(pointCloudSpatialIndex);
            }
            set
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == default(UGPointCloudSpatialIndex*))
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is accepted and negatives throw ArgumentException, checked only after the
                // disposed test; this setter checks no relation to EndLevel.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGProcessBridge.SetBeginLevel(pointCloudSpatialIndex, value);
            }
        }

        /// <summary>
        /// 构建金字塔的结束层级。
        /// </summary>
        public unsafe int EndLevel
        {
            get
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == default(UGPointCloudSpatialIndex*))
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGProcessBridge.GetEndLevel(pointCloudSpatialIndex);
            }
            set
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == default(UGPointCloudSpatialIndex*))
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as BeginLevel: zero or more is accepted, and EndLevel is not compared
                // against BeginLevel here.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustEqualsOrGreaterThanZero), "value");
                }
                UGProcessBridge.SetEndLevel(pointCloudSpatialIndex, value);
            }
        }

        /// <summary>
        /// 几何压缩类型
        /// </summary>
        public unsafe MeshCompressType GeometryCompressType
        {
            get
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == default(UGPointCloudSpatialIndex*))
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A plain cast between MeshCompressType and the native S3MBVertexTag, in both
                // getter and setter, so the two enums must share numeric values.
                return (MeshCompressType)UGProcessBridge.GetGeometryCompressType(pointCloudSpatialIndex);
            }
            set
            {
                UGPointCloudSpatialIndex* pointCloudSpatialIndex = m_pPointCloudSpatialIndex;
                if (pointCloudSpatialIndex == null)
                {
                    throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGProcessBridge.SetGeometryCompressType(pointCloudSpatialIndex, (S3MBVertexTag)value);
            }
        }


        /// <summary>
        /// 设置是否生成法线。
        /// </summary>
        public unsafe void SetGenerateNormal(bool bGenerate)
        {
            UGPointCloudCacheBuilder* pointCloudBuilder = m_pPointCloudBuilder;
            if (m_pPointCloudBuilder == null)
            {
                throw new ObjectDisposedException("PointCloudCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native side takes a byte flag, so true becomes 1 and false becomes 0.
            UGProcessBridge.SetGenerateNormal(pointCloudBuilder, (byte)(bGenerate? 1: 0));
        }


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in DisposeUnmanaged, so explicit disposal and finalization release state
            // the same way.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                // Reached from a finalizer call with disposing false.
                DisposeUnmanaged();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed only after native cleanup has run, so that cleanup is not
            // repeated later.
            GC.SuppressFinalize(this);
        }
    }
}
