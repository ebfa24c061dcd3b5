namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupDeletedEventArgs.
	/// </summary>
	public delegate void DatasetGroupDeletedEventHandler(object sender, DatasetGroupDeletedEventArgs e);

	/// <summary>
	/// 处理已删除数据集分组后事件的类
	/// </summary>
	public class DatasetGroupDeletedEventArgs : EventArgs
	{
		private string m_datasetGroupName;
		/// <summary>
		/// 数据集分组已删除后事件的构造函数
		/// </summary>
		/// <param name="datasetGroupName">数据集分组名称</param>
		public DatasetGroupDeletedEventArgs(string datasetGroupName)
		{
			m_datasetGroupName = datasetGroupName;
		}
		/// <summary>
		/// 获取数据集分组名称
		/// </summary>
		public string DatasetGroupName
		{
			// Unlike the dataset events, this name has no setter and stays as passed in.
			get{return m_datasetGroupName;}
		}
	}
}
