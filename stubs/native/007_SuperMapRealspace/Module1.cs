// Stands in for the absent native engine: the layer collection and layer entries of the scene part,
// and the engine's delete. A collection keeps its layers in order; a layer opens over a file that
// exists, whose content is the engine's to read.
using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Data;

internal unsafe partial class Module1
{
    internal static void delete(void* p0) => NativeStore.Free(p0);
    internal static void* @new(ulong size) => NativeStore.Alloc((int)size);

    // The engine's global switch for the licensed effects: nonzero while they are on.
    internal static readonly sbyte* bamc = (sbyte*)NativeStore.Alloc(1);

    internal static string GetMemoryDataKey(void* pMap, int index) => NativeStore.Get<string>(pMap, "MemoryDataKey" + index);

    private static List<IntPtr> LayerList(UGC.UGLayer3Ds* layers)
    {
        List<IntPtr> list = NativeStore.Get<List<IntPtr>>(layers, "Layers");
        if (list == null) NativeStore.Set(layers, "Layers", list = new List<IntPtr>());
        return list;
    }

    internal static int GetLayer3DCount(UGC.UGLayer3Ds* layers) => LayerList(layers).Count;
    internal static UGC.UGLayer3D* GetLayer3DAt(UGC.UGLayer3Ds* layers, int index) => (UGC.UGLayer3D*)LayerList(layers)[index];
    // The engine opens a layer's data from a file that exists; reading its content is the engine's.
    internal static int TryOpenLayer3D(UGC.UGLayer3Ds* layers, string dataName, UGC.UGLayer3DType type) => File.Exists(dataName) ? 1 : 0;

    /// <summary>A new layer of the asked type over a file that exists, named and placed as asked.</summary>
    internal static UGC.UGLayer3D* AddLayer3D(UGC.UGLayer3Ds* layers, string dataName, UGC.UGLayer3DType type, string layerName, string password, byte addToHead) =>
        TryOpenLayer3D(layers, dataName, type) == 0 ? null : NewLayer3D(layers, type, layerName, dataName, addToHead);

    /// <summary>A new layer over a dataset, named and placed as asked.</summary>
    internal static UGC.UGLayer3D* AddLayer3DDataset(UGC.UGLayer3Ds* layers, void* dataset, string layerName, byte addToHead) =>
        NewLayer3D(layers, UGC.UGLayer3DType.tlUGC3DLayerTypePoint, layerName, layerName, addToHead);

    private static UGC.UGLayer3D* NewLayer3D(UGC.UGLayer3Ds* layers, UGC.UGLayer3DType type, string layerName, string dataName, byte addToHead)
    {
        UGC.UGLayer3D* layer = NativeStore.Alloc<UGC.UGLayer3D>();
        NativeStore.Set(layer, "Type", type);
        NativeStore.Set(layer, "Name", layerName);
        NativeStore.Set(layer, "Caption", layerName);
        NativeStore.Set(layer, "DataName", dataName);
        NativeStore.Set(layer, "Visible", (byte)1);
        NativeStore.Set(layer, "IsSelectable", 1);
        LayerList(layers).Insert(addToHead != 0 ? 0 : LayerList(layers).Count, (IntPtr)layer);
        return layer;
    }

    /// <summary>Puts a layer the collection does not hold at the index.</summary>
    internal static void InsertLayer3D(UGC.UGLayer3Ds* layers, int index, UGC.UGLayer3D* layer) => LayerList(layers).Insert(index, (IntPtr)layer);

    /// <summary>Takes the layer at the index out of the collection without deleting it.</summary>
    internal static void TakeLayer3D(UGC.UGLayer3Ds* layers, int index) => LayerList(layers).RemoveAt(index);

