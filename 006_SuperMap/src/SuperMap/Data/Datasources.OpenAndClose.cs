namespace SuperMap.Data {
    using System;
    using System.Collections;

    public partial class Datasources {

        /// <summary>
        /// Throws when the workspace wrapper is gone or its native handle has been cleared.
        /// </summary>
        private unsafe UGC.UGWorkspace* WorkspaceHandle {
            get {
                if (m_workspace == null || m_workspace.ugcHandle == null) {
                    throw new ObjectDisposedException("Datasources", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_workspace.ugcHandle;
            }
        }

        /// <summary>
        /// Rebuilds the wrappers from the datasources the native workspace holds.
        /// </summary>
        internal unsafe void Reset() {
            // Old wrappers lose their handles, so references held elsewhere throw instead of using
            // stale native pointers.
            foreach (Datasource datasource in m_datasources) {
                datasource.ClearHandle();
            }
            m_datasources.Clear();
            UGC.UGWorkspace* pWorkspace = m_workspace.ugcHandle;
            // With no native workspace the list stays empty.
            if (pWorkspace == null) {
                return;
            }
            // Rebuilt in the native workspace's order, so indexes follow it.
            for (int i = 0; i < UGC.UGWorkspace.GetDataSourceCount(pWorkspace); i++) {
                m_datasources.Add(new Datasource(UGC.UGWorkspace.GetDataSourceAt(pWorkspace, i), m_workspace));
            }
        }

        /// <summary>
        /// 根据连接信息打开数据源；打不开时返回 null。
        /// </summary>
        public unsafe Datasource Open(DatasourceConnectionInfo connectionInfo) {
            // Read first so that a disposed workspace throws before the argument checks.
            UGC.UGWorkspace* pWorkspace = WorkspaceHandle;
            CheckConnectionInfo(connectionInfo);
            UGC.UGDataSource* pDatasource = UGC.UGWorkspace.OpenDataSource(pWorkspace, connectionInfo.ugcHandle);
            // Failure returns null without adding to the list or raising Opened.
            if (pDatasource == null) {
                return null;
            }
            Datasource datasource = new Datasource(pDatasource, m_workspace);
            m_datasources.Add(datasource);
            raise_Opened(this, new DatasourceOpenedEventArgs(datasource));
            return datasource;
        }

        /// <summary>
        /// 根据连接信息创建数据源；创建失败时返回 null。
        /// </summary>
        public unsafe Datasource Create(DatasourceConnectionInfo connectionInfo) {
            UGC.UGWorkspace* pWorkspace = WorkspaceHandle;
            CheckConnectionInfo(connectionInfo);
            UGC.UGDataSource* pDatasource = UGC.UGWorkspace.CreateDataSource(pWorkspace, connectionInfo.ugcHandle);
            return pDatasource == null ? null : this.Add(pDatasource);
        }

        /// <summary>
        /// The alias must not match an open datasource, compared case-insensitively; otherwise the
        /// native call is never reached.
        /// </summary>
        private void CheckConnectionInfo(DatasourceConnectionInfo connectionInfo) {
            if (connectionInfo == null) {
                throw new ArgumentNullException("connectionInfo", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (this.Contains(connectionInfo.Alias)) {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.NameAlreadyExist), "connectionInfo");
            }
        }

        /// <summary>
        /// 关闭指定别名的数据源。
        /// </summary>
        public bool Close(string alias) {
            int index = this.IndexOf(alias);
            // An unknown alias returns false rather than throwing.
            return index >= 0 && this.Close(index);
        }

        /// <summary>
        /// 关闭指定索引的数据源。
        /// </summary>
        public unsafe bool Close(int index) {
            UGC.UGWorkspace* pWorkspace = WorkspaceHandle;
            if (index < 0 || index >= m_datasources.Count) {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            Datasource datasource = m_datasources[index];
            // Captured now because the handle is cleared before Closed is raised, and Closed
            // receives the alias and the old index.
            string alias = datasource.Alias;
            DatasourceClosingEventArgs closing = new DatasourceClosingEventArgs(datasource, false);
            raise_Closing(this, closing);
            // A cancelled close leaves the native datasource and the list untouched.
            if (closing.Cancel) {
                return false;
            }
            UGC.UGWorkspace.CloseDataSource(pWorkspace, datasource.ugcHandle);
            datasource.ClearHandle();
            m_datasources.RemoveAt(index);
            raise_Closed(this, new DatasourceClosedEventArgs(datasource, alias, index));
            return true;
        }

        /// <summary>
        /// 关闭全部数据源。
        /// </summary>
        public void CloseAll() {
            while (m_datasources.Count > 0) {
                // Closing from the end keeps the remaining indexes valid.
                this.Close(m_datasources.Count - 1);
            }
        }

        public bool Contains(string alias) {
            return this.IndexOf(alias) >= 0;
        }

        /// <summary>
        /// 指定别名的数据源的索引，别名比较不区分大小写；不存在时为 -1。
        /// </summary>
        public int IndexOf(string alias) {
            for (int i = 0; i < m_datasources.Count; i++) {
                if (Toolkit.IsEqulasIgnoreCase(m_datasources[i].Alias, alias)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 修改数据源的别名；新别名已被占用时返回 false。
        /// </summary>
        public bool ModifyAlias(string oldAlias, string newAlias) {
            int index = this.IndexOf(oldAlias);
            // Blank or taken names fail; since the check ignores case, renaming "Roads" to "ROADS"
            // finds itself and returns false.
            if (index < 0 || newAlias == null || newAlias.Trim().Length == 0 || this.Contains(newAlias)) {
                return false;
            }
            Datasource datasource = m_datasources[index];
            DatasourceAliasModifyingEventArgs modifying = new DatasourceAliasModifyingEventArgs(datasource, false);
            raise_AliasModifying(this, modifying);
            if (modifying.Cancel) {
                return false;
            }
            datasource.Alias = newAlias;
            raise_AliasModified(this, new DatasourceAliasModifiedEventArgs(datasource));
            return true;
        }

        public IEnumerator GetEnumerator() {
            return new DatasourcesEnumerator(this);
        }
    }
}
