using System;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapAddedEventArgs.
	/// </summary>
	public delegate void MapAddedEventHandler(object sender, MapAddedEventArgs e);

	/// <summary>Maps 对象，即地图集合中添加地图的事件对象。</summary>
	/// <remarks>
	/// <para>
	/// 事件触发时，当前类为事件参数。
	/// 用户可以通过该类型的实例，即事件参数（Event argument），
	/// 获取发生事件的地图对象的名称。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapAddedEventArgs : EventArgs
	{
		/// <summary>
		/// Set once by the constructor; handlers can only read it.
		/// </summary>
		private string m_mapName;

		/// <summary>添加的地图对象的名称。</summary>
		public string MapName
		{
			get
			{
				return this.m_mapName;
			}
		}

		/// <summary>地图添加事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="mapName">要添加到地图集合的地图对象名称。</param>
		public MapAddedEventArgs(string mapName)
		{
			this.m_mapName = mapName;
		}
	}
}
