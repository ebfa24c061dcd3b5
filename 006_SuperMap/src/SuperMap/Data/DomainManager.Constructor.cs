namespace SuperMap.Data
{
	using System.Collections.Generic;

	public partial class DomainManager
	{
		/// <summary>
		/// Keeps the native manager pointer as given and starts with an empty domain list.
		/// </summary>
		internal unsafe DomainManager(UGC.UGDomainManagerBase* pUGDomainManager, Datasource datasource)
		{
			this.m_pUGDomainManager = pUGDomainManager;
			this.m_pDatasource = datasource;
			this.m_Domains = new List<Domain>();
		}
	}
}
