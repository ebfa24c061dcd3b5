namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupRenamedEventArgs.
	/// </summary>
	public delegate void DatasetGroupRenamedEventHandler(object sender, DatasetGroupRenamedEventArgs e);

	/// <summary>
	/// 数据集分组重命名后事件的类。
	/// </summary>
	public class DatasetGroupRenamedEventArgs : EventArgs
	{
		// Fields
		private string m_oldName;
		private string m_newName;
		/// <summary>
		/// 数据集分组重命名后事件的构造方法。
		/// </summary>
		/// <param name="oldName">被重命名的数据集分组名称</param>
		/// <param name="newName">重命名后的数据集分组名称</param>
		public DatasetGroupRenamedEventArgs(string oldName, string newName)
		{
			// Both names are stored as given; nothing checks that they differ or that either is
			// non-null.
			m_oldName = oldName;
			m_newName = newName;
		}
		/// <summary>
		/// 获取改名之前的数据集分组名称。
		/// </summary>
		public string OldName
		{
			get{return m_oldName;}
		}
		/// <summary>
		/// 获取重命名后的数据集分组名称。
		/// </summary>
		public string NewName
		{
			get{return m_newName;}
		}
	}
}
