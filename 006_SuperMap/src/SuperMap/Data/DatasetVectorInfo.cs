/*
 * Holds the settings for creating a vector dataset in a native UGDatasetVectorInfo object reached
 * through a pointer. Each constructor allocates that object with New, and ReleaseHandle frees it
 * and sets the pointer to null. Members test for a null pointer and throw ObjectDisposedException
 * once the object is released. The copy constructor gives the new instance its own native object
 * and copies property values across, so two instances never share a pointer. The public Dispose()
 * and the finalizer both end in ReleaseHandle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 数据集数据集类型。
    /// </summary>
    public partial class DatasetVectorInfo : IDisposable
    {
        /// <summary>
        /// Null means the native object has been released; the guards in this class test for that.
        /// </summary>
        private unsafe UGC.UGDatasetVectorInfo* m_pUGDatasetVectorInfo;

        #region 属性

        /// <summary>
        /// 获取数据集地理存储的类型。
        /// </summary>
        public unsafe GeoStoreType GeoStoreType
        {
            get
            {
                unsafe
                {
                    // A released instance throws instead of passing a null pointer to native code.
                    if (m_pUGDatasetVectorInfo == null)
                    {
                        throw new ObjectDisposedException("DatasetVectorInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    UGC.UGDatasetVectorInfo* pDatasetVectorInfo = m_pUGDatasetVectorInfo;
                    // The native store-type value is mapped to the managed GeoStoreType enum
                    // before it is returned.
                    return GeoStoreTypeConvertor.ToGeoStoreType(UGC.UGDatasetVectorInfo.GetGeoStoreType(pDatasetVectorInfo));
                }
            }
            set
            {
                unsafe
                {
                    if (m_pUGDatasetVectorInfo == null)
                    {
                        throw new ObjectDisposedException("DatasetVectorInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    UGC.UGDatasetVectorInfo* pDatasetVectorInfo = m_pUGDatasetVectorInfo;
                    // The setter uses the reverse mapping, ToUGGeoStoreType, before writing to the
                    // native object.
                    UGC.UGDatasetVectorInfo.SetStoreType(pDatasetVectorInfo, GeoStoreTypeConvertor.ToUGGeoStoreType(value));
                }
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 字符串
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            // Builds a brace-wrapped summary, for example
            // {Name="roads",Type=Line,EncodeType=...,IsFileCache=False}. Each value is read
            // through its property, so a disposed instance can throw here.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{Name=\"");
            builder.Append(Name);
            builder.Append("\",Type=");
            builder.Append(Type.ToString());
            builder.Append(",EncodeType=");
            builder.Append(EncodeType.ToString());
            builder.Append(",IsFileCache=");
            builder.Append(IsFileCache.ToString());
            builder.Append("}");

            return builder.ToString();
        }
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="name">名字</param>
        /// <param name="type">类型</param>
        /// <exception cref="System.ArgumentException">如果传入的类型不对。</exception>
        public unsafe DatasetVectorInfo(string name, DatasetType type)
        {
            unsafe
            {
                string message = null;
                // The name is checked first, and the message from Toolkit becomes the exception
                // text.
                if (!Toolkit.IsValidDatasetName(name, out message))
                {
                    throw new ArgumentException(message, "name");
                }

                // Any type that IsValidType does not list is rejected before native memory is
                // allocated.
                if (!DatasetVectorInfo.IsValidType(type))
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.DatasetVectorInfo_InvalidType), "type");
                }

                // Allocation comes only after both checks, so a throw above leaves no native
                // object to free.
                m_pUGDatasetVectorInfo = UGC.UGDatasetVectorInfo.New();
                Initialize(name, type);
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="datasetVectorInfo">数据集矢量信息类</param>
        /// <exception cref="System.ObjectDisposedException">如果datasetVectorInfo是已经被Disposed的。</exception>
        public unsafe DatasetVectorInfo(DatasetVectorInfo datasetVectorInfo)
        {
            unsafe
            {

                // A source whose native object has already been released cannot be copied.
                if (datasetVectorInfo.m_pUGDatasetVectorInfo == null)
                {
                    throw new ObjectDisposedException("datasetVectorInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The new native object is filled through the property setters, not by copying the
                // source's pointer.
                m_pUGDatasetVectorInfo = UGC.UGDatasetVectorInfo.New();

                Name = datasetVectorInfo.Name;
                Type = datasetVectorInfo.Type;
                EncodeType = datasetVectorInfo.EncodeType;
                IsFileCache = datasetVectorInfo.IsFileCache;
                // Only these five properties are carried over; GeoStoreType is not copied.
                BlobTablespaceName = datasetVectorInfo.BlobTablespaceName;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public unsafe DatasetVectorInfo()
        {
            unsafe
            {
                m_pUGDatasetVectorInfo = UGC.UGDatasetVectorInfo.New();
                // The parameterless form starts as a point dataset named "UntitledDatasetVector".
                Initialize("UntitledDatasetVector", DatasetType.Point);
            }
        }
        #endregion

        #region 内部使用的方法

        /// <summary>
        /// 获取UGC的UGDatasetVectorinfo指针
        /// </summary>
        /// <value>UGDatasetVectorinfo指针</value>
        internal unsafe UGC.UGDatasetVectorInfo* ugcHandle
        {
            get
            {
                // Returns null after release, because ReleaseHandle clears the field.
                return m_pUGDatasetVectorInfo;
            }
        }

        /// <summary>
        /// 判断是否为矢量数据集支持的数据集类型
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool IsValidType(DatasetType type)
        {
            // Exactly 21 types return true; every other DatasetType value falls to default and
            // returns false.
            switch (type)
            {
                case DatasetType.Tabular:
                case DatasetType.Point:
                case DatasetType.Line:
                case DatasetType.Region:
                case DatasetType.Text:
                case DatasetType.ParametricLine:
                case DatasetType.ParametricRegion:
                case DatasetType.ParametricPoint:
                case DatasetType.ParametricText:
                case DatasetType.LineM:
                case DatasetType.Point3D:
                case DatasetType.Line3D:
                case DatasetType.Region3D:
                case DatasetType.CAD:
                case DatasetType.PointEPS:
                case DatasetType.LineEPS:
                case DatasetType.RegionEPS:
                case DatasetType.TextEPS:
                case DatasetType.VectorCollection:
                case DatasetType.Model:
                case DatasetType.Texture:
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region 构造函数和析构函数

        private void DisposeCore()
        {
            ReleaseHandle();
        }

        private unsafe void ReleaseHandle()
        {
            // The field is copied to a local so the pointer can be freed and then cleared.
            UGC.UGDatasetVectorInfo* pDatasetVectorInfo = m_pUGDatasetVectorInfo;

            if (pDatasetVectorInfo != null)
            {
                // The native Dispose runs before Delete frees the memory, so the object's contents
                // are cleaned up before it is destroyed.
                UGC.UGDatasetVectorInfo.Dispose(pDatasetVectorInfo);
                UGC.UGDatasetVectorInfo.Delete(pDatasetVectorInfo);
            }
            // Clearing the field makes a second call do nothing and lets the member guards detect
            // disposal.
            m_pUGDatasetVectorInfo = null;
        }

        /// <summary>
        /// Dispose模式，子类重载该方法来释放非托管和托管资源
        /// </summary>
        /// <param name="disposing">是否释放托管和非托管资源</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches free only the native handle, because this class holds no managed
            // resources that need freeing.
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                ReleaseHandle();
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~DatasetVectorInfo()
        {
            Dispose(false);
        }

        #endregion

        #region Dispose 方法，释放资源

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Without this, the finalizer would still run; it would find a null pointer and do
            // nothing, but only after extra GC work.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
