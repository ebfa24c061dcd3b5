namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceClosingEventArgs.
  /// </summary>
  public delegate void DatasourceClosingEventHandler(object sender, DatasourceClosingEventArgs e);

  /// <summary>
  /// DatasourceClosing 事件的参数
  /// </summary>
  public class DatasourceClosingEventArgs : DatasourceEventArgs
  {
    private bool m_cancel;

    /// <summary>
    /// 构造数据源关闭前的事件参数
    /// </summary>
    /// <param name="datasource">即将关闭的数据源</param>
    /// <param name="cancel">是否取消操作</param>
    public DatasourceClosingEventArgs(Datasource datasource, bool cancel) : base(datasource)
    {
      // The initial value comes from the raiser. Cancel is writable, and because the same instance
      // is shared, a handler's change is visible to the raiser.
      this.m_cancel = cancel;
    }

    /// <summary>
    /// 是否取消操作
    /// </summary>
    public bool Cancel
    {
      get
      {
        return this.m_cancel;
      }
      set
      {
        this.m_cancel = value;
      }
    }
  }
}
