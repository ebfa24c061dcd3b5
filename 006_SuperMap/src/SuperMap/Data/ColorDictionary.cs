using System;
using System.Drawing;

namespace SuperMap.Data
{
	/// <summary>
	/// 颜色对照表：每个值（如高程或编码）对应一个颜色。它包装一个本地颜色对照表。
	/// </summary>
	public class ColorDictionary : IDisposable
	{
		private unsafe UGC.OgdcColorDictTable* m_pColorDict;
		/// <summary>
		/// Only a table this object created is deleted on Dispose. A borrowed one is left to its
		/// owner.
		/// </summary>
		private bool m_isOwner;

		private unsafe ColorDictionary(UGC.OgdcColorDictTable* pColorDict, bool isOwner)
		{
			m_pColorDict = pColorDict;
			m_isOwner = isOwner;
		}

		internal static unsafe ColorDictionary CreateObjectsManagedInstance()
		{
			return new ColorDictionary(UGC.OgdcColorDictTable.New(), true);
		}

		internal static unsafe ColorDictionary CreateUGCManagedInstance(UGC.OgdcColorDictTable* pColorDict)
		{
			return new ColorDictionary(pColorDict, false);
		}

		internal unsafe UGC.OgdcColorDictTable* ugcHandle
		{
			get { return m_pColorDict; }
		}

		/// <summary>
		/// Lets go of a borrowed table without freeing it. Members then throw
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pColorDict = null;
		}

		private unsafe UGC.OgdcColorDictTable* Handle
		{
			get
			{
				// Every public member goes through this, so use after Dispose or ClearHandle
				// throws.
				if (m_pColorDict == null)
				{
					throw new ObjectDisposedException("ColorDictionary", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pColorDict;
			}
		}

		public unsafe int Count
		{
			get { return UGC.OgdcColorDictTable.GetSize(Handle); }
		}

		/// <summary>
		/// The colour of a value; setting it adds the value when it is not there yet.
		/// </summary>
		public unsafe Color this[double key]
		{
			get
			{
				uint color;
				// A missing value throws rather than returning a default colour.
				if (!UGC.OgdcColorDictTable.Lookup(Handle, key, out color))
				{
					throw new ArgumentOutOfRangeException("key", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				return Convertor.ToColor(color);
			}
			set
			{
				UGC.OgdcColorDictTable.SetAt(Handle, key, Convertor.ToUGColor(value));
			}
		}

		/// <summary>
		/// The values, in ascending order.
		/// </summary>
		public unsafe double[] Keys()
		{
			return UGC.OgdcColorDictTable.GetKeys(Handle);
		}

		public unsafe void Dispose()
		{
			// A borrowed table is never deleted here.
			if (m_isOwner && m_pColorDict != null)
			{
				UGC.OgdcColorDictTable.Delete(m_pColorDict);
			}
			// Nulled in both cases, so a repeated Dispose does nothing.
			m_pColorDict = null;
			GC.SuppressFinalize(this);
		}

		~ColorDictionary()
		{
			// The finalizer uses the same Dispose, which deletes only an owned table.
			Dispose();
		}
	}
}
