namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupItemAddedEventArgs.
	/// </summary>
	public delegate void DatasetGroupItemAddedEventHandler(object sender, DatasetGroupItemAddedEventArgs e);

	/// <summary>
	/// 处理在数据集分组中添加数据集之后事件的类
	/// </summary>
	public class DatasetGroupItemAddedEventArgs : EventArgs
	{
		private string m_datasetName;
		/// <summary>
		/// 数据集分组中添加数据集之后事件的构造方法
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		public DatasetGroupItemAddedEventArgs(string datasetName)
		{
			m_datasetName = datasetName;
		}
		/// <summary>
		/// 返回添加到数据集分组中的数据集名称
		/// </summary>
		public string DatasetName
		{
			// Carries only the dataset name; nothing here identifies the group it joined.
			get{return m_datasetName;}
		}
	}
}
