/*
 * Wraps a native version manager together with its datasource and cached current and root
 * VersionInfo objects. Every public member first checks the native pointer and throws
 * ObjectDisposedException once ClearHandle has nulled it. ID-based methods look the ID up with
 * GetVersionInfo and pass the version name to the name-based overload. The reconcile recordset
 * getters validate the dataset and query, call the native manager and wrap any result in a
 * Recordset.
 */
namespace SuperMap.Data
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Text;

	public partial class VersionManager
	{
		/// <summary>
		/// Forwards to the constructor; the native pointer and datasource are not checked here.
		/// </summary>
		internal unsafe static VersionManager CreateUGCManagedInstance(UGC.UGVersionManager* pUGVersionManager, Datasource datasource)
		{
			return new VersionManager(pUGVersionManager, datasource);
		}

		/// <summary>
		/// Drops the native pointer and cached references without freeing anything native.
		/// Afterwards every guarded member, including CurrentVersion and RootVersion, throws
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			this.m_pUGVersionManager = null;

			this.m_currentVersion = null;
			this.m_rootVersion = null;
			this.m_datasource = null;
		}

		private unsafe UGC.UGVersionManager* m_pUGVersionManager;
		private VersionInfo m_currentVersion;
		private VersionInfo m_rootVersion;
		private Datasource m_datasource;

		/// <summary>
		/// Returns the cached object; no native query is made.
		/// </summary>
		public unsafe VersionInfo CurrentVersion
		{
			get
			{
				if (this.m_pUGVersionManager == null)
				{
					throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
				return this.m_currentVersion;
			}
		}

		public unsafe VersionInfo RootVersion
		{
			get
			{
				if (this.m_pUGVersionManager == null)
				{
					throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
				return this.m_rootVersion;
			}
		}

		/// <summary>
		/// Translates parentID to a name: if ID 7 belongs to version "A", this calls
		/// CreateVersion(name, "A", description). An unknown ID is not rejected here; the parent
		/// name stays null and is passed on as is.
		/// </summary>
		public unsafe VersionInfo CreateVersion(string name, int parentID, string description)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			VersionInfo versionInfo = null;
			string parentVersionName = null;
			versionInfo = GetVersionInfo(parentID);
			if (versionInfo != null)
			{
				parentVersionName = versionInfo.Name;
			}
			return CreateVersion(name, parentVersionName, description);
		}

		/// <summary>
		/// Checks run in order: a null dataset gives ArgumentNullException, a dataset with no
		/// native handle gives ObjectDisposedException, and a dataset from another datasource gives
		/// ArgumentException. The datasource test is by reference, so only the exact Datasource
		/// object this manager holds passes.
		/// </summary>
		private unsafe void CheckDataset(Dataset dataset)
		{
			if (dataset == null)
			{
				throw new ArgumentNullException("dataset", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
			}
			else if (dataset.ugcHandle == null)
			{
				throw new ObjectDisposedException("dataset", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			if (!object.ReferenceEquals(m_datasource, dataset.Datasource))
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.VersionManager_NotTheSameDatasource), "dataset");
			}
		}

		/// <summary>
		/// Uses the same ID-to-name translation as the public overload, but fills conflictIds
		/// through the name-based call. An unknown target ID passes a null name on.
		/// </summary>
		internal unsafe int Reconcile(Dataset dataset, int targetVersionID, VersionConflictOption option, out int[] conflictIds)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			VersionInfo versionInfo = null;
			string targetVersionName = null;
			versionInfo = GetVersionInfo(targetVersionID);
			if (versionInfo != null)
			{
				targetVersionName = versionInfo.Name;
			}
			return Reconcile(dataset, targetVersionName, option, out conflictIds);
		}

		/// <summary>
		/// Translates the target ID to a name and returns whatever the name-based Reconcile
		/// returns.
		/// </summary>
		public unsafe int[] Reconcile(Dataset dataset, int targetVersionID, VersionConflictOption option)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			VersionInfo versionInfo = null;
			string targetVersionName = null;
			versionInfo = GetVersionInfo(targetVersionID);
			if (versionInfo != null)
			{
				targetVersionName = versionInfo.Name;
			}
			return Reconcile(dataset, targetVersionName, option);
		}

		/// <summary>
		/// Runs CheckDataset, then requires a non-null, undisposed query whose cursor is Static.
		/// For example, a query with any other cursor type gives ArgumentException before anything
		/// native is called.
		/// </summary>
		private unsafe void GetRecordsetCheckParameter(Dataset dataset, QueryParameter queryParameter)
		{
			CheckDataset(dataset);
			if (queryParameter == null)
			{
				throw new ArgumentNullException("queryParameter", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.ArgumentIsNull));
			}
			else if (queryParameter.ugcHandle == null)
			{
				throw new ObjectDisposedException("queryParameter", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			if (queryParameter.CursorType != CursorType.Static)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.VersionManager_QueryParameter_CursorTypeMustBeStatic), "queryParameter");
			}
		}

		/// <summary>
		/// A null native recordset gives null. A dataset that is not a DatasetVector reaches the
		/// Recordset constructor as null through the as cast.
		/// </summary>
		private unsafe Recordset GetRecordset(UGC.UGRecordset* pUGRecordset, Dataset dataset, QueryParameter queryParameter)
		{
			Recordset result = null;
			if (pUGRecordset != null)
			{
				DatasetVector datasetVector = dataset as DatasetVector;
				result = new Recordset(pUGRecordset, datasetVector, queryParameter);
			}
			return result;
		}

		/// <summary>
		/// Validation runs before the native call, so bad arguments never reach the native manager.
		/// A null native result gives null rather than an exception, so callers must check for it.
		/// </summary>
		public unsafe Recordset GetReconcileCurrentRecordset(Dataset dataset, QueryParameter queryParameter)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			GetRecordsetCheckParameter(dataset, queryParameter);
			UGC.UGRecordset* pUGRecordset = UGC.UGVersionManager.GetReconcileCurrentRecordsetByMAP(this.m_pUGVersionManager, dataset.ugcHandle, queryParameter.ugcHandle);
			Recordset recordset = null;
			if (pUGRecordset != null)
			{
				DatasetVector datasetVector = dataset as DatasetVector;
				recordset = new Recordset(pUGRecordset, datasetVector, queryParameter);
			}
			return recordset;
		}

		/// <summary>
		/// Same flow as the current-side getter, but fetches the target side from the native
		/// manager.
		/// </summary>
		public unsafe Recordset GetReconcileTargetRecordset(Dataset dataset, QueryParameter queryParameter)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			GetRecordsetCheckParameter(dataset, queryParameter);
			UGC.UGRecordset* pUGRecordset = UGC.UGVersionManager.GetReconcileTargetRecordsetByMAP(this.m_pUGVersionManager, dataset.ugcHandle, queryParameter.ugcHandle);
			Recordset recordset = null;
			if (pUGRecordset != null)
			{
				DatasetVector datasetVector = dataset as DatasetVector;
				recordset = new Recordset(pUGRecordset, datasetVector, queryParameter);
			}
			return recordset;
		}

		/// <summary>
		/// Same flow again, fetching the common records through the native manager.
		/// </summary>
		public unsafe Recordset GetReconcileCommonRecordset(Dataset dataset, QueryParameter queryParameter)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			GetRecordsetCheckParameter(dataset, queryParameter);
			UGC.UGRecordset* pUGRecordset = UGC.UGVersionManager.GetReconcileCommonRecordsetByMAP(this.m_pUGVersionManager, dataset.ugcHandle, queryParameter.ugcHandle);
			Recordset recordset = null;
			if (pUGRecordset != null)
			{
				DatasetVector datasetVector = dataset as DatasetVector;
				recordset = new Recordset(pUGRecordset, datasetVector, queryParameter);
			}
			return recordset;
		}

		/// <summary>
		/// Unlike the ID-based methods, an unknown name is rejected with ArgumentException. A known
		/// name is turned into its ID for the ID-based overload.
		/// </summary>
		public unsafe VersionInfo[] GetChildVersions(string versionName)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			VersionInfo versionInfo = GetVersionInfo(versionName);
			if (versionInfo == null)
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedNameNotExists), "versionName");
			}
			return GetChildVersions(versionInfo.ID);
		}

		/// <summary>
		/// Checks the dataset first; any nonzero native answer becomes true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSaveNeeded(Dataset dataset)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			CheckDataset(dataset);
			return UGC.UGVersionManager.IsSaveNeededByMAP(this.m_pUGVersionManager, dataset.ugcHandle) != 0;
		}

		/// <summary>
		/// Both IDs are translated separately. Either unknown ID becomes a null name and is passed
		/// on to the name-based check without an error here.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CheckInheritingRelation(int childVersionID, int ancestorVersionID)
		{
			if (this.m_pUGVersionManager == null)
			{
				throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
			}
			VersionInfo versionInfo = null;
			string childVersionName = null;
			versionInfo = GetVersionInfo(childVersionID);
			if (versionInfo != null)
			{
				childVersionName = versionInfo.Name;
			}
			VersionInfo versionInfo1 = null;
			string ancestorVersionName = null;
			versionInfo1 = GetVersionInfo(ancestorVersionID);
			if (versionInfo1 != null)
			{
				ancestorVersionName = versionInfo1.Name;
			}
			return CheckInheritingRelation(childVersionName, ancestorVersionName);
		}
	}
}
