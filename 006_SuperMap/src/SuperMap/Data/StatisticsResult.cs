/*
 * Reports the results of raster statistics: maximum, minimum, mean, variance, standard deviation
 * and median. Each value is read on demand from a native statistics record. Every getter copies
 * the pointer to a local, throws ObjectDisposedException if it is null, and otherwise casts the
 * native value to Double. Both disposal paths end in ReleaseNativeHandle, one through DisposeCore
 * and one directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
	/// <summary>
	///影像统计结果类。
	///</summary>
	public partial class StatisticsResult : IDisposable
	{
		#region 定义字段
		
		/// <summary>
		/// The native statistics record. Every getter treats null as disposed.
		/// </summary>
		unsafe private UGC.UGRasterStatisticsInfo * m_pUGRasterStaticsticsInfo;
		#endregion

		/// <summary>
		/// 影像统计的最大值。
		/// </summary>
		public unsafe Double MaxValue
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					// The exception names the object DatasetGridStatisticResult rather than
					// StatisticsResult, and that text appears in its message.
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Double)NativeMethods.UGRasterStatisticsInfo_getMaxValue_sd(pUGRasterStaticsticsInfo);
			}
		}

		/// <summary>
		/// 影像统计的最小值。
		/// </summary>
		public unsafe Double MinValue
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Double)NativeMethods.UGRasterStatisticsInfo_getMinValue_sd(pUGRasterStaticsticsInfo);
			}
		}

		/// <summary>
		/// 影像统计的平均值。
		/// </summary>
		public unsafe Double Average
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Double)NativeMethods.UGRasterStatisticsInfo_getAverage_sd(pUGRasterStaticsticsInfo);
			}
		}

		/// <summary>
		/// 影像统计的方差。
		/// </summary>
		public unsafe Double Variance
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Variance and StdDeviation are separate native reads. Neither is computed from
				// the other here.
				return (Double)NativeMethods.UGRasterStatisticsInfo_getVariance_sd(pUGRasterStaticsticsInfo);
			}
		}

		/// <summary>
		/// 影像统计的标准偏差。
		/// </summary>
		public unsafe Double StdDeviation
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Double)NativeMethods.UGRasterStatisticsInfo_getStdDeviation_sd(pUGRasterStaticsticsInfo);
			}
		}

		/// <summary>
		/// 影像统计的中间值。
		/// </summary>
		public unsafe Double MedianValue
		{
			get
			{
				UGC.UGRasterStatisticsInfo * pUGRasterStaticsticsInfo = m_pUGRasterStaticsticsInfo;
				if (pUGRasterStaticsticsInfo == null)
				{
					throw new ObjectDisposedException("DatasetGridStatisticResult", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (Double)NativeMethods.UGRasterStatisticsInfo_getMedianValue_sd(pUGRasterStaticsticsInfo);
			}
		}

		#region object view dispose
		
		/// <summary>
		/// 释放由 <see cref="StatisticsResult"/> 对象占用的所有非托管资源。
		/// </summary>
		/// <param name="disposing">
		/// 如果为 true，则托管资源和非托管资源都将被释放；
		/// 如果为 false，则仅释放非托管资源。
		/// </param>
		[HandleProcessCorruptedStateExceptionsAttribute ]	
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches reach ReleaseNativeHandle; the true branch goes through DisposeCore
			// first.
			if (disposing)
			{
				DisposeCore();
			}
			else
			{
				ReleaseNativeHandle();
			}
		}

		
		/// <summary>
		/// 释放由 <see cref="StatisticsResult"/> 对象占用的所有资源。
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed only after the native record has been released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		private void DisposeCore()
		{
			ReleaseNativeHandle();
		}
	}

}
