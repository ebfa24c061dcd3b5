// Stands in for the absent native engine: 3D themes. A graph theme keeps its items in order; a layer
// shows its own copy of the theme it is given. Making a default theme from a dataset reads the data,
// which is the engine's work: the theme made here holds the expression and no items.
using System;
using System.Collections.Generic;
using SuperMap.Data;

internal unsafe partial class Module1
{
    private static T* NewTheme<T>(UGC.UGTheme3D.UGTheme3DType type) where T : unmanaged
    {
        T* theme = NativeStore.Alloc<T>();
        NativeStore.Set(theme, "Type", type);
        return theme;
    }

    /// <summary>Gives the layer a copy of the theme, items included.</summary>
    internal static void SetLayer3DTheme(UGC.UGLayer3D* layer, UGC.UGTheme3D* theme)
    {
        UGC.UGTheme3D* copy = NativeStore.Alloc<UGC.UGTheme3D>();
        NativeStore.CopyValues(theme, copy);
        List<IntPtr> items = NativeStore.Get<List<IntPtr>>(theme, "Items");
        if (items != null) NativeStore.Set(copy, "Items", items.ConvertAll(item => (IntPtr)CopyGraphItem((UGC.UG3DGraphItem*)item)));
        NativeStore.Set(layer, "Theme", (IntPtr)copy);
    }

    internal static UGC.UGTheme3DRange* MakeDefaultTheme3DRange(UGC.UGDataset* dataset, string expression, UGC.UGTheme3D.UGClass3DType mode, double parameter, int colorGradientType, NativeLayouts.OgdcJoinItemArray* joinItems)
    {
        UGC.UGTheme3DRange* theme = NewTheme<UGC.UGTheme3DRange>(UGC.UGTheme3D.UGTheme3DType.Range3D);
        NativeStore.Set(theme, "Expression", expression);
        NativeStore.Set(theme, "RangeMode", mode);
        return theme;
    }
    internal static string GetTheme3DRangeExpression(UGC.UGTheme3DRange* theme) => NativeStore.Get(theme, "Expression", string.Empty);
    internal static void SetTheme3DRangeExpression(UGC.UGTheme3DRange* theme, string expression) => NativeStore.Set(theme, "Expression", expression);
    internal static UGC.UGTheme3D.UGClass3DType GetRangeMode(UGC.UGTheme3DRange* theme) => NativeStore.Get<UGC.UGTheme3D.UGClass3DType>(theme, "RangeMode");
    internal static UGC.UGStyle* GetStyle(UGC.UGTheme3DRange* theme, int index) => NativeStore.Child<UGC.UGStyle>(theme, "Style" + index);

    internal static string GetTheme3DCustomExpression(UGC.UGTheme3DCustom* theme, string name) => NativeStore.Get(theme, name + "Expression", string.Empty);
    internal static void SetTheme3DCustomExpression(UGC.UGTheme3DCustom* theme, string name, string value) => NativeStore.Set(theme, name + "Expression", value);

    // The items of a graph theme.
    private static List<IntPtr> GraphItems(UGC.UGTheme3DGraph* theme)
    {
        List<IntPtr> items = NativeStore.Get<List<IntPtr>>(theme, "Items");
        if (items == null) NativeStore.Set(theme, "Items", items = new List<IntPtr>());
        return items;
    }
    private static UGC.UG3DGraphItem* CopyGraphItem(UGC.UG3DGraphItem* item)
    {
        UGC.UG3DGraphItem* copy = NativeStore.Alloc<UGC.UG3DGraphItem>();
        NativeStore.CopyValues(item, copy);
        NativeStore.Set(copy, "Style", IntPtr.Zero);
        return copy;
    }
    internal static int GetCountNative(UGC.UGTheme3DGraph* theme) => GraphItems(theme).Count;
    internal static UGC.UG3DGraphItem* GetItemNative(UGC.UGTheme3DGraph* theme, int index) => (UGC.UG3DGraphItem*)GraphItems(theme)[index];
    internal static void InsertNative(UGC.UGTheme3DGraph* theme, int index, UGC.UG3DGraphItem* item) => GraphItems(theme).Insert(index, (IntPtr)CopyGraphItem(item));
    internal static void RemoveAtNative(UGC.UGTheme3DGraph* theme, int index)
    {
        NativeStore.Free((void*)GraphItems(theme)[index]);
        GraphItems(theme).RemoveAt(index);
    }
    internal static void ClearItems(UGC.UGTheme3DGraph* theme)
    {
        foreach (IntPtr item in GraphItems(theme)) NativeStore.Free((void*)item);
        GraphItems(theme).Clear();
    }
    internal static int ExchangeItemAtNative(UGC.UGTheme3DGraph* theme, int index1, int index2)
    {
        List<IntPtr> items = GraphItems(theme);
        if (index1 < 0 || index2 < 0 || index1 >= items.Count || index2 >= items.Count) return 0;
        IntPtr item = items[index1];
        items[index1] = items[index2];
        items[index2] = item;
        return 1;
    }
    internal static void DeleteGraphItemNative(UGC.UG3DGraphItem* item) => NativeStore.Free(item);
    internal static UGC.UGStyle* GetGraphItemStyleNative(UGC.UG3DGraphItem* item) => NativeStore.Child<UGC.UGStyle>(item, "Style");
    internal static string GetGraphItemCaptionNative(UGC.UG3DGraphItem* item) => NativeStore.Get(item, "Caption", string.Empty);
    internal static void SetGraphItemCaptionNative(UGC.UG3DGraphItem* item, string caption) => NativeStore.Set(item, "Caption", caption);
    /// <summary>Gives the theme's item the caption of the item handed in.</summary>
    internal static void SetCaptionNative(UGC.UG3DGraphItem* target, UGC.UG3DGraphItem* source) => SetGraphItemCaptionNative(target, GetGraphItemCaptionNative(source));
    internal static string GetGraphItemExpressionNative(UGC.UG3DGraphItem* item) => NativeStore.Get(item, "GraphExpression", string.Empty);
    internal static void SetGraphItemExpressionNative(UGC.UG3DGraphItem* item, string expression) => NativeStore.Set(item, "GraphExpression", expression);
    // The extremes of the graph values are the engine's to compute from the data.
    internal static void CalculateExtremumNative(UGC.UGTheme3DGraph* theme, UGC.UGDataset* dataset) { }
}

namespace UGC
{
    internal static unsafe partial class UGTheme3DUniqueMethod
    {
        internal static UGTheme3DUnique* UGC_UGTheme3DUniqueMakeDefault(UGDataset* dataset, string expression, int colorGradientType, NativeLayouts.OgdcJoinItemArray* joinItems)
        {
            UGTheme3DUnique* theme = NativeStore.Alloc<UGTheme3DUnique>();
            NativeStore.Set(theme, "Type", UGTheme3D.UGTheme3DType.Unique3D);
            NativeStore.Set(theme, "Expression", expression);
            return theme;
        }
        internal static string UGC_UGTheme3DUniqueGetUniqueExpression(UGTheme3DUnique* theme) => NativeStore.Get(theme, "Expression", string.Empty);
        internal static void UGC_UGTheme3DUniqueSetUniqueExpression(UGTheme3DUnique* theme, string expression) => NativeStore.Set(theme, "Expression", expression);
    }
}
