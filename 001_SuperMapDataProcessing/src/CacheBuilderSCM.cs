/*
 * Converts a vector dataset of models into a model cache through a native model cache builder. The
 * dataset, output folder, model path field, and latitude and longitude field names are kept only
 * in managed fields. Level, UpdateSize and IsCompressModel read and write the native builder
 * directly. m_pUGModelCache serves as the disposed flag: every property throws
 * ObjectDisposedException once DisposeMemory has set it to null. Progress from the native side
 * arrives in OnStepped and is passed to the handlers gathered by Stepped, which registers this
 * instance's GCHandle with the native builder.
 */
using System;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 批量创建SCM3D数据，将模型矢量数据转换为缓存数据，转换完后可以加载到球体数据库
    /// </summary>
    [Obsolete]
    internal partial class CacheBuilderSCM:IDisposable
    {
        private DatasetVector m_dataset = null;
        /// <summary>
        /// Set to null by DisposeMemory, after which the properties treat the object as disposed.
        /// </summary>
        unsafe private UGModelCacheBuilder* m_pUGModelCache = null;
        private String m_modelaPathField;
        private String m_latitudeField;
        private String m_longitudeField;
        private string m_outputFolder;
        /// <summary>
        /// Its IntPtr form is the context the native side receives when Stepped handlers are added
        /// or the last one is removed. DisposeMemory frees it.
        /// </summary>
        private GCHandle m_selfHandle;
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Forwards a progress step to the attached handlers; with none attached, the step is
        /// dropped.
        /// </summary>
        internal void OnStepped(SteppedEventArgs e)
        {
            if (m_stepped != null)
            {
                m_stepped(this, e);
            }
        }
        /// <summary>
        /// 带参数的CacheBuilderSCM构造函数,用于创建一个CacheBuilderSCM对象
        /// </summary>
        /// <param name="dataset">要创建的数据集。</param>
        /// <param name="latitudeField">要创建的纬度字段</param>
        /// <param name="longitudeField">要创建的经度字段</param>
        /// <param name="outputFolder">要输出缓存的目标文件夹。</param>
        public CacheBuilderSCM(DatasetVector dataset, string latitudeField, string longitudeField, string outputFolder)
        {
            //调用初始化构造函数
            this.Initialize();
            // These values are only stored; none is validated or passed to the native builder
            // here, so null values are accepted.
            m_dataset = dataset;
            m_outputFolder = outputFolder;
            m_latitudeField = latitudeField;
            m_longitudeField = longitudeField;
        }
        /// <summary>
        /// SuperMap.Data.Processing.CacheBuilderSCM类的构造函数
        /// </summary>
        public CacheBuilderSCM()
        {
            // Only Initialize runs; this constructor assigns no dataset, output folder or field
            // names.
            this.Initialize();
        }
        private void __SuperMapDataProcessingDisposeThisObject()
        {
            // Performs the same release as Dispose(bool).
            this.DisposeMemory();
        }
        unsafe private void DisposeMemory()
        {
            // Nulling the pointer is what makes every later property access throw
            // ObjectDisposedException.
            m_pUGModelCache = null;
            // GCHandle.Free throws InvalidOperationException on an unallocated handle, so it is
            // freed only while still allocated.
            if (m_selfHandle.IsAllocated)
            {
                // Once the handle is freed, adding a Stepped handler throws
                // InvalidOperationException from GCHandle.ToIntPtr.
                m_selfHandle.Free();
            }
        }
        /// <summary>
        ///  获取或设置要创建缓存的数据集。
        /// </summary>
        unsafe public DatasetVector Dataset
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_dataset;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The dataset is only stored in the managed field; the setter makes no native
                // call.
                m_dataset = value;
            }
        }
        /// <summary>
        /// 获取或设置输出缓存的目标文件夹。
        /// </summary>
        unsafe public string OutputFolder
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_outputFolder;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only stored in the managed field; no native call is made.
                m_outputFolder = value;
            }
        }
        /// <summary>
        /// 获取或设置生成SCM缓存数据的级数
        ///</summary>
        unsafe public int Level
        {
            get
            {
                UGC.UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Read straight from the native builder.
                return UGCore.UGC_GetLevel(pCache);
            }
            set
            {
                UGC.UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative levels are refused; zero is allowed.
                if (value<0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value"); 
                }

                UGCore.UGC_SetLevel(pCache, value);
            }
        }
        /// <summary>
        ///  获取或设置模型路径字段
        /// </summary>
        unsafe public string ModelPathField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_modelaPathField;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Field names are only held in managed fields; the setters of all three make no
                // native call.
                m_modelaPathField = value;
            }
        }
        /// <summary>
        ///  根据模型图层字段内容生成模型链表时所读取的记录数
        /// </summary>
        unsafe public int UpdateSize
        {
            get
            {
                UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGCore.UGC_GetUpdateSize(pCache);
            }
            set
            {
                UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative counts are refused; zero reaches the native builder.
                if (value < 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value"); 
                }

                UGCore.UGC_SetUpdateSize(pCache, value);
            }
        }
        /// <summary>
        /// 获取或设置SCM数据在转换出来时纬度数据的字段名称。
        /// </summary>
        unsafe public string LatitudeField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_latitudeField;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                m_latitudeField = value;
            }
        }
        /// <summary>
        /// 获取或设置SCM数据在转换出来时经度数据的字段名称。
        /// </summary>
        unsafe public string LongitudeField
        {
            get
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_longitudeField;
            }
            set
            {
                if (m_pUGModelCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                m_longitudeField = value;
            }
        }
        /// <summary>
        /// 获取或设置设置是否压缩模型
        /// </summary>
        unsafe public bool IsCompressModel
        {
            // The bool is marshaled as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native value is read as zero or nonzero, so any nonzero value, such as 2,
                // becomes true.
                Byte retUChar = UGCore.UGC_GetIsCompressModel(pCache) == 0 ? (Byte)0 : (Byte)1;
                return retUChar != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGModelCacheBuilder* pCache = m_pUGModelCache;
                if (pCache == null)
                {
                    throw new ObjectDisposedException("CacheBuilderSCM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // true is sent as 1 and false as 0.
                UGCore.UGC_SetIsCompressModel(pCache, (Byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 当建立模型缓存数据成功或将模型缓存数据添加到球体数据库成功或数据处理失败时触发该事件。
        /// </summary>
        unsafe public event SteppedEventHandler Stepped
        {
            add
            {
                // The native listener registration repeats on each add, using this instance's
                // handle.
                this.m_stepped = (SteppedEventHandler)Delegate.Combine(this.m_stepped, value);
                IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                UGCore.UGC_AddCacheBuilderStepListener(m_pUGModelCache, (void*)selfPtr);
            }
            remove
            {
                this.m_stepped = (SteppedEventHandler)Delegate.Remove(this.m_stepped, value);

                // The native callback is cleared, with this instance's handle as the context, only
                // when the last handler is gone.
                if (this.m_stepped == null)
                {
                    IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                    UGCore.UGC_SetGridCacheBuilderUGCallBackCpp(null, (void*)selfPtr);
                }
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]System.Boolean disposing)
        {
            // Both values of disposing run the same DisposeMemory.
            this.DisposeMemory();
        }
        /// <summary>
        /// 释放对象资源。
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize follows so that the garbage collector does not finalize this object
            // once it has been disposed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
