namespace SuperMap.Data
{
    using System;
    using System.IO;
    using UGC;

    public partial class WorkspaceConnectionInfo
    {
        /// <summary>
        /// 构造一个新的工作空间连接信息对象。
        /// </summary>
        public unsafe WorkspaceConnectionInfo()
        {
            // The connection is made and owned by this object, so DisposeUnmanaged deletes it.
            this.m_pUGWorkspaceConnection = UGWorkspaceConnection.New();
            this.m_isDisposable = true;
            this.m_isFinalizable = true;
        }

        /// <summary>
        /// 根据工作空间文件构造连接信息，类型由文件扩展名决定。
        /// </summary>
        public WorkspaceConnectionInfo(string file) : this()
        {
            // The type comes only from the file extension. An unknown or missing extension leaves
            // Default.
            this.Server = file;
            this.Type = TypeOfFile(file);
        }

        /// <summary>
        /// The file workspace type of an extension (.sxw, .smw, .sxwu, .smwu); Default otherwise.
        /// </summary>
        private static WorkspaceType TypeOfFile(string file)
        {
            // A null file is treated as empty, and the match ignores case. For example, "a.SMWU"
            // gives SMWU and "a.txt" gives Default.
            switch ((Path.GetExtension(file ?? string.Empty) ?? string.Empty).ToLowerInvariant())
            {
                case ".sxw": return WorkspaceType.SXW;
                case ".smw": return WorkspaceType.SMW;
                case ".sxwu": return WorkspaceType.SXWU;
                case ".smwu": return WorkspaceType.SMWU;
                default: return WorkspaceType.Default;
            }
        }

        /// <summary>
        /// All native access goes through this property, so a disposed connection throws
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGWorkspaceConnection* Handle
        {
            get
            {
                if (this.m_pUGWorkspaceConnection == null)
                {
                    throw new ObjectDisposedException("WorkspaceConnectionInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_pUGWorkspaceConnection;
            }
        }

        /// <summary>获取或设置工作空间的类型。</summary>
        public unsafe WorkspaceType Type
        {
            get { return Module1.ToWorkspaceType(UGWorkspaceConnection.GetWorkspaceType(Handle)); }
            set { UGWorkspaceConnection.SetWorkspaceType(Handle, Module1.ToUgWorkspaceType(value)); }
        }

        /// <summary>获取或设置工作空间的版本。</summary>
        public unsafe WorkspaceVersion Version
        {
            get { return Module1.ToWorkspaceVersion(UGWorkspaceConnection.GetVersion(Handle)); }
            set { UGWorkspaceConnection.SetVersion(Handle, Module1.ToUgWorkspaceVersion(value)); }
        }

        /// <summary>获取或设置工作空间文件的路径或数据库服务器名。</summary>
        public unsafe string Server
        {
            get { return UGWorkspaceConnection.GetServer(Handle); }
            set { UGWorkspaceConnection.SetServer(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置数据库中工作空间的名称。</summary>
        public unsafe string Name
        {
            get { return UGWorkspaceConnection.GetName(Handle); }
            set { UGWorkspaceConnection.SetName(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置数据库名。</summary>
        public unsafe string Database
        {
            get { return UGWorkspaceConnection.GetDatabase(Handle); }
            set { UGWorkspaceConnection.SetDatabase(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置登录数据库的用户名。</summary>
        public unsafe string User
        {
            get { return UGWorkspaceConnection.GetUser(Handle); }
            set { UGWorkspaceConnection.SetUser(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置登录数据库的密码。</summary>
        public unsafe string Password
        {
            get { return UGWorkspaceConnection.GetPassword(Handle); }
            set { UGWorkspaceConnection.SetPassword(Handle, value ?? string.Empty); }
        }

        /// <summary>获取或设置数据库驱动名称。</summary>
        public unsafe string Driver
        {
            get { return UGWorkspaceConnection.GetDriver(Handle); }
            set { UGWorkspaceConnection.SetDriver(Handle, value ?? string.Empty); }
        }

        /// <summary>
        /// Takes every setting of another connection info.
        /// </summary>
        internal unsafe void Reset(WorkspaceConnectionInfo info)
        {
            // This connection takes every setting of info. A null info throws
            // NullReferenceException, and a disposed one throws ObjectDisposedException.
            UGWorkspaceConnection.Copy(Handle, info.Handle);
        }

        /// <summary>
        /// Frees the native connection when this object made it, then forgets it.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            // Only a connection marked finalizable is deleted. Others belong to another native
            // object and are only let go.
            if (this.m_isFinalizable && this.m_pUGWorkspaceConnection != null)
            {
                UGWorkspaceConnection.Delete(this.m_pUGWorkspaceConnection);
            }
            // The pointer is dropped in either case, so later use throws ObjectDisposedException
            // through Handle.
            this.m_pUGWorkspaceConnection = null;
        }
    }
}
