namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupItemRemovingEventArgs.
	/// </summary>
	public delegate void DatasetGroupItemRemovingEventHandler(object sender, DatasetGroupItemRemovingEventArgs e);

	/// <summary>
	/// 处理在从数据集分组下删除数据集之前事件的类。
	/// </summary>
	public class DatasetGroupItemRemovingEventArgs : EventArgs
	{
		private string m_datasetName;
		private bool m_cancel;
		/// <summary>
		/// 在数据集分组中删除数据集事件的构造方法。
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		/// <param name="cancel">是否取消删除该数据集</param>
		public DatasetGroupItemRemovingEventArgs(string datasetName, bool cancel)
		{
			m_datasetName = datasetName;
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取数据集的名称。
		/// </summary>
		public string DatasetName
		{
			get{return m_datasetName;}
		}
		/// <summary>
		/// 获取或设置该事件是否取消从数据集分组中删除数据集。
		/// </summary>
		public bool Cancel
		{
			get{return m_cancel;}
			// Cancel is the only writable member; the dataset name stays as given to the
			// constructor.
			set{m_cancel = value;}
		}
	}
}
