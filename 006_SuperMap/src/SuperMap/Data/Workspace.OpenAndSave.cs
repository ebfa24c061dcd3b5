using System;
using System.ComponentModel;
using UGC;

namespace SuperMap.Data
{
    public partial class Workspace
    {
        /// <summary>
        /// Checks the data licence, then makes the native workspace and the managers of its maps,
        /// scenes, layouts, symbol resources and datasources.
        /// </summary>
        private unsafe void InitializeWorkspace()
        {
            // The licence is checked before any native object is made, so a failed check leaves
            // nothing to free.
            this.VerifyLicense();
            // The native workspace must exist first, because every manager below is built from its
            // storages or connection.
            m_pUGWorkspace = UGWorkspace.New();
            m_workspaceConnectionInfo = WorkspaceConnectionInfo.CreateUGCManagedInstance(UGWorkspace.GetConnection(m_pUGWorkspace));
            m_maps = new Maps(UGWorkspace.GetMapStorages(m_pUGWorkspace));
            m_scenes = new Scenes(UGWorkspace.GetSceneStorages(m_pUGWorkspace));
            m_layouts = new Layouts(UGWorkspace.GetLayoutStorages(m_pUGWorkspace), this);
            m_resources = Resources.CreateUGCManagedInstance(UGWorkspace.GetResources(m_pUGWorkspace), this);
            m_datasources = new Datasources(this);
        }

        /// <summary>
        /// Detaches every manager, frees the native workspace and lets go of the licence.
        /// </summary>
        private unsafe void DisposeThis()
        {
            // Managers are detached before the native workspace is deleted, so none keeps a
            // pointer into freed memory. Each field is nulled, so a second call does nothing.
            if (m_datasources != null)
            {
                m_datasources.ClearHandle();
                m_datasources = null;
            }
            if (m_maps != null)
            {
                m_maps.ClearHandle();
                m_maps = null;
            }
            if (m_scenes != null)
            {
                m_scenes.ClearHandle();
                m_scenes = null;
            }
            if (m_layouts != null)
            {
                m_layouts.ClearHandle();
                m_layouts = null;
            }
            if (m_resources != null)
            {
                m_resources.ClearHandle();
                m_resources = null;
            }
            if (m_workspaceConnectionInfo != null)
            {
                m_workspaceConnectionInfo.ClearHandle();
                m_workspaceConnectionInfo = null;
            }
            if (m_pUGWorkspace != null)
            {
                UGWorkspace.Delete(m_pUGWorkspace);
                m_pUGWorkspace = null;
            }
            if (m_license != null)
            {
                // The licence is released last, after all native objects are gone.
                m_license.Dispose();
                m_license = null;
            }
        }

