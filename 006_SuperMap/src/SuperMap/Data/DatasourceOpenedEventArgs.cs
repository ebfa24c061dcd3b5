namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceOpenedEventArgs.
  /// </summary>
  public delegate void DatasourceOpenedEventHandler(object sender, DatasourceOpenedEventArgs e);

  /// <summary>
  /// DatasourceOpened 事件的参数。
  /// </summary>
  public class DatasourceOpenedEventArgs : DatasourceEventArgs
  {
    /// <summary>
    /// 创建数据源已经被打开的事件参数的一个新实例
    /// </summary>
    /// <param name="datasource">被打开的数据源</param>
    public DatasourceOpenedEventArgs(Datasource datasource) : base(datasource)
    {
      
    }
  }
}
