using System;
using System.ComponentModel;

namespace SuperMap.Data
{
    public partial class DatasetGridCollection
    {
        /// <summary>
        /// The color table is wrapped once here, at construction.
        /// </summary>
        internal unsafe DatasetGridCollection(UGC.UGDatasetRasterCollection* pUGDtRaster, Datasource datasource)
        {
            m_pUGDataset = (UGC.UGDataset*)pUGDtRaster;
            m_datasource = datasource;
            m_pMutex = UGC.UGMutex.New(1);
            m_colors = Colors.CreateUGCManagedInstance(UGC.UGDatasetRasterCollection.GetColorTable(pUGDtRaster));
        }

        /// <summary>
        /// Going through Handle makes a disposed collection throw before any native cast.
        /// </summary>
        private unsafe UGC.UGDatasetRasterCollection* CollectionHandle
        {
            get { return (UGC.UGDatasetRasterCollection*)Handle; }
        }

        /// <summary>
        /// 获取集合中全部数据集的别名。
        /// </summary>
        public unsafe string[] GetAliasNames()
        {
            // A null native result becomes an empty array, so callers can take Length without a
            // null check.
            return UGC.UGDatasetRasterCollection.GetAliasNames(CollectionHandle) ?? new string[0];
        }

        /// <summary>
        /// 别名未被集合中的数据集使用时为 true。
        /// </summary>
        public bool IsAvailableAliasName(string aliasName)
        {
            // Null, empty and whitespace-only aliases count as unavailable. Matching ignores case,
            // so "A" and "a" clash.
            return aliasName != null && aliasName.Trim().Length != 0 && IndexOfAlias(aliasName) < 0;
        }

        /// <summary>
        /// 返回集合中尚未使用的别名：给定别名可用时原样返回，否则依次加上 _1、_2 …。
        /// </summary>
        public string GetAvailableAliasName(string aliasName)
        {
            // The predicate reports a name as taken, so it is the negation of
            // IsAvailableAliasName.
            return Toolkit.GetAvailableName(aliasName, taken => !IsAvailableAliasName(taken));
        }

        private int IndexOfAlias(string aliasName)
        {
            // Each call re-reads all aliases from native code, so an index is only valid until the
            // collection changes.
            string[] names = GetAliasNames();
            for (int i = 0; i < names.Length; i++)
            {
                if (Toolkit.IsEqulasIgnoreCase(names[i], aliasName))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 以指定别名把数据源中的数据集加入集合。
        /// </summary>
        public unsafe bool Add(string datasetName, string aliasName)
        {
            // The handle is read first, so disposal is reported before any argument error.
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // A taken or blank alias throws here, while Rename returns false in the same case.
            if (!IsAvailableAliasName(aliasName))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.NameAlreadyExist), "aliasName");
            }
            // A null dataset name is sent as an empty string.
            if (UGC.UGDatasetRasterCollection.Add(pCollection, datasetName ?? string.Empty, aliasName) == 0)
            {
                return false;
            }
            // The index is read after the add, from the updated alias list.
            raise_Added(this, new DatasetCollectionEventArgs(aliasName, IndexOfAlias(aliasName), false));
            return true;
        }

        /// <summary>
        /// 把另一集合中的全部数据集追加进来。
        /// </summary>
        public unsafe bool Append(DatasetGridCollection collection)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            if (collection == null)
            {
                throw new ArgumentNullException("collection", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Append raises no Added events for the datasets it brings in.
            return UGC.UGDatasetRasterCollection.Append(pCollection, collection.CollectionHandle) != 0;
        }

        /// <summary>
        /// 从集合中移除指定别名的数据集。
        /// </summary>
        public unsafe bool Remove(string aliasName)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // The index is taken before removal, so both events report the position the dataset
            // had.
            int index = IndexOfAlias(aliasName);
            if (index < 0)
            {
                return false;
            }
            DatasetCollectionEventArgs removing = new DatasetCollectionEventArgs(aliasName, index, false);
            raise_Removing(this, removing);
            // A cancelled or failed removal returns false and raises no Removed event.
            if (removing.Cancel || UGC.UGDatasetRasterCollection.Remove(pCollection, aliasName) == 0)
            {
                return false;
            }
            raise_Removed(this, new DatasetCollectionEventArgs(aliasName, index, false));
            return true;
        }

