// Stands in for the absent native engine: the objects the scene part reaches through others (the
// scene's core, a layer's image adjustments and effects, a terrain's modify regions). Each is made
// once for its owner; values read back what was set.
using System;
using System.Collections.Generic;
using SuperMap.Data;

internal static unsafe partial class UGCOMAPI
{
    internal static UGC.UGScene* GetScene(UGC.UGScene3D* pScene) => pScene->GetScene();
    internal static UGC.SceneType GetSceneType(UGC.UGScene* pScene) => pScene->GetSceneType();
    internal static void SetSceneType(UGC.UGScene3D* pScene, UGC.SceneType type, int p2) { NativeStore.Set(pScene->GetScene(), "SceneType", type); }
    internal static UGC.UGCross* cqtk(UGC.UGScene3D* pScene) => GetCross(pScene);
    internal static int GetVisible(UGC.UGCross* pCross) => NativeStore.Get<int>(pCross, "Visible");
    internal static void SetVisible(UGC.UGCross* pCross, byte visible) { NativeStore.Set(pCross, "Visible", visible); }
    // The engine's global instance the scene releases on clearing; none here.
    internal static void* cqog() => null;
    internal static void cqoe(void* p0) { }
}

internal static unsafe partial class ModuleRE
{
    internal static int GetOgdcTimeYear(NativeLayouts.OgdcTime* time) => NativeStore.Get(time, "Year", 1);
    internal static int GetOgdcTimeMonth(NativeLayouts.OgdcTime* time) => NativeStore.Get(time, "Month", 1);
    internal static int GetOgdcTimeDay(NativeLayouts.OgdcTime* time) => NativeStore.Get(time, "Day", 1);
    internal static int GetOgdcTimeHour(NativeLayouts.OgdcTime* time) => NativeStore.Get<int>(time, "Hour");
    internal static int GetOgdcTimeMinute(NativeLayouts.OgdcTime* time) => NativeStore.Get<int>(time, "Minute");
    internal static int GetOgdcTimeSecond(NativeLayouts.OgdcTime* time) => NativeStore.Get<int>(time, "Second");
    internal static void SetOgdcTime(NativeLayouts.OgdcTime* time, int year, int month, int day, int hour, int minute, int second)
    {
        NativeStore.Set(time, "Year", year);
        NativeStore.Set(time, "Month", month);
        NativeStore.Set(time, "Day", day);
        NativeStore.Set(time, "Hour", hour);
        NativeStore.Set(time, "Minute", minute);
        NativeStore.Set(time, "Second", second);
    }
}

namespace UGC
{
    internal unsafe partial struct UGScene3D
    {
        internal UGScene* GetScene() { fixed (UGScene3D* self = &this) return NativeStore.Child<UGScene>(self, "Scene"); }
    }

    /// <summary>The scene's core: its kind.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGScene
    {
        private long storage;
        internal SceneType GetSceneType() { fixed (UGScene* self = &this) return NativeStore.Get<SceneType>(self, "SceneType"); }
    }

    // A scene is a globe or a flat non-earth scene; the layer check spells the two kinds its own way.
    internal enum SceneType
    {
        SceneEarth,
        NoneEarthFlat,
        SceneTypeGeoGlobe = SceneEarth,
        SceneTypeFlat = NoneEarthFlat,
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGImageAdjustParams { private long storage; }

    internal unsafe partial struct UGC
    {
        internal static UGHypsometricSetting* GetVolumeHypsometric(UGLayer3D* pLayer) => pLayer->GetHypsometricSetting();
        internal static UGImageAdjustParams* GetImageAdjustParams(UGLayer3DDatasetModelPro* pLayer) => NativeStore.Child<UGImageAdjustParams>(pLayer, "ImageAdjustParams");
        internal static float GetImageBrightness(UGImageAdjustParams* p) => NativeStore.Get<float>(p, "Brightness");
        internal static void SetImageBrightness(UGImageAdjustParams* p, float value) { NativeStore.Set(p, "Brightness", value); }
        internal static float GetImageContrast(UGImageAdjustParams* p) => NativeStore.Get<float>(p, "Contrast");
        internal static void SetImageContrast(UGImageAdjustParams* p, float value) { NativeStore.Set(p, "Contrast", value); }
        internal static float GetImageHue(UGImageAdjustParams* p) => NativeStore.Get<float>(p, "Hue");
        internal static void SetImageHue(UGImageAdjustParams* p, float value) { NativeStore.Set(p, "Hue", value); }
        internal static float GetImageSaturation(UGImageAdjustParams* p) => NativeStore.Get<float>(p, "Saturation");
        internal static void SetImageSaturation(UGImageAdjustParams* p, float value) { NativeStore.Set(p, "Saturation", value); }
        internal static float GetImageGamma(UGImageAdjustParams* p) => NativeStore.Get<float>(p, "Gamma");
        internal static void SetImageGamma(UGImageAdjustParams* p, float value) { NativeStore.Set(p, "Gamma", value); }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayerEffects { private long storage; }

