// Stands in for the absent native engine: the map cache (UGMapCache) and the chart module's entries
// that MapCacheBuilder calls. Settings are kept per object in the shared value store; building a
// cache is the engine's work, so every build reports failure (0).
using SuperMap.Data;

namespace UGC
{
    internal unsafe struct UGMapCache
    {
        /// <summary>The store type, read through the pointer GetStorageType hands out.</summary>
        internal StoreType storageType;

        internal static UGMapCache* New() => NativeStore.Alloc<UGMapCache>();

        internal static void Delete(UGMapCache* p) => NativeStore.Free(p);
    }

    /// <summary>What a map cache build reports.</summary>
    internal unsafe struct UGBuildResultInfo
    {
        private long storage;

        internal static void Delete(UGBuildResultInfo* p) => NativeStore.Free(p);
    }

    internal static unsafe class UGChart
    {
        internal static class UGMapCache
        {
            internal static byte Build(global::UGC.UGMapCache* p, byte buildTile) => 0;
            internal static byte BuildMVT(global::UGC.UGMapCache* p, byte buildTile, byte buildStyle) => 0;
            internal static byte CreateMongoDB(global::UGC.UGMapCache* p) => 0;
            internal static byte UpdateMongoDB(global::UGC.UGMapCache* p) => 0;
            /// <summary>The result of the last build: an empty one, owned by the caller.</summary>
            internal static UGBuildResultInfo* GetResult(global::UGC.UGMapCache* p) => NativeStore.Alloc<UGBuildResultInfo>();
            internal static int GetMaxRevisionNumber(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "MaxRevisionNumber");
            internal static UGMapCacheStrategy GetCacheStrategy(global::UGC.UGMapCache* p) => NativeStore.Get<UGMapCacheStrategy>(p, "CacheStrategy");
            internal static StoreType* GetStorageType(global::UGC.UGMapCache* p) => &p->storageType;
            internal static void SetStorageType(global::UGC.UGMapCache* p, StoreType value) => p->storageType = value;
            internal static void SetDataset(global::UGC.UGMapCache* p, UGDataset* dataset, UGWorkspace* workspace)
            {
                NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
                NativeStore.Set(p, "Workspace", (System.IntPtr)workspace);
            }
            internal static void SetMap(global::UGC.UGMapCache* p, UGMap* map) => NativeStore.Set(p, "Map", (System.IntPtr)map);
            /// <summary>Copies the version kept by SetTileVersion into the given one; 0 when none is kept.</summary>
            internal static byte GetTileVersion(global::UGC.UGMapCache* p, UGTileVersion* version)
            {
                object kept = NativeStore.Get<object>(p, "TileVersion");
                if (kept == null) return 0;
                *version = (UGTileVersion)kept;
                return 1;
            }
            internal static void SetTileVersion(global::UGC.UGMapCache* p, UGTileVersion* version) =>
                NativeStore.Set<object>(p, "TileVersion", version == null ? null : (object)*version);
            /// <summary>
            /// This stub keeps one listener: a second add replaces the first, and
            /// removeStepListener leaves it in place, whereas the engine's remove takes it off.
            /// </summary>
            internal static void addStepListener(global::UGC.UGMapCache* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
            internal static void removeStepListener(global::UGC.UGMapCache* p, void* listener) { }
            internal static void removeConvertResultEventListener(global::UGC.UGMapCache* p) { }
            internal static byte IsAppendInOldCache(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "AppendInOldCache");
            internal static void EnableAppendInOldCache(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "AppendInOldCache", value);
            internal static byte IsDeleteLogFile(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "DeleteLogFile");
            internal static void SetDeleteLogFile(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "DeleteLogFile", value);
            internal static byte IsBlockOverRecord(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "BlockOverRecord");
            internal static void SetBlockOverRecord(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "BlockOverRecord", value);
            internal static byte IsScaleOverRecord(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "ScaleOverRecord");
            internal static void SetScaleOverRecord(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "ScaleOverRecord", value);
            internal static byte IsTaskOverRecord(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "TaskOverRecord");
            internal static void SetTaskOverRecord(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "TaskOverRecord", value);
            internal static byte IsAppendHashCode(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "AppendHashCode");
            internal static void SetAppendHashCode(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "AppendHashCode", value);
            internal static byte IsEnableMultiProcessing(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "MultiProcessing");
            internal static void EnableMultiProcessing(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "MultiProcessing", value);
            internal static byte IsIgnoreInvalidDrawing(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "IgnoreInvalidDrawing");
            internal static void SetIgnoreInvalidDrawing(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "IgnoreInvalidDrawing", value);
            internal static byte IsMVTStyleWithoutFont(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "MVTStyleWithoutFont");
            internal static void SetMVTStyleWithoutFont(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "MVTStyleWithoutFont", value);
            internal static byte IsMVTWithAllField(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "MVTWithAllField");
            internal static void SetMVTWithAllField(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "MVTWithAllField", value);
            internal static byte IsMVTWithoutFilter(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "MVTWithoutFilter");
            internal static void SetMVTWithoutFilter(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "MVTWithoutFilter", value);
            internal static byte IsMVTSimplifyGeometry(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "MVTSimplifyGeometry");
            internal static void SetMVTSimplifyGeometry(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "MVTSimplifyGeometry", value);
            internal static byte IsBuildTriangleListFile(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "BuildTriangleListFile");
            internal static void SetBuildTriangleListFile(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "BuildTriangleListFile", value);
            internal static byte IsBuildFromOriginalResolution(global::UGC.UGMapCache* p) => NativeStore.Get<byte>(p, "BuildFromOriginalResolution");
            internal static void SetBuildFromOriginalResolution(global::UGC.UGMapCache* p, byte value) => NativeStore.Set(p, "BuildFromOriginalResolution", value);
            internal static bool IsEnableHashCode(global::UGC.UGMapCache* p) => NativeStore.Get<bool>(p, "HashCode");
            internal static void EnableHashCode(global::UGC.UGMapCache* p, bool value) => NativeStore.Set(p, "HashCode", value);
            internal static bool IsTransparent(global::UGC.UGMapCache* p) => NativeStore.Get<bool>(p, "Transparent");
            internal static void SetUseTransparent(global::UGC.UGMapCache* p, bool value) => NativeStore.Set(p, "Transparent", value);
            internal static bool IsFillMargin(global::UGC.UGMapCache* p) => NativeStore.Get<bool>(p, "FillMargin");
            internal static void SetFillMargin(global::UGC.UGMapCache* p, bool value) => NativeStore.Set(p, "FillMargin", value);
            internal static int GetRevisionNumber(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "RevisionNumber");
            internal static void SetRevisionNumber(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "RevisionNumber", value);
            internal static int GetThreadCount(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "ThreadCount");
            internal static void SetThreadCount(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "ThreadCount", value);
            internal static int GetImageCompress(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "ImageCompress");
            internal static void SetImageCompress(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "ImageCompress", value);
            internal static int GetImageType(global::UGC.UGMapCache* p) => NativeStore.Get(p, "ImageType", (int)UGFileType.EmType.jpg);
            internal static void SetImageType(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "ImageType", value);
            internal static double GetDPI(global::UGC.UGMapCache* p) => NativeStore.Get<double>(p, "DPI");
            internal static void SetDPI(global::UGC.UGMapCache* p, double value) => NativeStore.Set(p, "DPI", value);
            internal static int GetMVTTileBuffer(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "MVTTileBuffer");
            internal static void SetMVTTileBuffer(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "MVTTileBuffer", value);
            internal static int GetMVTTileExtent(global::UGC.UGMapCache* p) => NativeStore.Get<int>(p, "MVTTileExtent");
            internal static void SetMVTTileExtent(global::UGC.UGMapCache* p, int value) => NativeStore.Set(p, "MVTTileExtent", value);
            internal static double GetScaleOriginalResolution(global::UGC.UGMapCache* p) => NativeStore.Get<double>(p, "ScaleOriginalResolution");
            internal static void SetScaleOriginalResolution(global::UGC.UGMapCache* p, double value) => NativeStore.Set(p, "ScaleOriginalResolution", value);
            internal static UGMapCacheVersion GetCacheVersion(global::UGC.UGMapCache* p) => NativeStore.Get<UGMapCacheVersion>(p, "CacheVersion");
            internal static void SetCacheVersion(global::UGC.UGMapCache* p, UGMapCacheVersion value) => NativeStore.Set(p, "CacheVersion", value);
            internal static TileType GetCreateTileMode(global::UGC.UGMapCache* p) => NativeStore.Get<TileType>(p, "CreateTileMode");
            internal static void SetCreateTileMode(global::UGC.UGMapCache* p, TileType value) => NativeStore.Set(p, "CreateTileMode", value);
            internal static string GetCacheName(global::UGC.UGMapCache* p) => NativeStore.Get<string>(p, "CacheName", "");
            internal static void SetCacheName(global::UGC.UGMapCache* p, string value) => NativeStore.Set(p, "CacheName", value);
            internal static string GetOutputFolder(global::UGC.UGMapCache* p) => NativeStore.Get<string>(p, "OutputFolder", "");
            internal static void SetOutputFolder(global::UGC.UGMapCache* p, string value) => NativeStore.Set(p, "OutputFolder", value);
            internal static double[] GetOutputScales(global::UGC.UGMapCache* p) => (double[])NativeStore.Get<double[]>(p, "OutputScales")?.Clone();
            internal static void SetOutputScales(global::UGC.UGMapCache* p, double[] value) => NativeStore.Set(p, "OutputScales", (double[])value?.Clone());
        }
    }
}
