using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapClearingEventArgs.
	/// </summary>
	public delegate void MapClearingEventHandler(object sender, MapClearingEventArgs e);

	/// <summary>Maps 对象，地图集合清空前的事件对象。</summary>
	/// <remarks>
	/// <para>
	/// 事件触发时，当前类为事件参数。
	/// 用户可以通过该类型的实例，即事件参数（Event argument），
    /// 获取是否取消地图清空的状态。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapClearingEventArgs : EventArgs
	{
		/// <summary>
		/// Handlers set this to true to stop the clear; Maps.Clear reads it after all handlers have
		/// run, so the last handler's value wins.
		/// </summary>
		private bool m_cancel;

		/// <summary>获取或设置一个值，该值指示是否取消此事件。</summary>
        /// <remarks>如果设置为 true，则取消该事件，默认值为 false。</remarks>
		public bool Cancel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_cancel;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_cancel = value;
			}
		}

		/// <summary>地图清空事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="cancel">是否取消清空事件的状态。</param>
		public MapClearingEventArgs([MarshalAs(UnmanagedType.U1)] bool cancel)
		{
			this.m_cancel = cancel;
		}
	}
}
