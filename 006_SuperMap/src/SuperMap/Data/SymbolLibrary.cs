/*
 * Base for symbol libraries that sit over a native symbol library. It caches managed Symbol
 * wrappers keyed by symbol ID. It caches SymbolGroup wrappers keyed by the native group pointer
 * cast to int, with the root group held separately and also registered in that map. ClearHandle
 * detaches everything for good and nulls the caches. ResetLibrary discards the cached wrappers but
 * keeps the dictionaries and rebuilds the root group, and LoadDefault calls it after reloading the
 * native library. Subclasses supply the file I/O and Add.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
	public abstract partial class SymbolLibrary
	{
		internal static readonly int SystemSymbolMarkerMaxID = 0;
		internal static readonly int SystemSymbolLineMaxID = 5;
		internal static readonly int SystemSymbolFillMaxID = 7;
		private protected unsafe UGC.UGSymbolLib* m_pUGSymbolLib;
		private protected SymbolGroup m_rootGroup;
		private protected Dictionary<int, Symbol> m_symbols;
		/// <summary>
		/// Keyed by the native group pointer cast to int, matching SetGroupDictionaryItem and
		/// RemoveGroupDictionaryItem.
		/// </summary>
		private protected Dictionary<int, SymbolGroup> m_groups;
		private protected Resources m_resources;
		internal unsafe UGC.UGSymbolLib* ugcHandle
		{
			get
			{
				return this.m_pUGSymbolLib;
			}
		}
		/// <summary>
		/// Order is symbols, then groups, then the root group. Each wrapper is detached before the
		/// dictionaries are emptied and nulled, so afterwards none of them still points at native
		/// memory.
		/// </summary>
		internal virtual unsafe void ClearHandle()
		{
			this.m_pUGSymbolLib = null;
			Dictionary<int, Symbol> symbols = this.m_symbols;
			if (null != symbols)
			{
				foreach (Symbol current in symbols.Values)
				{
					current.ClearHandle();
				}
				this.m_symbols.Clear();
				this.m_symbols = null;
			}
			Dictionary<int, SymbolGroup> groups = this.m_groups;
			if (null != groups)
			{
				foreach (SymbolGroup current2 in groups.Values)
				{
					current2.ClearHandle();
				}
				this.m_groups.Clear();
				this.m_groups = null;
			}
			SymbolGroup rootGroup = this.m_rootGroup;
			if (null != rootGroup)
			{
				rootGroup.ClearHandle();
				this.m_rootGroup = null;
			}
		}
		/// <summary>
		/// Unlike ClearHandle, the dictionaries survive. Groups are rebuilt only when a root group
		/// exists: the root is cleared, rebound to the current native root group, and added back
		/// under that pointer's key.
		/// </summary>
		internal virtual unsafe void ResetLibrary()
		{
			if (null != this.m_symbols)
			{
				using (Dictionary<int, Symbol>.KeyCollection.Enumerator enumerator = this.m_symbols.Keys.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						int current = enumerator.Current;
						this.m_symbols[current].ClearHandle();
					}
				}
				this.m_symbols.Clear();
			}
			if (null != this.m_rootGroup)
			{
				Dictionary<int, SymbolGroup> groups = this.m_groups;
				if (null != groups)
				{
					using (Dictionary<int, SymbolGroup>.KeyCollection.Enumerator enumerator2 = groups.Keys.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							int current2 = enumerator2.Current;
							this.m_groups[current2].ClearHandle();
						}
					}
					this.m_groups.Clear();
				}
				this.m_rootGroup.ClearRootGroup();
				this.m_rootGroup.ResetGroup(Module1.SymbolLib_GetRootGroup(this.m_pUGSymbolLib), null, this);
				this.m_groups.Add((int)((void*)Module1.SymbolLib_GetRootGroup(this.m_pUGSymbolLib)), this.m_rootGroup);
			}
		}
		internal unsafe void SetGroupDictionaryItem(UGC.UGSymbolGroup* pUGGroup, SymbolGroup group)
		{
			this.m_groups.Add((int)pUGGroup, group);
		}
		internal unsafe void RemoveGroupDictionaryItem(UGC.UGSymbolGroup* pUGGroup)
		{
			this.m_groups.Remove((int)pUGGroup);
		}
		/// <summary>
		/// Swaps cached wrappers between two IDs. Example: 3→A and 5→B with keepingOldSymbol2 true
		/// gives 3→B and 5→A. With it false, B is detached and dropped, leaving only 5→A. If id1
		/// has no entry, nothing ends up at id2.
		/// </summary>
		internal void ExchangeDictionarySymbols(int id1, int id2, [MarshalAs(UnmanagedType.U1)] bool keepingOldSymbol2)
		{
			Symbol symbol = null;
			if (this.m_symbols.ContainsKey(id1))
			{
				symbol = this.m_symbols[id1];
				this.m_symbols.Remove(id1);
			}
			if (this.m_symbols.ContainsKey(id2))
			{
				if (keepingOldSymbol2)
				{
					this.m_symbols.Add(id1, this.m_symbols[id2]);
				}
				else
				{
					this.m_symbols[id2].ClearHandle();
				}
				this.m_symbols.Remove(id2);
			}
			if (symbol != null)
			{
				this.m_symbols.Add(id2, symbol);
			}
		}
		internal unsafe int GetMaxID()
		{
			return Module1.SymbolLib_GetMaxID(this.m_pUGSymbolLib);
		}
		internal unsafe int GetVersion()
		{
			return (int)Module1.SymbolLib_GetVersion(this.m_pUGSymbolLib);
		}
		internal unsafe int SymbolCount
		{
			get
			{
				return Module1.SymbolLib_GetSymbolCount(this.m_pUGSymbolLib);
			}
		}
		/// <summary>
		/// Runs only when a native handle exists. ResetLibrary follows so cached wrappers are not
		/// left over from the previous contents.
		/// </summary>
		internal unsafe void LoadDefault()
		{
			UGC.UGSymbolLib* ptr = this.m_pUGSymbolLib;
			if (ptr != null)
			{
				Module1.SymbolLib_LoadDefault(ptr);
				this.ResetLibrary();
			}
		}
		internal Resources Resources
		{
			get
			{
				return this.m_resources;
			}
			set
			{
				this.m_resources = value;
			}
		}
		/// <summary>
		/// Returns false when the native library has no symbol with this id, or when FindGroup
		/// gives no group for it. Otherwise it moves the symbol by its index within that group.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MoveTo(int id, SymbolGroup desGroup)
		{
			// The handle is null once ClearHandle has run.
			if (this.m_pUGSymbolLib == null)
			{
				throw new ObjectDisposedException("SymbolLibrary", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (desGroup == null)
			{
				throw new ArgumentNullException("desGroup", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if (desGroup.ugcHandle == null)
			{
				throw new ObjectDisposedException("desGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			bool result = false;
			if (Module1.SymbolLib_Contains(this.m_pUGSymbolLib, id) != 0)
			{
				SymbolGroup symbolGroup = this.FindGroup(id);
				if (symbolGroup != null)
				{
					result = symbolGroup.MoveTo(symbolGroup.IndexOf(id), desGroup);
				}
			}
			return result;
		}
		internal unsafe int GetID(int index)
		{
			return Module1.SymbolLib_GetIDAt(this.m_pUGSymbolLib, index);
		}
		protected SymbolLibrary()
		{
			this.m_symbols = new Dictionary<int, Symbol>();
			this.m_groups = new Dictionary<int, SymbolGroup>();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool ToFile(string name);
		[return: MarshalAs(UnmanagedType.U1)]
		internal abstract bool ToFile(string name, int version);
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool FromFile(string fileName);
		public abstract int Add(Symbol symbol, SymbolGroup desGroup);
		public abstract int Add(Symbol symbol);
	}
}
