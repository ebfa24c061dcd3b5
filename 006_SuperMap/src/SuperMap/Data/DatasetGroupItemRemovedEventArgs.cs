namespace SuperMap.Data
{
	using System;
	/// <summary>
	/// Handles the event that carries a DatasetGroupItemRemovedEventArgs.
	/// </summary>
	public delegate void DatasetGroupItemRemovedEventHandler(object sender, DatasetGroupItemRemovedEventArgs e);

	/// <summary>
	/// 处理数据集被从数据集分组下删除后事件的类
	/// </summary>
	public class DatasetGroupItemRemovedEventArgs : EventArgs
	{
		private string m_datasetName;
		/// <summary>
		/// 数据集被从数据集分组下删除后事件的构造函数
		/// </summary>
		/// <param name="datasetName">数据集名称</param>
		public DatasetGroupItemRemovedEventArgs(string datasetName)
		{
			m_datasetName = datasetName;
		}
		/// <summary>
		/// 获取数据集的名称
		/// </summary>
		public string DatasetName
		{
			// Carries only the dataset name; nothing here identifies the group it left.
			get{return m_datasetName;}
		}
	}
}
