using System;
using UGC;

namespace SuperMap.Data
{
	public partial class SymbolGroups
	{
		/// <summary>创建指定名称的子分组；名称已有时返回 null。</summary>
		public unsafe SymbolGroup Create(string name)
		{
			if (m_pSymbolGroups == null)
			{
				throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (name == null)
			{
				throw new ArgumentNullException("name", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			// A duplicate name returns null without calling the engine.
			if (Contains(name))
			{
				return null;
			}
			UGSymbolGroup* pGroup = UGDataBase.SymbolGroup_createChildGroup(m_pSymbolGroups, name);
			if (pGroup == null)
			{
				return null;
			}
			// The child wrappers are rebuilt from the engine so that the indexer can find the new
			// group.
			this.CreateGroups(m_pSymbolGroups, this.m_parent);
			return this[name];
		}

		/// <summary>把指定位置的子分组移到目标分组下。</summary>
		public unsafe bool MoveTo(int index, SymbolGroup desGroup)
		{
			if (m_pSymbolGroups == null)
			{
				throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (desGroup == null)
			{
				throw new ArgumentNullException("desGroup", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
			bool moved = UGDataBase.SymbolGroup_moveChildGroupTo(m_pSymbolGroups, index, desGroup.ugcHandle) != 0;
			// Both the source and destination child lists are rebuilt even when the move fails, so
			// their wrappers match the engine.
			this.CreateGroups(m_pSymbolGroups, this.m_parent);
			desGroup.ChildGroups.CreateGroups(desGroup.ugcHandle, desGroup);
			return moved;
		}
	}
}
