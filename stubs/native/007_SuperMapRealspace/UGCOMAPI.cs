// Stands in for the absent native engine: the scene hub. Objects are zeroed blocks, a scene's
// parts are made once per scene, values read back what was set; reading a scene from XML is the
// engine's work and fails here.
using System;
using SuperMap.Data;

internal static unsafe partial class UGCOMAPI
{
    /// <summary>The block a native object holds under a name, made on first use.</summary>
    internal static T* Part<T>(void* owner, string name) where T : unmanaged
    {
        IntPtr part = NativeStore.Get(owner, name, IntPtr.Zero);
        if (part == IntPtr.Zero)
        {
            part = (IntPtr)NativeStore.Alloc<T>();
            NativeStore.Set(owner, name, part);
        }
        return (T*)part;
    }

    internal static UGC.UGSceneEditorWnd* NewSceneWindow() => NativeStore.Alloc<UGC.UGSceneEditorWnd>();
    internal static void DeleteSceneWindow(UGC.UGSceneEditorWnd* wnd) => NativeStore.Free(wnd);
    internal static UGC.UGScene3D* GetSceneWindowScene(UGC.UGSceneEditorWnd* wnd) => Part<UGC.UGScene3D>(wnd, "Scene");
    internal static void SetSceneWindowCallBacks(UGC.UGSceneEditorWnd* wnd, long owner, Delegate[] callBacks)
    {
        NativeStore.Set(wnd, "CallBackOwner", owner);
        NativeStore.Set(wnd, "CallBacks", callBacks);
    }

    internal static UGC.UGScene3D* NewScene3D() => NativeStore.Alloc<UGC.UGScene3D>();
    internal static void DeleteScene3D(UGC.UGScene3D* scene) => NativeStore.Free(scene);
    internal static void SetFlownFunc(UGC.UGScene3D* scene, Action<long> callBack, long owner)
    {
        NativeStore.Set(scene, "FlownCallBack", callBack);
        NativeStore.Set(scene, "FlownOwner", owner);
    }
    internal static int SceneFromXML(UGC.UGScene3D* scene, string xml, void* workspace) => 0;
    internal static string GetSceneName(UGC.UGScene3D* scene) => NativeStore.Get(scene, "Name", "UntitledScene");
    internal static void SetSceneName(UGC.UGScene3D* scene, string name) => NativeStore.Set(scene, "Name", name);
    internal static void GetCamera(UGC.UGScene3D* scene, double* values)
    {
        double[] stored = NativeStore.Get(scene, "Camera", new double[6]);
        for (int i = 0; i < 6; i++) values[i] = stored[i];
    }
    internal static void SetCamera(UGC.UGScene3D* scene, double* values)
    {
        double[] stored = new double[6];
        for (int i = 0; i < 6; i++) stored[i] = values[i];
        NativeStore.Set(scene, "Camera", stored);
    }

    internal static UGC.UGScale* GetScale(UGC.UGScene3D* scene) => Part<UGC.UGScale>(scene, "Scale");
    internal static UGC.UGCross* GetCross(UGC.UGScene3D* scene) => Part<UGC.UGCross>(scene, "Cross");
    internal static UGC.UGFog* GetFog(UGC.UGScene3D* scene) => Part<UGC.UGFog>(scene, "Fog");
    internal static UGC.UGAtmosphere* GetAtmosphere(UGC.UGScene3D* scene) => Part<UGC.UGAtmosphere>(scene, "Atmosphere");
    internal static UGC.UGSkyDome* GetSkyDome(UGC.UGScene3D* scene) => Part<UGC.UGSkyDome>(scene, "SkyDome");
    internal static UGC.UGTrueSky* GetTrueSky(UGC.UGScene3D* scene) => Part<UGC.UGTrueSky>(scene, "TrueSky");
    internal static UGC.UGOcean* GetOcean(UGC.UGScene3D* scene) => Part<UGC.UGOcean>(scene, "Ocean");
    internal static UGC.UGTritonOcean* GetTritonOcean(UGC.UGScene3D* scene) => Part<UGC.UGTritonOcean>(scene, "TritonOcean");
    internal static UGC.UGBloomSetting* GetBloomSetting(UGC.UGScene3D* scene) => Part<UGC.UGBloomSetting>(scene, "Bloom");
    internal static UGC.UGUnderground* GetUnderground(UGC.UGScene3D* scene) => Part<UGC.UGUnderground>(scene, "Underground");
    internal static UGC.UGGlobalImage* GetGlobalImage(UGC.UGScene3D* scene) => Part<UGC.UGGlobalImage>(scene, "GlobalImage");
    internal static UGC.UGSunLight* GetSunLight(UGC.UGScene3D* scene) => Part<UGC.UGSunLight>(scene, "Sun");
    internal static UGC.UGLatLongGrid* GetLatLongGrid(UGC.UGScene3D* scene) => Part<UGC.UGLatLongGrid>(scene, "LatLonGrid");
    internal static UGC.UGSceneOverlapDisplayedOptions* GetOverlapDisplayedOptions(UGC.UGScene3D* scene) => Part<UGC.UGSceneOverlapDisplayedOptions>(scene, "OverlapOptions");
    internal static UGC.UGTrackingLayer3D* GetTrackingLayer3D(UGC.UGScene3D* scene) => Part<UGC.UGTrackingLayer3D>(scene, "TrackingLayer");
    internal static UGC.UGScreenLayer3D* GetScreenLayer3D(UGC.UGScene3D* scene) => Part<UGC.UGScreenLayer3D>(scene, "ScreenLayer");
    internal static UGC.UGCoDesignerLayer3D* GetCoDesignerLayer3D(UGC.UGScene3D* scene) => Part<UGC.UGCoDesignerLayer3D>(scene, "CoDesignerLayer");
    internal static UGC.UGLayer3Ds* GetLayer3Ds(UGC.UGScene3D* scene) => scene == null ? null : Part<UGC.UGLayer3Ds>(scene, "Layers");

