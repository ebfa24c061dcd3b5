namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupRenamingEventArgs.
	/// </summary>
	public delegate void DatasetGroupRenamingEventHandler(object sender, DatasetGroupRenamingEventArgs e);

	/// <summary>
	/// 数据集分组重命名前事件的类
	/// </summary>
	public class DatasetGroupRenamingEventArgs : EventArgs
	{
		// Fields
		private string m_oldName;
		private string m_newName;
		private bool m_cancel;
		/// <summary>
		/// 数据集分组重命名前事件的构造函数
		/// </summary>
		/// <param name="oldName">被重命名的数据集分组老名称</param>
		/// <param name="newName">被重命名的数据集分组新名称</param>
		/// <param name="cancel">是否取消重命名数据集分组</param>
		public DatasetGroupRenamingEventArgs(string oldName, string newName, bool cancel)
		{
			m_oldName = oldName;
			m_newName = newName;
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取数据集分组重命名之前的名称
		/// </summary>
		public string OldName
		{
			get{return m_oldName;}
		}
		/// <summary>
		/// 获取数据集分组重命名之后的名称
		/// </summary>
		public string NewName
		{
			get{return m_newName;}
		}
		/// <summary>
		/// 获取或设置该事件是否取消重命名数据集分组
		/// </summary>
		public bool Cancel
		{
			get{return m_cancel;}
			// Only Cancel can change here; unlike DatasetRenamingEventArgs, both names are
			// read-only, so a handler may veto the rename but not alter it.
			set{m_cancel = value;}
		}
	}
}
