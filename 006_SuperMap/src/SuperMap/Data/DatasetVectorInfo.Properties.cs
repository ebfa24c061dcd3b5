using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class DatasetVectorInfo
    {
        /// <summary>
        /// This writes through the raw pointer and skips the name and type checks that the property
        /// setters apply.
        /// </summary>
        private unsafe void Initialize(string name, DatasetType type)
        {
            UGC.UGDatasetVectorInfo.SetName(m_pUGDatasetVectorInfo, name);
            UGC.UGDatasetVectorInfo.SetDatasetType(m_pUGDatasetVectorInfo, (int)type);
        }

        private unsafe UGC.UGDatasetVectorInfo* Handle
        {
            get
            {
                if (m_pUGDatasetVectorInfo == null)
                {
                    throw new ObjectDisposedException("DatasetVectorInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGDatasetVectorInfo;
            }
        }

        /// <summary>
        /// 获取或设置数据集名称，须满足数据集命名规则。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                return UGC.UGDatasetVectorInfo.GetName(Handle);
            }
            set
            {
                // The handle is read before validation, so disposal is reported ahead of an
                // invalid name.
                UGC.UGDatasetVectorInfo* pInfo = Handle;
                string message;
                // An invalid name throws with the validator's message and leaves the stored name
                // unchanged.
                if (!Toolkit.IsValidDatasetName(value, out message))
                {
                    throw new ArgumentException(message, "value");
                }
                UGC.UGDatasetVectorInfo.SetName(pInfo, value);
            }
        }

        /// <summary>
        /// 获取或设置数据集类型，须为矢量数据集类型。
        /// </summary>
        public unsafe DatasetType Type
        {
            get
            {
                // The engine stores the type as the int value of DatasetType, so the getter and
                // the setter cast in both directions.
                return (DatasetType)UGC.UGDatasetVectorInfo.GetDatasetType(Handle);
            }
            set
            {
                UGC.UGDatasetVectorInfo* pInfo = Handle;
                // Only types that IsValidType accepts may be stored. Any other type throws and
                // leaves the stored type unchanged.
                if (!IsValidType(value))
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.DatasetVectorInfo_InvalidType), "value");
                }
                UGC.UGDatasetVectorInfo.SetDatasetType(pInfo, (int)value);
            }
        }

        /// <summary>
        /// 获取或设置数据集的压缩编码方式。
        /// </summary>
        public unsafe EncodeType EncodeType
        {
            get
            {
                return EncodeTypeConvertor.ToEncodeType(UGC.UGDatasetVectorInfo.GetCodecType(Handle));
            }
            set
            {
                UGC.UGDatasetVectorInfo.SetCodecType(Handle, EncodeTypeConvertor.ToCodecType(value));
            }
        }

        /// <summary>
        /// 获取或设置数据集是否使用文件缓存。
        /// </summary>
        public unsafe bool IsFileCache
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return UGC.UGDatasetVectorInfo.IsFileCache(Handle) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The native flag is a byte, 1 for true and 0 for false. The getter treats any
                // non-zero value as true.
                UGC.UGDatasetVectorInfo.SetFileCache(Handle, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取或设置数据集大字段所在的表空间名称。
        /// </summary>
        public unsafe string BlobTablespaceName
        {
            get
            {
                return UGC.UGDatasetVectorInfo.GetBlobTablespaceName(Handle);
            }
            set
            {
                UGC.UGDatasetVectorInfo.SetBlobTablespaceName(Handle, value);
            }
        }
    }
}
