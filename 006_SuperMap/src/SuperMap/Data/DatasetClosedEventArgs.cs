namespace SuperMap.Data
{
	/// <summary>
	/// Handles the event that carries a DatasetClosedEventArgs.
	/// </summary>
	public delegate void DatasetClosedEventHandler(object sender, DatasetClosedEventArgs e);

	/// <summary>
	/// 处理数据集已关闭事件的类。
	/// </summary>
	public class DatasetClosedEventArgs : DatasetEventArgs
	{
		/// <summary>
		/// 数据集已关闭事件处理类构造方法。
		/// </summary>
		/// <param name="dataset">数据集对象</param>
		public DatasetClosedEventArgs(Dataset dataset):base(dataset){}
	}
	
}
