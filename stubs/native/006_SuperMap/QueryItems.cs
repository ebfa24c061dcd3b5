// Stands in for the absent native engine: the join and link item lists of a query definition,
// each a list of copies of the items added, kept in the shared value store.
using System;
using System.Collections.Generic;
using SuperMap.Data;

internal unsafe partial class Module1
{
    internal static int AddJoinItem(NativeLayouts.OgdcJoinItemArray* items, NativeLayouts.OgdcJoinItem* item) => QueryItems.Add(items, item, sizeof(NativeLayouts.OgdcJoinItem));
    internal static void ClearJoinItems(NativeLayouts.OgdcJoinItemArray* items) => QueryItems.Clear(items);
    internal static int GetJoinItemCount(NativeLayouts.OgdcJoinItemArray* items) => QueryItems.Of(items).Count;
    internal static NativeLayouts.OgdcJoinItem* GetJoinItemAt(NativeLayouts.OgdcJoinItemArray* items, int index) => (NativeLayouts.OgdcJoinItem*)QueryItems.Of(items)[index];
    internal static void CopyLinkItem(NativeLayouts.OgdcLinkItem* to, NativeLayouts.OgdcLinkItem* from) => NativeStore.CopyValues(from, to);
}

namespace SuperMap.Data
{
    internal static unsafe partial class NativeMethods
    {
        internal static void ClearLinkItems(NativeLayouts.NativeLinkItems* items) => QueryItems.Clear(items);
        internal static int GetLinkItemCount(NativeLayouts.NativeLinkItems* items) => QueryItems.Of(items).Count;
        internal static NativeLayouts.OgdcLinkItem* GetLinkItemAt(NativeLayouts.NativeLinkItems* items, int index) => (NativeLayouts.OgdcLinkItem*)QueryItems.Of(items)[index];

        internal static void CopyLinkItems(NativeLayouts.NativeLinkItems* to, NativeLayouts.NativeLinkItems* from)
        {
            if (to == from) return;
            QueryItems.Clear(to);
            foreach (IntPtr item in QueryItems.Of(from)) QueryItems.Add(to, (void*)item, sizeof(NativeLayouts.OgdcLinkItem));
        }
    }

    internal static unsafe partial class UGCMajorBridge
    {
        internal static void CloneUGCJoinItemPtr(NativeLayouts.OgdcJoinItem* to, NativeLayouts.OgdcJoinItem* from) => NativeStore.CopyValues(from, to);
    }

    internal static unsafe class QueryItems
    {
        internal static List<IntPtr> Of(void* list)
        {
            List<IntPtr> items = NativeStore.Get<List<IntPtr>>(list, "Items");
            if (items == null) NativeStore.Set(list, "Items", items = new List<IntPtr>());
            return items;
        }

        /// <summary>Appends a copy of the item; its index.</summary>
        internal static int Add(void* list, void* item, int size)
        {
            void* copy = NativeStore.Alloc(size);
            NativeStore.CopyValues(item, copy);
            Of(list).Add((IntPtr)copy);
            return Of(list).Count - 1;
        }

        internal static void Clear(void* list)
        {
            foreach (IntPtr item in Of(list)) NativeStore.Free((void*)item);
            Of(list).Clear();
        }
    }
}
