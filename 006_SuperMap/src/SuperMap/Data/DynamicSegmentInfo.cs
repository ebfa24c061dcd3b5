/*
 * Keeps a datasource, a native dynamic segmentation pointer and the route, event table and event
 * result datasets. It maps between a role and its dataset in both directions. Both lookups throw
 * ObjectDisposedException while either the datasource or the native pointer is null. Disposing
 * only drops these references; nothing native is freed here.
 */
namespace SuperMap.Data
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security;

	public class DynamicSegmentInfo : IDisposable
	{
		internal DynamicSegmentInfo()
		{
		}

		private Datasource m_datasource;
		private DatasetVector m_RouteDataset;
		private DatasetVector m_ETDataset;
		private DatasetVector m_ERDataset;
		private unsafe UGC.UGDynSegInfo* m_pUGDynSegInfo;

		/// <summary>
		/// NoneRole and values outside the known roles give null. A known role whose dataset field
		/// is null also gives null.
		/// </summary>
		public unsafe DatasetVector GetDataset(DynamicSegmentRole dynamicRole)
		{
			if (this.m_datasource != null && this.m_pUGDynSegInfo != null)
			{
				switch (dynamicRole)
				{
					case DynamicSegmentRole.NoneRole:
						return null;
					case DynamicSegmentRole.RouteDataset:
						return m_RouteDataset;
					case DynamicSegmentRole.EventTable:
						return m_ETDataset;
					case DynamicSegmentRole.EventResult:
						return m_ERDataset;
					default:
						return null;
				}
			}
			else
			{
				throw new ObjectDisposedException("DynamicSegmentInfo", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
		}

		/// <summary>
		/// Matching uses Equals in the order route, event table, event result, so a dataset that
		/// fills two roles reports the first one. A null argument gives NoneRole. A dataset with no
		/// role gives the value -1, not NoneRole.
		/// </summary>
		public unsafe DynamicSegmentRole GetDatasetRole(DatasetVector dynamicDataset)
		{
			if (this.m_datasource != null && this.m_pUGDynSegInfo != null)
			{
				if (dynamicDataset == null)
				{
					return DynamicSegmentRole.NoneRole;
				}
				else if (dynamicDataset.Equals(m_RouteDataset))
				{
					return DynamicSegmentRole.RouteDataset;
				}
				else if (dynamicDataset.Equals(m_ETDataset))
				{
					return DynamicSegmentRole.EventTable;
				}
				else if (dynamicDataset.Equals(m_ERDataset))
				{
					return DynamicSegmentRole.EventResult;
				}
				else
				{
					return (DynamicSegmentRole)(-1);
				}
			}
			else
			{
				throw new ObjectDisposedException("DynamicSegmentInfo", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose_Managed_Resources()
		{
			Dispose_Unmanaged_Resources();
		}

		private unsafe void Dispose_Unmanaged_Resources()
		{
			this.m_pUGDynSegInfo = null;
			this.m_datasource = null;
			m_ETDataset = null;
			m_ERDataset = null;
			m_RouteDataset = null;
		}

		/// <summary>
		/// Both branches end in the same nulling, so repeated calls are harmless, and lookups
		/// afterwards throw.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Dispose_Managed_Resources();
				return;
			}
			Dispose_Unmanaged_Resources();
		}
	}
}
