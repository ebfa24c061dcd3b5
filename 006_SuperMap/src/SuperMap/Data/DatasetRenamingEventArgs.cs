namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetRenamingEventArgs.
	/// </summary>
	public delegate void DatasetRenamingEventHandler(object sender, DatasetRenamingEventArgs e);

	/// <summary>
	/// 处理数据集重命名之前事件的类。
	/// </summary>
	public class DatasetRenamingEventArgs : EventArgs
	{
		private string m_oldName;
		private string m_newName;
		private bool m_cancel;
		/// <summary>
		/// 数据集重命名前事件的构造函数。
		/// </summary>
		/// <param name="oldName">被重命名的数据集老名称</param>
		/// <param name="newName">被重命名的数据集新名称</param>
		/// <param name="cancel">是否取消重命名数据集</param>
		public DatasetRenamingEventArgs(string oldName, string newName, bool cancel)
		{
			m_oldName = oldName;
			m_newName = newName;
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取或设置改名之前的数据集名称
		/// </summary>
		public string OldName
		{
			get
			{
				return m_oldName;
			}
			set
			{
				m_oldName = value;
			}
		}
		/// <summary>
		/// 获取或设置重命名后的数据集名称
		/// </summary>
		public string NewName
		{
			get
			{
				return m_newName;
			}
			// A handler may change NewName as well as Cancel; this object keeps only the latest
			// value written, and nothing checks it for null or emptiness.
			set
			{
				m_newName = value;
			}
		}
		/// <summary>
		/// 获取或设置该事件是否取消数据集重命名
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			set
			{
				m_cancel = value;
			}
		}
	}
}
