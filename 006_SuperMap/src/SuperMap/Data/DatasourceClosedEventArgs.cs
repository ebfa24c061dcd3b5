namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceClosedEventArgs.
  /// </summary>
  public delegate void DatasourceClosedEventHandler(object sender, DatasourceClosedEventArgs e);

  /// <summary>
  /// DatasourceClosed 事件的参数
  /// </summary>
  public class DatasourceClosedEventArgs : DatasourceEventArgs
  {
    private string m_alias;
    private int m_index;

    /// <summary>
    /// 关闭数据源后引发此事件，包含数据源索引和数据源别名等信息的事件参数
    /// </summary>
    /// <param name="datasource">被关闭的数据源</param>
    /// <param name="alias">被关闭数据源的数据源别名</param>
    /// <param name="index">被关闭的数据源的数据源索引</param>
    public DatasourceClosedEventArgs(Datasource datasource, string alias, int index) : base(datasource)
    {
      // Alias and index are copied at construction, so later changes to the data source do not
      // alter them.
      this.m_alias=alias;
      this.m_index=index;
    }

    
    /// <summary>
    /// 被关闭数据源的数据源别名
    /// </summary>
    public string Alias
    {
      get
      {
        return this.m_alias;
      }
    }
    
    /// <summary>
    /// 被关闭的数据源的数据源索引
    /// </summary>
    public int index
    {
      get
      {
        return this.m_index;
      }
    }
  }
}
