/*
 * Wraps a native rectification error object through a pointer exposed to the assembly as
 * ugcHandle. Dispose(true) goes through DisposeManaged and Dispose(false) calls DisposeUnmanaged
 * directly, so both paths end in DisposeUnmanaged.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 用于描述几何纠正过程中的误差的类，包括原始控制点集、目标控制点集以及原始
	/// 控制点集通过纠正到达目标控制点集的误差点纠正前后的几何信息。
	/// </summary>
	public partial class TransformationError : IDisposable
	{
		private unsafe UGRectifyErrors* m_pUGRectifyErrors;

		internal unsafe UGRectifyErrors* ugcHandle
		{
			get
			{
				return m_pUGRectifyErrors;
			}
		}

		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				DisposeUnmanaged();
			}
		}

		/// <summary>
		/// <para>释放由 TransformationError 类占用的所有资源。</para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
