namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceRefreshedEventArgs.
  /// </summary>
  public delegate void DatasourceRefreshedEventHandler(object sender, DatasourceRefreshedEventArgs e);

  /// <summary>
  /// DatasourceRefreshed 事件的参数
  /// </summary>
  public class DatasourceRefreshedEventArgs : DatasourceEventArgs
  {
    /// <summary>
    /// 创建数据源被刷新事件参数的一个新实例
    /// </summary>
    /// <param name="datasource">被刷新的数据源</param>
    public DatasourceRefreshedEventArgs(Datasource datasource) : base(datasource)
    {


    }
  }
}
