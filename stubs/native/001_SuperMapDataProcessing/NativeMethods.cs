// Stands in for the absent native engine: the terrain cache builder entries TerrainCacheBuilder
// calls through NativeMethods, and the geometry clone of UGObj. Settings are kept per object in
// the shared value store; building the cache is the engine's work, so it reports failure (0).
using SuperMap.Data;
using UGC;

namespace SuperMap.Data.Processing
{
    internal static unsafe class NativeMethods
    {
        internal static UGGridTerrainCacheBuilder* CreateBuilder() => NativeStore.Alloc<UGGridTerrainCacheBuilder>();
        internal static void DestroyBuilder(UGGridTerrainCacheBuilder* p) => NativeStore.Free(p);
        internal static byte Build(UGGlobalCacheBuilder* p) => 0;
        internal static void SetProgressCallback(long callback, void* cookie) { }
        internal static void AddStepListener(UGGlobalCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static UGGeometry* CloneGeometry(UGGeometry* geometry) => UGObj.CloneObj(geometry);
        internal static void SetDataset(UGGlobalCacheBuilder* p, UGDatasetRaster* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void SetClipRegion(UGGlobalCacheBuilder* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static void SetCacheName(UGGlobalCacheBuilder* p, string value) => NativeStore.Set(p, "CacheName", value);
        internal static string GetOutputFolder(UGGlobalCacheBuilder* p) => NativeStore.Get(p, "OutputFolder", "");
        internal static void SetOutputFolder(UGGlobalCacheBuilder* p, string value) => NativeStore.Set(p, "OutputFolder", value);
        internal static int GetBlockScale(UGGridTerrainCacheBuilder* p) => NativeStore.Get<int>(p, "BlockScale");
        internal static void SetBlockScale(UGGridTerrainCacheBuilder* p, int value) => NativeStore.Set(p, "BlockScale", value);
        internal static uint GetSampleSize(UGGridTerrainCacheBuilder* p) => NativeStore.Get<uint>(p, "SampleSize");
        internal static int GetStoreType(UGGridTerrainCacheBuilder* p) => (int)NativeStore.Get<StoreType>(p, "StoreType");
        internal static void SetStoreType(UGGridTerrainCacheBuilder* p, StoreType value) => NativeStore.Set(p, "StoreType", value);
        internal static int GetDynamicProjection(UGGlobalCacheBuilder* p) => NativeStore.Get<int>(p, "DynamicProjection");
        internal static void SetDynamicProjection(UGGlobalCacheBuilder* p, int value) => NativeStore.Set(p, "DynamicProjection", value);
    }
}

namespace UGC
{
    internal static unsafe class UGObj
    {
        /// <summary>A copy of a geometry object: a fresh block holding the same bytes.</summary>
        internal static UGGeometry* CloneObj(UGGeometry* geometry)
        {
            if (geometry == null) return null;
            UGGeometry* copy = NativeStore.Alloc<UGGeometry>();
            *copy = *geometry;
            return copy;
        }
    }
}
