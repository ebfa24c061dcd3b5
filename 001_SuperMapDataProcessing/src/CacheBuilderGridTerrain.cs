/*
 * Wraps a native grid terrain cache builder so that a grid dataset can be cut into tiles. Every
 * property reads or writes native builder state through UGCore calls. m_pUGGlobalCacheBuilder
 * doubles as the disposed flag: the properties and ComputeLevel throw ObjectDisposedException once
 * it is null. The two constructors that take a dataset call ComputeLevel, which pushes the dataset
 * to the native builder and fills the begin and end levels, and then switch to the enterprise grid
 * model for datasets whose coordinate unit is not degrees. Progress reaches managed code through
 * OnStepFinished, which passes it on to the handlers registered through Stepped.
 */
using System;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 用于建立格网数据的离散瓦片数据
    /// </summary>
    public partial class CacheBuilderGridTerrain : IDisposable
    {
        /// <summary>
        /// The native builder that all settings go to. It is cast to UGGlobalCacheBuilder* for the
        /// shared cache builder calls and used as is for the grid-specific ones.
        /// </summary>
        unsafe private UGGridTerrainCacheBuilder* m_pUGGlobalCacheBuilder = null;
        private DatasetGrid m_dataset = null;
        private GeoRegion m_clipRegion = null;
        private bool m_isNeededToReplace = false;//是否需要重新设置数据集
        private string m_password;
        /// <summary>
        /// Handle to this instance; its IntPtr form is handed to the native builder when a Stepped
        /// handler is added, and is the context value passed to the native callback registration
        /// when the last Stepped handler is removed.
        /// </summary>
        private GCHandle m_selfHandle;
        /// <summary>
        /// Combined delegate of every attached Stepped handler. It is null when none is attached,
        /// which is the condition that OnStepFinished and the remove accessor test.
        /// </summary>
        private SteppedEventHandler m_stepped;
        /// <summary>
        /// 把数据集传递到UGC里面
        /// </summary>
        unsafe private void SetDatasetToUGC()
        {
            //确保数据集被正确传到UGC中
            if (m_dataset != null && m_dataset.ugcHandle != null)
            {
                // The grid dataset's native handle is passed as a raster dataset pointer.
                // ComputeLevel and the Dataset setter rely on this call so that the native builder
                // works on the current dataset.
                UGCore.UGC_SetCacheBuilderDataset((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (UGDatasetRaster*)m_dataset.ugcHandle);
            }
            else
            {
                // A null dataset, or one whose native handle is null, stops the caller with
                // InvalidOperationException before any native call is made.
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
        }

        /// <summary>
        /// Native progress arrives here. The builder's point is reset through
        /// UGC_ReSetCacheBuilderPoint before the handlers run, so that reset happens on every step
        /// even when no handler is attached.
        /// </summary>
        internal unsafe void OnStepFinished(SteppedEventArgs args)
        {
            UGCore.UGC_ReSetCacheBuilderPoint((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder);
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }

            GC.KeepAlive(m_selfHandle);
        }
        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderGridTerrain类的构造函数
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        /// <param name="cacheName">输出瓦片的文件夹名称。</param>
        unsafe public CacheBuilderGridTerrain(DatasetGrid dataset, string outputFolder, string cacheName)
        {
            // ComputeLevel below throws ObjectDisposedException unless the native builder is in
            // place, so Initialize has to run first.
            Initialize(dataset, outputFolder, cacheName);

            //保證在構造函數内，計算最低級
            ComputeLevel();

            // Only a dataset whose coordinate system has a unit other than degrees switches the
            // builder to ENTERPRISE_MODEL. For example, a projection in meters switches it, while
            // a geographic dataset in degrees or one with a null PrjCoordSys leaves the model as
            // it is. The dataset cannot be null here, since ComputeLevel would already have
            // thrown.
            if (m_dataset.PrjCoordSys != null && m_dataset.PrjCoordSys.CoordUnit != Unit.Degree)
            {
                UGCore.UGC_SetCacheBuilderGridModel((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, GridCacheBuilderModel.ENTERPRISE_MODEL);
            }
        }

        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderGridTerrain 类的构造函数
        /// </summary>
        /// <param name="dataset">要创建瓦片的数据集。</param>
        /// <param name="outputFolder">要输出瓦片的目标文件夹。</param>
        unsafe public CacheBuilderGridTerrain(DatasetGrid dataset, string outputFolder)
        {
            // Same sequence as the three-argument constructor, with an empty cache name.
            Initialize(dataset, outputFolder, string.Empty);

            //保證在構造函數内，計算最低級
            ComputeLevel();
            if (m_dataset.PrjCoordSys != null && m_dataset.PrjCoordSys.CoordUnit != Unit.Degree)
            {
                UGCore.UGC_SetCacheBuilderGridModel((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, GridCacheBuilderModel.ENTERPRISE_MODEL);
            }
        }

        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderGridTerrain 类的构造函数
        /// </summary>
        public CacheBuilderGridTerrain()
        {
            // No dataset is given, so ComputeLevel is not called. The levels and the grid model
            // stay as the native builder starts them until a dataset is applied.
            Initialize(null, string.Empty, string.Empty);
        }

        /// <summary>
        /// Runs the same release as Dispose(bool), through DisposeUnmanaged, but does not suppress
        /// finalization.
        /// </summary>
        private void __SuperMapDataProcessingDisposeThisObject()
        {
            this.DisposeUnmanaged();
        }



        /// <summary>
        ///  获取或设置要创建的数据集
        /// </summary>
        unsafe public DatasetGrid Dataset
        {
            get
            {
                // A null native builder means the object has been disposed; the same check guards
                // each property below.
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_dataset;
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The field is assigned before the dataset is checked. A null or disposed dataset
                // therefore throws from SetDatasetToUGC but still stays stored here.
                m_dataset = value;
                //确保数据集被正确传到UGC中

                SetDatasetToUGC();

                // This only ever switches to ENTERPRISE_MODEL; a dataset in degrees leaves
                // whatever model the builder already has. Levels are not recomputed by this
                // setter; ComputeLevel does that.
                if (m_dataset.PrjCoordSys != null && m_dataset.PrjCoordSys.CoordUnit != Unit.Degree)
                {
                    UGCore.UGC_SetCacheBuilderGridModel((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, GridCacheBuilderModel.ENTERPRISE_MODEL);
                }
            }
        }
        /// <summary>
        /// 设置裁剪区域
        /// </summary>
        unsafe public GeoRegion ClipRegion
        {
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The previously stored region gives up its handle first. If the new value then
                // turns out to be disposed, the old region has already been released.
                if (m_clipRegion != null)
                {
                    m_clipRegion.ClearHandle();
                    m_clipRegion = null;
                }

                UGGeoRegion* pUGGeoRegion = null;
                // A null value sends a null region pointer to the native builder.
                if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    // The managed region's handle is converted to the native geometry and cast to
                    // a region pointer for the builder.
                    pUGGeoRegion = (UGGeoRegion*)UGCore.UGC_Geometry2UGGeometry(value.ugcHandle);
                }

                UGCore.UGC_SetCacheBuilderClipRegion((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, pUGGeoRegion);
            }
        }
        /// <summary>
        /// 瓦片生成的起始级别
        /// </summary>
        unsafe public int BeginLevel
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return (int)UGCore.UGC_GetGridBeginLevel(pGC);
            }
            set
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative values are refused because the level is sent as uint, where -1 would
                // become 4294967295.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }

                UGCore.UGC_SetGridBeginLevel(pGC, (uint)value);
            }
        }
        /// <summary>
        /// 瓦片生成的结束级别
        /// </summary>
        unsafe public int EndLevel
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return (int)UGCore.UGC_GetGridEndLevel(pGC);
            }
            set
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same range rule as BeginLevel: negatives are refused before the uint cast.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }

                UGCore.UGC_SetGridEndLevel(pGC, (uint)value);
            }
        }
        /// <summary>
        /// 获取或设置格网处理步长
        /// </summary>
        unsafe public int SampleSize
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return (int)UGCore.UGC_GetGridSampleSize(pGC);
            }
            set
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero and negative values are refused; the value is sent to the native builder as
                // uint.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                UGCore.UGC_SetGridSampleSize(pGC, (uint)value);
            }
        }
        /// <summary>
        /// 瓦片数据缩放指数
        /// </summary>
        unsafe public int BlockScale
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The value passes straight through as int, unlike the level and sample
                // properties, which go through uint.
                return UGCore.UGC_GetGridAltitudeScale(pGC);
            }
            set
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only negative values are refused, so zero reaches the native altitude scale.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                UGCore.UGC_SetGridAltitudeScale(pGC, value);
            }
        }
        /// <summary>
        /// 获取或设置瓦片缓存的存储类型
        /// </summary>
        unsafe public StorageType StorageType
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // ProcessingConvertor maps native and managed storage types in both directions.
                return ProcessingConvertor.ToStorageType(UGCore.UGC_GetCacheBuilderStorageType(pGC));
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGCore.UGC_SetCacheBuilderStorageType(m_pUGGlobalCacheBuilder, ProcessingConvertor.ToStoreType(value));
            }
        }
        /// <summary>
        /// 获取或设置格网数据类型
        /// </summary>
        unsafe public GridDataType GridDataType
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGGridCacheBuilderDataType type = UGCore.UGC_GetGridCacheBuilderDataType(pGC);
                // Any native value outside the four listed kinds reads back as DEM.
                switch (type)
                {
                    case UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeDEM:
                        return GridDataType.DEM;
                    case UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeAttribute:
                        return GridDataType.Attribute;
                    case UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeSlope:
                        return GridDataType.Slope;
                    case UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeAspect:
                        return GridDataType.Aspect;
                    default:
                        return GridDataType.DEM;
                }
            }
            set
            {
                UGGridCacheBuilderDataType type;
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // An enum value outside the four cases is sent as DEM, so setting it and reading
                // it back yields DEM.
                switch (value)
                {
                    case GridDataType.DEM:
                        type = UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeDEM;
                        break;
                    case GridDataType.Attribute:
                        type = UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeAttribute;
                        break;
                    case GridDataType.Slope:
                        type = UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeSlope ;
                        break;
                    case GridDataType.Aspect:
                        type = UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeAspect;
                        break;
                    default:
                        type = UGGridCacheBuilderDataType.GTGridCacheBuilderDataTypeDEM;
                        break;
                }

                UGCore.UGC_SetGridCacheBuilderDataType(pGC, type);
            }
        }
        /// <summary>
        /// 获取或设置输出瓦片设备的路径密码
        /// </summary>
        unsafe public string Password
        {
            get
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The password is held only in the managed field and never touches the native
                // builder, yet both accessors still throw once the builder is disposed.
                return m_password;
            }
            set
            {
                if (m_pUGGlobalCacheBuilder == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                m_password = value;
            }
        }
        /// <summary>
        /// 获取或设置 处理线程数
        /// </summary>
        unsafe public System.UInt32 ProcessThreadsCount
        {
            get
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGCore.UGC_GetGridCacheBuilderProcessThreadsCount(pGC);
            }
            set
            {
                UGGridTerrainCacheBuilder* pGC = m_pUGGlobalCacheBuilder;
                if (pGC == null)
                {
                    throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The type is unsigned, so this check rejects only zero.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }

                UGCore.UGC_SetGridCacheBuilderProcessThreadsCount(pGC, value);
            }
        }
        /// <summary>
        /// 计算开始级，及结束级用于创建瓦片
        /// </summary>
        unsafe public System.Boolean ComputeLevel()
        {
            if (m_pUGGlobalCacheBuilder == null)
            {
                throw new ObjectDisposedException("CacheBuilderGridTerrain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            SetDatasetToUGC();

            // A nonzero result means the native builder accepts the dataset for level computation.
            // The computed levels are then read and written back through BeginLevel and EndLevel,
            // which repeat the disposal and non-negative checks.
            if (UGCore.UGC_GetGridCacheBuilderIsDatasetSupportedByLevels(m_pUGGlobalCacheBuilder) != 0)
            {
                // A native level above int.MaxValue would turn negative in this cast and make the
                // setter throw ArgumentException.
                BeginLevel = (int)UGCore.UGC_GetGridBeginLevel(m_pUGGlobalCacheBuilder);
                EndLevel = (int)UGCore.UGC_GetGridEndLevel(m_pUGGlobalCacheBuilder);
                return true;
            }
            // When the dataset is not supported, the levels are left as they were and the result
            // is false; the constructors ignore this result.
            return false;
        }

        /// <summary>
        /// 处理进度事件
        /// </summary>
        unsafe public event SteppedEventHandler Stepped
        {
            add
            {
                // Each add registers the self handle with the native builder again, so attaching
                // two handlers makes two registration calls.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                // GCHandle.ToIntPtr throws InvalidOperationException if m_selfHandle is not
                // allocated, so adding a handler requires the handle to be in place.
                IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                UGCore.UGC_AddCacheBuilderStepListener((UGGlobalCacheBuilder*)m_pUGGlobalCacheBuilder, (void*)selfPtr);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);

                // Only removing the last handler unregisters. The native callback is set to null,
                // with this instance's handle as the context.
                if (m_stepped == null)
                {
                    IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                    UGCore.UGC_SetGridCacheBuilderUGCallBackCpp(null, (void*)selfPtr);
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]System.Boolean disposing)
        {
            // The clip region, the native builder and the self handle are released here; the disposing flag is not consulted.
            this.DisposeUnmanaged();
        }
        /// <summary>
        /// 释放对象资源。
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the resources, and SuppressFinalize then tells the garbage
            // collector not to finalize this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
