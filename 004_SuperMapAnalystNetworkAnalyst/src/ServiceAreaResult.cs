/*
 * Extends the transportation result with service regions and per-service route counts. Both are
 * read from the native result info when the object is constructed. Dispose clears each region's
 * handle and then, inside a finally block, lets the base class free the native result info and its
 * path guides. Both getters throw ObjectDisposedException once the base pointer is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class ServiceAreaResult : TransportationAnalystResult
	{
		internal unsafe ServiceAreaResult(GeoComponents.tagUGResultInfo* pResultInfo) : base(pResultInfo)
		{
			this.m_serviceRegions = new List<SuperMap.Data.GeoRegion>();
			int count = GeoComponents.tagUGResultInfo.GetServiceRegionCount(pResultInfo);
			for (int i = 0; i < count; i++)
			{
				// One GeoRegion wrapper is created for each native service region, in native index
				// order.
				this.m_serviceRegions.Add(new SuperMap.Data.GeoRegion(GeoComponents.tagUGResultInfo.GetServiceRegion(pResultInfo, i), false));
			}
			this.m_serviceRouteCounts = GeoComponents.tagUGResultInfo.GetServiceRouteCounts(pResultInfo);
		}

		private void ServiceAreaResult_destruct()
		{
			List<SuperMap.Data.GeoRegion> list = this.m_serviceRegions;
			if (list != null)
			{
				List<SuperMap.Data.GeoRegion>.Enumerator enumerator = list.GetEnumerator();
				if (enumerator.MoveNext())
				{
					do
					{
						SuperMap.Data.GeoRegion current = enumerator.Current;
						if (current != null)
						{
							// Region handles are cleared before the base frees the native result
							// info, so held regions stop referring to it.
							current.ClearHandle();
						}
					}
					while (enumerator.MoveNext());
				}
				this.m_serviceRegions.Clear();
				this.m_serviceRegions = null;
			}
		}

		public unsafe SuperMap.Data.GeoRegion[] ServiceRegions
		{
			get
			{
				if (this.m_pResultInfo == null)
				{
					throw new System.ObjectDisposedException("ServiceAreaResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// A new array is returned on each call, but the GeoRegion objects inside it are
				// shared.
				return this.m_serviceRegions.ToArray();
			}
		}

		public unsafe int[] ServiceRouteCounts
		{
			get
			{
				if (this.m_pResultInfo == null)
				{
					throw new System.ObjectDisposedException("ServiceAreaResult", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The stored array itself is returned, so a caller who changes it changes what
				// later calls see.
				return this.m_serviceRouteCounts;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				this.ServiceAreaResult_destruct();
			}
			finally
			{
				// The base cleanup is in finally so the native result info is freed even if
				// clearing the regions throws.
				base.Dispose(disposing);
			}
		}

		private List<SuperMap.Data.GeoRegion> m_serviceRegions;

		private int[] m_serviceRouteCounts;
	}
}
