using System;

namespace SuperMap.Data
{
	public unsafe partial class SymbolGroup
	{
		/// <summary>分组的名称。</summary>
		public string Name
		{
			get
			{
				// Both accessors throw ObjectDisposedException once the native group handle is
				// gone.
				if (m_pSymbolGroup == null)
				{
					throw new ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return UGDataBase.SymbolGroup_getName(m_pSymbolGroup);
			}
			set
			{
				if (m_pSymbolGroup == null)
				{
					throw new ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				UGDataBase.SymbolGroup_setName(m_pSymbolGroup, value);
			}
		}
	}
}
