using System.Collections.Generic;

namespace SuperMap.Data
{
    public partial class JoinItems
    {
        /// <summary>A list of its own holding copies of the items.</summary>
        public unsafe JoinItems(JoinItems joinItems) : this(NativeLayouts.OgdcJoinItemArray.New(), true)
        {
            this.Reset(joinItems);
        }

        public unsafe int Count
        {
            get
            {
                if (this.m_pUGJoinItems == null)
                {
                    throw new System.ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_joinItems.Count;
            }
        }

        // One wrapper for each native item, in the native order.
        private unsafe void InitializeManagedFields()
        {
            this.m_joinItems = new List<JoinItem>();
            int count = Module1.GetJoinItemCount(this.m_pUGJoinItems);
            for (int i = 0; i < count; i++)
            {
                this.m_joinItems.Add(JoinItem.CreateUGCManagedInstance(Module1.GetJoinItemAt(this.m_pUGJoinItems, i)));
            }
        }

        // Adding to the native list may move its items, so every wrapper is pointed at its item again.
        private unsafe void RefreshItemsugcHandle()
        {
            for (int i = 0; i < this.m_joinItems.Count; i++)
            {
                this.m_joinItems[i].SetugcHandle(Module1.GetJoinItemAt(this.m_pUGJoinItems, i));
            }
        }

        /// <summary>Makes this list hold copies of the other list's items.</summary>
        internal unsafe void Reset(JoinItems joinItems)
        {
            this.Clear();
            foreach (JoinItem item in joinItems)
            {
                this.Add(item);
            }
        }
    }
}
