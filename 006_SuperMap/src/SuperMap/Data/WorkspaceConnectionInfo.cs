/*
 * Wraps a pointer to a native UGWorkspaceConnection and controls who may free it. Each factory
 * picks an ownership mode: CreateUGCManagedInstance adopts an existing native pointer with both
 * ownership flags off, while CreateObjectsManagedInstance uses the parameterless constructor and
 * marks the object finalizable but not explicitly disposable. Explicit Dispose goes through
 * DisposeManaged, which refuses to free when the disposable flag is off. ClearHandle detaches the
 * pointer without freeing it.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class WorkspaceConnectionInfo : IDisposable
    {
        private unsafe UGNamespace.UGWorkspaceConnection* m_pUGWorkspaceConnection;
        private bool m_isDisposable;
        private bool m_isFinalizable;
        private bool m_isJapanese;
        private bool m_isNeededToReplace;
        private bool m_isReadonly;

        /// <summary>
        /// This stores the given pointer as it is; both ownership flags are cleared, so calling
        /// Dispose() on such an instance throws from DisposeManaged.
        /// </summary>
        private unsafe WorkspaceConnectionInfo(UGNamespace.UGWorkspaceConnection* pConnection)
        {
            this.m_pUGWorkspaceConnection = pConnection;
            this.m_isDisposable = false;
            this.m_isFinalizable = false;
        }

        internal unsafe UGNamespace.UGWorkspaceConnection* ugcHandle
        {
            get
            {
                return this.m_pUGWorkspaceConnection;
            }
        }

        internal static WorkspaceConnectionInfo CreateObjectsManagedInstance()
        {
            WorkspaceConnectionInfo info = new WorkspaceConnectionInfo();
            info.m_isDisposable = false;
            info.m_isFinalizable = true;
            return info;
        }

        internal static unsafe WorkspaceConnectionInfo CreateUGCManagedInstance(UGNamespace.UGWorkspaceConnection* pConnection)
        {
            return new WorkspaceConnectionInfo(pConnection);
        }

        /// <summary>
        /// This only nulls the pointer; the native object is not freed here.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGWorkspaceConnection = null;
        }

        internal void SetEmpty()
        {
            // The instance is reset from a freshly built empty one, and that temporary is then
            // disposed so it does not outlive the call.
            WorkspaceConnectionInfo emptyInfo = new WorkspaceConnectionInfo();
            this.Reset(emptyInfo);
            if (emptyInfo != null)
            {
                emptyInfo.Dispose();
            }
        }

        internal bool IsReadonly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isReadonly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isReadonly = value;
            }
        }

        private void DisposeManaged()
        {
            // This guards explicit disposal: instances from either factory have this flag false,
            // so calling Dispose() on them throws InvalidOperationException.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeUnmanaged();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{Name=\"" + this.Name);
            builder.Append("\",Type=" + this.Type.ToString());
            builder.Append(",Version=" + this.Version.ToString());
            builder.Append(",Server=\"" + this.Server);
            builder.Append("\",Database=\"" + this.Database);
            builder.Append("\",Driver=\"" + this.Driver);
            builder.Append("\",User=\"" + this.User);
            // The password is always masked with six asterisks, giving output like
            // {Name="a",Type=...,Password="******"}.
            builder.Append("\",Password=\"" + "******");
            builder.Append("\"}");
            return builder.ToString();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path checks m_isDisposable; the finalizer path calls DisposeUnmanaged without
            // that check.
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // This runs only if Dispose(true) returned; when DisposeManaged throws, finalization
            // stays registered.
            GC.SuppressFinalize(this);
        }
    }
}
