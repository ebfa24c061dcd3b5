/*
 * Wraps a native builder that creates scene caches for 3D points linked to models, keeping a few
 * managed values beside the native pointer. The recordset is set both natively and in a managed
 * field, and the dataset is taken from it. Tile width, LOD size, file type, filter threshold and
 * thread count are read from or written to the native builder through Module1. Progress reaches
 * managed code through the Stepped event: subscribing passes the native side a pointer made from a
 * GCHandle to this object, and OnStepFinished forwards each step to the handlers. Each property
 * accessor throws ObjectDisposedException once the native pointer is null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UGC;
using SuperMap.Realspace;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 三维点连接模型对象缓存创建类，用于将三维点数据连接模型的二维点数据集所产生的场景缓存。
    /// </summary>
    public unsafe partial class Point3DLinkModelCacheBuilder : IDisposable
    {
        /// <summary>
        /// A null value marks the object as disposed for every property.
        /// </summary>
        private UGPoint3DLinkModelCacheBuilder* m_pPoint3DLinkModelCacheBuilder = null;//指向UGPoint3DLinkModelCacheBuilder
        /// <summary>
        /// Kept alongside the native recordset so the getter returns the same managed object that
        /// was set.
        /// </summary>
        private Recordset m_recordset = null;
        private DatasetVector m_dataset = null;
        /// <summary>
        /// Returned by reference from DatasetSettingArray, so callers edit this list directly.
        /// </summary>
        private List<DatasetSetting> m_listDatasetSetting = null;
        /// <summary>
        /// Turned into a pointer and handed to the native side when Stepped is subscribed or
        /// unsubscribed; the same handle value is used for both calls.
        /// </summary>
        private GCHandle m_selfHandle;

        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Raises Stepped with this builder as the sender; with no handlers attached, the step is
        /// dropped.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
                m_stepped(this, args);
        }

        private void Destroy()
        {
            DisposeUnmanaged();
        }


        /// <summary>
        /// 缓存构造进度事件。
        /// </summary>
        public event SteppedEventHandler Stepped
        {
            add
            {
                // Every add registers with the native side, even when handlers are already
                // attached, so adding two handlers makes two SubscribeStepped calls.
                m_stepped = (SteppedEventHandler)System.Delegate.Combine(m_stepped, value);
                IntPtr val = GCHandle.ToIntPtr(m_selfHandle);
                Module1.SubscribeStepped(0L, (void*)val);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)System.Delegate.Remove(m_stepped, value);
                // The native registration is removed only when the last handler goes, so removing
                // one of several handlers keeps progress reports coming.
                if (m_stepped == null)
                {
                    IntPtr val = GCHandle.ToIntPtr(m_selfHandle);
                    Module1.UnsubscribeStepped(0L, (void*)val);
                }
            }
        }

        /// <summary>
        /// 创建缓存所用的三维点数据集对应的记录集。
        /// </summary>
        public Recordset Recordset
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }

                return m_recordset;
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // A null recordset clears the native one. A recordset whose handle is already null
                // is rejected as disposed, and in that case neither field changes.
                if (value == null)
                    Module1.SetRecordset(m_pPoint3DLinkModelCacheBuilder, null);
                else if (value.ugcHandle == null)
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                else
                    Module1.SetRecordset(m_pPoint3DLinkModelCacheBuilder, value.ugcHandle);
                m_recordset = value;
                // Setting the recordset also records the dataset it belongs to; a null recordset
                // clears it.
                m_dataset = value == null ? null : value.Dataset;
            }
        }

        /// <summary>
        /// 创建缓存所用的三维点数据集。
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return m_dataset;
            }
        }

        /// <summary>
        /// 获取创建缓存时动态投影所用的坐标系类型。
        /// </summary>
        public PrjCoordSysType DynamicPrjCoordSysType
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // The coordinate system is derived from the tile split type in the native
                // parameters: the Abosulte split maps to EarthLongitudeLatitude, and every other
                // type maps to NonEarth.
                return Module1.GetTileSplitType(Module1.GetParamter(m_pPoint3DLinkModelCacheBuilder)) == UGVectorCacheParamater.TileSplitType.Abosulte
                    ? PrjCoordSysType.EarthLongitudeLatitude
                    : PrjCoordSysType.NonEarth;
            }
        }

        /// <summary>
        /// 创建缓存过程中的最小等级瓦片的宽度。
        /// </summary>
        public double TileWidth
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Read-only here; the value comes straight from the native builder.
                return Module1.GetTileWidth(m_pPoint3DLinkModelCacheBuilder);
            }
        }

        /// <summary>
        /// 设置或获取细节层次模型所包含过滤等级数。
        /// </summary>
        public int LODSize
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetLODSize(m_pPoint3DLinkModelCacheBuilder);
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Negative values throw; zero passes the check and goes to the native builder.
                if (value < 0)
                    throw new ArgumentException("Point3DLinkModelCacheBuilder", RS.GetString(RS.MustGreaterThanZero));
                Module1.SetLODSize(m_pPoint3DLinkModelCacheBuilder, value);
            }
        }

        /// <summary>
        /// 设置或获取场景缓存的输出类型。
        /// </summary>
        public CacheFileType FileType
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // The native file type is converted to the managed CacheFileType, and the setter
                // converts it back with ToUGOSGBCacheFileType.
                return ConversionCacheFileType.ToCacheFileType(Module1.GetFileType(m_pPoint3DLinkModelCacheBuilder));
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                Module1.SetFileType(m_pPoint3DLinkModelCacheBuilder, SuperMap.Realspace.ConversionCacheFileType.ToUGOSGBCacheFileType(value));
            }
        }
        
        /// <summary>
        /// 模型过滤值
        /// </summary>
        public double ObjectFiltrateThreshold
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetObjectFiltrateThreshold(m_pPoint3DLinkModelCacheBuilder);
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                Module1.SetObjectFiltrateThreshold(m_pPoint3DLinkModelCacheBuilder, value);
            }
        }
        
        /// <summary>
        /// 场景缓存切片生成的线程数。
        /// </summary>
        public uint ProcessThreadsCount
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetProcessThreadsCount(m_pPoint3DLinkModelCacheBuilder);
            }
            set
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Passed to the native builder without a check.
                Module1.SetProcessThreadsCount(m_pPoint3DLinkModelCacheBuilder, value);
            }
        }
        
        /// <summary>
        /// 将数据集与DataSetSetting 对应起来
        /// </summary>
        public List<DatasetSetting> DatasetSettingArray
        {
            get
            {
                if (m_pPoint3DLinkModelCacheBuilder == null)
                {
                    throw new ObjectDisposedException("Point3DLinkModelCacheBuilder", RS.GetString(RS.HasDisposed));
                }
                // Returns the stored list itself, not a copy.
                return m_listDatasetSetting;
            }
        }

        #region IDispose监测函数用于标识是否已经Dispose

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Whatever the flag's value, disposal ends in DisposeUnmanaged.
            this.DisposeUnmanaged();
        }

        /// <summary>
        /// 释放对象占用的资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
