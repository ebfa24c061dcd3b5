/*
 * Wraps a native NetCDF raster-info record and tracks whether this wrapper owns it. The public
 * constructors allocate a fresh record and own it. CreateUGCManagedInstance wraps a record owned
 * elsewhere and marks it as not disposable, so Dispose() throws InvalidOperationException for it.
 * ClearHandle only drops the pointer, and Reset copies values into the existing record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public class NetCDFVarInfo : IDisposable
	{
		#region 定义字段
		unsafe private UGC.UGNetCDFDatasetRasterInfo* m_pUGNetCDFDtInfo;

		//对象是否可以释放
		private bool m_isDisposable;
		#endregion
		
		#region 构造器
		/// <summary>
		/// Allocates a new record and deep-copies the source's native values into it. A null source
		/// throws NullReferenceException when its pointer is read.
		/// </summary>
		unsafe public NetCDFVarInfo(NetCDFVarInfo dtNetCDFInfo)
		{
			UGC.UGNetCDFDatasetRasterInfo * pUGInfo = NativeMethods.UGNetCDFDatasetRasterInfo_new_sd();
			m_pUGNetCDFDtInfo = pUGInfo;
			NativeMethods.UGNetCDFDatasetRasterInfo_CopyValueFrom_sd(pUGInfo, dtNetCDFInfo.m_pUGNetCDFDtInfo);
			
			this.m_isDisposable = true;
		}

		unsafe public NetCDFVarInfo()
		{
			UGC.UGNetCDFDatasetRasterInfo* pUGInfo = NativeMethods.UGNetCDFDatasetRasterInfo_new_sd();
			m_pUGNetCDFDtInfo = pUGInfo;
			this.m_isDisposable = true;
		}

		#region internal methods

		/// <summary>
		/// Leaves m_isDisposable at its default of false, so only callers that set the flag can
		/// dispose the result.
		/// </summary>
		unsafe private NetCDFVarInfo(UGC.UGNetCDFDatasetRasterInfo* pUGInfo)
		{
			m_pUGNetCDFDtInfo = pUGInfo;
		}

		#endregion
		#endregion

		#region 内部属性

		unsafe internal UGC.UGNetCDFDatasetRasterInfo* ugcHandle
		{
			get
			{
				return m_pUGNetCDFDtInfo;
			}
		}
		#endregion

		#region 内部方法
		#region construct & dispose

		internal static NetCDFVarInfo CreateObjectsManagedInstance()
		{

			return new NetCDFVarInfo();
		}

		unsafe internal static NetCDFVarInfo CreateUGCManagedInstance(UGC.UGDatasetRasterInfo* pUGInfo)
		{
			// The raster-info pointer is reinterpreted as the NetCDF record type, so the caller
			// must pass a record of that type.
			NetCDFVarInfo datasetVectorInfo = new NetCDFVarInfo((UGC.UGNetCDFDatasetRasterInfo *)pUGInfo);
			datasetVectorInfo.m_isDisposable = false;
			return datasetVectorInfo;
		}

		/// <summary>
		/// Drops the pointer without freeing it.
		/// </summary>
		unsafe internal void ClearHandle()
		{
			this.m_pUGNetCDFDtInfo = null;
		}

		/// <summary>
		/// Copies values into this record, so the wrapper keeps its own handle and ownership flag.
		/// </summary>
		unsafe internal void Reset(NetCDFVarInfo value)
		{
			NativeMethods.UGNetCDFDatasetRasterInfo_CopyValueFrom_sd(this.m_pUGNetCDFDtInfo, value.m_pUGNetCDFDtInfo);
		}
		#endregion
		#endregion

		#region 对象解构
		private void DisposeCore()
		{
            if (!this.m_isDisposable)
            {
                throw new System.InvalidOperationException(SuperMap.Data.ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
			ReleaseNativeHandle();
		}

		unsafe private void ReleaseNativeHandle()
		{
			UGC.UGNetCDFDatasetRasterInfo* pUGNetCDFDtInfo = this.m_pUGNetCDFDtInfo;
			if (pUGNetCDFDtInfo != null)
			{
				UGC.UGNetCDFDatasetRasterInfo* pUGInfo = pUGNetCDFDtInfo;
				NativeMethods.UGNetCDFDatasetRasterInfo_Destroy_sd(pUGInfo);
				NativeMethods.UGNetCDFDatasetRasterInfo_delete_sd(pUGInfo);
			}
			this.m_pUGNetCDFDtInfo = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Only the disposing path checks ownership. The false path releases the record without
			// that check.
			if (disposing)
			{
				DisposeCore();
			}
			else
			{
				ReleaseNativeHandle();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
}
