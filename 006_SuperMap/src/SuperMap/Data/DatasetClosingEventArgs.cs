namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a DatasetClosingEventArgs.
	/// </summary>
	public delegate void DatasetClosingEventHandler(object sender, DatasetClosingEventArgs e);

	/// <summary>
	/// 处理数据集关闭前事件的类
	/// </summary>
	public class DatasetClosingEventArgs : DatasetEventArgs
	{
		private bool m_cancel;
		/// <summary>
		/// 数据集关闭前事件的构造函数。
		/// </summary>
		/// <param name="dataset">数据集对象</param>
		/// <param name="cancel">是否取消关闭数据集</param>
		public DatasetClosingEventArgs(Dataset dataset, bool cancel):base(dataset)
		{
			m_cancel = cancel;
		}
		/// <summary>
		/// 获取或设置该事件对象是否取消关闭数据集
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			// Starts as the constructor's value; a handler sets it to true to ask that the close
			// be cancelled.
			set
			{
				m_cancel = value;
			}
		}
	}
}
