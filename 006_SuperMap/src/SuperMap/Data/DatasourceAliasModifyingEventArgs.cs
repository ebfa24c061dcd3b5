namespace SuperMap.Data
{
  /// <summary>
  /// Handles the event that carries a DatasourceAliasModifyingEventArgs.
  /// </summary>
  public delegate void DatasourceAliasModifyingEventHandler(object sender, DatasourceAliasModifyingEventArgs e);

  /// <summary>
  /// DatasourceAliasModifying 事件的参数
  /// </summary>
  public class DatasourceAliasModifyingEventArgs : DatasourceEventArgs
  {
    private bool m_cancel;

    /// <summary>
    /// 构造数据源别名修改前的事件参数
    /// </summary>
    /// <param name="datasource">被修改数据源</param>
    /// <param name="cancel">是否取消操作</param>
    public DatasourceAliasModifyingEventArgs(Datasource datasource, bool cancel) : base(datasource)
    {
      // The initial value comes from the raiser. A handler's change to Cancel is visible to the
      // raiser because they share this instance.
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
