/*
 * Describes a volume dataset through a native UGDatasetRasterInfo object, where each raster band
 * of that object is one slice. Members check the pointer for null and throw
 * ObjectDisposedException once it is released. PixelFormat is read from band 0 and written to
 * every band, which keeps all slices in one format. ToString collects the Bounds, Width, Height,
 * BlockSizeOption and EncodeType properties. ReleaseHandle disposes and deletes the native object
 * and then clears the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;
namespace SuperMap.Data
{
    /// <summary>
    /// 体数据集类型。
    /// </summary>
    public partial class DatasetVolumeInfo : IDisposable
    {
        /// <summary>
        /// Native raster-info object owned by this instance; null after release.
        /// </summary>
        private unsafe UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo;

        #region 公共属性

        /// <summary>
        /// 返回 DatasetVolumeInfo 的切片数。
        /// </summary>
        /// <exception cref="ObjectDisposedException">如果调用 Dispose 后，才能继续访问会抛出此异常。</exception>
        public unsafe int SliceCount
        {
            get
            {
                unsafe
                {
                    if (m_pUGDtRasterInfo == null)
                    {
                        throw new ObjectDisposedException("DatasetVolumeInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    UGC.UGDatasetRasterInfo* pRasterInfo = m_pUGDtRasterInfo;
                    // The slice count is the native band count.
                    return UGC.UGDatasetRasterInfo.GetBandCount(pRasterInfo);
                }
            }
        }
        /// <summary>
        /// 获取体数据集的名称
        /// </summary>
        /// <value>体数据集的名称</value>
        public unsafe string Name
        {
            get
            {
                unsafe
                {
                    if (m_pUGDtRasterInfo == null)
                    {
                        throw new ObjectDisposedException("DatasetVolumeInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    UGC.UGDatasetRasterInfo* pRasterInfo = m_pUGDtRasterInfo;
                    // Reads the start of the native object as a string layout, so it depends on
                    // the name being the first field of UGDatasetRasterInfo.
                    return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)pRasterInfo);
                }
            }
        }

        /// <summary>
        /// 获取DatasetVolume的 PixelFormat 。
        /// </summary>
        /// <exception cref="ObjectDisposedException">如果调用 Dispose 后，才能继续访问会抛出此异常。</exception>
        /// <exception cref="ArgumentException">当设置的像素格式为 RGB 或 RGBA 时。</exception>
        public unsafe PixelFormat PixelFormat
        {
            get
            {
                unsafe
                {
                    if (m_pUGDtRasterInfo == null)
                    {
                        throw new ObjectDisposedException("DatasetVolumeInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }

                    // Only band 0 is read; the setter writes every band, so band 0 stands for all
                    // slices.
                    return PixelFormatConvertor.ToPixelFormat(UGC.UGDatasetRasterInfo.GetPixelFormat(m_pUGDtRasterInfo, 0));
                }
            }
            set
            {
                int sliceCount;
                NativeLayouts.PixelFormat ugPixelFormat;
                if (m_pUGDtRasterInfo == null)
                {
                    throw new ObjectDisposedException("DatasetVolumeInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // RGB and RGBA are rejected before any band is changed, so a failed set leaves the
                // old format in place.
                switch (value)
                {
                    case PixelFormat.RGB:
                    case PixelFormat.RGBA:
                        throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.UnsupportedType), "PixelFormat");
                }

                ugPixelFormat = PixelFormatConvertor.ToUGPixelFormat(value, false);
                // The band count is read once. With 3 slices, SetPixelFormat runs for bands 0, 1
                // and 2; with zero slices nothing is written.
                sliceCount = UGC.UGDatasetRasterInfo.GetBandCount(m_pUGDtRasterInfo);
                for (int i = 0; i < sliceCount; i++)
                {
                    UGC.UGDatasetRasterInfo.SetPixelFormat(m_pUGDtRasterInfo, ugPixelFormat, i);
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

            // Numbers are formatted with the current culture. Every property read here throws if
            // the instance has been disposed.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Name=\"");
            builder.Append(Name);
            builder.Append("\",Bounds=");
            builder.Append(Bounds.ToString());
            builder.Append(",Width=");
            builder.Append(Width.ToString(CultureInfo.CurrentCulture));
            builder.Append(",Height=");
            builder.Append(Height.ToString(CultureInfo.CurrentCulture));
            builder.Append(",PixelFormat=");
            builder.Append(this.PixelFormat.ToString());
            builder.Append(",BlockSize=");
            builder.Append(this.BlockSizeOption.ToString(CultureInfo.CurrentCulture));
            builder.Append(",EncodeType=");
            builder.Append(this.EncodeType.ToString());
            builder.Append("}");

            return builder.ToString();
        }
        #endregion
        #region 内部使用的方法

        /// <summary>
        /// 获取UGC的UGDatasetRasterInfo指针
        /// </summary>
        /// <value>UGDatasetRasterInfo指针</value>
        internal unsafe UGC.UGDatasetRasterInfo* ugcHandle
        {
            get
            {
                return m_pUGDtRasterInfo;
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
            UGC.UGDatasetRasterInfo* pVolumeInfo = m_pUGDtRasterInfo;

            if (pVolumeInfo != null)
            {
                // The native Dispose runs before Delete frees the memory.
                UGC.UGDatasetRasterInfo.Dispose(pVolumeInfo);
                UGC.UGDatasetRasterInfo.Delete(pVolumeInfo);
            }
            // Clearing the field makes a second release do nothing and lets the getters report
            // disposal.
            m_pUGDtRasterInfo = null;
        }

        /// <summary>
        /// Dispose模式，子类重载该方法来释放非托管和托管资源
        /// </summary>
        /// <param name="disposing">是否释放托管和非托管资源</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches free the same native handle, because no managed resources are held.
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
        /// 析构函数。
        /// </summary>
        ~DatasetVolumeInfo()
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
            // Stops the finalizer from running on an object that has already been released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
