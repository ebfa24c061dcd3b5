namespace SuperMap.Data
{
	using System;
	using System.Runtime.InteropServices;

	public partial class VersionManager
	{
		private unsafe VersionManager(UGC.UGVersionManager* pUGVersionManager, Datasource datasource)
		{
			this.m_pUGVersionManager = pUGVersionManager;
			this.m_datasource = datasource;
			// The current and root versions are read once at construction. Either is null when the
			// engine returns none.
			this.m_currentVersion = ToVersionInfo(UGC.UGVersionManager.GetCurrentVersion(pUGVersionManager));
			this.m_rootVersion = ToVersionInfo(UGC.UGVersionManager.GetRootVersion(pUGVersionManager));
		}

		private static unsafe VersionInfo ToVersionInfo(UGC.UGVersionInfo* pUGVersionInfo)
		{
			// A null native pointer becomes null, not an empty VersionInfo.
			return pUGVersionInfo == null ? null : new VersionInfo(pUGVersionInfo);
		}

		private unsafe UGC.UGVersionManager* Handle
		{
			get
			{
				if (this.m_pUGVersionManager == null)
				{
					throw new ObjectDisposedException("VersionManager", SuperMap.Data.ResourceStrings.GetString(SuperMap.Data.ResourceStrings.HasDisposed));
				}
				return this.m_pUGVersionManager;
			}
		}

		/// <summary>The version of the ID, or null when the datasource has none.</summary>
		internal unsafe VersionInfo GetVersionInfo(int versionID)
		{
			return ToVersionInfo(UGC.UGVersionManager.GetVersionInfoByID(Handle, versionID));
		}

		/// <summary>The version of the name, or null when the datasource has none.</summary>
		internal unsafe VersionInfo GetVersionInfo(string versionName)
		{
			return ToVersionInfo(UGC.UGVersionManager.GetVersionInfoByName(Handle, versionName));
		}

		/// <summary>A new version under the parent; null when the engine refuses it.</summary>
		public unsafe VersionInfo CreateVersion(string name, string parentVersionName, string description)
		{
			return ToVersionInfo(UGC.UGVersionManager.CreateVersionByName(Handle, name, parentVersionName, description));
		}

		internal unsafe int Reconcile(Dataset dataset, string targetVersionName, VersionConflictOption option, out int[] conflictIds)
		{
			// Handle is read first, so a disposed manager throws before the dataset is checked.
			UGC.UGVersionManager* pUGVersionManager = Handle;
			CheckDataset(dataset);
			return UGC.UGVersionManager.ReconcileByMAP(pUGVersionManager, dataset.ugcHandle, targetVersionName, (int)option, out conflictIds);
		}

		/// <summary>The IDs of the records in conflict; empty when there are none.</summary>
		public int[] Reconcile(Dataset dataset, string targetVersionName, VersionConflictOption option)
		{
			int[] conflictIds;
			Reconcile(dataset, targetVersionName, option, out conflictIds);
			// The conflict count returned by the internal overload is dropped. A null ID list
			// becomes an empty array.
			return conflictIds ?? new int[0];
		}

		public unsafe VersionInfo[] GetChildVersions(int versionID)
		{
			// A null ID list is treated as no children.
			int[] ids = UGC.UGVersionManager.GetChildVersionIDs(Handle, versionID) ?? new int[0];
			VersionInfo[] versions = new VersionInfo[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				// An entry is null when its ID no longer resolves to a version.
				versions[i] = GetVersionInfo(ids[i]);
			}
			return versions;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CheckInheritingRelation(string childVersionName, string ancestorVersionName)
		{
			return UGC.UGVersionManager.CheckInheritingRelationByName(Handle, childVersionName, ancestorVersionName) != 0;
		}
	}
}
