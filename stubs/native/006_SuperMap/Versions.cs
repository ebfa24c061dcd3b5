// Stands in for the absent native engine: the versions a datasource's version manager holds, kept
// in the shared value store. The root version (parent -1) is the current one; a version created
// under a version the manager holds keeps its name, description, parent and creation time.
// Reconciling versions is the engine's: it finds no conflicts and changes nothing.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGVersionManager
    {
        /// <summary>The manager's versions, the root first, in the order they were made.</summary>
        private static List<IntPtr> Versions(UGVersionManager* manager)
        {
            List<IntPtr> versions = NativeStore.List<IntPtr>(manager, "Versions");
            if (versions.Count == 0)
            {
                UGVersionInfo* root = NativeStore.Alloc<UGVersionInfo>();
                NativeStore.Set(root, "ParentID", -1);
                versions.Add((IntPtr)root);
            }
            return versions;
        }

        private static UGVersionInfo* Find(UGVersionManager* manager, Predicate<IntPtr> match) => (UGVersionInfo*)Versions(manager).Find(match);

        internal static UGVersionInfo* GetRootVersion(UGVersionManager* pUGVersionManager) => (UGVersionInfo*)Versions(pUGVersionManager)[0];
        internal static UGVersionInfo* GetCurrentVersion(UGVersionManager* pUGVersionManager) => GetRootVersion(pUGVersionManager);
        internal static UGVersionInfo* GetVersionInfoByID(UGVersionManager* Handle, int versionID) => Find(Handle, version => UGVersionInfo.GetID((UGVersionInfo*)version) == versionID);

        /// <summary>The version of the name, compared without case; the root's name is empty.</summary>
        internal static UGVersionInfo* GetVersionInfoByName(UGVersionManager* Handle, string versionName) =>
            Find(Handle, version => string.Equals(UGVersionInfo.GetName((UGVersionInfo*)version) ?? string.Empty, versionName ?? string.Empty, StringComparison.OrdinalIgnoreCase));

        /// <summary>A new version under the parent of the name, with the next ID; none for a blank or
        /// taken name or a parent the manager does not hold.</summary>
        internal static UGVersionInfo* CreateVersionByName(UGVersionManager* Handle, string name, string parentVersionName, string description)
        {
            UGVersionInfo* parent = GetVersionInfoByName(Handle, parentVersionName);
            if (string.IsNullOrWhiteSpace(name) || parent == null || GetVersionInfoByName(Handle, name) != null)
            {
                return null;
            }
            UGVersionInfo* version = NativeStore.Alloc<UGVersionInfo>();
            NativeStore.Set(version, "ID", Versions(Handle).Count);
            NativeStore.Set(version, "Name", name);
            NativeStore.Set(version, "Description", description);
            NativeStore.Set(version, "ParentID", UGVersionInfo.GetID(parent));
            NativeStore.Set(version, "CreatedTime", DateTime.Now);
            Versions(Handle).Add((IntPtr)version);
            return version;
        }

        internal static int[] GetChildVersionIDs(UGVersionManager* Handle, int versionID) =>
            Versions(Handle).FindAll(version => UGVersionInfo.GetParentID((UGVersionInfo*)version) == versionID).ConvertAll(version => UGVersionInfo.GetID((UGVersionInfo*)version)).ToArray();

        /// <summary>1 when the ancestor is the child's parent, or its parent's, and so on up to the root.</summary>
        internal static int CheckInheritingRelationByName(UGVersionManager* Handle, string childVersionName, string ancestorVersionName)
        {
            UGVersionInfo* child = GetVersionInfoByName(Handle, childVersionName);
            UGVersionInfo* ancestor = GetVersionInfoByName(Handle, ancestorVersionName);
            for (UGVersionInfo* version = child; version != null && ancestor != null; )
            {
                version = GetVersionInfoByID(Handle, UGVersionInfo.GetParentID(version));
                if (version == ancestor)
                {
                    return 1;
                }
            }
            return 0;
        }
    }
}