        private unsafe UGWorkspace* Handle
        {
            get
            {
                if (m_pUGWorkspace == null)
                {
                    throw new ObjectDisposedException("Workspace", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGWorkspace;
            }
        }

        /// <summary>
        /// 获取或设置工作空间的标题。
        /// </summary>
        [Browsable(false)]
        public unsafe string Caption
        {
            get
            {
                return UGWorkspace.GetCaption(Handle);
            }
            set
            {
                // The old caption is read before the change so the event carries both values. The
                // new one is read back from native, so a null value reports as empty.
                string oldCaption = this.Caption;
                UGWorkspace.SetCaption(Handle, value ?? string.Empty);
                // The handler is copied to a local so an unsubscribe between the null check and
                // the call cannot leave it null.
                WorkspaceCaptionChangedEventHandler handler = CaptionChanged;
                if (handler != null)
                {
                    handler(this, new WorkspaceCaptionChangedEventArgs(this, oldCaption, this.Caption));
                }
            }
        }

        /// <summary>
        /// 获取或设置工作空间的描述信息。
        /// </summary>
        [Browsable(false)]
        public unsafe string Description
        {
            get
            {
                return UGWorkspace.GetDescription(Handle);
            }
            set
            {
                UGWorkspace.SetDescription(Handle, value ?? string.Empty);
            }
        }

        /// <summary>
        /// 获取工作空间的类型。
        /// </summary>
        [Browsable(false)]
        public unsafe WorkspaceType Type
        {
            get
            {
                return Module1.ToWorkspaceType(UGWorkspace.GetWorkspaceType(Handle));
            }
        }

        /// <summary>
        /// 获取工作空间的连接信息。
        /// </summary>
        [Browsable(false)]
        public unsafe WorkspaceConnectionInfo ConnectionInfo
        {
            get
            {
                // The unused local forces the disposed check before the cached manager is
                // returned.
                UGWorkspace* pWorkspace = Handle;
                return m_workspaceConnectionInfo;
            }
        }

        /// <summary>
        /// 获取或设置工作空间的内容是否已被修改。
        /// </summary>
        [Browsable(false)]
        public unsafe bool IsModified
        {
            get
            {
                return UGWorkspace.IsModified(Handle) != 0;
            }
            set
            {
                UGWorkspace.SetModified(Handle, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取工作空间中的地图集合。
        /// </summary>
        [Browsable(false)]
        public unsafe Maps Maps
        {
            get
            {
                UGWorkspace* pWorkspace = Handle;
                return m_maps;
            }
        }

        /// <summary>
        /// 获取工作空间中的布局集合。
        /// </summary>
        [Browsable(false)]
        public unsafe Layouts Layouts
        {
            get
            {
                UGWorkspace* pWorkspace = Handle;
                return m_layouts;
            }
        }

        /// <summary>
        /// 获取工作空间中的数据源集合。
        /// </summary>
        [Browsable(false)]
        public unsafe Datasources Datasources
        {
            get
            {
                UGWorkspace* pWorkspace = Handle;
                return m_datasources;
            }
        }

        /// <summary>
        /// 获取工作空间中的资源（符号库）。
        /// </summary>
        [Browsable(false)]
        public unsafe Resources Resources
        {
            get
            {
                UGWorkspace* pWorkspace = Handle;
                return m_resources;
            }
        }

        /// <summary>
        /// 打开指定连接信息的工作空间；当前内容先被关闭。
        /// </summary>
        public unsafe bool Open(WorkspaceConnectionInfo connectionInfo)
        {
            UGWorkspace* pWorkspace = Handle;
            if (connectionInfo == null)
            {
                throw new ArgumentNullException("connectionInfo", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The current content is closed, raising Closing and Closed, even when the open then
            // fails. A failed open leaves an empty workspace.
            this.Close();
            if (UGWorkspace.Open(pWorkspace, connectionInfo.ugcHandle) == 0)
            {
                return false;
            }
            // The connection info and managers are updated only on success, to reflect the newly
            // opened content.
            m_workspaceConnectionInfo.Reset(connectionInfo);
            m_datasources.Reset();
            m_resources.Reset();
            WorkspaceOpenedEventHandler handler = Opened;
            if (handler != null)
            {
                handler(this, new WorkspaceOpenedEventArgs(this));
            }
            return true;
        }

        /// <summary>
        /// 关闭工作空间：关闭其中的数据源，清空地图、布局与场景。
        /// </summary>
        public unsafe void Close()
        {
            UGWorkspace* pWorkspace = Handle;
            // Closing is raised before anything is closed, so handlers still see the datasources
            // open.
            WorkspaceClosingEventHandler closing = Closing;
            if (closing != null)
            {
                closing(this, new WorkspaceClosingEventArgs(this, false));
            }
            // Datasources are closed through their manager before the native close.
            m_datasources.CloseAll();
            UGWorkspace.Close(pWorkspace);
            // The managers are reset after the native close, so they reflect the now-empty
            // workspace.
            m_datasources.Reset();
            m_resources.Reset();
            WorkspaceClosedEventHandler closed = Closed;
            if (closed != null)
            {
                closed(this, new WorkspaceClosedEventArgs(this));
            }
        }

        /// <summary>
        /// 按当前连接信息保存工作空间。
        /// </summary>
        public unsafe bool Save()
        {
            // Saved is raised only when the native save succeeds.
            if (UGWorkspace.Save(Handle) == 0)
            {
                return false;
            }
            WorkspaceSavedEventHandler handler = Saved;
            if (handler != null)
            {
                handler(this, new WorkspaceSavedEventArgs(this));
            }
            return true;
        }

        /// <summary>
        /// 按指定的连接信息另存工作空间。
        /// </summary>
        public unsafe bool SaveAs(WorkspaceConnectionInfo connectionInfo)
        {
            UGWorkspace* pWorkspace = Handle;
            if (connectionInfo == null)
            {
                throw new ArgumentNullException("connectionInfo", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (UGWorkspace.SaveAs(pWorkspace, connectionInfo.ugcHandle) == 0)
            {
                return false;
            }
            // On success the workspace's own connection takes the new settings, so a later Save
            // writes to the new target.
            m_workspaceConnectionInfo.Reset(connectionInfo);
            WorkspaceSavedAsEventHandler handler = SavedAs;
            if (handler != null)
            {
                handler(this, new WorkspaceSavedAsEventArgs(this));
            }
            return true;
        }
    }
}
