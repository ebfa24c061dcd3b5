namespace SuperMap.Data
{
	using System;

	/// <summary>
	/// 字段值域的基类：限定字段可取的值，编码值域（CodeDomain）列出可取的值，范围值域（RangeDomain）给出可取的区间。
	/// </summary>
	public abstract class Domain
	{
		private unsafe UGC.UGDomainBase* m_pUGDomain;

		internal unsafe Domain(UGC.UGDomainBase* pUGDomain)
		{
			m_pUGDomain = pUGDomain;
		}

		internal unsafe UGC.UGDomainBase* ugcHandle
		{
			get
			{
				if (m_pUGDomain == null)
				{
					throw new ObjectDisposedException("Domain", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pUGDomain;
			}
		}

		/// <summary>
		/// Forgets the native domain, which its domain manager owns.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pUGDomain = null;
		}

		/// <summary>
		/// 获取值域的类型。
		/// </summary>
		public unsafe DomainType Type
		{
			get { return Convertor.ToDomainType(UGC.UGDomainBase.GetDomainType(ugcHandle)); }
		}

		/// <summary>
		/// 检查一个字段值是否落在值域内；空值返回 true。
		/// </summary>
		public unsafe bool Check(object value)
		{
			UGC.UGDomainBase* pDomain = ugcHandle;
			return value == null || UGC.UGDomainBase.CheckValue(pDomain, value) != 0;
		}

		/// <summary>
		/// Wraps a native domain in the managed class of its kind.
		/// </summary>
		internal static unsafe Domain CreateInstance(UGC.UGDomainBase* pUGDomain)
		{
			if (pUGDomain == null)
			{
				return null;
			}
			switch (Convertor.ToDomainType(UGC.UGDomainBase.GetDomainType(pUGDomain)))
			{
				case DomainType.Code:
				case DomainType.CodeNot:
					return new CodeDomain(pUGDomain);
				default:
					return new RangeDomain(pUGDomain);
			}
		}
	}
}
