using System;

namespace SuperMap.Data
{
  /// <summary>
  /// DatasourceEventArgs 类提供数据源提供的事件所使用的事件参数。
  /// </summary>
  public class DatasourceEventArgs : EventArgs
  {
    private Datasource m_datasource;

    /// <summary>
    /// 创建数据源事件参数的一个实例
    /// </summary>
    /// <param name="datasource">数据源</param>
    public DatasourceEventArgs(Datasource datasource)
    {
      // Stored as given; null is not rejected, so a handler may receive null.
      this.m_datasource = datasource;
    }

  

    /// <summary>
    /// 返回触发此事件的 Datasource 对象本身。
    /// </summary>
    public Datasource Datasource
    {
      get
      {
        return this.m_datasource;
      }
    }

   

  }
}
