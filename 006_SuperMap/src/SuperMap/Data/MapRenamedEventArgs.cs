using System;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapRenamedEventArgs.
	/// </summary>
	public delegate void MapRenamedEventHandler(object sender, MapRenamedEventArgs e);

	/// <summary>Maps 对象，地图重命名后的事件参数类。</summary>
	/// <remarks>
	/// 事件触发时，当前类为事件参数。
	/// 用户可以通过该类型的实例，即事件参数（Event argument），
	/// 获取更名前后的名称。
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapRenamedEventArgs : EventArgs
	{
		/// <summary>
		/// Both names are fixed at construction; handlers see them after the rename.
		/// </summary>
		private string m_oldName;

		private string m_newName;

        /// <summary>更名前的地图对象名。</summary>
		public string OldName
		{
			get
			{
				return this.m_oldName;
			}
		}

		/// <summary>更名后的地图对象名。</summary>
		public string NewName
		{
			get
			{
				return this.m_newName;
			}
		}

		/// <summary>地图重命名后事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="oldName">地图对象更名前的名称。</param>
		/// <param name="newName">地图对象更名后的名称。</param>
		public MapRenamedEventArgs(string oldName, string newName)
		{
			this.m_oldName = oldName;
			this.m_newName = newName;
		}
	}
}
