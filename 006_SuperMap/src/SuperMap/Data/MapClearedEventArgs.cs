using System;
namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a MapClearedEventArgs.
	/// </summary>
	public delegate void MapClearedEventHandler(object sender, MapClearedEventArgs e);

	/// <summary>Maps 对象，地图集合清空后的事件对象。</summary>
	/// <remarks>
	/// <para>
	/// 事件触发时，当前类为事件参数。
	/// 用户可以通过该类型的实例，即事件参数（Event argument），
	/// 获取发生事件时，地图集合中地图对象的个数。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.Maps" />
	public class MapClearedEventArgs : EventArgs
	{
		/// <summary>
		/// Captured before the native clear, so it holds how many maps were removed, not the count
		/// afterwards, which would be zero.
		/// </summary>
		private int m_count;

		/// <summary>
		/// 发生事件时地图集合中的地图对象的数目。
		/// </summary>
        /// <remarks>事件触发时，该属性存储了移除前地图集合中的地图对象的数目。</remarks>
		public int Count
		{
			get
			{
				return this.m_count;
			}
		}

		/// <summary>地图集合清空后事件的事件参数类的构造函数。</summary>
		/// <remarks>平台内部调用，实例用户不能直接构造。</remarks>
		/// <param name="count">地图集合的地图对象的数目。</param>
		public MapClearedEventArgs(int count)
		{
			this.m_count = count;
		}
	}
}
