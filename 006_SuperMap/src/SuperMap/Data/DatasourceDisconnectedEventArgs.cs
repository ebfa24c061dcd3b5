namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceDisconnectedEventArgs.
  /// </summary>
  public delegate void DatasourceDisconnectedEventHandler(object sender, DatasourceDisconnectedEventArgs e);

  /// <summary>
  /// DatasourceDisconnected 事件的参数。
  /// </summary>
  public class DatasourceDisconnectedEventArgs : DatasourceEventArgs
  {
    /// <summary>
    /// 创建数据源被卸下事件参数的一个新实例
    /// </summary>
    /// <param name="datasource">被卸下的数据源</param>
    public DatasourceDisconnectedEventArgs(Datasource datasource) : base(datasource)
    {
      
    }
  }
}
