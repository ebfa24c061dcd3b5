using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapRemovingEventArgs.
	/// </summary>
	public delegate void MapRemovingEventHandler(object sender, MapRemovingEventArgs e);

	/// <summary>Maps 对象，地图集合中移除地图前的事件对象。</summary>
	/// <remarks>
	/// <para>
	/// 事件触发时，当前类为事件参数。用户可以通过该类型的实例，即事件参数（Event argument），
	/// 获取发生事件的地图对象的名称和是否取消地图移除的状态。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapRemovingEventArgs : EventArgs
	{
		private string m_mapName;

		/// <summary>
		/// Read only after every Removing handler has run; true makes Remove return false and
		/// change nothing.
		/// </summary>
		private bool m_cancel;

        /// <summary>移除的地图对象的名称。</summary>
		public string MapName
		{
			get
			{
				return this.m_mapName;
			}
		}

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

		/// <summary>地图移除事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="mapName">要从地图集合中移除的地图对象名称。</param>
        /// <param name="cancel">是否取消地图移除事件的状态。</param>
		public MapRemovingEventArgs(string mapName, [MarshalAs(UnmanagedType.U1)] bool cancel)
		{
			this.m_mapName = mapName;
			this.m_cancel = cancel;
		}
	}
}
