// Stands in for the absent native engine: the layer collection and layer entries of the scene part,
// and the engine's delete. A collection keeps its layers in order; opening data by name is the
// engine's work and fails here.
using System;
using System.Collections.Generic;
using SuperMap.Data;

internal unsafe partial class Module1
{
    internal static void delete(void* p0) => NativeStore.Free(p0);

    private static List<IntPtr> LayerList(UGC.UGLayer3Ds* layers)
    {
        List<IntPtr> list = NativeStore.Get<List<IntPtr>>(layers, "Layers");
        if (list == null) NativeStore.Set(layers, "Layers", list = new List<IntPtr>());
        return list;
    }

    internal static int GetLayer3DCount(UGC.UGLayer3Ds* layers) => LayerList(layers).Count;
    internal static UGC.UGLayer3D* GetLayer3DAt(UGC.UGLayer3Ds* layers, int index) => (UGC.UGLayer3D*)LayerList(layers)[index];
    internal static int TryOpenLayer3D(UGC.UGLayer3Ds* layers, string dataName, UGC.UGLayer3DType type) => 0;
    internal static UGC.UGLayer3D* AddLayer3D(UGC.UGLayer3Ds* layers, string dataName, UGC.UGLayer3DType type, string layerName, string password, byte addToHead) => null;

    /// <summary>A new layer over a dataset, named and placed as asked.</summary>
    internal static UGC.UGLayer3D* AddLayer3DDataset(UGC.UGLayer3Ds* layers, void* dataset, string layerName, byte addToHead)
    {
        UGC.UGLayer3D* layer = NativeStore.Alloc<UGC.UGLayer3D>();
        NativeStore.Set(layer, "Type", UGC.UGLayer3DType.tlUGC3DLayerTypePoint);
        NativeStore.Set(layer, "Name", layerName);
        NativeStore.Set(layer, "Caption", layerName);
        NativeStore.Set(layer, "DataName", layerName);
        NativeStore.Set(layer, "Visible", (byte)1);
        LayerList(layers).Insert(addToHead != 0 ? 0 : LayerList(layers).Count, (IntPtr)layer);
        return layer;
    }

    internal static void MoveLayer3D(UGC.UGLayer3Ds* layers, int from, int to)
    {
        List<IntPtr> list = LayerList(layers);
        IntPtr layer = list[from];
        list.RemoveAt(from);
        list.Insert(to, layer);
    }

    internal static void RemoveLayer3D(UGC.UGLayer3Ds* layers, int index)
    {
        List<IntPtr> list = LayerList(layers);
        NativeStore.Free((void*)list[index]);
        list.RemoveAt(index);
    }

    internal static UGC.UGLayer3DType GetLayer3DType(UGC.UGLayer3D* layer) => NativeStore.Get(layer, "Type", UGC.UGLayer3DType.tlUGC3DLayerTypePoint);
    internal static string GetLayer3DName(UGC.UGLayer3D* layer) => NativeStore.Get<string>(layer, "Name");
    internal static string GetLayer3DCaption(UGC.UGLayer3D* layer) => NativeStore.Get<string>(layer, "Caption");
    internal static void SetLayer3DCaption(UGC.UGLayer3D* layer, string caption) => NativeStore.Set(layer, "Caption", caption);
    internal static string GetLayer3DDataName(UGC.UGLayer3D* layer) => NativeStore.Get<string>(layer, "DataName");
    internal static byte GetLayer3DVisible(UGC.UGLayer3D* layer) => NativeStore.Get<byte>(layer, "Visible");
    internal static void SetLayer3DVisible(UGC.UGLayer3D* layer, byte visible) => NativeStore.Set(layer, "Visible", visible);
    internal static void UpdateLayer3DData(UGC.UGLayer3D* layer) { }
    internal static UGC.UGSelection3D* GetLayer3DSelection(UGC.UGLayer3D* layer) => UGCOMAPI.Part<UGC.UGSelection3D>(layer, "Selection");
    internal static void SetRibbonTrailKeyPosReachedFunc(UGC.UGLayer3D* layer, Action<long, long, int, long> callBack, long owner)
    {
        NativeStore.Set(layer, "RibbonTrailCallBack", callBack);
        NativeStore.Set(layer, "RibbonTrailOwner", owner);
    }
    internal static UGC.UGTheme3D* GetLayer3DTheme(UGC.UGLayer3D* layer) => NativeStore.Get(layer, "Theme", IntPtr.Zero) == IntPtr.Zero ? null : (UGC.UGTheme3D*)NativeStore.Get(layer, "Theme", IntPtr.Zero);
    internal static int GetFeature3DsCount(UGC.UGFeature3Ds* features) => NativeStore.Get<List<IntPtr>>(features, "Features")?.Count ?? 0;
    internal static int Theme3DFromXML(UGC.UGTheme3D* theme, string xml) => 0;
}
