/*
 * Wraps a native raster-info record that describes a single grid dataset. It exposes the name,
 * pixel format and no-value marker, and builds a summary string from those and further grid
 * properties. The unmanaged pointer m_pUGDtRasterInfo is the only state. Each accessor checks it
 * for null and throws ObjectDisposedException. Dispose frees the record's handle, deletes the
 * record and nulls the pointer, after which every accessor fails the same way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text;

namespace SuperMap.Data
{
	public partial class DatasetGridInfo : IDisposable
	{
		#region 定义字段

		/// <summary>
		/// The native record this object owns. Null once released, and every accessor treats null
		/// as disposed.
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
				// The handle contents are freed before the record itself is deleted.
				NativeMethods.UGDatasetRasterInfo_freeHandle_sd(pUGDtRasterInfo);
				NativeMethods.UGDatasetRasterInfo_delete_sd(pUGDtRasterInfo);
			}
			// Nulling after release turns repeated disposal into a no-op.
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
					throw new ObjectDisposedException("DatasetGridInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				
				// The name is read by casting the native record's start to a Unicode string
				// layout. This depends on that string being at the start of the record.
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
					throw new ObjectDisposedException("DatasetGridInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				return SuperMap.Data.PixelFormatConvertor.ToPixelFormat(NativeMethods.UGDatasetRasterInfo_getPixelFormat_sd(pUGDtRasterInfo, 0));
			}
			set
			{
				if (m_pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Unlike the grid collection info, no format is rejected here. The conversion runs
				// with the flag true, and its result goes straight to native code.
				NativeMethods.UGDatasetRasterInfo_setPixelFormat_sd(m_pUGDtRasterInfo, SuperMap.Data.PixelFormatConvertor.ToUGPixelFormat(value, true), 0);
			}
		}

		/// <summary>
		/// 返回或设置数据集的无值，为用以跳过像素的值。
		/// </summary>
		unsafe public Double NoValue
		{
			get
			{
				UGC.UGDatasetRasterInfo * pUGDtRasterInfo = this.m_pUGDtRasterInfo;
				if (pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				// The native value is cast to Double on every read, so changes made through the
				// setter show up on the next read.
				return (Double)NativeMethods.UGDatasetRasterInfo_getNoValue_sd(pUGDtRasterInfo, 0);
			}
			set
			{
				UGC.UGDatasetRasterInfo * pUGDtRasterInfo = this.m_pUGDtRasterInfo;
				if (pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				NativeMethods.UGDatasetRasterInfo_setNoValue_sd(m_pUGDtRasterInfo, value, 0, 0);
			}
		}

		/// <summary>
		///填充数据集名称，范围，宽高，像素格式，无值，极值等基本信息。
		/// </summary>
		/// <returns>填充数据集名称，范围，宽高，像素格式，无值，极值等基本信息。</returns>
		public override string ToString()
		{
			// Fields are appended in a fixed order: Name, Bounds, Width, Height, PixelFormat,
			// BlockSize, EncodeType, NoValue, MinValue, MaxValue. Numbers use the current culture,
			// so a NoValue of -9999.5 prints as -9999,5 under a comma-decimal locale.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Name=\"");
			stringBuilder.Append(this.Name);
			stringBuilder.Append("\",Bounds=");
			Rectangle2D valueTrackingMode;

			valueTrackingMode = Bounds;
			stringBuilder.Append(valueTrackingMode.ToString());

			stringBuilder.Append(",Width=");
			Int32 width, height;

			width = this.Width;
			stringBuilder.Append(width.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",Height=");
			height = this.Height;
			stringBuilder.Append(height.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",PixelFormat=");
			PixelFormat enumProperty;
			enumProperty = this.PixelFormat;
			stringBuilder.Append(enumProperty.ToString());

			stringBuilder.Append(",BlockSize=");
			BlockSizeOption enumPropertyBlockSizeOption;
			enumPropertyBlockSizeOption = this.BlockSizeOption;
			// The label here is BlockSize, while the collection info summary writes
			// BlockSizeOption. Anything parsing both strings must accept both labels.
			stringBuilder.Append(enumPropertyBlockSizeOption.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",EncodeType=");
			EncodeType enumPropertyEncodeType;
			enumPropertyEncodeType = this.EncodeType;
			stringBuilder.Append(enumPropertyEncodeType.ToString());

			stringBuilder.Append(",NoValue=");
			Double noValue, minValue, maxValue;
			noValue = this.NoValue;
			stringBuilder.Append(noValue.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",MinValue=");
			minValue = this.MinValue;
			stringBuilder.Append(minValue.ToString(CultureInfo.CurrentCulture));

			stringBuilder.Append(",MaxValue=");
			maxValue = this.MaxValue;
			stringBuilder.Append(maxValue.ToString(CultureInfo.CurrentCulture));
			
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		
		/// <summary>
		/// 释放由 <see cref="DatasetGridInfo"/> 对象占用的所有非托管资源。
		/// </summary>
		/// <param name="disposing">
		/// 如果为 true，则托管资源和非托管资源都将被释放；
		/// 如果为 false，则仅释放非托管资源。
		/// </param>
		[HandleProcessCorruptedStateExceptionsAttribute ]	
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches release the native handle the same way, whatever the disposing flag.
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
		/// 释放由 <see cref="DatasetGridInfo"/> 对象占用的所有资源。
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed only after the handle has been released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
