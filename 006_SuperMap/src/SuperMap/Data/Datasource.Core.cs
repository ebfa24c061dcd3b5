namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The native relation manager of a datasource, which the dynamic segmentation calls take.
    /// </summary>
    internal unsafe class DatasourceRelationManager
    {
        /// <summary>
        /// This stores the pointer it is given. HandleManager asks the engine for the manager again
        /// on every read.
        /// </summary>
        private readonly UGC.UGDataSource* m_pUGDatasource;

        internal DatasourceRelationManager(UGC.UGDataSource* pUGDatasource)
        {
            m_pUGDatasource = pUGDatasource;
        }

        internal void* HandleManager
        {
            get { return UGC.UGDataSource.GetRelationManager(m_pUGDatasource); }
        }
    }

    public partial class Datasource
    {
        /// <summary>
        /// Wraps an open native datasource of the workspace, with its connection, datasets,
        /// coordinate system, version and domain managers and root dataset group.
        /// </summary>
        internal unsafe Datasource(UGC.UGDataSource* pUGDatasource, Workspace workspace)
        {
            m_pUGDatasource = pUGDatasource;
            m_workspace = workspace;
            // This is a weak GCHandle, so it does not by itself keep the datasource alive.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            m_connectionInfo = DatasourceConnectionInfo.CreateUGCManagedInstance(UGC.UGDataSource.GetConnection(pUGDatasource));
            m_prjCoordSys = PrjCoordSys.CreateUGCManagedInstance(UGC.UGDataSource.GetPrjCoordSys(pUGDatasource));
            m_versionManager = VersionManager.CreateUGCManagedInstance(UGC.UGDataSource.GetVersionManager(pUGDatasource), this);
            m_DomainManager = new DomainManager(UGC.UGDataSource.GetDomainManager(pUGDatasource), this);
            m_rootGroup = new DatasetGroup(UGC.UGDataSource.GetRootGroup(pUGDatasource), null, this);
            m_pMutex = UGC.UGMutex.New(1);
            m_datasets = new Datasets(this);
        }

        private unsafe UGC.UGDataSource* Handle
        {
            get
            {
                if (m_pUGDatasource == null)
                {
                    throw new ObjectDisposedException("Datasource", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGDatasource;
            }
        }

        /// <summary>
        /// 获取或设置数据源的别名。
        /// </summary>
        public unsafe string Alias
        {
            get
            {
                // The handle is read only for its disposal check. The alias itself comes from the
                // cached connection info.
                UGC.UGDataSource* pDatasource = Handle;
                return m_connectionInfo.Alias;
            }
            internal set
            {
                // The setter runs the same disposal check before writing to the cached connection
                // info.
                UGC.UGDataSource* pDatasource = Handle;
                m_connectionInfo.Alias = value;
            }
        }

        /// <summary>
        /// Whether the datasource's database connection is still alive.
        /// </summary>
        internal unsafe bool IsConnected
        {
            get { return UGC.UGDataSource.IsConnected(Handle) != 0; }
        }

        /// <summary>
        /// 获取数据源的根数据集分组。
        /// </summary>
        public unsafe DatasetGroup RootGroup
        {
            get
            {
                // The handle is read only for its disposal check. The root group is the wrapper
                // created in the constructor.
                UGC.UGDataSource* pDatasource = Handle;
                return m_rootGroup;
            }
        }

        /// <summary>
        /// 获取数据源的引擎类型。
        /// </summary>
        public unsafe EngineType EngineType
        {
            get { return Module1.ToSuperMapEngineType(UGC.UGDataSource.GetEngineType(Handle)); }
        }

        internal unsafe DatasourceRelationManager RelationManager
        {
            // Each read builds a new wrapper around the pointer current at that moment.
            get { return new DatasourceRelationManager(Handle); }
        }

        /// <summary>
        /// 把数据集复制到本数据源，使用指定的名称与编码方式；失败时返回 null。
        /// </summary>
        public unsafe Dataset CopyDataset(Dataset sourceDataset, string destDatasetName, EncodeType encodeType)
        {
            // The disposal check comes first, then the null source, then the name check, all
            // before any native copy.
            UGC.UGDataSource* pDatasource = Handle;
            if (sourceDataset == null)
            {
                throw new ArgumentNullException("sourceDataset", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            string message;
            // An invalid destination name throws with the validator's message.
            if (!Toolkit.IsValidDatasetName(destDatasetName, out message))
            {
                throw new ArgumentException(message, "destDatasetName");
            }
            UGC.UGDataset* pCopy = UGC.UGDataSource.CopyDataset(pDatasource, sourceDataset.ugcHandle, destDatasetName, EncodeTypeConvertor.ToCodecType(encodeType));
            // A successful copy is registered in this datasource's Datasets. A failed copy returns
            // null.
            return pCopy == null ? null : m_datasets.Add(pCopy);
        }

        /// <summary>
        /// 在数据源的数据库中执行 SQL 语句。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExecuteSQL(string sql)
        {
            UGC.UGDataSource* pDatasource = Handle;
            // Only null is rejected here. An empty string still goes to the engine.
            if (sql == null)
            {
                throw new ArgumentNullException("sql", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            return UGC.UGDataSource.ExecuteSQL(pDatasource, sql) != 0;
        }
    }
}
