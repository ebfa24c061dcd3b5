using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
	public partial class LinkItems
	{
		/// <summary>A list of its own holding copies of the items.</summary>
		public unsafe LinkItems(LinkItems linkItems) : this(NativeLayouts.NativeLinkItems.New(), true)
		{
			this.Reset(linkItems);
		}

		public unsafe int Count
		{
			get
			{
				if (this.m_pUGLinkItems == null)
				{
					throw new ObjectDisposedException("LinkItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return this.m_linkItems.Count;
			}
		}

		// One wrapper for each native item, in the native order.
		private unsafe void InitializeManagedFields()
		{
			if (this.m_linkItems != null)
			{
				foreach (LinkItem item in this.m_linkItems)
				{
					item.ClearHandle();
				}
			}
			this.m_linkItems = new List<LinkItem>();
			int count = NativeMethods.GetLinkItemCount(this.m_pUGLinkItems);
			for (int i = 0; i < count; i++)
			{
				this.m_linkItems.Add(LinkItem.CreateUGCManagedInstance(NativeMethods.GetLinkItemAt(this.m_pUGLinkItems, i), true));
			}
		}

		/// <summary>Makes this list hold copies of the other list's items.</summary>
		internal unsafe void Reset(LinkItems linkItems)
		{
			NativeMethods.CopyLinkItems(this.m_pUGLinkItems, linkItems.ugcHandle);
			this.InitializeManagedFields();
		}
	}
}
