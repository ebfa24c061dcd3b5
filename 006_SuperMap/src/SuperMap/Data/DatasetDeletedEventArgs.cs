namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetDeletedEventArgs.
	/// </summary>
	public delegate void DatasetDeletedEventHandler(object sender, DatasetDeletedEventArgs e);

	/// <summary>
	/// 处理数据集被删除后事件的类。
	/// </summary>
	public class DatasetDeletedEventArgs : EventArgs
	{
		private string m_datasetName;
		/// <summary>
		/// 数据集删除后事件的构造函数。
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		public DatasetDeletedEventArgs(string datasetName)
		{
			m_datasetName = datasetName;
		}
		/// <summary>
		/// 获取或设置所删除的数据集名称
		/// </summary>
		public string DatasetName
		{
			get
			{
				return m_datasetName;
			}
			// The name is mutable, so any code holding this instance sees a handler's change.
			set
			{
				m_datasetName = value;
			}
		}
	}
}
