/*
 * Defines the event types for model animation and NodeAnimation, a wrapper over a native
 * animation-info pointer. Its properties read and write the native object directly and throw
 * ObjectDisposedException once ClearHandle has nulled the pointer. The internal
 * OnTimePositionChanged and OnAnimationFinished methods raise the two events with this object as
 * sender.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	/// <summary>
	/// 模型动画事件委托类型。
	/// </summary>
	/// <param name="value0">事件的源。</param>
	/// <param name="value1">一个 Object 类型，包含有事件数据。</param>
	[CLSCompliant(false)]
	public delegate void TimePositionChangedEventHandler(object value0, TimePositionChangedEventArgs value1);

	/// <summary>
	/// 动画结束事件委托类型。
	/// </summary>
	/// <param name="value0">事件的源。</param>
	/// <param name="value1">一个 NodeAnimationFinishedEventArgs 类型，包含有事件数据。</param>
	[CLSCompliant(false)]
	public delegate void NodeAnimationFinishedEventHandler(object value0, NodeAnimationFinishedEventArgs value1);

	/// <summary>
	/// 模型动画事件类型。
	/// </summary>
	public class TimePositionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Playback position reported to handlers; fixed at construction.
		/// </summary>
		private double m_dTimePosition;

		public TimePositionChangedEventArgs(double timePosition)
		{
			m_dTimePosition = timePosition;
		}

		/// <summary>
		/// 动画时间位置。
		/// </summary>
		public double TimePosition
		{
			get
			{
				return m_dTimePosition;
			}
		}
	}

	/// <summary>
	/// 动画结束事件类型。
	/// </summary>
	public class NodeAnimationFinishedEventArgs : EventArgs
	{
		/// <summary>
		/// Carries no data; it only signals that playback finished.
		/// </summary>
		public NodeAnimationFinishedEventArgs()
		{
		}
	}

	/// <summary>
	/// 描述模型的动画信息。
	/// </summary>
	public partial class NodeAnimation
	{
		/// <summary>
		/// Null after ClearHandle; every property checks it before use.
		/// </summary>
		private unsafe UGC.UGNodeAnimationInfo* m_pUGAnimation;

		/// <summary>
		/// Freed by ClearHandle only while it is allocated, so clearing twice is harmless.
		/// </summary>
		private GCHandle m_selfHandle;

		/// <summary>
		/// Nulls the native pointer first so every property throws afterwards, then frees the self
		/// handle if it holds one.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pUGAnimation = (UGC.UGNodeAnimationInfo*)0;

			if (m_selfHandle.IsAllocated)
			{
				m_selfHandle.Free();
			}
		}

		internal void OnTimePositionChanged(TimePositionChangedEventArgs args)
		{
			// Copying the event to a local before the null check keeps a handler removed in
			// between from causing a null call.
			TimePositionChangedEventHandler handler = TimePositionChanged;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		internal void OnAnimationFinished(NodeAnimationFinishedEventArgs args)
		{
			NodeAnimationFinishedEventHandler handler = AnimationFinished;
			if (handler != null)
			{
				handler(this, args);
			}
		}

		/// <summary>
		/// 添加动画播放时间修改事件。
		/// </summary>
		public event TimePositionChangedEventHandler TimePositionChanged;

		/// <summary>
		/// 添加动画播放结束事件。
		/// </summary>
		public event NodeAnimationFinishedEventHandler AnimationFinished;

		/// <summary>
		/// 该动画对象的总时间
		/// </summary>
		public unsafe double Length
		{
			get
			{
				// The conditional throws ObjectDisposedException instead of passing a null pointer
				// to native code.
				return Module1.NodeAnimationInfo_GetLength(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation);
			}
			set
			{
				Module1.NodeAnimationInfo_SetLength(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation, value);
			}
		}

		/// <summary>
		/// 该动画对象是否允许播放。
		/// </summary>
		public unsafe bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native flag is a byte: nonzero reads as enabled, and the setter writes 1 or
				// 0.
				return Module1.NodeAnimationInfo_GetIsEnabled(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.NodeAnimationInfo_SetIsEnabled(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 该动画对象允许的播放模式。
		/// </summary>
		public unsafe PlayMode PlayMode
		{
			get
			{
				PlayMode mode;
				UGC.UGNodeAnimationInfo* pAnimation = m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation;
				// Native play mode 0 maps to default(PlayMode), and any other value maps to
				// PlayMode.Loop.
				if (Module1.NodeAnimationInfo_GetPlayMode(pAnimation) == 0)
				{
					mode = default(PlayMode);
				}
				else
				{
					mode = PlayMode.Loop;
				}

				return mode;
			}
			set
			{
				UGC.UGNodeAnimationInfo* pAnimation = m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation;
				// Only default(PlayMode) and PlayMode.Loop are written, as 0 and 1. Any other
				// value is ignored and leaves the native mode unchanged.
				if (value == default(PlayMode))
				{
					Module1.NodeAnimationInfo_SetPlayMode(pAnimation, 0);
				}
				else if (value == PlayMode.Loop)
				{
					Module1.NodeAnimationInfo_SetPlayMode(pAnimation, 1);
				}
			}
		}

		/// <summary>
		/// 该动画对象当前播放的时间。
		/// </summary>
		public unsafe double TimePostition
		{
			get
			{
				return Module1.NodeAnimationInfo_GetTimePostition(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation);
			}
			set
			{
				Module1.NodeAnimationInfo_SetTimePostition(m_pUGAnimation == null ? throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pUGAnimation, value, 1);
			}
		}
	}
}
