namespace SuperMap.Data
{
	using System.Collections.Generic;

	public partial class CodeDomain
	{
		internal unsafe CodeDomain(UGC.UGDomainBase* pUGDomain) : base(pUGDomain)
		{
		}

		/// <summary>
		/// The codes of the domain, one wrapper each.
		/// </summary>
		internal unsafe List<CodeInfo> GetCodeInfos()
		{
			UGC.UGDomainBase* pDomain = this.ugcHandle;
			List<CodeInfo> codes = new List<CodeInfo>();
			// The count is read from the engine on every pass.
			for (int i = 0; i < UGC.UGDomainBase.GetCount(pDomain); i++)
			{
				// Each CodeInfo wraps the engine's pointer for that code.
				codes.Add(new CodeInfo(UGC.UGDomainBase.GetCodeInfoAt(pDomain, i)));
			}
			return codes;
		}
	}

	public partial class RangeDomain
	{
		internal unsafe RangeDomain(UGC.UGDomainBase* pUGDomain) : base(pUGDomain)
		{
		}

		/// <summary>
		/// The native ranges of the domain.
		/// </summary>
		internal unsafe List<System.IntPtr> GetRangeInfos()
		{
			UGC.UGDomainBase* pDomain = this.ugcHandle;
			List<System.IntPtr> ranges = new List<System.IntPtr>();
			for (int i = 0; i < UGC.UGDomainBase.GetCount(pDomain); i++)
			{
				// The engine's range pointers are returned unwrapped, as IntPtr.
				ranges.Add(UGC.UGDomainBase.GetRangeInfoAt(pDomain, i));
			}
			return ranges;
		}
	}

	public partial class CodeInfo
	{
		internal unsafe CodeInfo(UGC.UGCodeInfo* pUGCodeInfo)
		{
			// Stores the pointer as given, without copying the code.
			m_pUGCodeInfo = pUGCodeInfo;
		}
	}

	public partial class DomainManager
	{
		/// <summary>
		/// 获取矢量数据集指定字段上的值域；没有值域时返回 null。
		/// </summary>
		public unsafe Domain GetDomain(DatasetVector dataset, string fieldName)
		{
			if (m_pUGDomainManager == null)
			{
				throw new System.ObjectDisposedException("DomainManager", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (dataset == null)
			{
				throw new System.ArgumentNullException("dataset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			// No domain on the field gives null, and nothing is kept.
			Domain domain = Domain.CreateInstance(UGC.UGDomainManagerBase.GetDomain(m_pUGDomainManager, dataset.ugcHandle, fieldName));
			if (domain != null)
			{
				// Domains handed out are kept in m_Domains.
				m_Domains.Add(domain);
			}
			return domain;
		}
	}
}