    // A layer is visible in every viewport until it is hidden in one.
    internal static int GetVisibleInViewport(UGC.UGLayer3D* layer, short viewport) => NativeStore.Get(layer, "VisibleInViewport" + viewport, 1);
    internal static void SetVisibleInViewport(UGC.UGLayer3D* layer, short viewport, byte visible) => NativeStore.Set(layer, "VisibleInViewport" + viewport, (int)visible);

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
    internal static void SetLayer3DSelectable(UGC.UGLayer3D* layer, byte selectable) => NativeStore.Set(layer, "IsSelectable", (int)selectable);
    // A layer's extent is read from its data by the engine: empty here.
    internal static void GetLayer3DBounds(UGC.UGLayer3D* layer, out double left, out double bottom, out double right, out double top) { left = bottom = right = top = 0; }
    internal static void UpdateLayer3DData(UGC.UGLayer3D* layer) { }
    internal static UGC.UGSelection3D* GetLayer3DSelection(UGC.UGLayer3D* layer) => UGCOMAPI.Part<UGC.UGSelection3D>(layer, "Selection");
    internal static void SetRibbonTrailKeyPosReachedFunc(UGC.UGLayer3D* layer, Action<long, long, int, long> callBack, long owner)
    {
        NativeStore.Set(layer, "RibbonTrailCallBack", callBack);
        NativeStore.Set(layer, "RibbonTrailOwner", owner);
    }
    internal static UGC.UGTheme3D* GetLayer3DTheme(UGC.UGLayer3D* layer) => NativeStore.Get(layer, "Theme", IntPtr.Zero) == IntPtr.Zero ? null : (UGC.UGTheme3D*)NativeStore.Get(layer, "Theme", IntPtr.Zero);
    internal static int Theme3DFromXML(UGC.UGTheme3D* theme, string xml) => 0;
}

// The scene's output, its sliders, splitters and edit state; rendering is the engine's work.
internal static unsafe partial class UGCOMAPI
{
    internal static IntPtr OutputSceneToBitmap(UGC.UGScene3D* scene, byte isBackTransparent) => IntPtr.Zero;
}

internal unsafe partial class Module1
{
    internal static UGC.UGQueryDef* GetLayer3DDisplayFilter(UGC.UGLayer3D* layer) => NativeStore.Child<UGC.UGQueryDef>(layer, "DisplayFilter");
    internal static UGC.UGRenderEditFeature* GetLayer3DEditFeature(UGC.UGLayer3D* layer) => (UGC.UGRenderEditFeature*)NativeStore.Get<IntPtr>(layer, "EditFeature");

    // A slider and a splitter tell their owner when their value changes.
    internal static void SetSliderValueChangedFunc(UGC.UGSlider* slider, Action<long, double> callBack, long owner)
    {
        NativeStore.Set(slider, "ValueChangedCallBack", callBack);
        NativeStore.Set(slider, "ValueChangedOwner", owner);
    }
    internal static int GetLocationX(UGC.UGSlider* slider) => NativeStore.Get<int>(slider, "LocationX");
    internal static int GetLocationY(UGC.UGSlider* slider) => NativeStore.Get<int>(slider, "LocationY");
    internal static void SetLocationX(UGC.UGSlider* slider, int x) => NativeStore.Set(slider, "LocationX", x);
    internal static void SetLocationY(UGC.UGSlider* slider, int y) => NativeStore.Set(slider, "LocationY", y);
    internal static double GetValue(UGC.UGSlider* slider) => NativeStore.Get<double>(slider, "Value");
    internal static void SetValue(UGC.UGSlider* slider, double value)
    {
        NativeStore.Set(slider, "Value", value);
        NativeStore.Get<Action<long, double>>(slider, "ValueChangedCallBack")?.Invoke(NativeStore.Get<long>(slider, "ValueChangedOwner"), value);
    }
    internal static void SetSplitRatioChangedFunc(UGC.UGSplitter* splitter, Action<long, float> callBack, long owner)
    {
        NativeStore.Set(splitter, "SplitRatioChangedCallBack", callBack);
        NativeStore.Set(splitter, "SplitRatioChangedOwner", owner);
    }
}

internal unsafe partial class Module1
{
    // A web map layer's sub-layers come from the service, which the engine asks: none here.
    internal static string[] GetLayer3DWMSSubLayers(UGC.UGLayer3D* layer) => NativeStore.Get(layer, "SubLayers", new string[0]);
    internal static string[] GetLayer3DWMSVisibleSubLayers(UGC.UGLayer3D* layer) => NativeStore.Get(layer, "VisibleSubLayers", new string[0]);
    internal static void SetLayer3DWMSVisibleSubLayers(UGC.UGLayer3D* layer, string[] names) => NativeStore.Set(layer, "VisibleSubLayers", names);
}
