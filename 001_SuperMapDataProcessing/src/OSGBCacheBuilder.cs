/*
 * Managed wrapper around a native OSGB cache builder that it reaches through the pointer
 * m_pOSGBBuilder. Nearly every property reads or writes a setting on that native object and throws
 * ObjectDisposedException once the pointer is null. Enums pass through converter classes, and
 * booleans cross as byte 1 or 0. The Recordset, its dataset, the field names and the
 * DatasetSetting list are kept on the managed side instead. BuildCacheWithoutConfigFile runs the
 * native build once these are set, and Stepped reports progress through a GCHandle to this
 * instance.
 */
using System;
using System.Collections.Generic;


namespace SuperMap.Data.Processing
{
    /// <summary>
    /// OSGB 类数据缓存生成器类。<br />
    /// 该类是 OSGB 类数据缓存生成过程中的核心类，通过该类可以生成来自任一 OSGB 类数据集的缓存文件。
    /// </summary>
    public partial class OSGBCacheBuilder : IDisposable
    {
        /// <summary>
        /// Raises Stepped on the calling thread with this builder as the sender. Does nothing when
        /// no handler is attached.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        /// <summary>
        /// Explicit disposal arrives here through Dispose(true); it adds no work of its own beyond
        /// DisposeUnmanaged.
        /// </summary>
        private void DisposeAll()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Managed handler chain for Stepped. The native builder is told about this instance
        /// separately, in the event accessors.
        /// </summary>
        private SteppedEventHandler m_stepped;
        /// <summary>
        /// 该事件记录处理的进度信息。
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Each add combines the delegate and then registers this instance's GCHandle
                // pointer with the native builder, so native code holds a pointer to this object
                // rather than to any delegate. After two adds, AddStepListener has been called
                // twice with the same pointer.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                System.IntPtr pSelf = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                Module1.AddStepListener(m_pOSGBBuilder, (void*)pSelf);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                // Example: with handlers A and B attached, removing A leaves m_stepped non-null
                // and native reporting on. Removing B then makes it null, and SetStepEvent is
                // called with 0 and the self pointer. If the builder pointer is already null, only
                // the managed chain is updated.
                if (m_stepped == null && m_pOSGBBuilder != null)
                {
                    UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                    System.IntPtr pSelf = System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle);
                    Module1.SetStepEvent(pOSGBBuilder, 0, (void*)pSelf);
                }
            }
        }

        /// <summary>
        /// A null value means the native builder is gone; the guard at the top of each checked
        /// member tests this pointer before any native call.
        /// </summary>
        private unsafe UGC.UGOSGBCacheBuilder* m_pOSGBBuilder;

        /// <summary>
        /// Turned into an IntPtr with GCHandle.ToIntPtr in both Stepped accessors and passed as
        /// void*, so native code receives the same context value on add and on remove.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;

        /// <summary>
        /// OSGB 类的三维记录集对象。
        /// </summary>
        public unsafe Recordset Recordset
        {
            get
            {
                // The getter throws after disposal even though it only returns the managed field,
                // so both accessors of Recordset fail the same way.
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_recordset;
            }
            set
            {
                // The pointer is read once into a local, so the null check and the null-Recordset
                // call use the same value.
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value != null)
                {
                    // A Recordset whose native handle is null is rejected with
                    // ObjectDisposedException naming value, before any native state changes.
                    if (value.ugcHandle == null)
                    {
                        throw new System.ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // Passes the Recordset's ugcHandle pointer to native code; the managed fields
                    // are updated only after this call returns.
                    Module1.SetRecordset(m_pOSGBBuilder, value.ugcHandle);
                }
                else
                {
                    // A null Recordset is passed to native code as a null pointer, and m_recordset
                    // and m_dataset then become null as well.
                    Module1.SetRecordset(pOSGBBuilder, (UGC.UGRecordset*)0);
                }
                // Because this assignment comes after the native call, an exception thrown by
                // SetRecordset leaves the previous Recordset and dataset in the managed fields.
                m_recordset = value;
                // Setting a Recordset also records the dataset it belongs to; a null Recordset
                // clears it.
                m_dataset = value == null ? null : value.Dataset;
            }
        }

        /// <summary>
        /// Managed mirror of the last Recordset handed to the native builder.
        /// </summary>
        private Recordset m_recordset;

        /// <summary>
        /// OSGB 类的三维数据集对象。
        /// </summary>
        public unsafe DatasetVector Dataset
        {
            get
            {
                if (m_pOSGBBuilder == null)
                {
                    // Disposal is checked even though the value is purely managed, so reads after
                    // disposal fail the same way as the native-backed properties.
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // There is no setter; the value only changes when the Recordset is set.
                return m_dataset;
            }
        }

        /// <summary>
        /// Set only by the Recordset setter, from value.Dataset.
        /// </summary>
        private DatasetVector m_dataset;

        /// <summary>
        /// 获取动态切片时的坐标系统类型。
        /// </summary>
        /// <value>系统的当前坐标系统类型，即 SuperMap 的 PrjCoordSysType 类型。</value>
        public unsafe PrjCoordSysType DynamicPrjCoordSysType
        {
            get
            {
                System.Boolean value;
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the split type from the native parameter object returned by GetParamter,
                // casts it to TileSplitType and compares it with STS_TILED_DYNAMIC.
                value = ((UGC.UGVectorCacheParamater.TileSplitType)Module1.GetSplitType(Module1.GetParamter(pOSGBBuilder)) == UGC.UGVectorCacheParamater.TileSplitType.STS_TILED_DYNAMIC);
                // Example: when the split type equals STS_TILED_DYNAMIC, value is true and the
                // getter returns PCS_USER_DEFINED; for any other split type it returns
                // PCS_NON_EARTH. No other coordinate system type can come back.
                return value ? PrjCoordSysType.PCS_USER_DEFINED : PrjCoordSysType.PCS_NON_EARTH;
            }
        }

        /// <summary>
        /// 获取瓦片的宽度，如缓存范围为 158,12.067,18.555，瓦片宽度为 0.1111，则按经度切出 2 个瓦片；当瓦片为动态切片时仅为切出的参考宽度。
        /// </summary>
        public unsafe double TileWidth
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // TileWidth has no setter, so the width can change only through native state,
                // while TileHeight below can be set.
                return Module1.GetTileWidth(pOSGBBuilder);
            }

        }
        /// <summary>
        /// 获取或设置瓦片的高度，如缓存范围为 158,12.067,18.555，切片高度为 0.128，则按纬度切出 54 个瓦片；当瓦片为动态切片时仅为切出的参考高度。
        /// </summary>
        public unsafe double TileHeight
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetTileHeight(pOSGBBuilder);
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative heights throw ArgumentException with the class name as its first
                // argument. A height of 0 passes the check and is forwarded as is, and so is any
                // positive value such as 0.128.
                if (value < 0)
                {
                    throw new System.ArgumentException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero));
                }
                // The value goes straight to native code with no further range check.
                Module1.SetTileHeight(pOSGBBuilder, value);
            }

        }

        /// <summary>
        /// 获取或设置瓦片缓存的大小
        /// </summary>
        public unsafe int LODSize
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetLODSize(pOSGBBuilder);
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same check as TileHeight, applied to an int: -1 throws ArgumentException, while
                // 0 and any positive size are forwarded unchanged to SetLODSize.
                if (value < 0)
                {
                    throw new System.ArgumentException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero));
                }
                Module1.SetLODSize(pOSGBBuilder, value);
            }

        }
        /// <summary>
        /// 返回要创建的缓存的属性字段名，属性字段存储在没一级的 Index 文件里
        /// </summary>
        public unsafe string[] FieldNames
        {
            get
            {
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the stored managed array by reference rather than a native value, so
                // callers edit the same array.
                return m_arrFieldNames;
            }
        }

        private string[] m_arrFieldNames;
        /// <summary>
        /// [已过时]返回第 LOD 级的半径
        /// </summary>
        [System.Obsolete]
        public Dictionary<int, double> LODRange
        {
            get
            {
                // Each get returns a new empty dictionary and the setter discards its value. No
                // native state is touched and no disposal check runs.
                return new Dictionary<int, double>();
            }
            set
            {
            }
        }
        /// <summary>
        /// [已过时]返回要继续缓存的级数。即几级金字塔级数
        /// </summary>
        [System.Obsolete]
        public int PyramidSplitCount
        {
            get
            {
                // Always returns 0, and the setter ignores its value, in the same way as LODRange.
                return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// 返回要继续缓存的级数的分割方式。
        /// 由于当前缓存的级数在到达浏览的最小范围或者最大的切片数目之后会选择 将缓存的级数继续切
        /// 当选择等级的切片数目、当选择一次分割的比率都存在的情况下，以最小的为准
        /// </summary>
        public unsafe PyramidSplitType TilePyramidSplitType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Both directions go through ProcessingConvertor: ToPyramidSplitType on read and
                // ToUGPyramidSplitType on write. The pair must map each member back to itself for
                // a value to round-trip.
                return ProcessingConvertor.ToPyramidSplitType(Module1.GetPyramidSplitType(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // No range check, so any enum value the converter accepts is forwarded.
                Module1.SetPyramidSplitType(m_pOSGBBuilder, ProcessingConvertor.ToUGPyramidSplitType(value));
            }
        }
        /// <summary>
        /// 获取或设置要继续缓存的金字塔级数。
        /// </summary>
        public unsafe int MipmapCount
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetMipmapCount(pOSGBBuilder);
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Negative counts throw before native state changes; for example, -2 throws, while
                // 0 is forwarded as is.
                if (value < 0)
                {
                    throw new System.ArgumentException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero));
                }
                Module1.SetMipmapCount(pOSGBBuilder, value);
            }
        }

        /// <summary>
        /// 获取是否输出为单文件
        /// </summary>
        public unsafe bool IsInstance
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native byte flag reads as true for any nonzero value, so a native 2 also
                // reads as true.
                return Module1.GetInstance(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Booleans are sent as byte 1 or 0. Every flag property in this class, from
                // IsInstance to IsHasOutLine, uses this encoding and reads any nonzero value back
                // as true.
                Module1.SetInstanceFlag(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置缓存文件的存储类型。
        /// </summary>
        public unsafe StorageType StorageType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // ToStorageType is used on read and ToStoreType on write; the two must stay
                // inverse for a value to round-trip.
                return ProcessingConvertor.ToStorageType(Module1.GetOSGBCacheStorageType(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetStorageType(m_pOSGBBuilder, ProcessingConvertor.ToStoreType(value));
            }
        }
        /// <summary>
        /// 获取或设置文件类型
        /// </summary>
        public unsafe SuperMap.Realspace.CacheFileType FileType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // File type converts through ConversionCacheFileType: ToCacheFileType on read and
                // ToUGOSGBCacheFileType on write.
                return SuperMap.Realspace.ConversionCacheFileType.ToCacheFileType(Module1.GetCacheFileType(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetCacheFileType(m_pOSGBBuilder, SuperMap.Realspace.ConversionCacheFileType.ToUGOSGBCacheFileType(value));
            }
        }

        /// <summary>
        /// 获取或设置缓存文件处理方式
        /// </summary>
        public unsafe ProcessFileType ProcessType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native getter returns an integer, which is cast to UGProcessFileType before
                // conversion.
                return ProcessingConvertor.ToProcessFileType((UGC.UGProcessFileType)Module1.GetProcessType(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The converted value is cast back to int because the native setter takes an
                // integer.
                Module1.SetProcessType(m_pOSGBBuilder, (int)ProcessingConvertor.ToUGProcessFileType(value));
            }
        }
        /// <summary>
        /// 获取或设置是否对缓存的模型文件中相同的影像纹理进行融合。
        /// 如果为 true，会对缓存数据中相同的影像纹理进行融合 否则为不 融合
        /// </summary>
        public unsafe bool TextureSharing
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetTextureSharing(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetTextureSharing(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 获取或设置物体在视域锥体内投影的最小范围阈值。
        /// </summary>
        public unsafe double ObjectFiltrateThreshold
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The threshold is a double forwarded unchecked in both directions; negative
                // values are not rejected here.
                return Module1.GetObjectFiltrateThreshold(pOSGBBuilder);
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetObjectFiltrateThreshold(pOSGBBuilder, value);
            }
        }
        /// <summary>
        /// 获取 OSGBCacheBuilder 中当前数据集组 DatasetArray。<br />
        /// 可用于对 DatasetArray 中的元素进行访问或者修改，元素的访问和创建均可用泛型完成。<br />
        /// 对于创建，用户可以调用 OSGBCacheBuilder 的 DatasetArray 属性，如下，
        /// System.Collections.Generic.List&lt;DatasetVector&gt; list = new System.Collections.Generic.List&lt;DatasetVector&gt;();
        /// list.Add(this.workspace.Datasources[1].Datasets[0] as DatasetVector);
        /// list.Add(this.workspace.Datasources[1].Datasets["Bridge"] as DatasetVector);
        /// 也可如下操作：
        /// DatasetArray.Add(this.workspace.Datasources[1].Datasets["World"] as DatasetVector);
        /// 对于访问，如下：
        /// DatasetArray[0]即为list列表中创建的第一个DatasetVector。
        /// 需要注意的是每次访问都会返回新的 List对象，因为整个属性中用到的 List 是新分配的内存。
        /// </summary>
        public unsafe List<DatasetVector> DatasetArray
        {
            get
            {
                // The disposal guard runs before the list is read, so a disposed builder throws
                // instead of returning datasets.
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Builds a fresh list on every get by reading Dataset from each DatasetSetting in
                // order, so two gets return different List objects and adding to either one
                // changes nothing in the builder. To add inputs, add DatasetSetting objects to
                // DatasetSettingArray. A setting whose Dataset is null yields a null entry, so the
                // list length always equals the number of settings.
                List<DatasetVector> list = new List<DatasetVector>();
                foreach (DatasetSetting item in m_listDatasetSetting)
                {
                    DatasetVector tempDataset = item.Dataset;
                    list.Add(tempDataset);
                }
                return list;
            }
        }

        /// <summary>
        /// The one list behind both dataset properties: DatasetArray copies the Dataset of each
        /// entry out of it, while DatasetSettingArray returns it directly.
        /// </summary>
        private System.Collections.Generic.List<DatasetSetting> m_listDatasetSetting;
        /// <summary>
        /// 获取或设置是否缓存法线
        /// </summary>
        public unsafe bool IsCalNormal
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetCalNormal(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Calculating normals and removing normals are separate native flags; setting this
                // one does not change IsRemoveNormal.
                Module1.SetCalNormal(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 获取或设置是否删除原数据中的法线。
        /// </summary>
        public unsafe bool IsRemoveNormal
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetRemoveNormal(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetRemoveNormal(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 获取或设置是否将重复的相同纹理块只保存一次进行优化处理
        /// </summary>
        public unsafe bool IsCombineRepeatTextures
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetCombineRepeatTextures(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetCombineRepeatTextures(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 获取或设置顶点优化的方式
        /// </summary>
        public unsafe VertexOptimizationType VertexOptimizationType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Mapping: UGVON_VERTEX_WELD reads back as None and UGVON_VERTEX_COMPRESS as
                // VertexCompress. Any other native value leaves the initial None, so None covers
                // both welding and unrecognised values.
                VertexOptimizationType result = VertexOptimizationType.None;
                UGC.UGVertexOptimizationType type = Module1.GetVertexOptimizationType(pOSGBBuilder);
                switch (type)
                {
                    case UGC.UGVertexOptimizationType.UGVON_VERTEX_WELD://顶点融合
                        result = VertexOptimizationType.None;
                        break;
                    case UGC.UGVertexOptimizationType.UGVON_VERTEX_COMPRESS://顶点压缩
                        result = VertexOptimizationType.VertexCompress;
                        break;
                } return result;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Writes mirror the getter: None becomes UGVON_VERTEX_WELD, VertexCompress becomes
                // UGVON_VERTEX_COMPRESS, and any other value keeps the initial UGVON_VERTEX_WELD.
                // A get after a set therefore returns the same member for these two.
                UGC.UGVertexOptimizationType type = UGC.UGVertexOptimizationType.UGVON_VERTEX_WELD;
                switch (value)
                {
                    case VertexOptimizationType.None://顶点融合
                        type = UGC.UGVertexOptimizationType.UGVON_VERTEX_WELD;
                        break;
                    case VertexOptimizationType.VertexCompress://顶点压缩
                        type = UGC.UGVertexOptimizationType.UGVON_VERTEX_COMPRESS;
                        break;
                }
                // The native setter receives one of only two values, the weld or the compress
                // type.
                Module1.SetVertexOptimizationType(pOSGBBuilder, type);
            }
        }
        /// <summary>
        /// 获取 OSGBCacheBuilder 中当前数据集设置 DatasetSettingArray。<br />
        /// 可用于对 DatasetSettingArray 中的元素进行访问或者修改，元素的访问和创建均可用泛型完成。<br />
        /// DatasetSettingArray 包含的信息主要是数据集 Dataset ，数据集过滤字段列表 FieldNames，人造分类字段，用户 ID 字段，优化保存属性类型五个成员信息。一般过滤字段为最常用的额字段的索引，分类字段为道路等级或者建筑物类型，用户 ID 字段是类似索引的数据记录编号，优化保存类型方便属性按照 OID 依次进行，建议设置为 true，是否保存属性类型按照需要进行选择。<br />
        /// 对于创建，用户可以调用 OSGBCacheBuilder 的 DatasetSettingArray 属性，如下，<br />
        /// System.Collections.Generic.List&lt;DatasetVector&gt; list = new System.Collections.Generic.List&lt;DatasetVector&gt;();<br />
        /// list.Add(this.workspace.Datasources["World"].Datasets["Bushes"] as DatasetVector);
        /// list.Add(this.workspace.Datasources["World"].Datasets["Bridge"] as DatasetVector);<br />
        /// DatasetSettingArray.Add(this.workspace.Datasources["World"].Datasets["World"]
        /// as DatasetVector);<br />
        /// DatasetSettingArray.Add(list);<br />
        /// 因为参数数组集传入的是引用，所以两者这样进行添加均可
        /// 对于访问，如下：<br />
        /// DatasetSettingArray  [0]  即为  list  列表中创建的  第一个  DatasetVector。<br />
        /// DatasetSettingArray 常用的构造函数为无参构造函数 DatasetSetting。<br />
        /// 这里  DatasetSetting d = new DatasetSetting();  然后  d. Dataset 进行赋值，为创建所需要的数据集数组提供数据集 。最后  m_DatasetSettingArray.Add(d)，完成数据组存储等工作，这样就可以获取到您想要生成缓存的数据内容和属性字段了。
        /// 注意需要注意的是每次访问都会返回新的  List 对象，因为整个属性中用到的  List 是新分配的内存。VertexWeightMode 设置比如批量接边等需要进行内部分类信息简分才能进行的操作通过给定的分类信息结合顶点其他相关联的顶点信息进行操作。  <br />
        /// 注意的是：BatchMiss 全部匹配只涉及坐标的匹配、方向的匹配、属性的匹配，OriginalCategory 分类匹配是指正对分类数据集根据维护的分类属性信息而言的，但是分类类型必须是常量值  0，他的优先级更高些;<br />
        /// </summary>
        public unsafe System.Collections.Generic.List<DatasetSetting> DatasetSettingArray
        {
            get
            {
                if (m_pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the live list, unlike DatasetArray: Add and Remove on it change the
                // builder's own settings, and DatasetArray reflects them on its next get.
                return m_listDatasetSetting;
            }
        }
        /// <summary>
        /// 获取或设置并行处理线程数
        /// </summary>
        public unsafe uint ProcessThreadsCount
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The count is a uint end to end, so negative values cannot be passed. Zero and
                // large values are forwarded unchecked, and what 0 means is left to native code.
                return Module1.GetProcessThreadsCount(pOSGBBuilder);
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetProcessThreadsCount(pOSGBBuilder, value);
            }
        }
        /// <summary>
        /// 单张纹理图片大小限制值
        /// </summary>
        public unsafe CacheLimitTextureSize LimitTextureSize
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native getter's result is cast to UGLimitTextureSize before
                // ProcessingConvertor maps it to CacheLimitTextureSize. Writing uses
                // ToUGLimitTextureSize with no range check.
                return ProcessingConvertor.ToLimitTextureSize((UGC.UGLimitTextureSize)Module1.GetLimitTextureSize(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetLimitTextureSize(m_pOSGBBuilder, ProcessingConvertor.ToUGLimitTextureSize(value));
            }
        }
        /// <summary>
        /// 纹理处理
        /// </summary>
        public unsafe CacheTextureProcessing TextureProcessing
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // This is the same native value that BuildCacheWithoutConfigFile tests when it
                // decides whether to set the compression minimum.
                return ProcessingConvertor.ToTextureProcessing(Module1.GetTextureProcessing(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetTextureProcessing(m_pOSGBBuilder, ProcessingConvertor.ToUGTextureProcessing(value));
            }
        }

        /// <summary>
        /// 纹理格式
        /// </summary>
        public unsafe CompressedTextureType CompressedTextureType
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The texture format converts through CompressedTextureTypeConvertor, to and from
                // the native codec type.
                return CompressedTextureTypeConvertor.ToCompressedTextureType(Module1.GetCompressTexture(pOSGBBuilder));
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetCompressTexture(m_pOSGBBuilder, CompressedTextureTypeConvertor.ToCodecType(value));
            }
        }

        /// <summary>
        /// 首末缓存块是否打包轮廓信息。
        /// 轮廓信息存在后，当前缓存级数和影像级数精细度相同时提取轮廓块和影像块组合成含轮廓信息的单体化结果来优化效率。
        /// 该信息的存在，可提高单体化这一操作时的效率。
        /// </summary>
        public unsafe bool IsHasOutLine
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Module1.GetIsHasOutLine(pOSGBBuilder) != 0;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                Module1.SetIsHasOutLine(pOSGBBuilder, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置纹理混合模式
        /// </summary>
        public unsafe MultiTextureMode MultiTextureMode
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                System.Int32 value;
                // Example: a native value of 3 becomes 1 and is cast to MultiTextureMode, so only
                // the members with underlying values 0 and 1 can come back, whatever mode was set.
                value = (Module1.GetMultiTextureMode(pOSGBBuilder) != 0 ? 1 : 0);
                return (MultiTextureMode)value;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                System.Byte b;
                // Every mode other than Off is sent as byte 1, so after any non-Off mode is set,
                // the getter reports the member whose value is 1.
                b = (value != MultiTextureMode.Off ? (System.Byte)1 : (System.Byte)0);
                Module1.SetMultiTextureMode(pOSGBBuilder, b);
            }
        }

        /// <summary>
        /// 获取或设置图块法线处理依据选项。
        /// </summary>
        public unsafe VertexWeightMode VertexWeightMode
        {
            get
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // All four native modes map one to one to managed members. An unrecognised native
                // value leaves result at None, so reading never throws for an unexpected mode.
                VertexWeightMode result = VertexWeightMode.None;
                UGC.UGVertexWeightMode mode = Module1.GetVertexMode(pOSGBBuilder);

                switch (mode)
                {
                    case UGC.UGVertexWeightMode.UGVWTM_NONE:
                        result = VertexWeightMode.None;
                        break;
                    case UGC.UGVertexWeightMode.UGVWTM_DATASET_FIELD:
                        result = VertexWeightMode.DatasetField;
                        break;
                    case UGC.UGVertexWeightMode.UGVWTM_EDGE_LENGTH_MIN:
                        result = VertexWeightMode.EdgeLengthMin;
                        break;
                    case UGC.UGVertexWeightMode.UGVWTM_ORIGINAL_CATEGORY:
                        result = VertexWeightMode.OriginalCategory;
                        break;
                }
                return result;
            }
            set
            {
                UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
                if (pOSGBBuilder == null)
                {
                    throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Unhandled enum values are sent as UGVWTM_NONE, so a later get returns None for
                // them.
                UGC.UGVertexWeightMode mode = UGC.UGVertexWeightMode.UGVWTM_NONE;
                switch (value)
                {
                    case VertexWeightMode.None:
                        mode = UGC.UGVertexWeightMode.UGVWTM_NONE;
                        break;
                    case VertexWeightMode.DatasetField:
                        mode = UGC.UGVertexWeightMode.UGVWTM_DATASET_FIELD;
                        break;
                    case VertexWeightMode.EdgeLengthMin:
                        mode = UGC.UGVertexWeightMode.UGVWTM_EDGE_LENGTH_MIN;
                        break;
                    case VertexWeightMode.OriginalCategory:
                        mode = UGC.UGVertexWeightMode.UGVWTM_ORIGINAL_CATEGORY;
                        break;
                }
                // Writes the mode for the whole builder. DatasetSetting objects carry their own
                // VertexWeightMode, which this setter does not touch.
                Module1.SetVertexMode(pOSGBBuilder, mode);
            }
        }

        /// <summary>
        /// 无配置文件生成缓存，执行数据缓存的生成。
        /// </summary>
        /// <returns>缓存生成成功或者失败，true 则表示缓存成功。</returns>
        public unsafe bool BuildCacheWithoutConfigFile()
        {
            // The disposal guard comes first. The later native calls in this method use
            // m_pOSGBBuilder, which equals the checked local because nothing here changes it.
            UGC.UGOSGBCacheBuilder* pOSGBBuilder = m_pOSGBBuilder;
            if (pOSGBBuilder == null)
            {
                throw new System.ObjectDisposedException("OSGBCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // When the native texture-processing value is nonzero, the minimum is copied from the
            // Root3D singleton's compressed-texture minimum onto the builder before anything else,
            // so the build uses the value that is current at build time. With processing at 0, the
            // stored minimum is left as it was.
            if (Module1.GetTextureProcessing(pOSGBBuilder) != 0)
                Module1.SetMin(m_pOSGBBuilder, Module1.GetCompressTextureMin((UGC.UGRoot3D*)Root3D.SingleInstance.ugcHandle));
            // ProcessDatasetSettings is called after the texture setup and before BuildCache, so
            // anything it applies from m_listDatasetSetting is in place when the native build
            // starts.
            ProcessDatasetSettings();
            // The native build returns an integer: any nonzero result is reported as true and 0 as
            // false.
            return Module1.BuildCache(m_pOSGBBuilder) != 0;
        }

        /// <summary>
        /// 释放 OSGBCacheBuilder 实例所占用的非托管资源。
        /// </summary>
        ~OSGBCacheBuilder()
        {
            // The finalizer path passes false, so it skips DisposeAll.
            Dispose(false);
        }

        /// <summary>
        /// 释放 OSGBCacheBuilder 占用的非托管资源，由  SuperMap.Data.Processing.OSGBCacheBuilder 类的析构函数和  Dispose() 方法所调用。
        /// </summary>
        /// <param name="disposing">
        /// 如果是由  OSGBCacheBuilder.Dispose() 方法调用此方法，则为 true，表示释放所有资源；
        /// 如果是运行时由 OSGBCacheBuilder. OSGBCacheBuilder 的析构函数调用此方法，则为 false，表示释放非托管资源
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in DisposeUnmanaged, through DisposeAll when disposing is true and
            // directly from the finalizer path. Explicit disposal and finalization therefore
            // release the same resources.
            if (disposing)
            {
                DisposeAll();
            }
            else
            {
                DisposeUnmanaged();
            }

        }
        
        /// <summary>
        /// 释放  OSGBCacheBuilder 实例所占用的非托资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from running the cleanup a second time
            // after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
