namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceAliasModifiedEventArgs.
  /// </summary>
  public delegate void DatasourceAliasModifiedEventHandler(object sender, DatasourceAliasModifiedEventArgs e);

  /// <summary>
  /// DatasourceAliasModified 事件的参数
  /// </summary>
  public class DatasourceAliasModifiedEventArgs : DatasourceEventArgs
  {
    /// <summary>
    /// 参数表示别名被修改后的数据源
    /// </summary>
    /// <param name="datasource">修改后的数据源</param>
    public DatasourceAliasModifiedEventArgs(Datasource datasource) : base(datasource)
    {
      
    }
  }
}