    internal unsafe partial struct NativeMethods
    {
        internal static UGLayerEffects* ug_Layer3DOSGBFile_GetEffects(UGLayer3DOSGBFile* pLayer) => NativeStore.Child<UGLayerEffects>(pLayer, "Effects");
        internal static float ug_Layer_Layer3DOSGBFile_GetEffects_GetBrightness(UGLayerEffects* p) => NativeStore.Get<float>(p, "Brightness");
        internal static void ug_Layer_Layer3DOSGBFile_GetEffects_SetBrightness(UGLayerEffects* p, float value) { NativeStore.Set(p, "Brightness", value); }
        internal static float ug_Layer_Layer3DOSGBFile_GetEffects_GetConstrast(UGLayerEffects* p) => NativeStore.Get<float>(p, "Contrast");
        internal static void ug_Layer_Layer3DOSGBFile_GetEffects_SetConstrast(UGLayerEffects* p, float value) { NativeStore.Set(p, "Contrast", value); }
        internal static float ug_Layer_Layer3DOSGBFile_GetEffects_GetHue(UGLayerEffects* p) => NativeStore.Get<float>(p, "Hue");
        internal static void ug_Layer_Layer3DOSGBFile_GetEffects_SetHue(UGLayerEffects* p, float value) { NativeStore.Set(p, "Hue", value); }
        internal static float ug_Layer_Layer3DOSGBFile_GetEffects_GetSaturation(UGLayerEffects* p) => NativeStore.Get<float>(p, "Saturation");
        internal static void ug_Layer_Layer3DOSGBFile_GetEffects_SetSaturation(UGLayerEffects* p, float value) { NativeStore.Set(p, "Saturation", value); }
        internal static float ug_Layer_Layer3DOSGBFile_GetEffects_GetGamma(UGLayerEffects* p) => NativeStore.Get<float>(p, "Gamma");
        internal static void ug_Layer_Layer3DOSGBFile_GetEffects_SetGamma(UGLayerEffects* p, float value) { NativeStore.Set(p, "Gamma", value); }

        // The selection is drawn from the layer settings the scene re-reads; drawing is the engine's.
        internal static UGLayer3DSetting* ug_Layer3D_GetLayerSetting(UGLayer3Ds* pLayers) => NativeStore.Child<UGLayer3DSetting>(pLayers, "LayerSetting");
        internal static void ug_Scene3D_RefreshLayerSetting(UGScene3D* pScene, UGLayer3DSetting* pSetting) { }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGLayer3DSetting { private long storage; }

    internal unsafe partial struct UGLayer3D
    {
        internal UGHypsometricSetting* GetHypsometricSetting() { fixed (UGLayer3D* self = &this) return NativeStore.Child<UGHypsometricSetting>(self, "HypsometricSetting"); }
    }

    internal unsafe partial struct UGLight
    {
        // The light's kind; the engine names its getter as object's own GetType does.
        internal new LightTypes GetType() { fixed (UGLight* self = &this) return NativeStore.Get<LightTypes>(self, "Type"); }
    }

    /// <summary>A layer group's children, in order.</summary>
    internal unsafe partial struct UGLayer3DGroup
    {
        private static List<IntPtr> Children(UGLayer3DGroup* group)
        {
            List<IntPtr> list = NativeStore.Get<List<IntPtr>>(group, "Children");
            if (list == null) NativeStore.Set(group, "Children", list = new List<IntPtr>());
            return list;
        }
        internal static int GetCount(UGLayer3DGroup* group) => Children(group).Count;
        internal static UGLayer3D* GetLayer3D(UGLayer3DGroup* group, int index) => (UGLayer3D*)Children(group)[index];
        internal static void Insert(UGLayer3DGroup* group, int index, UGLayer3D* layer) => Children(group).Insert(index, (IntPtr)layer);
        internal static int RemoveButNotDelete(UGLayer3DGroup* group, UGLayer3D* layer) => Children(group).Remove((IntPtr)layer) ? 1 : 0;
        internal static int Remove(UGLayer3DGroup* group, UGLayer3D* layer)
        {
            if (RemoveButNotDelete(group, layer) == 0) return 0;
            NativeStore.Free(layer);
            return 1;
        }
    }

