/*
 * Wraps a native link item behind m_pLinkItem and keeps a DatasourceConnectionInfo wrapper in
 * m_datasourceConnInfo, which ConnectionInfo returns once the pointer is tested. ClearHandle nulls
 * the pointer and detaches the connection-info wrapper without any native call. m_disposable
 * decides whether Dispose() may run DisposeUnmanaged or throws InvalidOperationException, while
 * Dispose(false) runs it either way. ToString writes every part of the item into one
 * brace-delimited string.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class LinkItem : IDisposable
    {
        private unsafe NativeLayouts.OgdcLinkItem* m_pLinkItem;
        private DatasourceConnectionInfo m_datasourceConnInfo;
        private bool m_disposable;

        internal unsafe NativeLayouts.OgdcLinkItem* ugcHandle
        {
            get
            {
                return this.m_pLinkItem;
            }
        }

        /// <summary>
        /// Detaches only, so no native memory is freed. Afterwards ConnectionInfo throws
        /// ObjectDisposedException, and ClearHandle is passed on to the connection-info wrapper
        /// when one exists.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pLinkItem = null;
            DatasourceConnectionInfo info = this.m_datasourceConnInfo;
            if (info != null)
            {
                info.ClearHandle();
            }
        }

        /// <summary>
        /// The result does not wrap pUGlinkItem. CopyLinkItem receives the new item's own handle together
        /// with the source pointer.
        /// </summary>
        internal static unsafe LinkItem CloneInstance(NativeLayouts.OgdcLinkItem* pUGlinkItem)
        {
            LinkItem item = new LinkItem();
            Module1.CopyLinkItem(item.m_pLinkItem, pUGlinkItem);
            return item;
        }

        /// <summary>
        /// Passes false for disposable, so Dispose() on the result throws InvalidOperationException
        /// and only the finalizer path can run DisposeUnmanaged.
        /// </summary>
        internal static unsafe LinkItem CreateUGCManagedInstance(NativeLayouts.OgdcLinkItem* pUGlinkItem, [MarshalAs(UnmanagedType.U1)] bool useDefaultValue)
        {
            return new LinkItem(false, pUGlinkItem, useDefaultValue);
        }

        private void DisposeChecked()
        {
            if (!this.m_disposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeUnmanaged();
        }

        public unsafe DatasourceConnectionInfo ConnectionInfo
        {
            get
            {
                if (this.m_pLinkItem == null)
                {
                    throw new ObjectDisposedException("LinkItem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the same cached wrapper on each call rather than building a new one from
                // the native item.
                return this.m_datasourceConnInfo;
            }
        }

        /// <summary>
        /// The result takes the shape
        /// {Name="a",ForeignTable="t",ConnectionInfo=...,LinkFilter="f",LinkFields={...},PrimaryKeys={...},ForeignKeys={...}}.
        /// Because ConnectionInfo is read, a detached item throws ObjectDisposedException instead
        /// of returning text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{Name=\"");
            builder.Append(this.Name);
            builder.Append("\",ForeignTable=\"");
            builder.Append(this.ForeignTable);
            builder.Append("\",ConnectionInfo=");
            builder.Append(this.ConnectionInfo.ToString());
            builder.Append(",LinkFilter=\"");
            builder.Append(this.LinkFilter);
            builder.Append("\",LinkFields={");
            int num;
            // All three arrays are written the same way. The loop covers the first Length - 1
            // entries, each followed by a comma, and the last entry is written without one. For
            // LinkFields {"A","B"}, the loop writes "A", and the tail writes "B", giving
            // {"A","B"}. A single entry skips the loop, and an empty array leaves just {}.
            if (this.LinkFields.Length > 0)
            {
                num = 0;
                if (0 < (this.LinkFields.Length - 1))
                {
                    do
                    {
                        builder.Append("\"");
                        builder.Append(this.LinkFields[num]);
                        builder.Append("\",");
                        num++;
                    }
                    while (num < (this.LinkFields.Length - 1));
                }
                builder.Append("\"");
                builder.Append(this.LinkFields[this.LinkFields.Length - 1]);
                builder.Append("\"");
            }
            builder.Append("},PrimaryKeys={");
            int num2;
            if (this.PrimaryKeys.Length > 0)
            {
                num2 = 0;
                if (0 < (this.PrimaryKeys.Length - 1))
                {
                    do
                    {
                        builder.Append("\"");
                        builder.Append(this.PrimaryKeys[num2]);
                        builder.Append("\",");
                        num2++;
                    }
                    while (num2 < (this.PrimaryKeys.Length - 1));
                }
                builder.Append("\"");
                builder.Append(this.PrimaryKeys[this.PrimaryKeys.Length - 1]);
                builder.Append("\"");
            }
            builder.Append("},ForeignKeys={");
            // Reuses num from the LinkFields loop, reset to 0 below.
            if (this.ForeignKeys.Length > 0)
            {
                num = 0;
                if (0 < (this.ForeignKeys.Length - 1))
                {
                    do
                    {
                        builder.Append("\"");
                        builder.Append(this.ForeignKeys[num]);
                        builder.Append("\",");
                        num++;
                    }
                    while (num < (this.ForeignKeys.Length - 1));
                }
                builder.Append("\"");
                builder.Append(this.ForeignKeys[this.ForeignKeys.Length - 1]);
                builder.Append("\"");
            }
            // The first brace closes ForeignKeys and the second closes the whole item.
            builder.Append("}}");
            return builder.ToString();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeChecked();
            }
            else
            {
                // Runs DisposeUnmanaged without checking m_disposable, so a non-owning instance
                // reaches it only through this path.
                this.DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // If Dispose(true) throws because m_disposable is false, SuppressFinalize is not
            // reached.
            GC.SuppressFinalize(this);
        }
    }
}
