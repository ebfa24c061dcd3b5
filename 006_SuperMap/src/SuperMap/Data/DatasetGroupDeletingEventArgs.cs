namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupDeletingEventArgs.
	/// </summary>
	public delegate void DatasetGroupDeletingEventHandler(object sender, DatasetGroupDeletingEventArgs e);

	/// <summary>
	/// 处理在删除数据集分组之前事件的类
	/// </summary>
	public class DatasetGroupDeletingEventArgs : EventArgs
	{
		// Fields
		private string m_datasetGroupName;
		private bool m_cancel;
		/// <summary>
		/// 删除数据集分组之前事件的构造函数
		/// </summary>
		/// <param name="datasetGroupName">数据集分组名称</param>
		/// <param name="cancel">是否取消删除该数据集分组</param>
		public DatasetGroupDeletingEventArgs(string datasetGroupName, bool cancel)
		{
			m_datasetGroupName = datasetGroupName;
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取数据集分组名称
		/// </summary>
		public string DatasetGroupName
		{
			get{return m_datasetGroupName;}
		}
		/// <summary>
		/// 获取或设置该事件是否取消删除数据集分组
		/// </summary>
		public bool Cancel
		{
			get{return m_cancel;}
			// Only the cancel flag is writable; the group name is fixed, so a handler can stop the
			// delete but not redirect it.
			set{m_cancel = value;}
		}
	}
}
