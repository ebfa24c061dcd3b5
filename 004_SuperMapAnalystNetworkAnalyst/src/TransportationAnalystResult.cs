/*
 * Owns a native result info pointer and, when constructed, builds one PathGuide for each native
 * path guide. Cleanup deletes and frees the native info, then clears every guide's handle so
 * guides held by callers throw instead of reading through old pointers. The finalizer calls
 * Dispose(false), and Dispose(true) suppresses finalization. Subclasses override Dispose and must
 * call the base. Because m_pResultInfo is private protected, subclass getters can use it as their
 * own disposed check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class TransportationAnalystResult : System.IDisposable
	{
		internal unsafe TransportationAnalystResult(GeoComponents.tagUGResultInfo* pResultInfo)
		{
			this.m_pResultInfo = pResultInfo;
			this.m_pathGuides = new List<PathGuide>();
			int count = GeoComponents.tagUGResultInfo.GetPathGuideCount(pResultInfo);
			for (int i = 0; i < count; i++)
			{
				this.m_pathGuides.Add(new PathGuide(GeoComponents.tagUGResultInfo.GetPathGuide(pResultInfo, i)));
			}
		}

		~TransportationAnalystResult()
		{
			// The finalizer goes through the virtual Dispose, so subclass cleanup also runs when
			// the object is collected.
			this.Dispose(false);
		}

		private unsafe void TransportationAnalystResult_destruct()
		{
			GeoComponents.tagUGResultInfo* pResultInfo = this.m_pResultInfo;
			// The null check and the nulling afterwards make a repeated cleanup skip the native
			// delete.
			if (pResultInfo != null)
			{
				GeoComponents.tagUGResultInfo.tagUGResultInfo_delete(pResultInfo);
				GeoComponents.allocate.delete(pResultInfo);
				this.m_pResultInfo = null;
			}
			List<PathGuide> list = this.m_pathGuides;
			if (list != null)
			{
				List<PathGuide>.Enumerator enumerator = list.GetEnumerator();
				if (enumerator.MoveNext())
				{
					do
					{
						PathGuide current = enumerator.Current;
						if (current != null)
						{
							// Each guide holds a pointer taken from this result info, so its
							// handle is cleared in the same cleanup step.
							current.ClearHandle();
						}
					}
					while (enumerator.MoveNext());
				}
				this.m_pathGuides.Clear();
				this.m_pathGuides = null;
			}
		}

		public unsafe PathGuide[] PathGuides
		{
			get
			{
				if (this.m_pResultInfo == null)
				{
					throw new System.ObjectDisposedException("TransportationAnalystResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// A new array is returned on each call, but the PathGuide objects inside it are
				// shared.
				return this.m_pathGuides.ToArray();
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			this.TransportationAnalystResult_destruct();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private List<PathGuide> m_pathGuides;

		/// <summary>
		/// Subclasses read this pointer to decide whether the result has been disposed.
		/// </summary>
		private protected unsafe GeoComponents.tagUGResultInfo* m_pResultInfo;
	}
}
