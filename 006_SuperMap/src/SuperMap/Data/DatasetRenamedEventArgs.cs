namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetRenamedEventArgs.
	/// </summary>
	public delegate void DatasetRenamedEventHandler(object sender, DatasetRenamedEventArgs e);

	/// <summary>
	/// 处理重命名之后发生的事件的类。
	/// </summary>
	public class DatasetRenamedEventArgs : EventArgs
	{
		private string m_oldName;
		private string m_newName;
		/// <summary>
		/// 数据集重命名后事件的构造方法。
		/// </summary>
		/// <param name="oldName">被重命名的数据集老名称</param>
		/// <param name="newName">被重命名的数据集新名称</param>
		public DatasetRenamedEventArgs(string oldName, string newName)
		{
			m_oldName = oldName;
			m_newName = newName;
		}
		/// <summary>
		/// 获取或设置改名之前的数据集名称。
		/// </summary>
		public string OldName
		{
			get
			{
				return m_oldName;
			}
			// Both names have setters, unlike the group rename events, so a handler's change is
			// seen by any code holding this same instance.
			set
			{
				m_oldName = value;
			}
		}
		/// <summary>
		/// 获取或设置重命名后的数据集名称。
		/// </summary>
		public string NewName
		{
			get
			{
				return m_newName;
			}
			set
			{
				m_newName = value;
			}
		}
	}
}