    // The viewports' sliders and splitters come with a multi-viewport scene the engine draws; none here.
    internal static int GetSliderCount(UGC.UGScene3D* scene) => 0;
    internal static UGC.UGSlider* GetSlider(UGC.UGScene3D* scene, int index) => null;
    internal static string GetSliderName(UGC.UGScene3D* scene, int index) => null;
    internal static int GetSplitterCount(UGC.UGScene3D* scene) => 0;
    internal static UGC.UGSplitter* GetSplitter(UGC.UGScene3D* scene, int index) => null;
    internal static string GetSplitterName(UGC.UGScene3D* scene, int index) => null;
}

internal static unsafe partial class UGCOMAPI
{
    /// <summary>Moves the camera to the target at once; the flight is then complete, as the
    /// registered flown callback is told.</summary>
    internal static void FlyToCamera(UGC.UGScene3D* scene, double* values, byte isDirectly)
    {
        SetCamera(scene, values);
        NativeStore.Get<Action<long>>(scene, "FlownCallBack")?.Invoke(NativeStore.Get<long>(scene, "FlownOwner"));
    }
    // Drawing a preview is the engine's work: nothing is drawn.
    internal static void RenderRibbonTrail(UGC.UGScene3D* scene, void* line, void* symbol, void* style, void* resources) { }
    internal static void RenderSymbol(UGC.UGScene3D* scene, void* geometry, void* symbol, void* style, void* resources) { }
    // Fitting the camera to a range is the engine's work: the camera stays where it is.
    internal static void EnsureVisible(UGC.UGScene3D* scene, double left, double bottom, double right, double top) { }
    internal static int IsPermissionLogoShown(UGC.UGScene3D* scene) => NativeStore.Get(scene, "PermissionLogo", 1);
    internal static void SetPermissionLogoShown(UGC.UGScene3D* scene, byte shown) => NativeStore.Set(scene, "PermissionLogo", (int)shown);
}

internal static unsafe partial class UGCOMAPI
{
    /// <summary>Closing a scene empties it: its layers and terrain layers are deleted.</summary>
    internal static void CloseScene(UGC.UGScene3D* scene)
    {
        UGC.UGLayer3Ds* layers = GetLayer3Ds(scene);
        while (Module1.GetLayer3DCount(layers) > 0) Module1.RemoveLayer3D(layers, 0);
        NativeStore.Set(scene, "TerrainLayers", new System.Collections.Generic.List<IntPtr>());
    }

    // Degrees to radians, and the angle at the earth's centre between two points given in radians.
    internal static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;
    internal static double CentralAngle(double longitude1, double latitude1, double longitude2, double latitude2)
    {
        double cosAngle = Math.Sin(latitude1) * Math.Sin(latitude2) + Math.Cos(latitude1) * Math.Cos(latitude2) * Math.Cos(longitude2 - longitude1);
        return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cosAngle)));
    }

    // The scene's terrain layers, in order; terrain is opened by the engine, so none is added here.
    private static System.Collections.Generic.List<IntPtr> TerrainList(UGC.UGScene3D* scene)
    {
        System.Collections.Generic.List<IntPtr> list = NativeStore.Get<System.Collections.Generic.List<IntPtr>>(scene, "TerrainLayers");
        if (list == null) NativeStore.Set(scene, "TerrainLayers", list = new System.Collections.Generic.List<IntPtr>());
        return list;
    }
    internal static int GetTerrainLayerCount(UGC.UGScene3D* scene) => TerrainList(scene).Count;
    internal static UGC.UGTerrainAccessor* GetTerrainLayerAt(UGC.UGScene3D* scene, int index) => (UGC.UGTerrainAccessor*)TerrainList(scene)[index];
    internal static void RemoveTerrainLayer(UGC.UGScene3D* scene, int index)
    {
        NativeStore.Free((void*)TerrainList(scene)[index]);
        TerrainList(scene).RemoveAt(index);
    }
    internal static void MoveTerrainLayer(UGC.UGScene3D* scene, int from, int to)
    {
        IntPtr layer = TerrainList(scene)[from];
        TerrainList(scene).RemoveAt(from);
        TerrainList(scene).Insert(to, layer);
    }
    internal static void TerrainLayersChanged(UGC.UGScene3D* scene) { }
}

internal static unsafe partial class UGCOMAPI
{
    internal static int GetAxesAndGridVisible(UGC.UGCross* cross) => NativeStore.Get(cross, "AxesAndGridVisible", 1);
    internal static void SetAxesAndGridVisible(UGC.UGCross* cross, byte visible) => NativeStore.Set(cross, "AxesAndGridVisible", (int)visible);
}
