/*
 * Checks a dataset field against its domain by scanning every record. Also exposes the native
 * domain manager pointer and can clear it, detaching any cached Domain objects when it does.
 */
namespace SuperMap.Data
{
	using System.Collections.Generic;
	using System.Security;

	public partial class DomainManager
	{
		/// <summary>
		/// Returns the IDs of records whose value fails domain.Check. If the field has no domain,
		/// or there are no records, the list is empty. For example, values 3, 12 and 5 where only
		/// 12 fails give a single ID.
		/// </summary>
		public List<int> CheckFieldValues(DatasetVector dataset, string fieldName)
		{
			Recordset recordset;
			List<int> checkfalseIDs = new List<int> { };
			Domain domain = GetDomain(dataset, fieldName);
			if (domain != null)
			{
				FieldInfo fieldInfo;
				recordset = dataset.GetRecordset(false, CursorType.Static);
				recordset.MoveFirst();
				fieldInfo = recordset.GetFieldInfos()[fieldName];
				if (!recordset.IsEOF)
				{
					object value;
					do
					{
						value = recordset.GetFieldValue(fieldName);
						if (!domain.Check(value))
						{
							checkfalseIDs.Add(recordset.GetID());
						}
						recordset.MoveNext();
					}
					while (!recordset.IsEOF);
				}
				recordset.Close();
			}
			return checkfalseIDs;
		}

		internal unsafe UGC.UGDomainManagerBase* ugcHandle
		{
			get { return m_pUGDomainManager; }
		}

		internal unsafe void ClearHandle()
		{
			this.m_pUGDomainManager = null;

			// Each cached Domain clears its own handle before the list is emptied and dropped.
			if (null != this.m_Domains)
			{
				foreach (Domain domain in this.m_Domains)
				{
					domain.ClearHandle();
				}
				this.m_Domains.Clear();
				this.m_Domains = null;
			}
		}

		private unsafe UGC.UGDomainManagerBase* m_pUGDomainManager;
		private Datasource m_pDatasource;
		private List<Domain> m_Domains;
	}
}
