namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using UGC;

    /// <summary>
    /// 数据源连接信息类：打开或创建数据源所需的引擎类型、服务器、数据库、用户、密码与别名等。
    /// </summary>
    public partial class DatasourceConnectionInfo : IDisposable
    {
        /// <summary>
        /// Null once disposed or released by ClearHandle; Handle turns that into
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGDsConnection* m_pUGDsConnection;
        /// <summary>
        /// True only when this wrapper created the native connection and so must delete it.
        /// </summary>
        private bool m_isDisposable;

        /// <summary>
        /// 构造一个新的数据源连接信息对象。
        /// </summary>
        public unsafe DatasourceConnectionInfo()
        {
            m_pUGDsConnection = UGDsConnection.New();
            m_isDisposable = true;
        }

        /// <summary>
        /// Borrows a connection owned elsewhere; Dispose will refuse to delete it.
        /// </summary>
        private unsafe DatasourceConnectionInfo(UGDsConnection* pConnection)
        {
            m_pUGDsConnection = pConnection;
            m_isDisposable = false;
        }

        /// <summary>
        /// Wraps the connection of an open datasource; it stays the datasource's, so Dispose
        /// throws and ClearHandle lets go of it.
        /// </summary>
        internal static unsafe DatasourceConnectionInfo CreateUGCManagedInstance(UGDsConnection* pConnection)
        {
            return new DatasourceConnectionInfo(pConnection);
        }

        /// <summary>
        /// Raw pointer with no disposed check; it may be null.
        /// </summary>
        internal unsafe UGDsConnection* ugcHandle
        {
            get { return m_pUGDsConnection; }
        }

        /// <summary>
        /// Only drops the pointer and never frees it; any later property access throws
        /// ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGDsConnection = null;
        }

        private unsafe UGDsConnection* Handle
        {
            get
            {
                if (m_pUGDsConnection == null)
                {
                    throw new ObjectDisposedException("DatasourceConnectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGDsConnection;
            }
        }

        /// <summary>获取或设置数据源的别名，在工作空间中唯一标识数据源。</summary>
        public unsafe string Alias
        {
            get { return UGDsConnection.GetAlias(Handle); }
            // null is stored as an empty string; the other string setters do the same.
            set { UGDsConnection.SetAlias(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置数据源的引擎类型。</summary>
        public unsafe EngineType EngineType
        {
            get { return Module1.ToSuperMapEngineType(UGDsConnection.GetEngineType(Handle)); }
            set { UGDsConnection.SetEngineType(Handle, Module1.ToUgcEngineType(value)); }
        }

        /// <summary>获取或设置数据源文件的路径或数据库服务器名。</summary>
        public unsafe string Server
        {
            get { return UGDsConnection.GetServer(Handle); }
            // The path is passed through Convertor.PreprocessFilePath, so the value read back can
            // differ from the one set.
            set { UGDsConnection.SetServer(Handle, Convertor.PreprocessFilePath(value ?? string.Empty)); }
        }

        /// <summary>获取或设置数据库名。</summary>
        public unsafe string Database
        {
            get { return UGDsConnection.GetDatabase(Handle); }
            set { UGDsConnection.SetDatabase(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置登录用户名。</summary>
        public unsafe string User
        {
            get { return UGDsConnection.GetUser(Handle); }
            set { UGDsConnection.SetUser(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置登录密码。</summary>
        public unsafe string Password
        {
            get { return UGDsConnection.GetPassword(Handle); }
            set { UGDsConnection.SetPassword(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置数据库驱动名称。</summary>
        public unsafe string Driver
        {
            get { return UGDsConnection.GetDriver(Handle); }
            set { UGDsConnection.SetDriver(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置是否以只读方式打开数据源。</summary>
        public unsafe bool IsReadOnly
        {
            // The native flag is a byte: any nonzero value reads as true, and true is written as
            // 1.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGDsConnection.IsReadOnly(Handle) != 0; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { UGDsConnection.SetReadOnly(Handle, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 返回连接信息的 XML 描述。
        /// </summary>
        public unsafe string ToXML()
        {
            return UGDsConnection.ToXML(Handle);
        }

        public override string ToString()
        {
            // Password, Driver and IsReadOnly are left out; every read goes through Handle, so
            // this throws after Dispose.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Alias=\"" + this.Alias);
            builder.Append("\",EngineType=" + this.EngineType.ToString());
            builder.Append(",Server=\"" + this.Server);
            builder.Append("\",Database=\"" + this.Database);
            builder.Append("\",User=\"" + this.User);
            builder.Append("\"}");
            return builder.ToString();
        }

        public unsafe void Dispose()
        {
            // A borrowed connection belongs to its datasource, so disposing it is an error rather
            // than a no-op.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            // A second Dispose of an owned connection finds the pointer null and deletes nothing.
            if (m_pUGDsConnection != null)
            {
                UGDsConnection.Delete(m_pUGDsConnection);
                m_pUGDsConnection = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
