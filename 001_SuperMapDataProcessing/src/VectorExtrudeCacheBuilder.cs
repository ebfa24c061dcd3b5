/*
 * Wraps a natively allocated vector extrusion cache builder behind a managed object. The
 * constructor allocates the native builder and a weak GCHandle to the wrapper. Each property then
 * reads or writes the builder's settings through Module1 calls, converting between managed and
 * native enums along the way. Input datasets are passed to the native side as their ugcHandle
 * pointers, and the managed references are kept alongside so the getters and Build can see them.
 * Callers set the dataset and OutputFolder before calling Build, which checks both and then runs
 * the native build. Dispose, or the finalizer, destructs and deletes the builder and frees the
 * handle, after which every property throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${processing_VectorExtrudeCacheBuilder_Title}</para>
    /// <para>${processing_VectorExtrudeCacheBuilder_Description}</para>
    /// </summary>
    /// <example>${processing_VectorExtrudeCacheBuilder_Example_Title}
    /// ${processing_VectorExtrudeCacheBuilder_Example_Description}
    /// <code>
    /// DatasetVector datasetVector = GetDatasetVectorFromWorkspace(m_pDatasetName);
    /// DatasetVector datasetAttribute = GetDatasetVectorFromWorkspace(m_pAttributeDatasetName);
    /// DatasetVolume rasterDataset = CommonFunction.GetRasterDatasetFromNetCDF(m_pNetCDFPath, new Rectangle2D(0,0,2560*531/2560, 2560));
    /// VectorExtrudeCacheBuilder DataProcess = new VectorExtrudeCacheBuilder();
    /// DataProcess.Dataset = datasetVector;
    /// DataProcess.AttributeDataset = datasetAttribute;
    /// DataProcess.DatasetVolume = rasterDataset;
    /// DataProcess.ExtrudeHeight = 82;
    /// DataProcess.FileType = CacheFileType.OSGB;
    /// DataProcess.ObjectFiltrateThreshold = 1.5;
    /// DataProcess.PixelPerMeter = 3;
    /// DataProcess.ProcessThreadsCount = 5;
    /// DataProcess.ProcessType = ProcessFileType.MultyFile;
    /// DataProcess.SideTextureRepeatMode = TextureRepeatMode.Horizontal;
    /// DataProcess.TextureCoordsMode = TextureMappingMode.Linear;
    /// DataProcess.VertexOptimizationType = VertexOptimizationType.None;
    /// DataProcess.IsHasOutLine = true;
    /// DataProcess.IsSimplify = true;
    /// DataProcess.LODSize = 800;
    /// DataProcess.Stepped += new SteppedEventHandler(cacheBuilder_Stepped);
    /// DataProcess.ProcessCacheFile(strVetorCachoPath);        
    /// </code>
    /// </example>
    public class VectorExtrudeCacheBuilder : System.IDisposable
    {        
        #region attribute

        #region const

        /// <summary>
        /// Owned by this wrapper. It is null when native allocation returned null and after
        /// UnInitialize, and each property, Stepped excepted, tests it before touching native code.
        /// </summary>
        private unsafe UGC.UGVectorExtrudeCacheBuilder* m_pVectorExtrudeCacheBuilder;
        /// <summary>
        /// Managed copy of the value last given to the native builder through the Dataset setter.
        /// Build refuses to run while it is null.
        /// </summary>
        private DatasetVector m_dataset;
        /// <summary>
        /// Managed copy of the attribute dataset last passed to the native builder. UnInitialize
        /// does not reset it.
        /// </summary>
        private DatasetVector m_attributeDataset;
        /// <summary>
        /// Typed as the base Dataset, so the DatasetVolume getter checks DatasetType.Volume before
        /// casting it back.
        /// </summary>
        private Dataset m_datasetRaster; 

        #endregion

        #region process
        /// <summary>
        /// 当发生与事件关联的特定操作时，将调用 Stepped 事件 
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;
        /// <summary>
        /// Multicast list of Stepped subscribers. The native builder is only told about the wrapper
        /// handle; the list itself stays managed.
        /// </summary>
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Raises Stepped with this wrapper as sender. When every handler has been removed,
        /// m_stepped is null and the call does nothing.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }
        #endregion

        #region Construct

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <example>
        /// 构造一个矢量拉伸体缓存生成器。
        /// <code>
        /// DatasetVector datasetVector = GetDatasetVectorFromWorkspace(m_pDatasetName);
        /// DatasetVector datasetAttribute = GetDatasetVectorFromWorkspace(m_pAttributeDatasetName);
        /// SuperMap.Data.Realspace.Geometry.Rectangle2D rectInfo = new Rectangle2D(0, 0, 300 * (double)UGC.Global.VOLUME_SECTION_COUNT, 300);
        /// DatasetVolume rasterDataset = CommonFunction.GetRasterDatasetFromNetCDF(m_pNetCDFPath, rectInfo);
        /// VectorExtrudeCacheBuilder VectorExtrudeCachePro = new VectorExtrudeCacheBuilder();
        /// VectorExtrudeCachePro.Dataset = datasetVector;
        /// VectorExtrudeCachePro.AttributeDataset = datasetAttribute;
        /// VectorExtrudeCachePro.DatasetVolume = rasterDataset;
        /// VectorExtrudeCachePro.ExtrudeHeight = 82;
        /// VectorExtrudeCachePro.FileType = CacheFileType.OSGB;
        /// VectorExtrudeCachePro.ObjectFiltrateThreshold = 1.5;
        /// VectorExtrudeCachePro.PixelPerMeter = 3;
        /// VectorExtrudeCachePro.ProcessThreadsCount = 5;
        /// VectorExtrudeCachePro.ProcessType = ProcessFileType.MultyFile;
        /// VectorExtrudeCachePro.SideTextureRepeatMode = TextureRepeatMode.Horizontal;
        /// VectorExtrudeCachePro.TextureCoordsMode = TextureMappingMode.FromAttributeFieldName;
        /// VectorExtrudeCachePro.VertexOptimizationType = VertexOptimizationType.VertexCompress;
        /// VectorExtrudeCachePro.IsHasOutLine = true;
        /// VectorExtrudeCachePro.IsSimplify = true;
        /// VectorExtrudeCachePro.LODSize = 800;
        /// VectorExtrudeCachePro.Stepped += new SteppedEventHandler(cacheBuilder_Stepped);
        /// VectorExtrudeCachePro.ProcessCacheFile(m_pOutputPath);
        /// 
        /// </code>
        /// </example>
        public unsafe VectorExtrudeCacheBuilder()
        {
            // The handle is Weak, so the pointer later passed to the native builder does not keep
            // the wrapper alive. Once the wrapper is collected, the handle's target becomes null.
            // UnInitialize frees the handle.
            System.Runtime.InteropServices.GCHandle handle2 = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
            m_selfHandle = handle2;
            m_dataset = null;
            m_datasetRaster = null;
            // Raw native memory from Module1.@new is constructed in place by
            // construct_UGVectorExtrudeCacheBuilder, which returns the usable builder pointer.
            // Construction is kept apart from allocation so that a failure in it can be told apart
            // from a failed allocation.
            UGC.UGVectorExtrudeCacheBuilder* pMemory = (UGC.UGVectorExtrudeCacheBuilder*)Module1.@new(2416ul);
            UGC.UGVectorExtrudeCacheBuilder* pBuilder = null;
            bool isConstructed = false;
            try
            {
                // If allocation returned null, construction is skipped and pBuilder stays null.
                // The object then acts as already disposed: every property throws
                // ObjectDisposedException.
                if (pMemory != null)
                {
                    pBuilder = Module1.construct_UGVectorExtrudeCacheBuilder(pMemory);
                }
                // Reached only when construction did not throw. The flag tells the finally block
                // whether the raw memory is still unowned.
                isConstructed = true;
            }
            finally
            {
                // When construct_UGVectorExtrudeCacheBuilder throws, the raw block is deleted here
                // and the exception propagates out of the constructor. Without this, the memory
                // would leak because no field points at it yet.
                if (!isConstructed)
                {
                    Module1.delete(pMemory);
                }
            }
            // The field is assigned only after construction succeeded, so UnInitialize never
            // destructs memory that was never constructed.
            m_pVectorExtrudeCacheBuilder = pBuilder;
         }
        #endregion

        #region Destroy
        /// <summary>
        /// 析构函数，删除 VectorExtrudeCacheBuilder 对象。
        /// </summary>
        ~VectorExtrudeCacheBuilder()
        {
            // The finalizer routes into the same cleanup as an explicit Dispose. After an explicit
            // Dispose, SuppressFinalize has already stopped this from running.
            Dispose();
        }

        /// <summary>
        /// Shared cleanup for Dispose and the finalizer. It can run more than once: on a second run
        /// the pointer is already null and the handle is no longer allocated, so only the field
        /// assignments repeat.
        /// </summary>
        private unsafe void UnInitialize()
        {
            UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

            if (pTemp != null)
            {
                // The destructor runs before the memory is deleted, mirroring the
                // new-then-construct pair in the constructor.
                Module1.destruct_UGVectorExtrudeCacheBuilder(pTemp);
                Module1.delete(pTemp);
            }

             // Clearing the pointer is what makes later property calls throw
             // ObjectDisposedException instead of touching freed memory.
             m_pVectorExtrudeCacheBuilder = null;
            m_dataset = null;
            m_datasetRaster = null;
            // Calling Free on the field itself resets it, so IsAllocated is false afterwards. This
            // test stops a repeated cleanup from freeing the handle twice.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
        #endregion
        #endregion

        #region Property
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_Stepped_D}</para>
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            // Subscribing also hands this wrapper's handle to the native builder, which hands it
            // back to reach OnStepFinished.
            add
            {
                // Every add registers the same handle with the native builder again, not only the
                // first add. If the builder is already disposed, the null pointer is passed
                // straight to the native call.
                m_stepped = (SteppedEventHandler)System.Delegate.Combine(m_stepped, value);
                System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                Module1.c_cpt_VectorExtrudeCacheBuilder_AddStepListener(m_pVectorExtrudeCacheBuilder, (void*)handle);
            }

            remove
            {
                // The native subscription is cleared only when the last managed handler goes and
                // m_stepped becomes null. Removing one of several handlers changes only the
                // managed list. Removing a handler that was never added leaves the list unchanged.
                m_stepped = (SteppedEventHandler)System.Delegate.Remove(m_stepped, value);
                if (m_stepped == null)
                {
                    System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                    Module1.c_subscrp_VectorExtrudeCacheBuilder_Stepped(null, (void*)handle);
                }
            }
            
        }

        #region DatasetVolume
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_DatasetVolume_D}</para>
        /// </summary>
        [Obsolete]
        public unsafe DatasetVolume DatasetVolume
        {
            get
            {
                // Dispose has set the pointer to null, so reading after disposal throws rather
                // than returning a stale dataset.
                if (m_pVectorExtrudeCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Dataset rasterTemp = m_datasetRaster;
                if (rasterTemp != null)
                {
                    // Returns null both when no raster was set and when the stored dataset is not
                    // of type Volume. Setting a volume and reading it back returns the same
                    // object.
                    if (rasterTemp.Type == DatasetType.Volume)
                    {
                        return m_datasetRaster as DatasetVolume;
                    }
                }

                return null;
            }
            set
            {
                // The raster cannot be cleared: null, or a volume whose ugcHandle is null, throws
                // InvalidOperationException and leaves the previous value in place. The native
                // builder receives the handle cast to UGDatasetRaster*.
                if (value != null && value.ugcHandle != null)
                {
                    m_datasetRaster = value;
                    Module1.c_cpt_VectorExtrudeCacheBuilder_Set_DatasetRaster(m_pVectorExtrudeCacheBuilder, (UGC.UGDatasetRaster*)value.ugcHandle);
                }
                else
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
                }
            }
        }
        #endregion

        #region Dataset
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_Datasaet_D}</para>
        /// </summary>
        public unsafe DatasetVector Dataset
        {
            // Returns the managed reference kept by the setter; the native builder is not queried.
            get
            {
                if (m_pVectorExtrudeCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_dataset;

            }
            set
            {
                // The field is read once into pTemp so that the null test and the native call use
                // the same pointer value. The same pattern is used by the other accessors.
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                 
                // Null is allowed and clears the dataset on both sides: the native builder gets a
                // null pointer and m_dataset becomes null, after which Build throws
                // InvalidOperationException.
                if(value == null)
                {
                    Module1.c_cpt_VectorExtrudeCacheBuilder_Put_Dataset(pTemp, null);
                }
                else
                {
                    // A dataset whose native handle is gone is rejected before anything changes,
                    // so the old dataset stays set on both sides.
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    Module1.c_cpt_VectorExtrudeCacheBuilder_Put_Dataset(m_pVectorExtrudeCacheBuilder, value.ugcHandle);
                }
                
                // Assigned last, so the managed copy only changes after the native call has been
                // made.
                m_dataset = value;
            }

        }

        #endregion

        #region AttributeDataset
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_AttributeDataset_D}</para>
        /// </summary>
        public unsafe DatasetVector AttributeDataset
        {
            // Like Dataset, the value comes from the managed field and not from native code.
            get
            {
                if (m_pVectorExtrudeCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_attributeDataset;
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Null clears the attribute dataset natively. A disposed dataset, one with a null
                // ugcHandle, throws ObjectDisposedException naming "value" and keeps the old one.
                if (value == null)
                {
                    Module1.c_cpt_VectorExtrudeCacheBuilder_Put_AttributeDataset(pTemp, null);
                }
                else
                {
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    Module1.c_cpt_VectorExtrudeCacheBuilder_Put_AttributeDataset(m_pVectorExtrudeCacheBuilder, value.ugcHandle);
                }
                
                m_attributeDataset = value;
            }
        }
       #endregion

        #region ProcessThreadsCount
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_ProcessThreadsCount_D}</para>
        /// </summary>
        public unsafe uint ProcessThreadsCount
        {
            // Passes straight through to native code; this wrapper neither validates nor caches
            // the count.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetProcessThreadsCount(pTemp);
            }
            // The uint is handed to the native setter unchanged, so 0 is not rejected here.
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;
                if (pTemp == null)
                {
                   throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                Module1.c_cpt_VectorExtrudeCacheBuilder_SetProcessThreadsCount(pTemp, value);
            }
        }
        

        #endregion

        #region TileWidth

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_TileWidth_D}</para>
        /// </summary>
        public unsafe double TileWidth
        {
            // Read-only: the width is whatever the native builder reports, and there is no managed
            // setter.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
               
                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetTileWidth(pTemp);
            }
        }
        

        #endregion

        #region VertexOptimizationType

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_VertexOptimizationType_D}</para>
        /// </summary>
        public unsafe VertexOptimizationType VertexOptimizationType
        {
            // Converts the native optimization enum to the managed one: UGVTXOptimization_None
            // reads as None and UGVTXOptimization_CLOD reads as VertexCompress.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Starting from None means any other native value falls through the default branch
                // and is reported as None.
                VertexOptimizationType vertexOptimizationType = VertexOptimizationType.None;

                switch (Module1.c_cpt_VectorExtrudeCacheBuilder_GetVertexOptimization(pTemp))
                {
                    case UGC.UGVtxOptimizationType.UGVTXOptimization_None:
                        vertexOptimizationType = VertexOptimizationType.None;
                        break;
                    case UGC.UGVtxOptimizationType.UGVTXOptimization_CLOD:
                        vertexOptimizationType = VertexOptimizationType.VertexCompress;
                        break;
                    default:
                        break;
                }

                return vertexOptimizationType;
            }
            // The reverse mapping: VertexCompress becomes UGVTXOptimization_CLOD and None stays
            // None.
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A managed value outside the two handled cases hits the default branch and still
                // writes UGVTXOptimization_None, resetting the optimization instead of keeping the
                // previous setting.
                UGC.UGVtxOptimizationType vertexOptimization = UGC.UGVtxOptimizationType.UGVTXOptimization_None;

                switch (value)
                {
                    case VertexOptimizationType.None:
                        vertexOptimization = UGC.UGVtxOptimizationType.UGVTXOptimization_None;
                        break;
                    case VertexOptimizationType.VertexCompress:
                        vertexOptimization = UGC.UGVtxOptimizationType.UGVTXOptimization_CLOD;
                        break;
                    default:
                        break;
                }

                Module1.c_cpt_VectorExtrudeCacheBuilder_SetVertexOptimization(pTemp, vertexOptimization);
            }

        }

        #endregion

        #region FileType
        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_FileType_D}</para>
        /// </summary>
        public unsafe SuperMap.Realspace.CacheFileType FileType
        {
            // Cache file types are translated in both directions by ConversionCacheFileType, so
            // the mapping lives there and not in this class.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return SuperMap.Realspace.ConversionCacheFileType.ToCacheFileType(Module1.c_cpt_VectorExtrudeCacheBuilder_GetFileType(pTemp));
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;
                
                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
               
                // ToUGOSGBCacheFileType's result is cast to UGC.UGOSGBCacheFileType before being
                // passed to the native setter.
                UGC.UGOSGBCacheFileType eFileCache = (UGC.UGOSGBCacheFileType)SuperMap.Realspace.ConversionCacheFileType.ToUGOSGBCacheFileType(value);
                Module1.c_cpt_VectorExtrudeCacheBuilder_SetFileType(pTemp, eFileCache);
            }

        }

        #endregion

        #region PixelPerMeter

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_PixelPerMeter_D}</para>
        /// </summary>
        public unsafe double PixelPerMeter
        {
            // Passes through to native code with no range check on either get or set.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetPixelPerMeter(pTemp);
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                Module1.c_cpt_VectorExtrudeCacheBuilder_SetPixelPerMeter(pTemp,value);
            }
        }

        #endregion


        #region ObjectFiltrateThreshold

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_ObjectFiltrateThreshold_D}</para>
        /// </summary>
        public unsafe double ObjectFiltrateThreshold
        {
            // Passes through to native code with no range check on either get or set.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetObjectFiltrateThreshold(pTemp);
            }

            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                Module1.c_cpt_VectorExtrudeCacheBuilder_SetObjectFiltrateThreshold(pTemp, value);
            }

        }

        #endregion

        #region ExtrudeHeight

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_ExtrudeHeight_D}</para>
        /// </summary>
        public unsafe double ExtrudeHeight
        {
            // Stored and read by the native builder. A negative height is not rejected in this
            // wrapper.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetExtrudeHeight(pTemp);
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.c_cpt_VectorExtrudeCacheBuilder_SetExtrudeHeight(pTemp,value);
            }
        }

        #endregion

        #region IsSimplify

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_IsSimplify_D}</para>
        /// </summary>
        public unsafe bool IsSimplify
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native flag is a byte: 0 reads as false and any non-zero value reads as
                // true. For example, 2 gives true.
                byte bResult = Module1.c_cpt_VectorExtrudeCacheBuilder_GetIsSimplify(pTemp);
                return bResult == 0 ? false : true;
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Written back as exactly 1 or 0, so a round trip of true returns true.
                Module1.c_cpt_VectorExtrudeCacheBuilder_SetIsSimplify(pTemp,value == true? (byte)1: (byte)0);
            }
        }

        #endregion

        #region LODSize

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_LODSize_D}</para>
        /// </summary>
        public unsafe uint LODSize
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native side stores the size as int. The getter casts it to uint and the
                // setter casts back to int, so a value such as 800 round-trips unchanged.
                return (uint)Module1.c_cpt_VectorExtrudeCacheBuilder_Get_LODSize(pTemp);
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.c_cpt_VectorExtrudeCacheBuilder_Set_LODSize(pTemp, (int)value);
            }
        }

        #endregion

        #region TextureCoordsMode

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_TextureCoordsMode_D}</para>
        /// </summary>
        public unsafe TextureMappingMode TextureCoordsMode
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native enum has four cases, each mapped to one TextureMappingMode below.
                UGC.UGUVWMappingMode uvwMappingMode = Module1.c_cpt_VectorExtrudeCacheBuilder_Get_TextureCoordsMode(pTemp);

                switch (uvwMappingMode)
                {
                    case UGC.UGUVWMappingMode.UV_FIELD_MAPPING_CONST_NUM:
                    {
                        return TextureMappingMode.FromAttributeFieldNumber;
                    }
                    case UGC.UGUVWMappingMode.UV_FIELD_MAPPING:
                    {
                        return TextureMappingMode.FromAttributeFieldName;
                    }
                    case UGC.UGUVWMappingMode.UV_XYZ_MAPPING:
                    {
                        return TextureMappingMode.Space;
                    }
                    case UGC.UGUVWMappingMode.UV_LINEAR_MAPPING:
                    {
                        return TextureMappingMode.Linear;
                    }
                    // An unrecognised native mode is reported as FromAttributeFieldNumber, the
                    // same as UV_FIELD_MAPPING_CONST_NUM.
                    default:
                    {
                        return TextureMappingMode.FromAttributeFieldNumber;
                    }                
                }
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Each of the four managed modes maps to one native mode, the inverse of the
                // getter: FromAttributeFieldNumber to UV_FIELD_MAPPING_CONST_NUM,
                // FromAttributeFieldName to UV_FIELD_MAPPING, Linear to UV_LINEAR_MAPPING and
                // Space to UV_XYZ_MAPPING.
                switch (value)
                {
                    case TextureMappingMode.FromAttributeFieldNumber:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Set_TextureCoordsMode(pTemp, UGC.UGUVWMappingMode.UV_FIELD_MAPPING_CONST_NUM);
                        break;
                    }
                    case TextureMappingMode.FromAttributeFieldName:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Set_TextureCoordsMode(pTemp, UGC.UGUVWMappingMode.UV_FIELD_MAPPING);
                        break;
                    }
                    case TextureMappingMode.Linear:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Set_TextureCoordsMode(pTemp, UGC.UGUVWMappingMode.UV_LINEAR_MAPPING);
                        break;
                    }
                    case TextureMappingMode.Space:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Set_TextureCoordsMode(pTemp, UGC.UGUVWMappingMode.UV_XYZ_MAPPING);
                        break;
                    }
                    // Unlike VertexOptimizationType, an unmapped value makes no native call at
                    // all, so the previous mode is kept.
                    default:
                    {
                        break;
                    }               
                }
            }
        }
       #endregion

        #region TopTextureRepeatMode

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_TopTextureRepeatMode_D}</para>
        /// </summary>
        public unsafe TextureRepeatMode TopTextureRepeatMode
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The top face has its own native repeat mode, separate from
                // SideTextureRepeatMode.
                UGC.UGTextureRepeatMode textureRepeatMode = Module1.c_cpt_VectorExtrudeCacheBuilder_Get_TopTextureRepeatMode(pTemp);

                // UGTRM_STRETCH reads as Stretch and UGTRM_REPEAT reads as Horizontal.
                switch (textureRepeatMode)
                {
                    case UGC.UGTextureRepeatMode.UGTRM_STRETCH:
                    {
                            return TextureRepeatMode.Stretch;
                    }
                    case UGC.UGTextureRepeatMode.UGTRM_REPEAT:
                    {
                        return TextureRepeatMode.Horizontal;
                    }
                    // Any other native value also reads as Horizontal, so the getter never reports
                    // a third mode.
                    default:
                    {
                        return TextureRepeatMode.Horizontal;
                    }
                    
                }
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Stretch writes UGTRM_STRETCH and Horizontal writes UGTRM_REPEAT.
                switch (value)
                {
                    case TextureRepeatMode.Stretch:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Put_TopTextureRepeatMode(pTemp, UGC.UGTextureRepeatMode.UGTRM_STRETCH);
                        break;
                    }
                    case TextureRepeatMode.Horizontal:
                    {
                        Module1.c_cpt_VectorExtrudeCacheBuilder_Put_TopTextureRepeatMode(pTemp, UGC.UGTextureRepeatMode.UGTRM_REPEAT);
                        break;
                    }
                    // Any other TextureRepeatMode value skips the native call and leaves the top
                    // mode unchanged.
                    default:
                    {
                        break;
                    }
                }
            }
       }
        #endregion

        #region SideTextureRepeatMode

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_SideTextureRepeatMode_D}</para>
        /// </summary>
        public unsafe TextureRepeatMode SideTextureRepeatMode
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Same mapping as TopTextureRepeatMode, applied to the side faces through their
                // own native getter and setter.
                UGC.UGTextureRepeatMode textureRepeatMode = Module1.c_cpt_VectorExtrudeCacheBuilder_Get_SideTextureRepeatMode(pTemp);

                switch (textureRepeatMode)
                {
                    case UGC.UGTextureRepeatMode.UGTRM_STRETCH:
                        {
                            return TextureRepeatMode.Stretch;
                        }
                    case UGC.UGTextureRepeatMode.UGTRM_REPEAT:
                        {
                            return TextureRepeatMode.Horizontal;
                        }
                    // Native values other than stretch and repeat read as Horizontal, as for the
                    // top face.
                    default:
                        {
                            return TextureRepeatMode.Horizontal;
                        }

                }
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                switch (value)
                {
                    case TextureRepeatMode.Stretch:
                        {
                            Module1.c_cpt_VectorExtrudeCacheBuilder_Put_SideTextureRepeatMode(pTemp, UGC.UGTextureRepeatMode.UGTRM_STRETCH);
                            break;
                        }
                    case TextureRepeatMode.Horizontal:
                        {
                            Module1.c_cpt_VectorExtrudeCacheBuilder_Put_SideTextureRepeatMode(pTemp, UGC.UGTextureRepeatMode.UGTRM_REPEAT);
                            break;
                        }
                    // Values other than Stretch and Horizontal are ignored, so the side mode keeps
                    // its previous setting.
                    default:
                        {
                            break;
                        }
                }
            }

        }
       
        #endregion

        #region ProcessType

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_ProcessType_D}</para>
        /// </summary>
        public unsafe ProcessFileType ProcessType
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native getter returns a plain integer. It is cast to UGC.UGProcessFileType
                // before ProcessingConvertor maps it to ProcessFileType.
                return ProcessingConvertor.ToProcessFileType((UGC.UGProcessFileType)Module1.c_cpt_VectorExtrudeCacheBuilder_Get_ProcessType(pTemp));
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Converted to the native enum first and then cast to int, the form the native
                // setter takes.
                UGC.UGProcessFileType oGBProcessFileType = ProcessingConvertor.ToUGProcessFileType(value);
                Module1.c_cpt_VectorExtrudeCacheBuilder_Put_ProcessType(pTemp, (int)oGBProcessFileType);
            }
        }

        #endregion

        #region IsHasOutLine

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_IsHasOutLine_D}</para>
        /// </summary>
        public unsafe bool IsHasOutLine
        {
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Same byte convention as IsSimplify: 0 is false and any other value is true.
                byte bResult = Module1.c_cpt_VectorExtrudeCacheBuilder_Get_HasOutLine(pTemp);
                return bResult == 0 ? false : true;
            }
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Written as exactly 1 or 0.
                Module1.c_cpt_VectorExtrudeCacheBuilder_Put_HasOutLine(pTemp, value == true ? (byte)1 : (byte)0);
            }
        }

        #endregion
        #endregion

        #region OutputFolder

        /// <summary>Folder the cache is written to; it must exist when Build runs.</summary>
        public unsafe string OutputFolder
        {
            // The folder string lives only in the native builder; reading it goes back to native
            // code every time.
            get
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.c_cpt_VectorExtrudeCacheBuilder_GetOutputFolder(pTemp);
            }
            // The setter does not check the path. The check happens in Build, which throws if the
            // folder does not exist at that point.
            set
            {
                UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.c_cpt_VectorExtrudeCacheBuilder_SetOutputFolder(pTemp, value);
            }
        }

        #endregion

        #region Build

        /// <summary>Builds the extruded cache of Dataset into OutputFolder.</summary>
        public unsafe bool Build()
        {
            // Checks run in this order: disposal, then the dataset, then the output folder. So a
            // disposed builder throws ObjectDisposedException even if the other inputs are also
            // missing.
            UGC.UGVectorExtrudeCacheBuilder* pTemp = m_pVectorExtrudeCacheBuilder;

            if (pTemp == null)
            {
                throw new System.ObjectDisposedException("VectorExtrudeCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Only the main dataset is required. AttributeDataset and DatasetVolume may be left
            // unset.
            if (m_dataset == null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
            }
            // Directory.Exists returns false for a null, empty or nonexistent path, so an unset
            // OutputFolder also throws InvalidOperationException here. The folder is never created
            // by this method.
            if (!System.IO.Directory.Exists(OutputFolder))
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_OutputFolderNotExists));
            }
            // Any non-zero result means success.
            return Module1.c_cpt_VectorExtrudeCacheBuilder_build(pTemp) == 0 ? false : true;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// The attribute covers the Dispose(bool) declared below it, past the XML comment.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]

        /// <summary>
        /// 释放对象。
        /// </summary>
        /// <param name="disposing">是否释放对象。</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // UnInitialize runs whatever the value of disposing, so both the finalizer path and an
            // explicit Dispose release the native builder.
            UnInitialize();
        }
        /// <summary>
        /// 析构对象。
        /// </summary>
        /// 
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is no longer needed once the native memory and the handle are
            // released.
            System.GC.SuppressFinalize(this);
        }

        #endregion

    }
}
