/*
 * Holds the settings for a geometric rectification: a native rectify pointer, the original and
 * target control point sets, the transformation mode and a progress event handler. The pointer
 * serves as the liveness flag, and each public property checks it and throws
 * ObjectDisposedException once it is null. OnStepped forwards progress to the registered handler,
 * and both Dispose paths end in DisposeUnmanaged.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 代表几何纠正操作参数的类。参数包括纠正模式、原始控制点、目标控制点以及描述纠正进度的事件。
	/// </summary>
	public partial class Transformation : IDisposable
	{
		private unsafe UGRectify* m_pUGRectify;

		private Point2Ds m_OriginalControlPoints;
		private	Point2Ds m_TargetControlPoints;
		private TransformationMode m_TransformMode;
		private SteppedEventHandler m_stepped;
		private GCHandle m_selfHandle;

		internal unsafe UGRectify* ugcHandle
		{
			get
			{
				return m_pUGRectify;
			}
		}

		/// <summary>
		/// 获取原始控制点集。
		/// </summary>
		public unsafe Point2Ds OriginalControlPoints
		{
			get
			{
				if (m_pUGRectify == null)
				{
					throw new ObjectDisposedException("Transformation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				return m_OriginalControlPoints;
			}
		}

		/// <summary>
		/// 获取目标控制点集。
		/// </summary>	
		public unsafe Point2Ds TargetControlPoints
		{
			get
			{
				if (m_pUGRectify == null)
				{
					throw new ObjectDisposedException("Transformation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				return m_TargetControlPoints;
			}
		}

		/// <summary>
		/// 设置或获取几何纠正的模式。
		/// </summary>
		public unsafe TransformationMode TransformMode
		{
			get
			{
				if (m_pUGRectify == null)
				{
					throw new ObjectDisposedException("Transformation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				return m_TransformMode;
			}
			set
			{
				if (m_pUGRectify == null)
				{
					throw new ObjectDisposedException("Transformation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				// Enum.IsDefined rejects any integer cast to TransformationMode that is not a
				// declared member, so (TransformationMode)99 raises InvalidEnumArgumentException
				// carrying 99. The check runs after the disposed check.
				if(!Enum.IsDefined(typeof(TransformationMode), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(TransformationMode));
				}

				m_TransformMode = value;
			}
		}		

		internal void OnStepped(SteppedEventArgs args)
		{
			if (m_stepped != null)
			{
				// The handler receives null as sender, not this Transformation; with no handler
				// registered, the call does nothing.
				m_stepped(null, args);
			}
		}

		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call DisposeUnmanaged, so disposing true and false release the same
			// things and DisposeManaged is not used here.
			if (disposing)
			{
				DisposeUnmanaged();
			}
			else
			{
				DisposeUnmanaged();
			}
		}

		/// <summary>
		/// <para>释放由 Transformation 类占用的所有资源。</para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
