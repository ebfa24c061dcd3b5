/*
 * Builds tile caches from an image dataset through a native image cache builder, reaching the
 * shared cache builder calls through a cast to UGGlobalCacheBuilder*. The Dataset setter only
 * stores the dataset. Build sends it to the native builder, then checks that OutputFolder exists
 * and runs the native rebuild. BeginLevel, EndLevel and ComputeLevel hold no state: they return
 * fixed values and ignore what is set. Progress flows from the native builder into OnStepFinished
 * and on to the Stepped handlers, and disposal releases only the clip region through
 * DisposeClipRegion.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 用于建立影像数据的瓦片数据
    /// </summary>
    [Obsolete]
    internal partial class CacheBuilderSCI3D:IDisposable
    {
        /// <summary>
        /// A null value marks the object as disposed; Dataset, ClipRegion, SampleSize and Build
        /// check it before any native call.
        /// </summary>
        unsafe private UGImageCacheBuilder* m_pUGCacheBuilder = null;
        private DatasetImage m_datasetImage = null;
        private GeoRegion m_clipRegion;
        private bool m_isNeededToReplace = false;//是否需要重新设置数据集
        private GCHandle m_selfHandle;
        private SteppedEventHandler m_stepped;

        //传数据集到数据处理项目
        unsafe private void ProcessDataset()
        {
            // Both the dataset and its native handle must be present; otherwise
            // InvalidOperationException stops Build before the folder check.
            if (m_datasetImage != null && m_datasetImage.ugcHandle != null)
            {
                UGCore.UGC_SetCacheBuilderDataset((UGGlobalCacheBuilder*)m_pUGCacheBuilder, (UGDatasetRaster*)m_datasetImage.ugcHandle);
            }
            else
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
        }
        private void CheckParam()
        {
            //确保输出文件夹存在
            if( !Directory.Exists( OutputFolder ) )
            {
                // Directory.Exists also returns false for a null or empty path, so an unset
                // OutputFolder fails here too.
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.DirectoryNotFound));          
            }
        }

        /// <summary>
        /// Unlike the grid terrain builder, no native reset happens here. The step is only
        /// forwarded when handlers are attached.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }
        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCI3D类的构造函数
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        /// <param name="cacheName">输出瓦片的文件夹名称。</param>
        public CacheBuilderSCI3D(DatasetImage dataset, string outputFolder, string cacheName)
        {
            // Nothing is validated here; an invalid dataset only surfaces when Build runs.
            Initialize(dataset, outputFolder, cacheName);
        }
        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCI3D 类的构造函数
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        public CacheBuilderSCI3D(DatasetImage dataset, string outputFolder)
        {
            Initialize(dataset, outputFolder, string.Empty);
        }

        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCI3D 类的构造函数
        /// </summary>
        public CacheBuilderSCI3D()
        {
            Initialize(null, string.Empty, string.Empty);
        }

        /// <summary>
        /// Releases the clip region only, the same as Dispose(bool).
        /// </summary>
        private void __SuperMapDataProcessingDisposeThisObject()
        {
            this.DisposeClipRegion();
        }


        /// <summary>
        /// 处理进度事件
        /// </summary>
        unsafe public event SteppedEventHandler Stepped
        {
            add
            {
                // Each add repeats the native listener registration with this instance's handle.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                UGCore.UGC_AddCacheBuilderStepListener((UGGlobalCacheBuilder*)m_pUGCacheBuilder, (void*)selfPtr);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);

                if (m_stepped == null)
                {
                    // Removing the last handler clears the native callback by passing null, with
                    // the handle as the context.
                    IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                    UGCore.UGC_SetGridCacheBuilderUGCallBackCpp(null, (void*)selfPtr);
                }
            }
        }
        /// <summary>
        ///  获取或设置要创建的数据集
        /// </summary>
        unsafe public DatasetImage Dataset
        {
            get
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCI3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_datasetImage;
            }
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCI3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The dataset is only stored here; Build pushes it to the native builder each time
                // it runs.
                m_datasetImage = value;
            }
        }
        /// <summary>
        /// 设置裁剪区域
        /// </summary>
        unsafe public GeoRegion ClipRegion
        {
            set
            {
                if (m_pUGCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCI3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The old region is released before the new value is checked.
                if (m_clipRegion != null)
                {
                    m_clipRegion.ClearHandle();
                    m_clipRegion = null;
                }

                UGGeoRegion* pUGGeoRegion = null;
                if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    pUGGeoRegion = (UGGeoRegion*)UGCore.UGC_Geometry2UGGeometry((UGGeometry*)value.ugcHandle);
                }

                UGCore.UGC_SetCacheBuilderClipRegion((UGGlobalCacheBuilder*)m_pUGCacheBuilder, pUGGeoRegion);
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
                // Fixed at zero; the matching setter discards its value.
                return 0;
            }
            set
            { }
        }
        /// <summary>
        /// 瓦片生成的结束级别
        /// </summary>
        [Obsolete]
        public int EndLevel
        {
            get
            {
                // Fixed at zero, like BeginLevel; the setter discards its value.
                return 0;
            }
            set
            { }
        } 
        /// <summary>
        /// 获取或设置baker采样大小
        /// </summary>
        unsafe public int SampleSize
        {
            get
            {
                UGImageCacheBuilder* pCacheBuilder = m_pUGCacheBuilder;
                if (pCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCI3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGCore.UGC_GetCacheBuilderSampleSize((UGGlobalCacheBuilder*)pCacheBuilder);
            }
            set
            {
                UGImageCacheBuilder* pCacheBuilder = m_pUGCacheBuilder;
                if (pCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero and negative values are refused before they reach the native sample size.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                UGCore.UGC_SetCacheBuilderSampleSize((UGGlobalCacheBuilder*)pCacheBuilder, value);
            }
        }
        /// <summary>
        /// 根据输入的参数生成瓦片数据
        /// </summary>
        unsafe public System.Boolean Build()
        {
            if (m_pUGCacheBuilder == null)
            {
                throw new ObjectDisposedException("CacheBuilderSCI3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The dataset goes to the native builder before the folder check, so an invalid
            // dataset is reported first.
            ProcessDataset();

            CheckParam();

            // A nonzero rebuild result becomes 1 and then true, while zero yields false. The true
            // argument is passed to the native rebuild unchanged.
            Byte retUChar = UGCore.UGC_RebuildCacheFromParam((UGGlobalCacheBuilder*)m_pUGCacheBuilder, true) == 0
                ? (Byte)0 : (Byte)1;
            return retUChar != 0;
        }
        /// <summary>
        /// 计算开始级，及结束级用于创建瓦片
        /// </summary>
        [Obsolete]
        public System.Boolean ComputeLevel()
        {
            // Always returns true, with no native call.
            return true;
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
