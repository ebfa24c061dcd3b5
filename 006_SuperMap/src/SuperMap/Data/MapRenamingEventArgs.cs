using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapRenamingEventArgs.
	/// </summary>
	public delegate void MapRenamingEventHandler(object sender, MapRenamingEventArgs e);

	/// <summary>Maps 对象，地图重命名前的事件参数类。</summary>
    /// <remarks>
    /// 事件触发时，当前类为事件参数。
    /// 用户可以通过该类型的实例，即事件参数（Event argument），
    /// 获取更名前后的地图对象名称，以及是否取消地图重命名的状态。
    /// </remarks>
    /// <see cref="SuperMap.Data.Maps" />
	public class MapRenamingEventArgs : EventArgs
	{
		private string m_oldName;

		private string m_newName;

		/// <summary>
		/// Handlers set this to true to cancel the rename; with several handlers, the last one to
		/// write it decides.
		/// </summary>
		private bool m_cancel;

        /// <summary>地图更名前的名称。</summary>
		public string OldName
		{
			get
			{
				return this.m_oldName;
			}
		}

		/// <summary>地图更名后的名称。</summary>
		public string NewName
		{
			get
			{
				return this.m_newName;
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

		/// <summary>地图重命名事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="oldName">地图更名前的名称。</param>
		/// <param name="newName">地图更名后的名称。</param>
		/// <param name="cancel">是否取消地图重命名事件的状态。</param>
		public MapRenamingEventArgs(string oldName, string newName, [MarshalAs(UnmanagedType.U1)] bool cancel)
		{
			this.m_oldName = oldName;
			this.m_newName = newName;
			this.m_cancel = cancel;
		}
	}
}
