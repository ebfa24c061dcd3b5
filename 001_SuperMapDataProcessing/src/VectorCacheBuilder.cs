/*
 * Wraps two native cache builders behind one managed object: a vector cache builder and an OSGB
 * vector cache builder. Almost every property reads or writes native state through CallUGC calls.
 * When the vector builder pointer is null, its properties return fixed defaults and their setters
 * do nothing. Most OSGB-backed members throw ObjectDisposedException instead. Dataset and
 * Recordset are mutually exclusive sources, and the build methods check for one of them. The
 * Stepped event hands native code a pointer taken from a GCHandle so that progress can be reported
 * back through OnStepFinished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using UGC;
using OGDC;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 创建矢量切片的类。
    /// </summary>
    public partial class VectorCacheBuilder : IDisposable
    {
        //此处的变量名不能改（改了要同时改C++中的GlobalData.h），因为在C++中会根据此名字用SetProperty设置C#对象回调的静态方法
        internal void OnStepFinished(SteppedEventArgs args)
        {
            // m_stepped becomes null once every handler has been removed, so a step reported by
            // native code with no subscribers is dropped instead of throwing.
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        /// <summary>
        /// Backs Dataset, Recordset, FieldNames, StorageType, EncodeType, tile type, split type,
        /// texture compression, LOD and ColorTable. A null pointer here turns those getters into
        /// fixed defaults and those setters into no-ops.
        /// </summary>
        unsafe UGVectorCacheBuilder* m_pVectorBuilder = null;

        /// <summary>
        /// The Recordset and Dataset fields record the managed source last handed to the native
        /// builder. Each setter clears the other field, so at most one stays non-null.
        /// DynamicPrjCoordSysType reads the spatial reference from this source, and BuildToFile and
        /// BuildWithoutConfigFile require one of the two.
        /// </summary>
        private Recordset m_recordset = null;
        private DatasetVector m_dataset = null;
        /// <summary>
        /// Password returns this value only while the vector builder pointer is non-null.
        /// </summary>
        private string m_password;
        /// <summary>
        /// Converted with GCHandle.ToIntPtr and passed to native code in Stepped add and remove, so
        /// native code receives a pointer value rather than a managed reference.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;
        private SteppedEventHandler m_stepped;
        /// <summary>
        /// Used by FileType, DatasetSettingArray, UserDefStyle3D, TileBoundClip, TileWidth and
        /// Build. These throw ObjectDisposedException when this pointer is null, except the
        /// TileWidth getter, which returns 0.
        /// </summary>
        private unsafe UGOSGBVectorCacheBuilder* m_pOSGBVectorCacheBuilder = null;
        /// <summary>
        /// DatasetSettingArray returns this list by reference, so callers edit it in place before
        /// Build calls ProcessDatasetSettings.
        /// </summary>
        private List<DatasetSetting> m_listDatasetSetting = null;

        ~VectorCacheBuilder()
        {
            // The finalizer passes false; Dispose(bool) runs the same Unpin either way.
            Dispose(false);
        }

        private void Destroy()
        {
            // Performs the same release step as Dispose(bool).
            Unpin();
        }

        /// <summary>
        /// 在创建切片过程中触发的进度事件。
        /// </summary>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine builds a multicast list. Adding the same handler twice makes it
                // run twice per step, and it then needs two removals.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
                IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                // The native listener is registered on every add, not only the first one.
                CallUGC.Wrap_UGVectorCacheBuilder_AddStepListener(m_pVectorBuilder, (void*)selfPtr);
            }
            remove
            {
                // Delegate.Remove takes out the last matching occurrence. Removing a handler that
                // was never added leaves m_stepped unchanged and, if the list is still non-empty,
                // skips the native call.
                SteppedEventHandler handler = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                m_stepped = handler;
                // With no handlers left, the native callback is cleared so native code stops
                // calling back into this object; adding a handler hands the handle to the native
                // builder again.
                if (handler == null)
                {
                    IntPtr selfPtr = GCHandle.ToIntPtr(m_selfHandle);
                    CallUGC.Wrap_SetSteppedCallBack(null, (void*)selfPtr);
                }
            }
        }

        /// <summary>
        /// 获取或设置创建三维切片时需要切片的记录集。
        /// </summary>
        public unsafe Recordset Recordset
        {
            get
            {
                // With no native builder this returns null even if a recordset was assigned
                // earlier.
                if (m_pVectorBuilder == null)
                {
                    return null;
                }

                return m_recordset;
            }
            set
            {
                // If the builder pointer is null, the assignment is ignored and m_recordset is not
                // updated.
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder != null)
                {
                    if (value == null)
                    {
                        // Assigning null clears the native source and, through the two assignments
                        // below, both managed fields.
                        CallUGC.Wrap_UGVectorCacheBuilder_SetRecordset(m_pVectorBuilder, null);
                    }
                    else
                    {
                        // A null ugcHandle marks a disposed recordset. Throwing here happens
                        // before any native call, so the builder and both fields keep their
                        // previous state.
                        if (value.ugcHandle == null)
                        {
                            throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                        }

                        CallUGC.Wrap_UGVectorCacheBuilder_SetRecordset(m_pVectorBuilder, value.ugcHandle);
                    }

                    // For example, setting Dataset and then Recordset makes Dataset read back
                    // null, because only the last-set source is kept.
                    m_recordset = value;
                    m_dataset = null;
                }
            }
        }

        /// <summary>
        /// 获取或设置创建矢量切片时需要切片的数据集。
        /// </summary>
        public unsafe DatasetVector Dataset
        {
            get
            {
                // Returns null with no native builder, even if a dataset was assigned earlier.
                if (m_pVectorBuilder == null)
                {
                    return null;
                }

                return m_dataset;
            }
            set
            {
                // With a null builder pointer the setter stores nothing.
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder != null)
                {
                    if (value == null)
                    {
                        CallUGC.Wrap_UGVectorCacheBuilder_SetDataset(m_pVectorBuilder, null);
                    }
                    else
                    {
                        // A disposed dataset is rejected before the native call, leaving the
                        // current source intact.
                        if (value.ugcHandle == null)
                        {
                            throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                        }

                        CallUGC.Wrap_UGVectorCacheBuilder_SetDataset(m_pVectorBuilder, value.ugcHandle);
                    }

                    // Clearing m_recordset keeps the single-source rule that
                    // DynamicPrjCoordSysType and the build methods rely on.
                    m_dataset = value;
                    m_recordset = null;
                }
            }
        }

        /// <summary>
        /// 获取数据集或记录集中字段的名称集合。
        /// </summary>
        public unsafe String[] FieldNames
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    return null;
                }

                // A null result from the native call is passed on as null rather than as an empty
                // array.
                sm* pArrays = CallUGC.Wrap_UGVectorCacheBuilder_FieldNames(m_pVectorBuilder);
                if (pArrays == null)
                {
                    return null;
                }

                // Copies the native names into a managed string array on every get, so repeated
                // reads return separate arrays.
                return Convertor.ToStringCollection(pArrays);
            }
        }

        /// <summary>
        /// 获取或设置创建三维切片生成的文件格式。
        /// </summary>
        public unsafe CacheFileType FileType
        {
            get
            {
                UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
                if (pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native cache file type is mapped back to CacheFileType; the setter uses the
                // reverse conversion.
                return ConversionCacheFileType.ToCacheFileType(CallUGC.Wrap_UGOSGBVectorCacheBuilder_GetCacheFileType(pOSGBVectorCacheBuilder));
            }
            set
            {
                if (m_pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                CallUGC.Wrap_UGOSGBVectorCacheBuilder_SetCacheFileType(m_pOSGBVectorCacheBuilder,
                    ConversionCacheFileType.ToUGOSGBCacheFileType(value));
            }
        }

        /// <summary>
        /// 获取图层三维切片时的设置数组。
        /// </summary>
        public unsafe List<DatasetSetting> DatasetSettingArray
        {
            get
            {
                if (m_pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the live list, not a copy.
                return m_listDatasetSetting;
            }
        }

        /// <summary>
        /// 用户自定义样式。
        /// </summary>
        public unsafe GeoStyle3D UserDefStyle3D
        {
            set
            {
                if (m_pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // This property is write-only, and value.ugcHandle is read directly without a null
                // check.
                CallUGC.Wrap_UGOSGBVectorCacheBuilder_SetUserDefStyle3D(m_pOSGBVectorCacheBuilder, value.ugcHandle);
            }
        }

        /// <summary>
        /// 是否进行切片边界裁剪。
        /// </summary>
        public unsafe bool TileBoundClip
        {
            get
            {
                UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
                if (pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Any non-zero native byte reads as true.
                return (CallUGC.Wrap_UGOSGBVectorCacheBuilder_GetTileBoundClip(pOSGBVectorCacheBuilder) == 0) ? false : true;
            }
            set
            {
                UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
                if (pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Encodes true as 1 and false as 0 for the native call.
                CallUGC.Wrap_UGOSGBVectorCacheBuilder_SetTileBoundClip(pOSGBVectorCacheBuilder, (byte)((value)? 1 : 0));
            }
        }

        /// <summary>
        /// 当用户指定按经纬度切分切片时，该属性可以设置每个切片的地理宽度，单位是度。当用户指定按照数据集的宽高进行切分的时候，该属性只可获取，返回值总是0，设置无意义。
        /// </summary>
        public unsafe double TileWidth
        {
            get
            {
                UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
                if (pOSGBVectorCacheBuilder == null)
                {
                    // The getter returns 0 without a builder, while the setter below throws.
                    return 0;
                }

                return CallUGC.Wrap_UGOSGBVectorCacheBuilder_GetTileWidth(pOSGBVectorCacheBuilder);
            }
            set
            {
                UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
                if (pOSGBVectorCacheBuilder == null)
                {
                    throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Only negative widths are rejected: -0.5 throws, while 0 is forwarded to native
                // code unchanged.
                if (value < 0)
                {
                    throw new System.ArgumentException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero));
                }

                CallUGC.Wrap_UGOSGBVectorCacheBuilder_SetTileWidth(pOSGBVectorCacheBuilder, value);
            }
        }

        /// <summary>
        /// 获取或设置数据集的切片存储类型。
        /// </summary>
        public unsafe StorageType StorageType
        {
            get
            {
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder == null)
                {
                    // Original is the fallback when no native builder exists.
                    return StorageType.Original;
                }

                // The value is read from the builder's cache parameter object, not from a builder
                // getter.
                return ProcessingConvertor.ToTileStorageType(CallUGC.Wrap_UGVectorCacheParamater_GetStorageType(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(pVectorBuilder)));
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    // Enum.IsDefined rejects cast values outside the enum, for example
                    // (StorageType)99. The check runs only when a builder exists; otherwise any
                    // value is silently ignored.
                    if (!Enum.IsDefined(typeof(StorageType), value))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
                    }

                    CallUGC.Wrap_UGVectorCacheBuilder_SetStorageType(m_pVectorBuilder, ProcessingConvertor.ToUGTileStorageType(value));
                }
            }
        }

        /// <summary>
        /// 获取或设置创建的切片数据集的压缩等级，，数值越小图片质量越好。范围为1到16。
        /// </summary>
        [Obsolete]
        public int Level
        {
            get
            {
                // Always reads 0, and the setter discards its value.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 更新切片时，设置更新范围。一个切片数据有多个子对象，当需要从更新的最小层级进行切片的时候，自动更新的范围为UpdateSize属性对应的层级。比如，最小更新层级为15级，UpdateSize设置为3，那么实际更新的范围为15 - 18。
        /// </summary>
        [Obsolete]
        public int UpdateSize
        {
            get
            {
                // Always reads 16, whatever was assigned.
                return 16;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取创建的切片数据集的密码。
        /// </summary>
        public unsafe String Password
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    return null;
                }

                return m_password;
            }
        }

        /// <summary>
        /// 获取或设置创建的切片数据集的编码类型。
        /// </summary>
        public unsafe EncodeType EncodeType
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    // None is the fallback when no native builder exists.
                    return EncodeType.None;
                }

                return EncodeTypeConvertor.ToEncodeType(CallUGC.Wrap_UGVectorCacheParamater_GetCodecType(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(m_pVectorBuilder)));
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    // The getter reads the codec type from the cache parameters, while the setter
                    // goes through SetCompressType with the converted codec.
                    CallUGC.Wrap_UGVectorCacheBuilder_SetCompressType(m_pVectorBuilder, EncodeTypeConvertor.ToCodecType(value));
                }
            }
        }

        /// <summary>
        /// 获取或设置矢量切片类型。
        /// </summary>
        public unsafe VectorCacheTileType VectorCacheTileType
        {
            get
            {
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder == null)
                {
                    // Geometry is the fallback when no native builder exists.
                    return VectorCacheTileType.Geometry;
                }

                return ProcessingConvertor.ToVectorCacheTileType(CallUGC.Wrap_UGVectorCacheBuilder_GetTileType(pVectorBuilder));
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    // Converts the managed tile type to the native BuildTileType before storing
                    // it.
                    UGVectorCacheBuilder.BuildTileType type = ProcessingConvertor.ToUGVectorCacheTileTypee(value);
                    CallUGC.Wrap_UGVectorCacheBuilder_SetTileType(m_pVectorBuilder, type);
                }
            }
        }

        /// <summary>
        ///  获取或设置创建矢量切片时是否按照投影坐标系类型进行切分。
        ///  NonEarth为按照数据集的宽高进行切分；EarthLongitudeLatitude为按照经纬度进行切分。
        /// </summary>
        public unsafe PrjCoordSysType DynamicPrjCoordSysType
        {
            get
            {
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder == null)
                {
                    return PrjCoordSysType.NonEarth;
                }

                // Only SplitByWorldLL reads back as EarthLongitudeLatitude; every other native
                // split type reads as NonEarth.
                return CallUGC.Wrap_UGVectorCacheParamater_GetDynamicSplitType(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(pVectorBuilder)) == UGVectorCacheParamater.TileSplitType.SplitByWorldLL ? PrjCoordSysType.EarthLongitudeLatitude : PrjCoordSysType.NonEarth;
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    tagPJSpatialRefType type;
                    // Validation against the data's spatial reference happens only when a source
                    // is set; with no source, any value is accepted.
                    if (m_dataset != null || m_recordset != null)
                    {
                        if (m_dataset != null)
                        {
                            type = CallUGC.Wrap_UGSpatialRef_GetSpatialRefType((UGSpatialRef*)CallUGC.Wrap_UGDataset_GetSpatialRef(m_dataset.ugcHandle));
                        }
                        else
                        {
                            // For a recordset source, the spatial reference comes from the
                            // recordset's Dataset.
                            type = CallUGC.Wrap_UGSpatialRef_GetSpatialRefType((UGSpatialRef*)CallUGC.Wrap_UGDataset_GetSpatialRef(m_recordset.Dataset.ugcHandle));
                        }

                        // Two combinations are refused: longitude/latitude splitting on non-earth
                        // data, and width/height splitting on geographic data. Both raise
                        // ObjectDisposedException carrying the invalid-argument message. Other
                        // pairs, such as projected data, pass through.
                        if (value == PrjCoordSysType.EarthLongitudeLatitude && type == tagPJSpatialRefType.PJSRT_NONEARTH)
                        {
                            throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid));
                        }
                        else if (value == PrjCoordSysType.NonEarth && type == tagPJSpatialRefType.PJSRT_GEO)
                        {
                            throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid));
                        }
                    }

                    // Every value other than EarthLongitudeLatitude, including projected types,
                    // becomes SplitByWH.
                    UGVectorCacheParamater.TileSplitType splitType = (value == PrjCoordSysType.EarthLongitudeLatitude) ? UGVectorCacheParamater.TileSplitType.SplitByWorldLL : UGVectorCacheParamater.TileSplitType.SplitByWH;
                    CallUGC.Wrap_UGVectorCacheBuilder_SetDynamicSplitType(m_pVectorBuilder, splitType);
                }
            }
        }

        /// <summary>
        /// 设置地形瓦片纹理压缩编码类型
        /// </summary>
        public unsafe CompressedTextureType CompressedTextureType
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    // DXT is the fallback when no native builder exists.
                    return CompressedTextureType.DXT;
                }
                return CompressedTextureTypeConvertor.ToCompressedTextureType(CallUGC.Wrap_UGVectorCacheParamater_GetCompressCodecType(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(m_pVectorBuilder)));
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    CallUGC.Wrap_UGVectorCacheBuilder_SetCompressCodecType(m_pVectorBuilder, CompressedTextureTypeConvertor.ToCodecType(value));
                }
            }
        }

        /// <summary>
        /// 是否使用LOD简化算法。
        /// </summary>
        public unsafe bool IsBuildLOD
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    return false;
                }

                // A non-zero native flag reads as true, and the setter writes 1 or 0.
                return (CallUGC.Wrap_UGVectorCacheParamater_GetIsBuildLOD(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(m_pVectorBuilder)) == 0) ? false : true;
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    CallUGC.Wrap_UGVectorCacheBuilder_SetIsBuildLOD(m_pVectorBuilder, (byte)((value) ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// 创建LOD简化百分比.该属性仅当IsBuildLOD为true时有意义，数值越小数据越简化,范围（0, 1]。
        /// </summary>
        public unsafe double SimplificationPercent
        {
            get
            {
                if (m_pVectorBuilder == null)
                {
                    // Reads 0 with no builder, a value the setter itself would accept.
                    return 0;
                }

                return CallUGC.Wrap_UGVectorCacheParamater_GetSimplificationPercent(CallUGC.Wrap_UGVectorCacheBuilder_GetCacheParamater(m_pVectorBuilder));
            }
            set
            {
                if (m_pVectorBuilder != null)
                {
                    // Both ends are inclusive: 0 and 1 are accepted, while 1.5 or -0.1 throw. With
                    // no builder the value is ignored without any range check.
                    if ((value < 0) || (value > 1))
                    {
                        throw new System.ArgumentOutOfRangeException("value", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                    }

                    CallUGC.Wrap_UGVectorCacheBuilder_SetSimplificationPercent(m_pVectorBuilder, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置数据集字段中存储的数据库Code值和颜色的对照表
        /// </summary>
        public unsafe ColorDictionary ColorTable
        {
            set
            {
                // A null dictionary is ignored, so assigning null does not clear the native color
                // table.
                if (m_pVectorBuilder != null && value != null)
                {
                    CallUGC.Wrap_UGVectorCacheBuilder_SetColorTable(m_pVectorBuilder, value.ugcHandle);
                }
            }
            get
            {
                UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;
                if (pVectorBuilder == null)
                {
                    return null;
                }

                // A null native table is reported as null.
                OgdcColorDictTable* pTable = CallUGC.Wrap_UGVectorCacheBuilder_GetColorTable(pVectorBuilder);
                if (pTable == null)
                {
                    return null;
                }

                // Copies the native table into a newly created dictionary, so each get returns a
                // separate object. Edits reach the builder only when that dictionary is assigned
                // back.
                ColorDictionary dict = ColorDictionary.CreateObjectsManagedInstance();
                CallUGC.Wrap_OgdcColorDictTable_Copy(dict.ugcHandle, pTable);
                return dict;
            }
        }

        /// <summary>
        /// 开始创建矢量切片。
        /// </summary>
        /// <returns></returns>
        public unsafe bool Build()
        {
            UGOSGBVectorCacheBuilder* pOSGBVectorCacheBuilder = m_pOSGBVectorCacheBuilder;
            if (pOSGBVectorCacheBuilder == null)
            {
                // Unlike BuildToFile, a missing OSGB builder throws rather than returning false.
                throw new System.ObjectDisposedException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Dataset settings are processed before the native OSGB build runs.
            ProcessDatasetSettings();
            // A zero native result maps to false and any other value to true.
            return CallUGC.Wrap_UGOSGBVectorCacheBuilder_BuildOSGB(pOSGBVectorCacheBuilder, 1) == 0 ? false : true;
        }

        /// <summary>
        /// 将当前数据集存为文件，不用打开工作空间，待以后使用，路径和文件名由DefaultTilesPath和TilesFileName属性控制。
        /// </summary>
        /// <returns>成功则返回true，否则返回false。</returns>
        public unsafe bool BuildToFile()
        {
            UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;

            if (pVectorBuilder == null)
            {
                // A missing native builder yields false here, while a missing source throws below.
                return false;
            }

            // Requires a Dataset or Recordset source.
            if (m_dataset == null && m_recordset == null)
            {
                throw new System.ArgumentNullException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }

            // A zero native result maps to false.
            return CallUGC.Wrap_UGVectorCacheBuilder_BuildToFile(pVectorBuilder) == 0 ? false : true;
        }

        /// <summary>
        /// 生成切片数据但不生成切片配置文件(.json)。
        /// </summary>
        /// <returns></returns>
        public unsafe bool BuildWithoutConfigFile()
        {
            UGVectorCacheBuilder* pVectorBuilder = m_pVectorBuilder;

            if (pVectorBuilder == null)
            {
                // As in BuildToFile, a missing builder returns false rather than throwing.
                return false;
            }

            if (m_dataset == null && m_recordset == null)
            {
                // Building without a source throws before any native work starts.
                throw new System.ArgumentNullException("VectorCacheBuilder", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }

            // Writes the tile data without the configuration file; zero from native code maps to
            // false.
            return CallUGC.Wrap_UGVectorCacheBuilder_BuildWithoutConfigFile(pVectorBuilder) == 0 ? false : true;
        }

        /// <summary>
        /// 创建纹理数据集切片。
        /// </summary>
        /// <param name="path">切片数据集的输出目录。</param>
        /// <param name="level">切片数据集的压缩等级，数值越小图片质量越好。范围为1到16。</param>
        /// <returns></returns>
        [Obsolete]
        public bool BuildTexture(String path, int level)
        {
            // Ignores both arguments and reports success without doing any work.
            return true;
        }

        /// <summary>
        /// 计算当前数据集的目标层级LOD，注意需要先设置当前的数据集对象，可根据此计算结果建立相应的矢量切片配置文件。
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public bool ComputeLevel()
        {
            // Always reports false without computing anything.
            return false;
        }

        /// <summary>
        /// 释放由 对象所使用的所有资源。
        /// </summary>
        /// <param name="disposing">为 true 时表示由 Dispose 方法调用；为 false 时表示由析构函数调用。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Unpin runs the same way whether this is called from Dispose or from the finalizer.
            Unpin();
        }

        /// <summary>
        /// 释放由 对象所使用的所有资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization prevents the finalizer from running Dispose(false) again
            // after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
