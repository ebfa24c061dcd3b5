/*
 * Wraps a native raster-info record that describes a grid collection dataset. It exposes the
 * record's name and pixel format and builds a summary string from them and further properties.
 * Every property goes through the unmanaged pointer m_pUGDtRasterInfo and throws
 * ObjectDisposedException once that pointer is null. Disposal frees the record's handle, deletes
 * the record and nulls the pointer, so later calls see the object as disposed.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Globalization;

namespace SuperMap.Data
{
	public partial class DatasetGridCollectionInfo : IDisposable
	{
		#region 定义字段
		/// <summary>
		/// The native record this object owns. Null means released, and every accessor tests for
		/// that before touching native code.
		/// </summary>
		unsafe private UGC.UGDatasetRasterInfo* m_pUGDtRasterInfo;
		#endregion
		#region 内部属性
		unsafe internal UGC.UGDatasetRasterInfo* ugcHandle
		{
			get
			{
				return m_pUGDtRasterInfo;
			}
		}
		#endregion

		#region object view dispose
		private void DisposeCore()
		{
			ReleaseNativeHandle();
		}

		unsafe private void ReleaseNativeHandle()
		{
			UGC.UGDatasetRasterInfo* pUGDtRasterInfo = this.m_pUGDtRasterInfo;
			if (pUGDtRasterInfo != null)
			{
				// Handle-level cleanup runs on the record first, and only then is the record
				// itself deleted.
				NativeMethods.UGDatasetRasterInfo_freeHandle_sd(pUGDtRasterInfo);
				NativeMethods.UGDatasetRasterInfo_delete_sd(pUGDtRasterInfo);
			}
			// Nulling the field after release makes a second Dispose skip both native calls. It
			// also makes every property throw ObjectDisposedException from then on.
			this.m_pUGDtRasterInfo = null;
		}

		/// <summary>
		/// 对象名
		/// </summary>
		unsafe public string Name
		{
			get
			{
				UGC.UGDatasetRasterInfo * pUGDtRasterInfo = this.m_pUGDtRasterInfo;
				if (pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridCollectionInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The name is read by treating the start of the native record as a Unicode string
				// layout. The cast only works while that string sits at the record's start.
				return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)pUGDtRasterInfo);
			}
		}

		/// <summary>
		/// 返回或设置数据集中像素的存储格式
		/// </summary>
		unsafe public PixelFormat PixelFormat
		{
			get
			{
				UGC.UGDatasetRasterInfo * pUGDtRasterInfo = this.m_pUGDtRasterInfo;
				if (pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridCollectionInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				return SuperMap.Data.PixelFormatConvertor.ToPixelFormat(NativeMethods.UGDatasetRasterInfo_getPixelFormat_sd(pUGDtRasterInfo, 0));
			}
			set
			{
				if (m_pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridCollectionInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// RGB and RGBA are rejected with ArgumentException before any native call. Every
				// other format is converted with the flag false and written to the record.
				switch (value)
				{
					case PixelFormat.RGB:
					case PixelFormat.RGBA:
						{
							throw new ArgumentException(SuperMap.Data.ResourceStrings.GetString(ResourceStrings.UnsupportedType), "PixelFormat");
						}
					default:
						{
							NativeMethods.UGDatasetRasterInfo_setPixelFormat_sd(m_pUGDtRasterInfo, SuperMap.Data.PixelFormatConvertor.ToUGPixelFormat(value, false), 0);
							break;
						}
				}
			}
		}

		/// <summary>
		/// 填充数据集名称，像素格式，分块大小，编码方式等基本信息。
		/// </summary>
		/// <returns>填充数据集名称，像素格式，分块大小，编码方式等基本信息。</returns>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Name=\"");
			// Name is read first, so on a disposed object ToString throws ObjectDisposedException
			// from that getter. The output looks like
			// {Name="dem",PixelFormat=...,BlockSizeOption=...,EncodeType=...}.
			stringBuilder.Append(this.Name);
			stringBuilder.Append("\",PixelFormat=");
			PixelFormat enumProperty;

			enumProperty = this.PixelFormat;
			stringBuilder.Append(enumProperty.ToString());

			stringBuilder.Append(",BlockSizeOption=");
			BlockSizeOption enumPropertyBlockSizeOption;
			enumPropertyBlockSizeOption = this.BlockSizeOption;
			stringBuilder.Append(enumPropertyBlockSizeOption.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",EncodeType=");
			EncodeType enumPropertyEncodeType;
			enumPropertyEncodeType = this.EncodeType;
			stringBuilder.Append(enumPropertyEncodeType.ToString());

			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		
		/// <summary>
		/// 释放由 <see cref="DatasetGridCollectionInfo"/> 对象占用的所有非托管资源。
		/// </summary>
		/// <param name="disposing">
		/// 如果为 true，则托管资源和非托管资源都将被释放；
		/// 如果为 false，则仅释放非托管资源。
		/// </param>
		[HandleProcessCorruptedStateExceptionsAttribute ]	
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches release the native handle the same way, so the disposing flag changes
			// nothing here.
			if (disposing)
			{
				ReleaseNativeHandle();
			}
			else
			{
				ReleaseNativeHandle();
			}
		}

		
		/// <summary>
		/// 释放由 <see cref="DatasetGridCollectionInfo"/> 对象占用的所有资源。
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
