using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.Data
{
	/// <summary>
	/// 颜色集合，如栅格数据集的颜色表。它包装一个本地颜色表。
	/// </summary>
	public class Colors : IEnumerable<Color>, IDisposable
	{
		private unsafe UGC.OgdcColorTable* m_pColorTable;
		/// <summary>
		/// Only a table this object created is deleted on Dispose.
		/// </summary>
		private bool m_isOwner;

		private unsafe Colors(UGC.OgdcColorTable* pColorTable, bool isOwner)
		{
			m_pColorTable = pColorTable;
			m_isOwner = isOwner;
		}

		/// <summary>
		/// A new, empty colour table of its own, freed with this object.
		/// </summary>
		internal static unsafe Colors CreateObjectsManagedInstance()
		{
			return new Colors(UGC.OgdcColorTable.New(), true);
		}

		/// <summary>
		/// Wraps a colour table its owner (a dataset, a layer setting) frees; ClearHandle lets go
		/// of it.
		/// </summary>
		internal static unsafe Colors CreateUGCManagedInstance(UGC.OgdcColorTable* pColorTable)
		{
			return new Colors(pColorTable, false);
		}

		internal unsafe UGC.OgdcColorTable* ugcHandle
		{
			get { return m_pColorTable; }
		}

		/// <summary>
		/// Drops a borrowed table without freeing it. Members then throw ObjectDisposedException.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pColorTable = null;
		}

		private unsafe UGC.OgdcColorTable* Handle
		{
			get
			{
				// Every public member goes through this, so use after Dispose or ClearHandle
				// throws.
				if (m_pColorTable == null)
				{
					throw new ObjectDisposedException("Colors", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pColorTable;
			}
		}

		public unsafe int Count
		{
			get { return UGC.OgdcColorTable.GetSize(Handle); }
		}

		public unsafe Color this[int index]
		{
			get
			{
				CheckIndex(index);
				return Convertor.ToColor(UGC.OgdcColorTable.GetAt(Handle, index));
			}
			set
			{
				CheckIndex(index);
				UGC.OgdcColorTable.SetAt(Handle, index, Convertor.ToUGColor(value));
			}
		}

		private void CheckIndex(int index)
		{
			// Valid indexes run from 0 to Count - 1. Count asks the engine on each call, so an
			// empty table rejects every index.
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
		}

		public unsafe int Add(Color color)
		{
			return UGC.OgdcColorTable.Add(Handle, Convertor.ToUGColor(color));
		}

		/// <summary>
		/// Copies the colours of another table into this one.
		/// </summary>
		internal unsafe void Reset(Colors colors)
		{
			if (colors == null)
			{
				throw new ArgumentNullException("colors", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			// Reading the other table's Handle throws when that table is disposed.
			UGC.OgdcColorTable.Copy(Handle, colors.Handle);
		}

		public Color[] ToArray()
		{
			// The colours are copied one by one, each read checking its index.
			Color[] colors = new Color[Count];
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i] = this[i];
			}
			return colors;
		}

		public IEnumerator<Color> GetEnumerator()
		{
			// Enumerates a copy, so changes to the table during iteration do not affect it.
			return ((IEnumerable<Color>)ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public unsafe void Dispose()
		{
			// A borrowed table is never deleted here.
			if (m_isOwner && m_pColorTable != null)
			{
				UGC.OgdcColorTable.Delete(m_pColorTable);
			}
			// Nulled in both cases, so a repeated Dispose does nothing.
			m_pColorTable = null;
			GC.SuppressFinalize(this);
		}

		~Colors()
		{
			// The finalizer uses the same Dispose, which deletes only an owned table.
			Dispose();
		}
	}
}
