namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// 数据集事件参数基类。
	/// </summary>
	public class DatasetEventArgs : EventArgs
	{
		private Dataset m_dataset;
		/// <summary>
		/// 数据集事件参数基类构造方法。
		/// </summary>
		/// <param name="dataset">数据集对象</param>
		public DatasetEventArgs(Dataset dataset)
		{
			m_dataset = dataset;
		}
		/// <summary>
		/// 返回发出事件的数据集对象
		/// </summary>
		public Dataset Dataset
		{
			// There is no setter, so after construction no handler can swap the dataset.
			get
			{
				return m_dataset;
			}
		}
	}
}
