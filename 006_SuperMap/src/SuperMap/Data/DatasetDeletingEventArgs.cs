namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetDeletingEventArgs.
	/// </summary>
	public delegate void DatasetDeletingEventHandler(object sender, DatasetDeletingEventArgs e);

	/// <summary>
	/// 处理数据集被删除之前事件的类。
	/// </summary>
	public class DatasetDeletingEventArgs : EventArgs
	{
		private string m_datasetName;
		private bool m_cancel;
		/// <summary>
		/// 数据集删除之前事件的构造函数。
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		/// <param name="cancel">是否取消删除数据集</param>
		public DatasetDeletingEventArgs(string datasetName, bool cancel)
		{
			m_datasetName = datasetName;
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取或设置要删除的数据集名称
		/// </summary>
		public string DatasetName
		{
			get
			{
				return m_datasetName;
			}
			set
			{
				m_datasetName = value;
			}
		}
		/// <summary>
		/// 获取或设置该事件对象是否取消删除数据集
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			// Starts as the value passed to the constructor; any handler may change it, and the
			// last value written is what the instance holds.
			set
			{
				m_cancel = value;
			}
		}
	}
}
