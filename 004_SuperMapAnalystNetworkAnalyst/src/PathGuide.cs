/*
 * Wraps a native path guide and builds one managed PathGuideItem for each native element when it
 * is constructed. Count and the indexer read only that managed list, but throw
 * ObjectDisposedException once ClearHandle has nulled the native pointer. ClearHandle also clears
 * every item's handle, so items a caller still holds stop working at the same moment.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class PathGuide
	{
		internal unsafe PathGuide(GeoComponents.UGPathGuide* pUGPathGuide)
		{
			this.m_pUGPathGuide = pUGPathGuide;
			this.m_itemsList = new List<PathGuideItem>();
			// Items are read once here. Later changes on the native side are not reflected in the
			// list.
			int count = GeoComponents.UGPathGuide.GetCount(pUGPathGuide);
			for (int i = 0; i < count; i++)
			{
				this.m_itemsList.Add(new PathGuideItem(GeoComponents.UGPathGuide.GetAt(pUGPathGuide, i)));
			}
		}

		/// <summary>
		/// 行驶导引子项的个数。
		/// </summary>
		public unsafe int Count
		{
			get
			{
				if (this.m_pUGPathGuide == null)
				{
					throw new System.ObjectDisposedException("PathGuide", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return this.m_itemsList.Count;
			}
		}

		internal unsafe void ClearHandle()
		{
			// The pointer is nulled first, which makes Count and the indexer throw from now on.
			this.m_pUGPathGuide = null;
			List<PathGuideItem> list = this.m_itemsList;
			if (list != null)
			{
				List<PathGuideItem>.Enumerator enumerator = list.GetEnumerator();
				if (enumerator.MoveNext())
				{
					do
					{
						enumerator.Current.ClearHandle();
					}
					while (enumerator.MoveNext());
				}
				this.m_itemsList.Clear();
				this.m_itemsList = null;
			}
		}

		public unsafe PathGuideItem this[int index]
		{
			get
			{
				if (this.m_pUGPathGuide == null)
				{
					throw new System.ObjectDisposedException("PathGuide", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException from List.
				return this.m_itemsList[index];
			}
		}

		private System.Collections.Generic.List<PathGuideItem> m_itemsList;

		private unsafe GeoComponents.UGPathGuide* m_pUGPathGuide;
	}
}
