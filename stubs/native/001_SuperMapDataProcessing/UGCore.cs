// Stands in for the absent native engine: the grid terrain cache builder that
// CacheBuilderGridTerrain drives through UGCore. Settings are kept per object in the shared value
// store; telling whether a dataset has levels and building the cache are the engine's work, so
// they report failure (0).
using SuperMap.Data;

namespace UGC
{
    internal static unsafe class UGCore
    {
        internal static UGGridTerrainCacheBuilder* UGC_NewGridTerrainCacheBuilder() => NativeStore.Alloc<UGGridTerrainCacheBuilder>();
        internal static void UGC_DeleteGridTerrainCacheBuilder(UGGridTerrainCacheBuilder* p) => NativeStore.Free(p);
        internal static byte UGC_RebuildCacheFromParam(UGGlobalCacheBuilder* p, bool isRebuild) => 0;
        internal static byte UGC_GetGridCacheBuilderIsDatasetSupportedByLevels(UGGridTerrainCacheBuilder* p) => 0;
        /// <summary>The engine's geometry behind a managed geometry's handle: the handle itself.</summary>
        internal static UGGeometry* UGC_Geometry2UGGeometry(UGGeometry* geometry) => geometry;
        internal static void UGC_ReSetCacheBuilderPoint(UGGlobalCacheBuilder* p) { }
        internal static void UGC_SetGridCacheBuilderUGCallBackCpp(void* callback, void* cookie) { }
        internal static void UGC_AddCacheBuilderStepListener(UGGlobalCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void UGC_AddCacheBuilderStepListener(UGModelCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void UGC_SetCacheBuilderDataset(UGGlobalCacheBuilder* p, UGDatasetRaster* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void UGC_SetCacheBuilderClipRegion(UGGlobalCacheBuilder* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static void UGC_SetCacheBuilderGridModel(UGGlobalCacheBuilder* p, GridCacheBuilderModel model) => NativeStore.Set(p, "GridModel", model);
        internal static void UGC_SetCacheBuilderCacheName(UGGlobalCacheBuilder* p, string value) => NativeStore.Set(p, "CacheName", value);
        internal static string UGC_GetCacheBuilderOutputFolder(UGGlobalCacheBuilder* p) => NativeStore.Get(p, "OutputFolder", "");
        internal static void UGC_SetCacheBuilderOutputFolder(UGGlobalCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);
        internal static StoreType UGC_GetCacheBuilderStorageType(UGGridTerrainCacheBuilder* p) => NativeStore.Get<StoreType>(p, "StorageType");
        internal static void UGC_SetCacheBuilderStorageType(UGGridTerrainCacheBuilder* p, StoreType value) => NativeStore.Set(p, "StorageType", value);
        internal static int UGC_GetGridAltitudeScale(UGGridTerrainCacheBuilder* p) => NativeStore.Get<int>(p, "AltitudeScale");
        internal static void UGC_SetGridAltitudeScale(UGGridTerrainCacheBuilder* p, int value) => NativeStore.Set(p, "AltitudeScale", value);
        internal static uint UGC_GetGridBeginLevel(UGGridTerrainCacheBuilder* p) => NativeStore.Get<uint>(p, "BeginLevel");
        internal static void UGC_SetGridBeginLevel(UGGridTerrainCacheBuilder* p, uint value) => NativeStore.Set(p, "BeginLevel", value);
        internal static uint UGC_GetGridEndLevel(UGGridTerrainCacheBuilder* p) => NativeStore.Get<uint>(p, "EndLevel");
        internal static void UGC_SetGridEndLevel(UGGridTerrainCacheBuilder* p, uint value) => NativeStore.Set(p, "EndLevel", value);
        internal static uint UGC_GetGridSampleSize(UGGridTerrainCacheBuilder* p) => NativeStore.Get<uint>(p, "SampleSize");
        internal static void UGC_SetGridSampleSize(UGGridTerrainCacheBuilder* p, uint value) => NativeStore.Set(p, "SampleSize", value);
        internal static UGGridCacheBuilderDataType UGC_GetGridCacheBuilderDataType(UGGridTerrainCacheBuilder* p) => NativeStore.Get<UGGridCacheBuilderDataType>(p, "DataType");
        internal static void UGC_SetGridCacheBuilderDataType(UGGridTerrainCacheBuilder* p, UGGridCacheBuilderDataType value) => NativeStore.Set(p, "DataType", value);
        internal static uint UGC_GetGridCacheBuilderProcessThreadsCount(UGGridTerrainCacheBuilder* p) => NativeStore.Get<uint>(p, "ProcessThreadsCount");
        internal static void UGC_SetGridCacheBuilderProcessThreadsCount(UGGridTerrainCacheBuilder* p, uint value) => NativeStore.Set(p, "ProcessThreadsCount", value);
    }
}
