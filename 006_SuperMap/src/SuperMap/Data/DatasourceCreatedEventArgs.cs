namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceCreatedEventArgs.
  /// </summary>
  public delegate void DatasourceCreatedEventHandler(object sender, DatasourceCreatedEventArgs e);

  /// <summary>
  /// 新数据源已经被创建事件参数
  /// </summary>
  public class DatasourceCreatedEventArgs : DatasourceEventArgs
  {
    /// <summary>
    /// 创建新数据源已经被创建的事件参数的一个新实例
    /// </summary>
    /// <param name="datasource">新创建的数据源</param>
    public DatasourceCreatedEventArgs(Datasource datasource) : base(datasource)
    {
      
    }
  }
}
