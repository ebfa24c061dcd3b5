using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// 资源分配分析参数类。 
	/// </summary>
	/// <remarks>资源分配分析参数类用于指定资源分配分析中使用的资源供给中心最大格网数、ATKN_COSTFIELD 类型弧段耗费字段名、资源供给中心点集合属性等参数信息，
	/// 可以直接设置，也可以先获取到本类的对象之后修改其属性。</remarks>
	public partial class AllocationAnalystParameter : IDisposable
	{
		private unsafe GeoComponents.tagUGAnalyseParams* m_pUGAnalyseParams;
		private string m_nodeField;
		private string m_edgeField;
		private SupplyCenters m_centers;

		internal unsafe GeoComponents.tagUGAnalyseParams* ugcHandle
		{
			get { return m_pUGAnalyseParams; }
		}

		private void Release()
		{
			DisposeUnmanaged();
		}

		protected virtual void Dispose(bool disposing)
		{
			// Both branches release only the unmanaged state; the managed m_centers collection is
			// not touched on either path.
			if (disposing)
			{
				//托管清理
				//cleaning managment resource
				DisposeUnmanaged();
			}
			else
			{
				//非托管清理
				//cleaning unmanagment resource
				DisposeUnmanaged();
			}
		}

		/// <summary>
		/// 析构函数。
		/// </summary>
		/// <remarks>
		/// 析构函数
		/// </remarks>
		~AllocationAnalystParameter()
		{
			this.Dispose(false);
		}
		/// <summary>
		/// 释放资源。
		/// </summary>
		/// <remarks>
		/// 释放占用的对象资源。
		/// </remarks>
		public void Dispose()
		{
			this.Dispose(true);
			// Finalization is suppressed after an explicit Dispose so the finalizer does not
			// release the native parameters a second time.
			GC.SuppressFinalize(this);
		}
	}
}
