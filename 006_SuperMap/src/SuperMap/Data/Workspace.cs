/*
 * Wraps a native workspace as a Component that the designer can use. Both constructors run
 * InitializeComponent and InitializeWorkspace, and if anything in them throws they call
 * Dispose(true) before the exception propagates. Disposal does the same work on the disposing and
 * the finalizer path: it runs DisposeThis and then always the base Component cleanup. The Scenes
 * getter treats a null native pointer as a disposed workspace. Helpers verify the data license and
 * push its trial and cloud settings into the toolkit, classify file-based workspace types, and
 * test whether the workspace's texts fit the system code page.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Microsoft.Win32.SafeHandles;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>SuperMap 工作空间组件类用于集中管理地图，场景，布局，数据源等数据资源。</para>
    /// </summary>
    [ToolboxBitmap(typeof(Workspace))]
    public partial class Workspace : Component
    {
        /// <summary>
        /// Starts as null; Scenes reads a null pointer as a disposed workspace.
        /// </summary>
        private unsafe UGWorkspace* m_pUGWorkspace = (UGWorkspace*)0; 
        
        private Maps m_maps;
        private Scenes m_scenes;
        private Datasources m_datasources;
        private WorkspaceConnectionInfo m_workspaceConnectionInfo;
        private License m_license;
        private Resources m_resources;
        private Layouts m_layouts;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        internal unsafe UGWorkspace* ugcHandle
        {
            get
            {
                return m_pUGWorkspace;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in DisposeThis. The try/finally makes base.Dispose run even when
            // DisposeThis throws, and the exception still propagates afterwards.
            if (disposing)
            {
                try
                {
                    DisposeManagedObject();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeThis();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Adds no work of its own: the disposing path reaches the same DisposeThis that the
        /// finalizer path calls directly.
        /// </summary>
        private void DisposeManagedObject()
        {
            DisposeThis();
        }

        #region SuperMap.Workspace.getConnectionInfo (api+)
        private WorkspaceConnectionInfo m_designerConInfo = null;
        #endregion

        private bool m_isDesignerOpen = false;

        // For Design Time
        private bool m_copyBackupFirstTime = false;
        private bool m_preSaveSucess = false;
        /// <summary>
        /// Backing field for AutoBackupPreFile, false until a caller sets it.
        /// </summary>
        private bool m_autoBackupPreFile = false;

        /// <summary>
        /// 设计时工作空间连接信息
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        internal WorkspaceConnectionInfo DesignerConnectionInfo
        {
            get
            {
                return m_designerConInfo;
            }
        }

        /// <summary>
        /// 工作空间是否在设计时打开
        /// </summary>
        internal bool IsDesignerOpen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isDesignerOpen;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Stores the assigned value, so the flag can be cleared through this setter.
                m_isDesignerOpen = value;
            }
        }

        /// <summary>
        /// 创建工作空间后要响应的委托
        /// </summary>
        public event WorkspaceCreatedEventHandler Created;
        /// <summary>
        /// 打开后要响应的委托
        /// </summary>
        public event WorkspaceOpenedEventHandler Opened;
        /// <summary>
        /// 关闭工作空间之前要响应的委托
        /// </summary>
        public event WorkspaceClosingEventHandler Closing;
        /// <summary>
        /// 关闭后要响应的委托 
        /// </summary>
        public event WorkspaceClosedEventHandler Closed;
        /// <summary>
        /// 另存为后要响应的委托
        /// </summary>
        public event WorkspaceSavedAsEventHandler SavedAs;
        /// <summary>
        /// 标题改变后要响应的委托
        /// </summary>
        public event WorkspaceCaptionChangedEventHandler CaptionChanged;
        /// <summary>
        /// 保存后要响应的委托
        /// </summary>
        public event WorkspaceSavedEventHandler Saved;

        /// <summary>
        /// 返回工作空间中的场景。缺省为空。
        /// </summary>
        /// <remarks>
        /// 此属性返回的场景集合与所打开工作空间中存储的(多)场景有关，其仅仅是其存储的场景对象的管理器，
        /// 因此，此属性总是返回所打开工作空间(多)场景的引用。
        /// </remarks>
        [Browsable(false)]
        public unsafe Scenes Scenes
        {
            get
            {
                // Throws before returning m_scenes, so callers never get the collection of a
                // workspace whose native pointer is gone.
                if (m_pUGWorkspace == null)
                {
                    throw new System.ObjectDisposedException("Workspace", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_scenes;
            }
        }
        internal void VerifyLicense()
        {
            // The result is stored even when it is null, so m_license always holds the latest
            // verification.
            License license = Toolkit.VerifyLicense(Toolkit.GetDataLicenses());
            m_license = license;
            if (license != null)
            {
                LicenseFeatureInfo licenseFeatureInfo = license.GetFeatureInfo();
                // The trial flag from the license feature info is forwarded together with the
                // fixed value 1.
                Toolkit.SetUGState(1, licenseFeatureInfo.m_isTrial);

                bool isUseCloudLicense = m_license.IsCloudLicense;
                // Cloud settings are pushed only for cloud licenses, and the company name becomes
                // the cloud license text. For other licenses, the toolkit's cloud state is left as
                // it was.
                if (isUseCloudLicense)
                {
                    Toolkit.SetIsUseCloudLicense(isUseCloudLicense);
                    Toolkit.SetCloudLicenseText(m_license.Company);
                }
            }
        }

        /// <summary>
        /// 是工作空间文件
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsFileWorkspace(WorkspaceType type)
        {
            // Only the four listed types count as file workspaces; every other WorkspaceType
            // returns false.
            switch (type)
            {
                case WorkspaceType.SXW:
                case WorkspaceType.SMW:
                case WorkspaceType.SXWU:
                case WorkspaceType.SMWU:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 检查工作空间中的文本是否含有当前系统代码页无法编码的字符
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool XMLContiansUnsupportedChart()
        {
            bool bRet = false;
            try
            {
                // Builds an encoding for the system default code page with an exception fallback
                // for encoding, so GetByteCount throws on the first character that page cannot
                // represent. For example, on a system whose default is code page 1252, a caption
                // with Chinese characters throws and the method returns true. Where
                // Encoding.Default is UTF-8, as on .NET Core, every string encodes.
                Encoding UTF8 = Encoding.GetEncoding(Encoding.Default.CodePage, new EncoderExceptionFallback(), new DecoderReplacementFallback());
                UTF8.GetByteCount(this.Caption);
                UTF8.GetByteCount(this.Description);

                // Checking stops at the first failure, in this order: caption, description, each
                // datasource connection XML, then map, layout and scene XML.
                foreach (Datasource item in this.Datasources)
                {
                    UTF8.GetByteCount(item.ConnectionInfo.ToXML());
                }

                for (int i = 0; i < this.Maps.Count; ++i)
                {
                    UTF8.GetByteCount(this.Maps.GetMapXML(i));
                }
                for (int i = 0; i < this.Layouts.Count; ++i)
                {
                    UTF8.GetByteCount(this.Layouts.GetLayoutXML(i));
                }
                for (int i = 0; i < this.Scenes.Count; ++i)
                {
                    UTF8.GetByteCount(this.Scenes.GetSceneXML(i));
                }
            }
            catch (Exception)
            {
                // Any exception sets the result, not only encoding failures. A throw from reading
                // Scenes on a disposed workspace, or from a null string, also yields true.
                bRet = true;
            }
            return bRet;
        }

        ///<summary>
        /// 初始化Designer生成的代码
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 含有一个参数的构造函数
        /// </summary>
        /// <param name="container">容纳工作空间组件的容器</param>
        public Workspace(IContainer container)
        {
            bool bSuccess = false;
            try
            {
                // A null container is allowed; the component is then not added to any container.
                if (container != null)
                {
                    // The component is added before initialization, so if initialization fails,
                    // Dispose(true) runs while it is in the container, and Component.Dispose
                    // removes it again.
                    container.Add(this);
                }

                InitializeComponent();

                this.InitializeWorkspace();

                bSuccess = true;
            }
            finally
            {
                // bSuccess is set only as the last step, so any exception releases what was
                // created so far. The constructor does not catch the exception; it still
                // propagates.
                if (!bSuccess)
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// Works like the container overload but never adds the component to a container.
        /// </summary>
        public Workspace()
        {
            bool bSuccess = false;
            try
            {
                InitializeComponent();

                this.InitializeWorkspace();

                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// 是否自动备份工作空间文件。
        /// </summary>
        #region SuperMap.Workspace.AutoBackupPreFile (api~)
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutoBackupPreFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_autoBackupPreFile;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Stores the assigned value, so automatic backup can be turned on or off.
                m_autoBackupPreFile = value;
            }
        }
        #endregion

        /// <summary>
        /// 版本信息，不再维护
        /// </summary>
        [Obsolete]
        public void AboutBox()
        {
            // ShowDialog blocks the calling thread until the user closes the dialog.
            FormAbout dlg = new FormAbout();
            dlg.ShowDialog();
        }
    }

}
