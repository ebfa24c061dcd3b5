/*
 * Wraps a native model cache builder pointer for placing models from a vector dataset. Only Level,
 * UpdateSize and StorageType are read from and written to the native builder. The dataset,
 * latitude, longitude and model path fields, the output folder, the password and the texture max
 * level are kept in managed fields. Every property checks the native pointer first and throws
 * ObjectDisposedException once it is null. Stepped registers a weak self handle with the native
 * builder so it can call back into OnStepped. Dispose, or the finalizer, clears the pointer and
 * frees that handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${processing_VectorModelCacheBuilder_Title}</para>
    /// <para>${processing_VectorModelCacheBuilder_Description}</para>
    /// </summary>
    [Obsolete]
    public partial class VectorModelCacheBuilder : System.IDisposable
    {
        #region Attribute

        /// <summary>
        /// Every property tests this pointer against null to decide whether the object is disposed.
        /// UnInitialize sets it to null.
        /// </summary>
        private unsafe UGC.UGModelCacheBuilder* m_pUGModelCache;
        private DatasetVector m_dataset;
        private string m_modelaPathField;
        private string m_latitudeField;
        private string m_longitudeField;
        /// <summary>
        /// Kept as given; no shown member checks that the folder exists.
        /// </summary>
        private string m_outputFolder;
        private string m_password;
        /// <summary>
        /// Not read or written by any member of this class.
        /// </summary>
        private int m_texBaseLevel;
        /// <summary>
        /// Backing field for TextureMaxLevel, limited by its setter to 3 through 10.
        /// </summary>
        private int m_texMaxLevel;

        #endregion

        #region Process Event

        /// <summary>
        /// Handle whose IntPtr form is handed to the native builder in Stepped's add accessor. It
        /// is freed in UnInitialize only while IsAllocated is true.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Raises Stepped with this wrapper as sender. It does nothing when no handler is
        /// subscribed.
        /// </summary>
        internal void OnStepped(SteppedEventArgs e)
        {
            if (m_stepped != null)
            {
                m_stepped(this, e);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_constructor_dataset_string_string_string_D}</para>
        /// </summary>
        /// <param name="dataset">${processing_VectorModelCacheBuilder_param_VectorModelCachePro}</param>
        /// <param name="latitudeField">${processing_VectorModelCacheBuilder_param_latitudeField}</param>
        /// <param name="longitudeField">${processing_VectorModelCacheBuilder_param_longitudeField}</param>
        /// <param name="outputFolder">${processing_VectorModelCacheBuilder_param_outputFolder}</param>
        /// <example> ${processing_VectorModelCacheBuilder_constructor_dataset_string_string_string_Description1}
        /// <code>	
        ///   DatasetVector dataset = GetDatasetVectorFromWorkspace(m_pDatasetName);
        /// 
        ///   VectorModelCacheBuilder VectorModelCachePro = new VectorModelCacheBuilder(dataset, LATITUDE, LONGITUDE, m_pExportPath);
        ///   VectorModelCachePro.Level = 0;
        ///   VectorModelCachePro.Stepped += new SteppedEventHandler(VectorModelCacheBuilder_Stepped);
        ///   VectorModelCachePro.ModelPathField = "HEADING";
        ///   VectorModelCachePro.StorageType = StorageType.Direct;
        ///   VectorModelCachePro.ProcessCacheFile(m_pOutputPath);
        /// </code>
        /// </example>
        public VectorModelCacheBuilder(DatasetVector dataset, string latitudeField, string longitudeField, string outputFolder)
        {
            // Initialize runs before the arguments are stored. None of the four arguments is
            // validated, so nulls are accepted and simply stored in the managed fields.
            Initialize();
            m_dataset = dataset;
            m_outputFolder = outputFolder;
            m_latitudeField = latitudeField;
            m_longitudeField = longitudeField;

        }

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_constructor_D}</para>
        /// </summary>
        /// <example> ${processing_VectorModelCacheBuilder_constructor_Description}
        /// <code>	
        /// VectorModelCacheBuilder VectorModelCachePro = new VectorModelCacheBuilder();
        /// VectorModelCachePro.Dataset = m_pDataset;
        /// VectorModelCachePro.OutputFolder = m_pOutputPath;
        /// VectorModelCachePro.Stepped += new SteppedEventHandler(VectorModelCacheBuilder_Stepped);
        /// VectorModelCachePro.Level = 10;
        /// VectorModelCachePro.LatitudeField = LATITUDE;
        /// VectorModelCachePro.LongitudeField = LONGITUDE;
        /// VectorModelCachePro.StorageType = StorageType.NTFS;
        /// VectorModelCachePro.ProcessCacheFile(m_pOutputPath);
        /// </code>
        /// </example>
        public VectorModelCacheBuilder()
        {
            // Leaves the dataset, the field names and the folder unset until the properties are
            // assigned.
            Initialize();

        }
        #endregion

        #region Destructor

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_destructor_D}</para>
        /// </summary>
        ~VectorModelCacheBuilder()
        {
            // Runs the same cleanup as an explicit Dispose. After an explicit Dispose,
            // SuppressFinalize keeps this from running again.
            Dispose();
        }

        private unsafe void UnInitialize()
        {

            // Only the pointer is cleared here, which is what switches every property to throwing
            // ObjectDisposedException. A repeated call finds the handle no longer allocated and
            // does nothing more.
            m_pUGModelCache = null;
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }
        #endregion

        #region Property

        #region Dataset

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_Dataset_D}</para>
        /// </summary>
        public unsafe DatasetVector Dataset
        {
            get
            {
                // The managed reference is returned; the native builder is not consulted.
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_dataset;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Any value, including null, is stored without checking its native handle.
                m_dataset = value;

            }
        }

        #endregion

        #region OutputFolder
        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_OutputFolder_D}</para>
        /// </summary>
        public unsafe string OutputFolder
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the stored string as given; there is no native round trip and no
                // existence check.
                return m_outputFolder;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_outputFolder = value;
            }
        }

        #endregion

        #region Level

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_Level_D}</para>
        /// </summary>
        public unsafe int Level
        {
            get
            {

                UGC.UGModelCacheBuilder* pTemp = m_pUGModelCache;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read from the native builder, so it reflects whatever was last set there.
                return Module1.c_cpt_VectorModelCacheBuilder_Get_Level(pTemp);
            }
            set
            {
                UGC.UGModelCacheBuilder* pTemp = m_pUGModelCache;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Zero is allowed; only negative levels, such as -1, throw ArgumentException. A
                // rejected value never reaches native code.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }

                Module1.c_cpt_VectorModelCacheBuilder_Set_Level(pTemp, value);
            }
        }

        #endregion

        #region ModelPathField
        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_ModelPathField_D}</para>
        /// </summary>
        public unsafe string ModelPathField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the field name exactly as stored; no shown code checks that it names a
                // field of Dataset.
                return m_modelaPathField;
            }

            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_modelaPathField = value;
            }
        }

        #endregion

        #region UpdateSize

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_UpdateSize_D}</para>
        /// </summary>
        public unsafe int UpdateSize
        {
            get
            {

                UGC.UGModelCacheBuilder* pTemp = m_pUGModelCache;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read back from the native builder.
                return Module1.c_cpt_VectorModelCacheBuilder_Get_UpdateSize(pTemp);
            }
            set
            {
                UGC.UGModelCacheBuilder* pTemp = m_pUGModelCache;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Same rule as Level: 0 and above pass through, while a negative size throws
                // ArgumentException before the native call.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }

                Module1.c_cpt_VectorModelCacheBuilder_Set_UpdateSize(pTemp, value);
            }
        }
        #endregion

        #region LatitudeField

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_LatitudeField_D}</para>
        /// </summary>
        public unsafe string LatitudeField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the stored name; the value is not checked against the dataset.
                return m_latitudeField;

            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_latitudeField = value;
            }

        }

        #endregion

        #region LongitudeField

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_LongitudeField_D}</para>
        /// </summary>
        public unsafe string LongitudeField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the stored name; the value is not checked against the dataset.
                return m_longitudeField;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_longitudeField = value;
            }

        }
        #endregion

        #region StorageType

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_StorageType_D}</para>
        /// </summary>
        public unsafe StorageType StorageType
        {
            get
            {

                UGC.UGModelCacheBuilder* pTemp = m_pUGModelCache;

                if (pTemp == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native value arrives as a number. It is cast to UGC.StoreType and mapped by
                // ProcessingConvertor.ToStorageType.
                return ProcessingConvertor.ToStorageType((UGC.StoreType)Module1.c_cpt_VectorModelCacheBuilder_Get_StorageType(pTemp));
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The reverse path: ProcessingConvertor.ToStoreType, then a uint cast for the
                // native setter.
                Module1.c_cpt_VectorModelCacheBuilder_Set_StorageType(m_pUGModelCache, (uint)ProcessingConvertor.ToStoreType(value));
            }
        }

        #endregion

        #region Password

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_Password_D}</para>
        /// </summary>
        public unsafe string Password
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Kept only in managed memory and returned as stored. It is never passed to the
                // native builder here.
                return m_password;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_password = value;
            }
        }

        #endregion

        #region TextureMaxLevel

        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_TextureMaxLevel_D}</para>
        /// </summary>
        public unsafe int TextureMaxLevel
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_texMaxLevel;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new System.ObjectDisposedException("VectorModelCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The range is inclusive: 3 and 10 are stored, while 2 or 11 throws
                // ArgumentException and leaves the previous value unchanged.
                if (value >= 3 && value <= 10)
                {
                    m_texMaxLevel = value;
                }
                else
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustBetween3And10), "value");
                }

            }
        }

        #endregion

        #region Stepped
        /// <summary>
        /// <para>${processing_VectorModelCacheBuilder_Stepped_D}</para>
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Subscribing also hands this wrapper's handle to the native builder, which hands
                // it back to reach OnStepped.
                m_stepped = (SteppedEventHandler)System.Delegate.Combine(m_stepped, value);
                // The same handle goes to AddStepListener on every add, not only the first.
                IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                Module1.c_cpt_VectorModelCacheBuilder_AddStepListener(m_pUGModelCache, (void*)handle);
            }
            remove
            {
                // Only when the last handler is gone is the handle passed, with null, to
                // c_subscrp_VectorExtrudeCacheBuilder_Stepped. That same call is used by the
                // extrude builder's Stepped remove.
                m_stepped = (SteppedEventHandler)System.Delegate.Remove(m_stepped, value);
                if (m_stepped == null)
                {
                    IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                    Module1.c_subscrp_VectorExtrudeCacheBuilder_Stepped(null, (void*)handle);
                }
            }
           
             
        }

        #endregion

        #endregion
        #region IDisposable Members

        /// <summary>
        /// 释放对象。
        /// </summary>
        /// <param name="disposing">是否释放对象。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Cleanup does not depend on disposing, so both the finalizer and Dispose() reach
            // UnInitialize.
            UnInitialize();
        }

        /// <summary>
        /// 释放对象。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Nothing is left for the finalizer to do once UnInitialize has run.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
