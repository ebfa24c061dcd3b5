namespace SuperMap.Data
{
    using System;

    public partial class Datasets
    {
        private unsafe UGC.UGDataSource* DatasourceHandle
        {
            get
            {
                // Both the owning datasource and its native handle must exist. If either is
                // missing, the collection counts as disposed.
                if (this.m_datasource == null || this.m_datasource.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_datasource.ugcHandle;
            }
        }

        /// <summary>
        /// 根据矢量数据集信息创建矢量数据集；名称已被占用或创建失败时返回 null。
        /// </summary>
        public unsafe DatasetVector Create(DatasetVectorInfo datasetInfo)
        {
            UGC.UGDataSource* pDatasource = this.DatasourceHandle;
            if (datasetInfo == null)
            {
                throw new ArgumentNullException("datasetInfo", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // A name already in use returns null, not an exception, and no native call is made.
            if (this.Contains(datasetInfo.Name))
            {
                return null;
            }
            UGC.UGDatasetVector* pDataset = NativeMethods.CreateDatasetVector(pDatasource, datasetInfo.ugcHandle);
            // A new native dataset is registered through Add. A null native result returns null
            // and registers nothing.
            return pDataset == null ? null : (DatasetVector)this.Add((UGC.UGDataset*)pDataset);
        }

        /// <summary>
        /// 创建镶嵌数据集，可指定坐标系（为 null 时使用数据源的坐标系）。
        /// </summary>
        public unsafe DatasetMosaic CreateMosaic(string name, PrjCoordSys prjCoordSys)
        {
            UGC.UGDataSource* pDatasource = this.DatasourceHandle;
            string message;
            if (!Toolkit.IsValidDatasetName(name, out message))
            {
                throw new ArgumentException(message, "name");
            }
            if (this.Contains(name))
            {
                return null;
            }
            // A null prjCoordSys falls back to the datasource's own coordinate system handle.
            UGC.UGPrjCoordSys* pPrjCoordSys = prjCoordSys == null ? m_datasource.PrjCoordSys.ugcHandle : prjCoordSys.ugcHandle;
            UGC.UGDatasetMosaic* pDataset = NativeMethods.CreateDatasetMosaic(pDatasource, name, pPrjCoordSys);
            return pDataset == null ? null : (DatasetMosaic)this.Add((UGC.UGDataset*)pDataset);
        }

        /// <summary>
        /// 删除指定名称的数据集。
        /// </summary>
        public bool Delete(string name)
        {
            int index = this.IndexOf(name);
            // An unknown name returns false, because the index overload would throw for -1.
            return index >= 0 && this.Delete(index);
        }

        internal void OnRenaming(object sender, DatasetRenamingEventArgs e)
        {
            if (this.Renaming != null)
            {
                // Handlers receive this collection as the sender, not the original sender.
                this.Renaming(this, e);
            }
        }

        internal void OnRenamed(object sender, DatasetRenamedEventArgs e)
        {
            if (this.Renamed != null)
            {
                this.Renamed(this, e);
            }
        }

        /// <summary>
        /// 删除指定索引的数据集。
        /// </summary>
        public unsafe bool Delete(int index)
        {
            UGC.UGDataSource* pDatasource = this.DatasourceHandle;
            if (index < 0 || index >= this.Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            // The name is captured before deletion so the events can still report it.
            Dataset dataset = this.m_datasets[index];
            string name = dataset.Name;
            DatasetDeletingEventArgs deleting = new DatasetDeletingEventArgs(name, false);
            // A handler can set Cancel to stop the deletion, and then the native dataset is not
            // touched.
            if (this.Deleting != null)
            {
                this.Deleting(this, deleting);
            }
            // If the native delete fails, the wrapper stays in the list and the method returns
            // false.
            if (deleting.Cancel || NativeMethods.DeleteDataset(pDatasource, name) == 0)
            {
                return false;
            }
            // The wrapper is detached from its native dataset and removed from the list only after
            // the native delete has succeeded.
            dataset.ClearHandle();
            this.m_datasets.RemoveAt(index);
            this.OnDeleted(this, new DatasetDeletedEventArgs(name));
            return true;
        }

        /// <summary>
        /// 返回一个数据源中尚未使用的合法数据集名：给定名称可用时原样返回，否则依次加上 _1、_2 …。
        /// </summary>
        public string GetAvailableDatasetName(string name)
        {
            if (this.m_datasource == null)
            {
                throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A null or blank name falls back to "NewDataset". Contains decides which candidate
            // names are already taken.
            if (name == null || name.Trim().Length == 0)
            {
                name = "NewDataset";
            }
            return Toolkit.GetAvailableName(name, this.Contains);
        }
    }
}