    /// <summary>A layer's selection: the IDs selected, in the order they were added.</summary>
    internal unsafe partial struct NativeMethods
    {
        private static List<uint> SelectedIDs(UGSelection3D* selection)
        {
            List<uint> ids = NativeStore.Get<List<uint>>(selection, "IDs");
            if (ids == null) NativeStore.Set(selection, "IDs", ids = new List<uint>());
            return ids;
        }
        internal static int ug_Selection3D_GetCount(UGSelection3D* selection) => SelectedIDs(selection).Count;
        internal static uint ug_Selection3D_GetID(UGSelection3D* selection, int index) => SelectedIDs(selection)[index];
        /// <summary>Adds an ID not yet selected; the index of the ID either way.</summary>
        internal static int ug_Selection3D_AddUID(UGSelection3D* selection, uint id)
        {
            int index = SelectedIDs(selection).IndexOf(id);
            if (index >= 0) return index;
            SelectedIDs(selection).Add(id);
            return SelectedIDs(selection).Count - 1;
        }
        internal static int ug_Selection3D_FindID(UGSelection3D* selection, int id, int start)
        {
            List<uint> ids = SelectedIDs(selection);
            for (int i = Math.Max(start, 0); i < ids.Count; i++) if (ids[i] == (uint)id) return i;
            return -1;
        }
        /// <summary>Removes the IDs in the range; the number removed.</summary>
        internal static int ug_Selection3D_RemoveRange(UGSelection3D* selection, int index, int count)
        {
            SelectedIDs(selection).RemoveRange(index, count);
            return count;
        }
        internal static UGStyle* ug_Selection3D_GetStyle(UGSelection3D* selection) => NativeStore.Child<UGStyle>(selection, "Style");
        // Re-reading the selected objects' data is the engine's work: nothing to re-read here.
        internal static void ug_Selection3D_UpdateData(UGSelection3D* selection) { }
    }

    internal unsafe partial struct UGSplitter
    {
        internal float GetSplitRatio() { fixed (UGSplitter* self = &this) return NativeStore.Get<float>(self, "SplitRatio"); }
        internal void SetSplitRatio(float value)
        {
            fixed (UGSplitter* self = &this)
            {
                NativeStore.Set(self, "SplitRatio", value);
                NativeStore.Get<Action<long, float>>(self, "SplitRatioChangedCallBack")?.Invoke(NativeStore.Get<long>(self, "SplitRatioChangedOwner"), value);
            }
        }
    }

    internal unsafe partial struct UGOcean
    {
        internal byte* GetEnbaleSpray() { fixed (UGOcean* self = &this) return (byte*)NativeStore.Child<long>(self, "EnableSpray"); }
    }

    internal unsafe partial struct UGGlobalTINTerrain
    {
        internal UGModifyRegions* GetModifyRegionsFunc() { fixed (UGGlobalTINTerrain* self = &this) return NativeStore.Child<UGModifyRegions>(self, "ModifyRegions"); }
    }

    /// <summary>A terrain's modify regions: copies of the region infos, in order.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGModifyRegions
    {
        private long storage;
        private List<IntPtr> Items() { fixed (UGModifyRegions* self = &this) { List<IntPtr> items = NativeStore.Get<List<IntPtr>>(self, "Items"); if (items == null) NativeStore.Set(self, "Items", items = new List<IntPtr>()); return items; } }
        internal int Count() => Items().Count;
        internal UGModifyRegionInfo* Get(int index) => index < 0 || index >= Items().Count ? null : (UGModifyRegionInfo*)Items()[index];
        internal int Remove(int index)
        {
            if (index < 0 || index >= Items().Count) return 0;
            UGModifyRegionInfo.Destroy((UGModifyRegionInfo*)Items()[index]);
            Items().RemoveAt(index);
            return 1;
        }
        internal void Clear()
        {
            foreach (IntPtr item in Items()) UGModifyRegionInfo.Destroy((UGModifyRegionInfo*)item);
            Items().Clear();
        }
        internal double GetSlopeWidth() { fixed (UGModifyRegions* self = &this) return NativeStore.Get<double>(self, "SlopeWidth"); }
        internal void SetSlopeWidth(double value) { fixed (UGModifyRegions* self = &this) NativeStore.Set(self, "SlopeWidth", value); }
    }
}
