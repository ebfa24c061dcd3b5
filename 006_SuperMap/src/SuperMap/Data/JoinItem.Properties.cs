using System;

namespace SuperMap.Data
{
    public partial class JoinItem
    {
        /// <summary>
        /// Frees the native join item when this object owns it, then forgets it.
        /// </summary>
        private unsafe void DisposeManaged()
        {
            // Only an owned item is freed, so an item held by another native object is not deleted
            // twice.
            if (m_disposable && m_pUGJoinItem != null)
            {
                Module1.delete(m_pUGJoinItem);
            }
            // Cleared even when nothing was freed, so Handle throws from then on.
            m_pUGJoinItem = null;
        }

        /// <summary>
        /// true: this object owns the new native item and frees it on dispose.
        /// </summary>
        public unsafe JoinItem() : this(true, NativeLayouts.OgdcJoinItem.New())
        {
        }

        private unsafe NativeLayouts.OgdcJoinItem* Handle
        {
            get
            {
                // Every property goes through here, so a disposed item throws
                // ObjectDisposedException.
                if (m_pUGJoinItem == null)
                {
                    throw new ObjectDisposedException("JoinItem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGJoinItem;
            }
        }

        /// <summary>连接信息对象的名称。</summary>
        public unsafe string Name
        {
            get { return NativeLayouts.OgdcJoinItem.GetName(Handle); }
            set { NativeLayouts.OgdcJoinItem.SetName(Handle, value); }
        }

        /// <summary>与当前表连接的外部表的名称。</summary>
        public unsafe string ForeignTable
        {
            get { return NativeLayouts.OgdcJoinItem.GetForeignTable(Handle); }
            set { NativeLayouts.OgdcJoinItem.SetForeignTable(Handle, value); }
        }

        /// <summary>两个表之间连接的表达式。</summary>
        public unsafe string JoinFilter
        {
            get { return NativeLayouts.OgdcJoinItem.GetJoinFilter(Handle); }
            set { NativeLayouts.OgdcJoinItem.SetJoinFilter(Handle, value); }
        }

        /// <summary>两个表之间连接的类型。</summary>
        public unsafe JoinType JoinType
        {
            get { return Module1.ToSuperMapJoinType(NativeLayouts.OgdcJoinItem.GetJoinType(Handle)); }
            // The value is converted between this library's JoinType and the engine's join type in
            // both directions.
            set { NativeLayouts.OgdcJoinItem.SetJoinType(Handle, Module1.ToOgdcJoinType(value)); }
        }
    }
}
