namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetCreatedEventArgs.
	/// </summary>
	public delegate void DatasetCreatedEventHandler(object sender, DatasetCreatedEventArgs e);

	/// <summary>
	/// 处理创建数据集之后发生的事件的类。
	/// </summary>
	public class DatasetCreatedEventArgs : EventArgs
	{
		private string m_datasetName;
		/// <summary>
		/// 数据集创建之后事件的构造函数。
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		public DatasetCreatedEventArgs(string datasetName)
		{
			m_datasetName = datasetName;
		}
		/// <summary>
		/// 获取或设置所创建的数据集名称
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