        /// <summary>
        /// 移除集合中的全部数据集。
        /// </summary>
        public unsafe bool RemoveAll()
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // Cancel starts false; a handler sets it to stop the removal.
            CancelEventArgs removing = new CancelEventArgs(false);
            raise_RemovingAll(this, removing);
            if (removing.Cancel || UGC.UGDatasetRasterCollection.RemoveAll(pCollection) == 0)
            {
                return false;
            }
            raise_RemovedAll(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// 修改集合中数据集的别名。
        /// </summary>
        public unsafe bool Rename(string oldAliasName, string newAliasName)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // An unknown old alias or an unavailable new alias returns false without raising
            // Renaming. A rename that only changes case fails, because the old alias itself counts
            // as taken.
            if (IndexOfAlias(oldAliasName) < 0 || !IsAvailableAliasName(newAliasName))
            {
                return false;
            }
            DatasetCollectionRenameEventArgs renaming = new DatasetCollectionRenameEventArgs(oldAliasName, newAliasName, false);
            raise_Renaming(this, renaming);
            if (renaming.Cancel || UGC.UGDatasetRasterCollection.Rename(pCollection, oldAliasName, newAliasName) == 0)
            {
                return false;
            }
            raise_Renamed(this, new DatasetCollectionRenameEventArgs(oldAliasName, newAliasName, false));
            return true;
        }

