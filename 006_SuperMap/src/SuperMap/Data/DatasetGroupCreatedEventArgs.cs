namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// Handles the event that carries a DatasetGroupCreatedEventArgs.
	/// </summary>
	public delegate void DatasetGroupCreatedEventHandler(object sender, DatasetGroupCreatedEventArgs e);

	/// <summary>
	/// 处理在数据源下创建数据集分组之后事件的类
	/// </summary>
	public class DatasetGroupCreatedEventArgs : EventArgs
	{
		private string m_datasetGroupName;
		/// <summary>
		/// 数据集分组创建之后事件的构造函数
		/// </summary>
		/// <param name="datasetGroupName">数据集分组名称</param>
		public DatasetGroupCreatedEventArgs(string datasetGroupName)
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
