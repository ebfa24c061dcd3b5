// Stands in for the absent native engine: its field descriptions (name, type, caption kept in the
// shared value store) and the list that holds them, as the managed field classes use them.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace NativeLayouts
{
    internal unsafe partial struct OgdcFieldInfo
    {
        internal const int Size = 688;

        internal static string GetName(OgdcFieldInfo* info) => NativeStore.Get(info, "Name", string.Empty);
        internal static void SetName(OgdcFieldInfo* info, string name) => NativeStore.Set(info, "Name", name);
        internal static OgdcFieldInfo.FieldType GetType(OgdcFieldInfo* info) => NativeStore.Get(info, "Type", OgdcFieldInfo.FieldType.Text);
        internal static void SetType(OgdcFieldInfo* info, OgdcFieldInfo.FieldType type) => NativeStore.Set(info, "Type", type);
        internal static string GetCaption(OgdcFieldInfo* info) => NativeStore.Get(info, "Caption", string.Empty);
        internal static void SetCaption(OgdcFieldInfo* info, string caption) => NativeStore.Set(info, "Caption", caption);
    }

    internal unsafe partial struct OgdcFieldInfos
    {
        internal static List<IntPtr> Items(void* list)
        {
            List<IntPtr> items = NativeStore.Get<List<IntPtr>>(list, "Items");
            if (items == null) NativeStore.Set(list, "Items", items = new List<IntPtr>());
            return items;
        }

        internal static IntPtr Copy(OgdcFieldInfo* source)
        {
            void* copy = NativeStore.Alloc(OgdcFieldInfo.Size);
            NativeStore.CopyValues(source, copy);
            return (IntPtr)copy;
        }

        internal static int GetSize(OgdcFieldInfos* list) => Items(list).Count;
        internal static OgdcFieldInfo* GetAt(OgdcFieldInfos* list, int index) => (OgdcFieldInfo*)Items(list)[index];
    }
}

internal unsafe partial class Module1
{
    internal static NativeLayouts.OgdcFieldInfos* ConstructFieldInfos(NativeLayouts.OgdcFieldInfos* list) { NativeLayouts.OgdcFieldInfos.Items(list); return list; }
    internal static void DestructFieldInfos(NativeLayouts.OgdcFieldInfos* list) => FieldInfos_Clear((NativeLayouts.OgdcFieldInfoArray*)list);
    internal static void CopyFieldInfos(NativeLayouts.OgdcFieldInfos* target, NativeLayouts.OgdcFieldInfos* source)
    {
        FieldInfos_Clear((NativeLayouts.OgdcFieldInfoArray*)target);
        foreach (IntPtr item in NativeLayouts.OgdcFieldInfos.Items(source)) NativeLayouts.OgdcFieldInfos.Items(target).Add(NativeLayouts.OgdcFieldInfos.Copy((NativeLayouts.OgdcFieldInfo*)item));
    }
    internal static void FieldInfos_Add(NativeLayouts.OgdcFieldInfoArray* list, NativeLayouts.OgdcFieldInfo* item) => NativeLayouts.OgdcFieldInfos.Items(list).Add(NativeLayouts.OgdcFieldInfos.Copy(item));
    internal static void FieldInfos_Clear(NativeLayouts.OgdcFieldInfoArray* list)
    {
        List<IntPtr> items = NativeLayouts.OgdcFieldInfos.Items(list);
        foreach (IntPtr item in items) SuperMap.Data.NativeStore.Free((void*)item);
        items.Clear();
    }
    internal static void FieldInfos_Insert(NativeLayouts.OgdcFieldInfoArray* list, ulong index, NativeLayouts.OgdcFieldInfo* item, long count)
    {
        List<IntPtr> items = NativeLayouts.OgdcFieldInfos.Items(list);
        for (long i = 0; i < count; i++) items.Insert((int)index, NativeLayouts.OgdcFieldInfos.Copy(item));
    }
    internal static void FieldInfos_RemoveAt(NativeLayouts.OgdcFieldInfoArray* list, ulong index, long count)
    {
        List<IntPtr> items = NativeLayouts.OgdcFieldInfos.Items(list);
        for (long i = 0; i < count; i++) { SuperMap.Data.NativeStore.Free((void*)items[(int)index]); items.RemoveAt((int)index); }
    }
    internal static NativeLayouts.OgdcFieldInfo* ConstructFieldInfo(NativeLayouts.OgdcFieldInfo* info) => info;
    internal static void DestructFieldInfo(NativeLayouts.OgdcFieldInfo* info) { }
    internal static void CopyFieldInfo(NativeLayouts.OgdcFieldInfo* target, NativeLayouts.OgdcFieldInfo* source) => SuperMap.Data.NativeStore.CopyValues(source, target);
}
