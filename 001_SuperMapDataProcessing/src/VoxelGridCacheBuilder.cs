/*
 * Builds a voxel grid cache from one or more volume datasets through a natively allocated builder.
 * Callers add DatasetVolumeSetting objects to the live DatasetSettingArray list and set FileType
 * and OutputFolder, which go straight to native code. Nothing is sent to the native builder about
 * the volumes until build, which re-sends the whole list and then runs the native build. A weak
 * self handle passed on Stepped subscription lets native progress reach OnStepFinished. Dispose,
 * or the finalizer, destructs and deletes the builder, empties the list and frees the handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${processing_VoxelGridCacheBuilder_Title}</para>
    /// <para>${processing_VoxelGridCacheBuilder_Description}</para>
    /// </summary>
    /// <example>${processing_VoxelGridCacheBuilder_Example_Title}
    /// ${processing_VoxelGridCacheBuilder_Example_Description}
    /// <code>
    /// DatasetVolume datasetColor =CommonFunction.GetRasterDatasetFromNetCDF(m_pNetCDFPath, new Rectangle2D(0, 0, 2560 * 5, 2560 * 99));
    /// DatasetVolumeSetting volumeSettingColor = new DatasetVolumeSetting();
    /// volumeSettingColor.DatasetVolume = datasetColor;
    /// VoxelGridCacheBuilder voxelGrid = new VoxelGridCacheBuilder();
    /// voxelGrid.DatasetSettingArray.Add(volumeSettingColor);
    /// voxelGrid.FileType = CacheFileType.OSGB;
    /// voxelGrid.Stepped += new SteppedEventHandler(SerialisableProjectCacheBuilder1_Stepped);
    /// voxelGrid.build();        
    /// </code>
    /// </example>
    public class VoxelGridCacheBuilder : System.IDisposable
    {
        #region attribute
        /// <summary>
        /// Null when native allocation returned null or after disposal. Every property and build
        /// check it first.
        /// </summary>
        private unsafe UGC.UGVoxelGridCacheBuilder* m_pVoxelGridCacheBuilder;
        /// <summary>
        /// Managed list of volume settings; it is the only place they are kept until build pushes
        /// them to native code.
        /// </summary>
        private List<DatasetVolumeSetting> m_listDatasetSetting;

        private System.Runtime.InteropServices.GCHandle m_selfHandle;
        /// <summary>
        /// Stepped subscribers, invoked by OnStepFinished with this builder as sender.
        /// </summary>
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// 当发生与事件关联的特定操作时，将调用 Stepped 事件 
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            // No handler means no call, so progress from the native side is simply dropped.
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }
       
        #endregion

        #region Construct

        /// <summary>
        /// 体素格网缓存生成器的构造函数
        /// </summary>
        /// <example>
        /// 构造一个数据源参数设置对象
        /// <code>
        ///       DatasetVolume datasetColor =CommonFunction.GetRasterDatasetFromNetCDF(m_pNetCDFPath, new Rectangle2D(0, 0, 2560 * 5, 2560 * 99));
        ///       DatasetVolumeSetting volumeSettingColor = new DatasetVolumeSetting();
        ///      volumeSettingColor.DatasetVolume = datasetColor;
        ///      VoxelGridCacheBuilder voxelGrid = new VoxelGridCacheBuilder();
        ///      voxelGrid.DatasetSettingArray.Add(volumeSettingColor);
        ///      voxelGrid.FileType = CacheFileType.OSGB;
        ///      voxelGrid.Stepped += new SteppedEventHandler(SerialisableProjectCacheBuilder1_Stepped);
        ///      voxelGrid.build();
        /// </code>
        /// </example>
        public unsafe VoxelGridCacheBuilder()
        {
           
            // Raw memory from Module1.@new is constructed in place. If allocation returns null,
            // the pointer stays null and the object acts as disposed from the start.
            UGC.UGVoxelGridCacheBuilder* pMemory = (UGC.UGVoxelGridCacheBuilder*)Module1.@new(2040ul);
            bool isConstructed = false;
            UGC.UGVoxelGridCacheBuilder* pBuilder = null;
            try
            {
                if (pMemory != null)
                {
                    pBuilder = Module1.construct_UGVoxelGridCacheBuilder(pMemory);
                }
                isConstructed = true;
            }
            finally
            {
                // Deletes the raw block only when the native constructor threw, then lets the
                // exception leave the constructor. In that case neither the list nor the handle
                // has been created yet.
                if (!isConstructed)
                {
                    Module1.delete(pMemory);
                }
            }
            m_pVoxelGridCacheBuilder = pBuilder;
            m_listDatasetSetting = new List<DatasetVolumeSetting>();
            // Allocated last, so a failed native construction never leaves a handle behind. It is
            // Weak, so the native side's copy does not keep this wrapper alive.
            System.Runtime.InteropServices.GCHandle handle1 = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
            m_selfHandle = handle1;

        }
        #endregion

        #region Destroy
        /// <summary>
        /// 销毁体素格网缓存生成器的构造函数。
        /// </summary>
        ~VoxelGridCacheBuilder()
        {
            Dispose();
        }
        /// <summary>
        /// Shared cleanup: it destructs and deletes the builder once, then nulls the pointer so
        /// later calls throw ObjectDisposedException.
        /// </summary>
        private unsafe void UnInitialize()
        {
            UGC.UGVoxelGridCacheBuilder* pTemp = m_pVoxelGridCacheBuilder;

            if (pTemp != null)
            {
                Module1.destruct_UGVoxelGridCacheBuilder(pTemp);
                Module1.delete(pTemp);
            }

            m_pVoxelGridCacheBuilder = null;
            // Clears the very list that DatasetSettingArray handed out, so a caller still holding
            // it sees it empty. The settings themselves are not disposed.
            m_listDatasetSetting.Clear();
            // Calling Free on the field resets it, so a second cleanup skips this block.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// <para>${processing_VectorExtrudeCacheBuilder_Stepped_D}</para>
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Subscribing also hands this wrapper's handle to the native builder, which hands
                // it back to reach OnStepFinished.
                m_stepped = (SteppedEventHandler)System.Delegate.Combine(m_stepped, value);
                System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                // Registers the handle with the native builder on every add, as in the other
                // builders.
                Module1.c_cpt_VoxelGridCacheBuilder_AddStepListener(m_pVoxelGridCacheBuilder, (void*)handle);
            }
            remove
            {
                // The native unsubscribe call goes out only once no managed handler is left.
                m_stepped = (SteppedEventHandler)System.Delegate.Remove(m_stepped, value);
                if (m_stepped == null)
                {
                    System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                    Module1.c_subscrp_VectorExtrudeCacheBuilder_Stepped(null, (void*)handle);
                }
                
            }
           
        }
        #region FileType
        ///<summary>
        ///<para>${processing_VoxelGridCacheBuilder_FileType_D}</para> 
        ///</summary>
       
           public unsafe SuperMap.Realspace.CacheFileType FileType  
        {    
            get  
            {     
                UGC.UGVoxelGridCacheBuilder* pTemp = m_pVoxelGridCacheBuilder; 

               if (pTemp == null)  
                { 
                    throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));  
                }      
               
                   // ConversionCacheFileType maps the native file type back to CacheFileType.
                   return SuperMap.Realspace.ConversionCacheFileType.ToCacheFileType(Module1.c_cpt_VoxelGridCacheBuilder_GetFileType(pTemp));   
                 }     
            set         
            {  
                if (m_pVoxelGridCacheBuilder == null)    
                {     
                        throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));     
                }         
               
                    // The converted value is cast to UGC.UGOSGBCacheFileType before reaching the
                    // native setter.
                    UGC.UGOSGBCacheFileType eFileCache = (UGC.UGOSGBCacheFileType)SuperMap.Realspace.ConversionCacheFileType.ToUGOSGBCacheFileType(value);    
                     Module1.c_cpt_VoxelGridCacheBuilder_SetFileType(m_pVoxelGridCacheBuilder,eFileCache);     
             } 
        }

        #endregion

        #region DatasetVolumeSetting
        /// <summary>
        /// <para>${processing_VoxelGridCacheBuilder_DatasetSetting_D}</para>
        /// </summary>
        public unsafe List<DatasetVolumeSetting> DatasetSettingArray
        {
            get
            {
                if (m_pVoxelGridCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the list itself, not a copy: items added or removed through it are what
                // build later sends to the native builder.
                return m_listDatasetSetting;
            }
        }
        #endregion

        #region OutputFolder
        /// <summary>Folder the cache is written to.</summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pVoxelGridCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The folder is stored natively; the getter asks the native builder each time.
                return Module1.c_cpt_VoxelGridCacheBuilder_GetOutputFolder(m_pVoxelGridCacheBuilder);
            }
            set
            {
                if (m_pVoxelGridCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Not validated here, and build does not test the folder before calling native
                // code.
                Module1.c_cpt_VoxelGridCacheBuilder_SetOutputFolder(m_pVoxelGridCacheBuilder, value);
            }
        }
        #endregion

        #endregion

        #region Method

        #region Build
        /// <summary>
        /// <para>${processing_VoxelGridCacheBuilder_build_D}</para> 
        /// </summary>
        /// <returns>
        /// <para>${processing_VoxelGridCacheBuilder_Build_return}</para>
        /// </returns>
        public unsafe bool build()
        {
            // A disposed builder throws before any native dataset call is made.
            UGC.UGVoxelGridCacheBuilder* pTemp = m_pVoxelGridCacheBuilder;

            if (pTemp == null)
            {
                throw new System.ObjectDisposedException("VoxelGridCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The volumes of DatasetSettingArray are handed to the native builder first.
            Module1.c_cpt_VoxelGridCacheBuilder_ClearDatasets(pTemp);
            // The list is walked in order. For example, with three settings where the second has a
            // null volume, the first is added, then InvalidOperationException is thrown and the
            // native build never runs. The native builder keeps only that first dataset until the
            // next build clears it.
            foreach (DatasetVolumeSetting setting in m_listDatasetSetting)
            {
                DatasetVolume dataset = setting.DatasetVolume;
                // A setting whose volume exists but whose ugcHandle is null is rejected the same
                // way as a missing volume.
                if (dataset == null || dataset.ugcHandle == null)
                {
                    throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CacheBuilder_InvalidDataset));
                }
                Module1.c_cpt_VoxelGridCacheBuilder_AddDataset(pTemp, (UGC.UGDatasetRaster*)dataset.ugcHandle);
            }
            // Runs even when the list is empty, since nothing here requires at least one dataset.
            // The native byte result maps to false for 0 and true for any other value.
            byte bResult = Module1.c_cpt_VoxelGridCacheBuilder_build(pTemp);

            return bResult == 0 ? false : true;
        }
        #endregion

        #endregion

        #region IDisposable Members
        /// <summary>
        /// The attribute applies to the Dispose(bool) that follows the XML comment.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]

        /// <summary>
        /// 释放对象。
        /// </summary>
        /// <param name="disposing">是否释放对象。</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // UnInitialize runs whatever the value of disposing, so the finalizer path also frees
            // the native builder and the handle.
            UnInitialize();
        }
        /// <summary>
        /// 析构对象。
        /// </summary>
        /// 
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from repeating cleanup that has already run.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
