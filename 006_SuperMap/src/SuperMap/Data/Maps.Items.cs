using System;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
	public partial class Maps
	{
		/// <summary>The name of the map at the index.</summary>
		public unsafe string this[int index]
		{
			get
			{
				if (index < 0 || index >= this.Count)
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				return NativeMethods.GetMapName(this.m_pUGMapStorages, index);
			}
		}

		/// <summary>Index of the map with the name (names compare without case), or -1.</summary>
		public int IndexOf(string name)
		{
			// Each step goes through the indexer, so there is one native name lookup per map. The
			// comparison ignores case, and the first match wins.
			for (int i = 0; i < this.Count; i++)
			{
				if (string.Compare(this[i], name, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		public unsafe string GetMapXML(int index)
		{
			// Reading the name throws ArgumentOutOfRangeException for a bad index before the
			// native storage is reached.
			string name = this[index];
			return NativeMethods.GetMapXML(this.m_pUGMapStorages, index);
		}

		public string GetMapXML(string name)
		{
			int index = this.IndexOf(name);
			if (index == -1)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedMapNotExist), "name");
			}
			return this.GetMapXML(index);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetMapXML(int index, string xml)
		{
			// Reading the name throws ArgumentOutOfRangeException for a bad index before the
			// native storage is reached.
			string name = this[index];
			return NativeMethods.SetMapXML(this.m_pUGMapStorages, index, xml) != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetMapXML(string name, string xml)
		{
			int index = this.IndexOf(name);
			if (index == -1)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedMapNotExist), "name");
			}
			return this.SetMapXML(index, xml);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(string name)
		{
			int index = this.IndexOf(name);
			if (index == -1)
			{
				return false;
			}
			return this.Remove(index);
		}

		/// <summary>The name itself when no map has it, else the name with the first free "_n" suffix.</summary>
		public string GetAvailableMapName(string name)
		{
			return Toolkit.GetAvailableName(name, taken => this.IndexOf(taken) != -1);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Rename(string oldName, string newName)
		{
			int index = this.IndexOf(oldName);
			// The new name is checked without case against every map, including the one being
			// renamed. Renaming "Map" to "MAP" finds index 0 for both names and returns false.
			if (index == -1 || this.IndexOf(newName) != -1)
			{
				return false;
			}
			MapRenamingEventArgs e = new MapRenamingEventArgs(oldName, newName, false);
			if (this.Renaming != null)
			{
				this.Renaming(this, e);
			}
			// A Renaming handler can cancel. Renamed is raised only after the native rename
			// succeeds.
			if (e.Cancel || NativeMethods.RenameMap(this.m_pUGMapStorages, index, newName) == 0)
			{
				return false;
			}
			if (this.Renamed != null)
			{
				this.Renamed(this, new MapRenamedEventArgs(oldName, newName));
			}
			return true;
		}
	}
}
