using System;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapRemovedEventArgs.
	/// </summary>
	public delegate void MapRemovedEventHandler(object sender, MapRemovedEventArgs e);

	/// <summary>Maps 对象，地图集合中移除地图后的事件对象。</summary>
	/// <remarks>
	/// <para>
	/// 事件触发时，当前类为事件参数。
	/// 用户可以通过该类型的实例，即事件参数（Event argument），
	/// 获取发生事件的地图对象的名称。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapRemovedEventArgs : EventArgs
	{
		/// <summary>
		/// Name captured before removal, since the map can no longer be looked up by index once it
		/// is gone.
		/// </summary>
		private string m_mapName;

        /// <summary>移除的地图对象的名称。</summary>
		public string MapName
		{
			get
			{
				return this.m_mapName;
			}
		}

		/// <summary>地图移除事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="mapName">已从地图集合中移除的地图对象名称。</param>
		public MapRemovedEventArgs(string mapName)
		{
			this.m_mapName = mapName;
		}
	}
}
