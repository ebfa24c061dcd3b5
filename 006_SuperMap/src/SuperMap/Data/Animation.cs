/*
 * Wraps a native UGAnimation pointer and exposes its playback state (times, enabled and
 * auto-update flags, play mode) as properties, plus a manual Update step. Every member first
 * checks the stored pointer and throws ObjectDisposedException when it is null, which is the state
 * ClearHandle leaves behind. Time values cross the boundary with a factor of 1000: getters
 * multiply the native value by 1000.0 and setters multiply by 0.001, so callers work in
 * milliseconds while the native side holds thousandths of that. Update forwards an offset only
 * while auto-update is switched off.
 */
using UGC;
using System;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
	/// <summary>
	///       动画状态影射类。如果需要进行动画数据集的绘制，除了要设置绘制动画效果为<see cref="F:SuperMap.Realspace.BackgroundRenderType.Animation" />之外，还需要对动画进行控制，通过动画影射类可以实现动画播放状态的控制。
	///       <see cref="F:SuperMap.Data.PlayMode" />枚举类型中给出了动画的播放方式，通过<seealso cref="P:SuperMap.Data.Animation.CurrentTime" />属性可以设置动画播放的当前时间。<seealso cref="P:SuperMap.Data.Animation.StartTime" />属性表示动画播放的起始时间，<seealso cref="P:SuperMap.Data.Animation.EndTime" />属性表示动画播放的结束时间，<seealso cref="P:SuperMap.Data.Animation.IsEnabled" />属性表示是否启用动画播放状态。<seealso cref="M:SuperMap.Data.Animation.Update(System.Double)" />函数根据播放的时间偏移生成绘制动画效果。
	/// </summary>
	public partial class Animation
	{
		/// <summary>
		/// Stores the pointer exactly as given, with no null check; an instance built from a null
		/// pointer throws on every member from the start.
		/// </summary>
		internal unsafe Animation(UGAnimation* pUGAnimationState)
		{
			this.m_pUGAnimationState = pUGAnimationState;
		}

		/// <summary>
		/// Only drops the reference, so every later member call throws ObjectDisposedException;
		/// nothing here releases the native object.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			this.m_pUGAnimationState = null;
		}

		/// <summary>
		///       获得或设置动画数据集的当前时间。单位为毫秒。
		/// </summary>
		public unsafe double CurrentTime
		{
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				// This null check is repeated in every member and is the only guard against using
				// a cleared handle.
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The native value is scaled up to milliseconds, e.g. a native 2.5 is returned as
				// 2500.
				return ((Animation.UGAnimationCurrentTime_SWIG_1_ArmPtr32(pUGAnimationState) * 1000.0));
			}
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The setter reverses the getter's scale, e.g. 1500 ms is passed as 1.5, so a
				// value set and read back keeps its number apart from floating-point rounding.
				Animation.UGAnimationCurrentTime_SWIG_0_ArmPtr32(pUGAnimationState, (value * 0.001));
			}
		}

		/// <summary>
		///       获得或设置动画数据集的起始时间。
		/// </summary>
		public unsafe double StartTime
		{
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Uses the same 1000 factor as CurrentTime, so start, end and current times share
				// one unit.
				return ((Animation.UGAnimationStartTime_SWIG_0_ArmPtr32(pUGAnimationState) * 1000.0));
			}
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Scaled by 0.001 like the other time setters, e.g. 3000 is stored natively as 3.
				Animation.UGAnimationStartTime_SWIG_1_ArmPtr32(pUGAnimationState, (value * 0.001));
			}
		}

		/// <summary>
		///       获得或设置动画数据集的结束时间。
		/// </summary>
		public unsafe double EndTime
		{
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return ((Animation.UGAnimationEndTime_SWIG_0_ArmPtr32(pUGAnimationState) * 1000.0));
			}
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				Animation.UGAnimationEndTime_SWIG_1_ArmPtr32(pUGAnimationState, (value * 0.001));
			}
		}

		/// <summary>
		///       获得动画的单循环播放长度。
		/// </summary>
		public unsafe double Length
		{
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Read-only and scaled like the other times, so it can be compared directly with
				// StartTime and EndTime.
				return ((Animation.UGAnimationLength_ArmPtr32(pUGAnimationState) * 1000.0));
			}
		}

		/// <summary>
		///       获得或设置是否启用当前动画状态。
		/// </summary>
		public unsafe bool IsEnabled
		{
			// Marshals the bool as a single byte to match the native flag.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				int flag;
				// Any nonzero native value maps to true, not just 1.
				if (Animation.UGAnimationIsEnabled_ArmPtr32(pUGAnimationState) != 0)
				{
					flag = 1;
				}
				else
				{
					flag = 0;
				}
				return flag != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// true is passed as byte 1 and false as byte 0.
				Animation.UGAnimationSetEnable_ArmPtr32(pUGAnimationState, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		///       获得或设置当前动画状态播放时间是否自动更新。
		/// </summary>
		public unsafe bool IsAutoUpdated
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				int flag;
				// As with IsEnabled, any nonzero native result counts as true.
				if (Animation.UGAnimationIsAutoUpdated_ArmPtr32(pUGAnimationState) != 0)
				{
					flag = 1;
				}
				else
				{
					flag = 0;
				}
				return flag != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Switching this on makes later Update calls do nothing, because Update checks
				// this same flag first.
				Animation.UGAnimationSetAutoUpdated_ArmPtr32(pUGAnimationState, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		///       获得或设置动画播放的方式。
		/// </summary>
		public unsafe PlayMode PlayMode
		{
			get
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				int result;
				// A native 0 becomes (PlayMode)0 and any other native value becomes (PlayMode)1,
				// so unexpected native codes still yield one of two results.
				if (Animation.UGAnimationGetPlayMode_ArmPtr32(pUGAnimationState) == 0)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
				return (PlayMode)result;
			}
			set
			{
				UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
				if (pUGAnimationState == null)
				{
					throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// OneShot sends 0 and Loop sends 1; any other PlayMode value makes no native call
				// and the current mode stays as it was.
				if (value != PlayMode.OneShot)
				{
					if (value == PlayMode.Loop)
					{
						Animation.UGAnimationSetPlayMode_ArmPtr32(pUGAnimationState, 1);
					}
				}
				else
				{
					Animation.UGAnimationSetPlayMode_ArmPtr32(pUGAnimationState, 0);
				}
			}
		}

		/// <summary>
		///       设置偏移单位，计算结果会自动加在动画的时间属性上。
		/// </summary>
		/// <param name="offset">动画的时间偏移。</param>
		public unsafe void Update(double offset)
		{
			UGAnimation* pUGAnimationState = this.m_pUGAnimationState;
			if (pUGAnimationState == null)
			{
				throw new ObjectDisposedException("Animation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// The offset is applied only when auto-update is off; with auto-update on, the call
			// returns without changing anything.
			if (Animation.UGAnimationIsAutoUpdated_ArmPtr32(pUGAnimationState) == 0)
			{
				// The offset is scaled like the time setters, e.g. an offset of 40 ms is passed as
				// 0.04.
				Animation.UGAnimationUpdate_ArmPtr32(this.m_pUGAnimationState, offset * 0.001);
			}
		}

		/// <summary>
		/// Null means either never set or cleared by ClearHandle; both cases make the members
		/// throw.
		/// </summary>
		private unsafe UGAnimation* m_pUGAnimationState = null;
	}
}
