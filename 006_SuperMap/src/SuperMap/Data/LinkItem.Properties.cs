using System;

namespace SuperMap.Data
{
    public partial class LinkItem
    {
        /// <summary>
        /// Detaches the connection info, then frees the native link item when this object owns
        /// it.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            // The connection info wraps the connection taken from this link item, so it is
            // detached before the item can be freed.
            if (this.m_datasourceConnInfo != null)
            {
                this.m_datasourceConnInfo.ClearHandle();
            }
            // Only an owned item is freed.
            if (this.m_disposable && this.m_pLinkItem != null)
            {
                Module1.delete(this.m_pLinkItem);
            }
            this.m_pLinkItem = null;
        }

        /// <summary>
        /// true: this object owns the new native item and frees it on dispose.
        /// </summary>
        public unsafe LinkItem() : this(true, NativeLayouts.OgdcLinkItem.New(), true)
        {
        }

        // useDefaultValue: the item keeps what the engine gave it; a new item has nothing else to keep.
        private unsafe LinkItem(bool disposable, NativeLayouts.OgdcLinkItem* pLinkItem, bool useDefaultValue)
        {
            this.m_disposable = disposable;
            this.m_pLinkItem = pLinkItem;
            // Wraps the connection held inside the native item, so changes through it change this
            // link item.
            this.m_datasourceConnInfo = DatasourceConnectionInfo.CreateUGCManagedInstance(NativeLayouts.OgdcLinkItem.GetConnection(pLinkItem));
        }

        private unsafe NativeLayouts.OgdcLinkItem* Handle
        {
            get
            {
                // Every property goes through here, so a disposed item throws
                // ObjectDisposedException.
                if (this.m_pLinkItem == null)
                {
                    throw new ObjectDisposedException("LinkItem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_pLinkItem;
            }
        }

        public unsafe string Name
        {
            get { return NativeLayouts.OgdcLinkItem.GetName(Handle); }
            set { NativeLayouts.OgdcLinkItem.SetName(Handle, value); }
        }

        public unsafe string ForeignTable
        {
            get { return NativeLayouts.OgdcLinkItem.GetForeignTable(Handle); }
            set { NativeLayouts.OgdcLinkItem.SetForeignTable(Handle, value); }
        }

        public unsafe string LinkFilter
        {
            get { return NativeLayouts.OgdcLinkItem.GetLinkFilter(Handle); }
            set { NativeLayouts.OgdcLinkItem.SetLinkFilter(Handle, value); }
        }

        public unsafe string[] LinkFields
        {
            // A null list from the engine becomes an empty array, so callers never get null.
            get { return NativeLayouts.OgdcLinkItem.GetLinkFields(Handle) ?? new string[0]; }
            set { NativeLayouts.OgdcLinkItem.SetLinkFields(Handle, value); }
        }

        public unsafe string[] PrimaryKeys
        {
            get { return NativeLayouts.OgdcLinkItem.GetPrimaryKeys(Handle) ?? new string[0]; }
            set { NativeLayouts.OgdcLinkItem.SetPrimaryKeys(Handle, value); }
        }

        public unsafe string[] ForeignKeys
        {
            get { return NativeLayouts.OgdcLinkItem.GetForeignKeys(Handle) ?? new string[0]; }
            set { NativeLayouts.OgdcLinkItem.SetForeignKeys(Handle, value); }
        }
    }
}