        /// <summary>
        /// 把指定别名的数据集移到集合中的目标位置。
        /// </summary>
        public unsafe bool ChangeOrder(string aliasName, int targetIndex)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            int index = IndexOfAlias(aliasName);
            // targetIndex must lie in 0 to count minus 1; with 3 aliases, 0 to 2 are valid.
            if (index < 0 || targetIndex < 0 || targetIndex >= GetAliasNames().Length)
            {
                return false;
            }
            if (UGC.UGDatasetRasterCollection.ChangeOrder(pCollection, aliasName, targetIndex) == 0)
            {
                return false;
            }
            // No cancellable event comes before a reorder; the event carries both the old and the
            // new index.
            raise_OrderChanged(this, new DatasetCollectionChangeOrderEventArgs(aliasName, index, targetIndex));
            return true;
        }
    }

    public partial class DatasetImageCollection
    {
        /// <summary>
        /// As in DatasetGridCollection, a disposed collection throws before any native cast.
        /// </summary>
        private unsafe UGC.UGDatasetRasterCollection* CollectionHandle
        {
            get { return (UGC.UGDatasetRasterCollection*)Handle; }
        }

        /// <summary>
        /// 获取集合中全部数据集的别名。
        /// </summary>
        public unsafe string[] GetAliasNames()
        {
            // A null native result becomes an empty array.
            return UGC.UGDatasetRasterCollection.GetAliasNames(CollectionHandle) ?? new string[0];
        }

        /// <summary>
        /// 别名未被集合中的数据集使用时为 true。
        /// </summary>
        public bool IsAvailableAliasName(string aliasName)
        {
            // Blank aliases are unavailable, and matching ignores case.
            return aliasName != null && aliasName.Trim().Length != 0 && IndexOfAlias(aliasName) < 0;
        }

        /// <summary>
        /// 返回集合中尚未使用的别名：给定别名可用时原样返回，否则依次加上 _1、_2 …。
        /// </summary>
        public string GetAvailableAliasName(string aliasName)
        {
            return Toolkit.GetAvailableName(aliasName, taken => !IsAvailableAliasName(taken));
        }

        private int IndexOfAlias(string aliasName)
        {
            string[] names = GetAliasNames();
            for (int i = 0; i < names.Length; i++)
            {
                if (Toolkit.IsEqulasIgnoreCase(names[i], aliasName))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 以指定别名把数据源中的数据集加入集合。
        /// </summary>
        public unsafe bool Add(string datasetName, string aliasName)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // A taken or blank alias throws rather than returning false.
            if (!IsAvailableAliasName(aliasName))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.NameAlreadyExist), "aliasName");
            }
            if (UGC.UGDatasetRasterCollection.Add(pCollection, datasetName ?? string.Empty, aliasName) == 0)
            {
                return false;
            }
            // The index comes from the alias list as it is after the add.
            raise_Added(this, new DatasetCollectionEventArgs(aliasName, IndexOfAlias(aliasName), false));
            return true;
        }

        /// <summary>
        /// 把另一集合中的全部数据集追加进来。
        /// </summary>
        public unsafe bool Append(DatasetImageCollection collection)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            if (collection == null)
            {
                throw new ArgumentNullException("collection", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            return UGC.UGDatasetRasterCollection.Append(pCollection, collection.CollectionHandle) != 0;
        }

        /// <summary>
        /// 从集合中移除指定别名的数据集。
        /// </summary>
        public unsafe bool Remove(string aliasName)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // The index is taken before removal, so the events report the old position.
            int index = IndexOfAlias(aliasName);
            if (index < 0)
            {
                return false;
            }
            DatasetCollectionEventArgs removing = new DatasetCollectionEventArgs(aliasName, index, false);
            raise_Removing(this, removing);
            if (removing.Cancel || UGC.UGDatasetRasterCollection.Remove(pCollection, aliasName) == 0)
            {
                return false;
            }
            raise_Removed(this, new DatasetCollectionEventArgs(aliasName, index, false));
            return true;
        }

        /// <summary>
        /// 移除集合中的全部数据集。
        /// </summary>
        public unsafe bool RemoveAll()
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            CancelEventArgs removing = new CancelEventArgs(false);
            raise_RemovingAll(this, removing);
            if (removing.Cancel || UGC.UGDatasetRasterCollection.RemoveAll(pCollection) == 0)
            {
                return false;
            }
            raise_RemovedAll(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// 修改集合中数据集的别名。
        /// </summary>
        public unsafe bool Rename(string oldAliasName, string newAliasName)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            // A rename that only changes case fails, because the old alias counts as taken.
            if (IndexOfAlias(oldAliasName) < 0 || !IsAvailableAliasName(newAliasName))
            {
                return false;
            }
            DatasetCollectionRenameEventArgs renaming = new DatasetCollectionRenameEventArgs(oldAliasName, newAliasName, false);
            raise_Renaming(this, renaming);
            if (renaming.Cancel || UGC.UGDatasetRasterCollection.Rename(pCollection, oldAliasName, newAliasName) == 0)
            {
                return false;
            }
            raise_Renamed(this, new DatasetCollectionRenameEventArgs(oldAliasName, newAliasName, false));
            return true;
        }

        /// <summary>
        /// 把指定别名的数据集移到集合中的目标位置。
        /// </summary>
        public unsafe bool ChangeOrder(string aliasName, int targetIndex)
        {
            UGC.UGDatasetRasterCollection* pCollection = CollectionHandle;
            int index = IndexOfAlias(aliasName);
            // targetIndex must lie in 0 to count minus 1.
            if (index < 0 || targetIndex < 0 || targetIndex >= GetAliasNames().Length)
            {
                return false;
            }
            if (UGC.UGDatasetRasterCollection.ChangeOrder(pCollection, aliasName, targetIndex) == 0)
            {
                return false;
            }
            raise_OrderChanged(this, new DatasetCollectionChangeOrderEventArgs(aliasName, index, targetIndex));
            return true;
        }
    }
}
