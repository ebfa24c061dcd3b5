using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public abstract partial class SymbolLibrary
	{
		private unsafe UGC.UGSymbolLib* Handle
		{
			get
			{
				if (this.m_pUGSymbolLib == null)
				{
					throw new ObjectDisposedException("SymbolLibrary", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return this.m_pUGSymbolLib;
			}
		}

		/// <summary>符号库的根分组。</summary>
		public unsafe SymbolGroup RootGroup
		{
			get
			{
				// The root wrapper is created once and cached. It is also registered in m_groups
				// under its native address.
				UGC.UGSymbolGroup* pRoot = Module1.SymbolLib_GetRootGroup(this.Handle);
				if (this.m_rootGroup == null)
				{
					this.m_rootGroup = new SymbolGroup(pRoot, null, this);
					this.m_groups[(int)pRoot] = this.m_rootGroup;
				}
				return this.m_rootGroup;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Contains(int id)
		{
			return Module1.SymbolLib_Contains(this.Handle, id) != 0;
		}

		/// <summary>ID 对应的符号；库中没有时为 null。同一 ID 每次得到同一个对象。</summary>
		public unsafe Symbol FindSymbol(int id)
		{
			UGC.UGSymbolLib* pLib = this.Handle;
			Symbol symbol;
			// A cached wrapper is returned, so the same ID always yields the same object.
			if (this.m_symbols.TryGetValue(id, out symbol))
			{
				return symbol;
			}
			symbol = Symbol.CreateUGCManagedInstance(UGC.SymbolLibrary.FindSymbol(pLib, id), this);
			// Misses are not cached, so each lookup of a missing ID goes to the engine again.
			if (symbol != null)
			{
				this.m_symbols.Add(id, symbol);
			}
			return symbol;
		}

		/// <summary>名称为 name 的第一个符号；库中没有时为 null。</summary>
		public Symbol FindSymbol(string name)
		{
			// This is a linear scan by position. It creates and caches a wrapper for every symbol
			// it visits, and names must match exactly.
			for (int i = 0; i < this.SymbolCount; i++)
			{
				Symbol symbol = this.FindSymbol(this.GetID(i));
				if (symbol != null && symbol.Name == name)
				{
					return symbol;
				}
			}
			return null;
		}

		/// <summary>含有该 ID 符号的分组；没有时为 null。</summary>
		public unsafe SymbolGroup FindGroup(int id)
		{
			UGC.UGSymbolGroup* pGroup = UGC.SymbolLibrary.FindGroup(this.Handle, id);
			return pGroup == null ? null : FindGroup(this.RootGroup, pGroup);
		}

		/// <summary>
		/// A depth-first search that matches groups by native pointer identity.
		/// </summary>
		private static unsafe SymbolGroup FindGroup(SymbolGroup group, UGC.UGSymbolGroup* pGroup)
		{
			if (group.ugcHandle == pGroup)
			{
				return group;
			}
			foreach (SymbolGroup child in group.ChildGroups)
			{
				SymbolGroup found = FindGroup(child, pGroup);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Remove(int id)
		{
			// Short-circuit: the engine is asked to remove only IDs it reports as present.
			if (!this.Contains(id) || UGC.SymbolLibrary.Remove(this.Handle, id) == 0)
			{
				return false;
			}
			Symbol symbol;
			if (this.m_symbols.TryGetValue(id, out symbol))
			{
				// The cached wrapper is detached and evicted, so a later FindSymbol cannot return
				// it.
				symbol.ClearHandle();
				this.m_symbols.Remove(id);
			}
			return true;
		}

		/// <summary>移除所有符号。</summary>
		public unsafe void Clear()
		{
			UGC.SymbolLibrary.Clear(this.Handle);
			// Managed caches are reset after the native clear so that no wrapper outlives its
			// symbol.
			this.ResetLibrary();
		}

		/// <summary>可用的 ID：isMaxID 为 true 时是库中最大 ID 的下一个，否则是系统符号之外第一个没有被占用的 ID。</summary>
		public int GetAvailableID(bool isMaxID)
		{
			if (isMaxID)
			{
				// For example, a largest ID of 120 gives 121.
				return this.GetMaxID() + 1;
			}
			// The search starts one past the system ID range for this library kind and skips every
			// ID already in use.
			int id = (this is SymbolLineLibrary ? SystemSymbolLineMaxID : this is SymbolFillLibrary ? SystemSymbolFillMaxID : SystemSymbolMarkerMaxID) + 1;
			while (this.Contains(id))
			{
				id++;
			}
			return id;
		}

		/// <summary>引擎存放符号库文件的目录。</summary>
		public static string GetLibPath()
		{
			return UGC.SymbolLibrary.GetLibPath();
		}

		// Adds a copy of the symbol, of one of the library's kinds, to the group (the root group when null); the new ID, or -1.
		private protected unsafe int AddSymbol(Symbol symbol, SymbolGroup desGroup, params SymbolType[] types)
		{
			UGC.UGSymbolLib* pLib = this.Handle;
			UGC.UGSymbol* pSymbol = Symbol.HandleOf(symbol, "symbol");
			// Each library's Add supplies the accepted kinds; any other SymbolType throws
			// ArgumentException.
			if (Array.IndexOf(types, symbol.Type) < 0)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid), "symbol");
			}
			// A null destination means the root group.
			SymbolGroup group = desGroup ?? this.RootGroup;
			return UGC.SymbolLibrary.AddSymbol(pLib, pSymbol, group.ugcHandle);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private protected unsafe bool FromLibraryFile(string fileName)
		{
			bool result = UGC.SymbolLibrary.FromFile(this.Handle, Convertor.PreprocessFilePath(fileName)) != 0;
			// ResetLibrary runs even when loading fails, so managed caches never keep the old
			// contents.
			this.ResetLibrary();
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private protected unsafe bool ToLibraryFile(string fileName, int version)
		{
			// Saving leaves the library contents unchanged, so no reset is needed.
			return UGC.SymbolLibrary.ToFile(this.Handle, Convertor.PreprocessFilePath(fileName), version) != 0;
		}
	}

	public partial class SymbolMarkerLibrary
	{
		public override int Add(Symbol symbol, SymbolGroup desGroup) { return AddSymbol(symbol, desGroup, SymbolType.Marker, SymbolType.Marker3D, SymbolType.PipeNode); }
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool FromFile(string fileName) { return FromLibraryFile(fileName); }
		[return: MarshalAs(UnmanagedType.U1)]
		internal override bool ToFile(string name, int version) { return ToLibraryFile(name, version); }
	}

	public partial class SymbolLineLibrary
	{
		public override int Add(Symbol symbol, SymbolGroup desGroup) { return AddSymbol(symbol, desGroup, SymbolType.Line, SymbolType.Line3D, SymbolType.RibbonTrail); }
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool FromFile(string fileName) { return FromLibraryFile(fileName); }
		[return: MarshalAs(UnmanagedType.U1)]
		internal override bool ToFile(string name, int version) { return ToLibraryFile(name, version); }
	}

	public partial class SymbolFillLibrary
	{
		public override int Add(Symbol symbol, SymbolGroup desGroup) { return AddSymbol(symbol, desGroup, SymbolType.Fill, SymbolType.Fill3D); }
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool FromFile(string fileName) { return FromLibraryFile(fileName); }
		[return: MarshalAs(UnmanagedType.U1)]
		internal override bool ToFile(string name, int version) { return ToLibraryFile(name, version); }
	}
}
