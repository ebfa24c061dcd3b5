/*
 * Builds discrete terrain tiles from a grid dataset through a native terrain cache builder,
 * reaching the shared cache builder calls through a cast to UGGlobalCacheBuilder*. The dataset and
 * clip region are set first. Build then pushes the dataset to the native builder, checks that
 * OutputFolder exists and runs the native rebuild, returning whether it reported success.
 * BeginLevel, EndLevel and ComputeLevel return fixed values and store nothing. Stepped handlers
 * receive progress through OnStepFinished, and disposal releases only the clip region.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 用于建立地形数据的离散瓦片数据。
    /// </summary>
    [Obsolete]
    internal partial class CacheBuilderSCT : IDisposable
    {
        /// <summary>
        /// A null value marks the object as disposed for Dataset, ClipRegion, SampleSize and Build.
        /// </summary>
        unsafe private UGTerrainCacheBuilder* m_pUGGlobalCacheBuilder = null;
        private DatasetGrid m_dataset = null;
        private GeoRegion m_clipRegion = null;
        private bool m_isNeededToReplace = false;//是否需要重新设置数据集
        private GCHandle m_selfHandle;
        private SteppedEventHandler m_stepped;

        //传数据集到数据处理项目
        unsafe private void SetDatasetToUGC()
        {
            // A null dataset or native handle throws before Build reaches the folder check.
            if (m_dataset != null && m_dataset.ugcHandle != null)
            {
                UGCore.UGC_SetCacheBuilderDataset((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (UGDatasetRaster*)m_dataset.ugcHandle);
            }
            else
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
        }
        /// <summary>
        /// Progress is forwarded without any native reset, unlike the grid terrain builder.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }
        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCT类的构造函数。
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        /// <param name="cacheName">输出瓦片的文件夹名称。</param>
        public CacheBuilderSCT(DatasetGrid dataset, string outputFolder, string cacheName)
        {
            // No validation happens here; dataset problems surface in Build.
            Initialize(dataset, outputFolder, cacheName);
        }

        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCT 类的构造函数。
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        public CacheBuilderSCT(DatasetGrid dataset, string outputFolder)
        {
            Initialize(dataset, outputFolder, string.Empty);
        }

        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCT 类的构造函数。
        /// </summary>
        public CacheBuilderSCT()
        {
            Initialize(null, string.Empty, string.Empty);
        }

        private void __SuperMapDataProcessingDisposeThisObject()
        {
            // Releases the clip region only, the same as Dispose(bool).
            this.DisposeClipRegion();
        }
        /// <summary>
        ///  获取或设置要创建的数据集。
        /// </summary>
        unsafe public DatasetGrid Dataset
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_dataset;
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The dataset is only stored here; Build sends it to the native builder on each
                // run.
                m_dataset = value;
            }
        }
        /// <summary>
        /// 设置裁剪区域。
        /// </summary>
        unsafe public GeoRegion ClipRegion
        {
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The previous region gives up its handle before the new value is checked.
                if (m_clipRegion != null)
                {
                    m_clipRegion.ClearHandle();
                    m_clipRegion = null;
                }

                UGGeoRegion* pUGGeoRegion = null;
                // A null value clears the native clip region by passing a null pointer.
                if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    pUGGeoRegion = (UGGeoRegion*)UGCore.UGC_Geometry2UGGeometry((UGGeometry*)value.ugcHandle);
                }

                UGCore.UGC_SetCacheBuilderClipRegion((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, pUGGeoRegion);
            }
        }

        /// <summary>
        /// 瓦片生成的起始级别
        /// </summary>
        [Obsolete]
        public int BeginLevel
        {
            get
            {
                // Fixed at zero; the setter discards its value.
                return 0;
            }
            set
            { }
        }
        /// <summary>
        /// 瓦片生成的结束级别。
        /// </summary>
        [Obsolete]
        public int EndLevel
        {
            get
            {
                // Fixed at zero, like BeginLevel.
                return 0;
            }
            set
            { }
        }
        /// <summary>
        /// 获取或设置格网数据重采样大小。
        /// </summary>
        unsafe public int SampleSize
        {
            get
            {
                UGTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGCore.UGC_GetCacheBuilderSampleSize((UGGlobalCacheBuilder*)pGC);
            }
            set
            {
                UGTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero and negative values are refused before they reach the native builder.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                UGCore.UGC_SetCacheBuilderSampleSize((UGGlobalCacheBuilder*)pGC, value);
            }
        }
        /// <summary>
        /// 根据输入的参数生成瓦片数据。
        /// </summary>
        unsafe public System.Boolean Build()
        {
            if (m_pUGGlobalCacheBuilder == null)
            {
                throw new ObjectDisposedException("CacheBuilderSCT", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Because the dataset is pushed on every build, a dataset set after construction is
            // the one used.
            SetDatasetToUGC();

            //確保輸出文件夾存在
            if (!Directory.Exists( OutputFolder))
            {
                // Directory.Exists also returns false for null or empty paths, so an unset
                // OutputFolder is rejected here.
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_OutputFolderNotExists));          
            }

            // Any nonzero rebuild result counts as success; zero gives false.
            Byte retUChar = UGCore.UGC_RebuildCacheFromParam((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, true) == 0
                ? (Byte)0 : (Byte)1;

            return retUChar != 0;
        }
        /// <summary>
        /// 计算开始级,及结束级,用于创建瓦片。
        /// </summary>
        [Obsolete]
        public System.Boolean ComputeLevel()
        {
            // Always returns true, with no native call.
            return true;
        }
        /// <summary>
        /// 处理进度事件。
        /// </summary>
        unsafe public event SteppedEventHandler Stepped
        {
            add
            {
                // Each add re-registers the self handle with the native builder.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                UGCore.UGC_AddCacheBuilderStepListener((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (void*)selfPtr);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);

                if (m_stepped == null)
                {
                    IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                    // The native callback is cleared only when the last handler is removed.
                    UGCore.UGC_SetGridCacheBuilderUGCallBackCpp(null, (void*)selfPtr);
                }
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]System.Boolean disposing)
        {
            // Only the clip region is released; the disposing flag is not consulted.
            this.DisposeClipRegion();
        }
        /// <summary>
        /// 释放对象资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
