// Stands in for the absent native engine: a layer's feature list. A list keeps its features and
// sub-lists in order and owns them; reading and writing KML is the engine's work and gives nothing.
using System;
using System.Collections.Generic;
using SuperMap.Data;

internal unsafe partial class Module1
{
    private sealed class FeatureItem
    {
        internal IntPtr Handle;
        internal bool IsGroup;
    }

    private static List<FeatureItem> FeatureList(UGC.UGFeature3Ds* features)
    {
        List<FeatureItem> list = NativeStore.Get<List<FeatureItem>>(features, "Features");
        if (list == null) NativeStore.Set(features, "Features", list = new List<FeatureItem>());
        return list;
    }

    internal static UGC.UGFeature3Ds* NewFeature3Ds() => NativeStore.Alloc<UGC.UGFeature3Ds>();
    internal static UGC.UGFeature3Ds* GetLayer3DFeatures(UGC.UGLayer3D* layer) => layer == null ? null : NativeStore.Child<UGC.UGFeature3Ds>(layer, "Features");
    internal static int GetFeature3DsCount(UGC.UGFeature3Ds* features) => FeatureList(features).Count;
    internal static void* GetFeature3DsItem(UGC.UGFeature3Ds* features, int index) => (void*)FeatureList(features)[index].Handle;
    internal static int IsFeature3DsItemGroup(UGC.UGFeature3Ds* features, int index) => FeatureList(features)[index].IsGroup ? 1 : 0;
    internal static void InsertFeature3DsItem(UGC.UGFeature3Ds* features, int index, void* item, byte isGroup)
        => FeatureList(features).Insert(index, new FeatureItem { Handle = (IntPtr)item, IsGroup = isGroup != 0 });
    internal static int RemoveFeature3DsItem(UGC.UGFeature3Ds* features, void* item)
    {
        int index = FeatureList(features).FindIndex(f => f.Handle == (IntPtr)item);
        if (index < 0) return 0;
        FeatureList(features).RemoveAt(index);
        NativeStore.Free(item);
        return 1;
    }
    internal static int MoveFeature3DsItem(UGC.UGFeature3Ds* features, int index, UGC.UGFeature3Ds* target, int targetIndex)
    {
        if (targetIndex < 0 || targetIndex > FeatureList(target).Count) return 0;
        FeatureItem item = FeatureList(features)[index];
        FeatureList(features).RemoveAt(index);
        FeatureList(target).Insert(Math.Min(targetIndex, FeatureList(target).Count), item);
        return 1;
    }
    internal static string GetFeature3DsName(UGC.UGFeature3Ds* features) => NativeStore.Get(features, "Name", string.Empty);
    internal static void SetFeature3DsName(UGC.UGFeature3Ds* features, string name) => NativeStore.Set(features, "Name", name);
    internal static int IsFeature3DsVisible(UGC.UGFeature3Ds* features) => NativeStore.Get(features, "Visible", 1);
    internal static void SetFeature3DsVisible(UGC.UGFeature3Ds* features, byte visible) => NativeStore.Set(features, "Visible", (int)visible);
    internal static int Feature3DsFromKML(UGC.UGFeature3Ds* features, string kml) => 0;
    internal static string Feature3DsToKML(UGC.UGFeature3Ds* features) => string.Empty;

    internal static UGC.UGFeature3D* NewFeature3D() => NativeStore.Alloc<UGC.UGFeature3D>();
    internal static string GetFeature3DName(UGC.UGFeature3D* feature) => NativeStore.Get(feature, "Name", string.Empty);
    internal static void SetFeature3DName(UGC.UGFeature3D* feature, string name) => NativeStore.Set(feature, "Name", name);
    internal static int IsFeature3DVisible(UGC.UGFeature3D* feature) => NativeStore.Get(feature, "Visible", 1);
    internal static void SetFeature3DVisible(UGC.UGFeature3D* feature, byte visible) => NativeStore.Set(feature, "Visible", (int)visible);
    internal static UGC.UGGeometry* GetFeature3DGeometry(UGC.UGFeature3D* feature) => (UGC.UGGeometry*)NativeStore.Get<IntPtr>(feature, "Geometry");
    internal static void GetFeature3DCamera(UGC.UGFeature3D* feature, double* values)
    {
        double[] stored = NativeStore.Get(feature, "Camera", new double[6]);
        for (int i = 0; i < 6; i++) values[i] = stored[i];
    }
    internal static void UpdateFeature3D(UGC.UGFeature3D* feature) { }
    internal static int Feature3DFromKML(UGC.UGFeature3D* feature, string kml) => 0;
    internal static string Feature3DToKML(UGC.UGFeature3D* feature) => string.Empty;
}

namespace UGC
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct UGFeature3D { private long storage; }
}
