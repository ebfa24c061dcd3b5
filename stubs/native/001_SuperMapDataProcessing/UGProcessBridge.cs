// Stands in for the absent native engine: the point-cloud cache builder and its spatial index,
// which PointCloudCacheBuilder drives through UGProcessBridge. Settings are kept per object in the
// shared value store; reading point files and building the cache are the engine's work, so the
// build reports failure (0).
using SuperMap.Data;

namespace UGC
{
    internal static unsafe class UGProcessBridge
    {
        internal static UGPointCloudCacheBuilder* NewPointCloudCacheBuilder() => NativeStore.Alloc<UGPointCloudCacheBuilder>();
        internal static void DeletePointCloudCacheBuilder(UGPointCloudCacheBuilder* p) => NativeStore.Free(p);
        internal static UGPointCloudSpatialIndex* NewPointCloudSpatialIndex() => NativeStore.Alloc<UGPointCloudSpatialIndex>();
        internal static void DeletePointCloudSpatialIndex(UGPointCloudSpatialIndex* p) => NativeStore.Free(p);
        internal static byte Build(UGPointCloudCacheBuilder* p, UGPointCloudSpatialIndex* index, string outputFolder) => 0;
        internal static void ListenOSGBCacheBuilder(void* callback, void* cookie) { }
        internal static void AddStepListener(UGPointCloudCacheBuilder* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void SetGenerateNormal(UGPointCloudCacheBuilder* p, byte generateNormal) => NativeStore.Set(p, "GenerateNormal", generateNormal);

        internal static UGPyramidSplitType GetTilePyramidSplitType(UGOSGBCacheBuilder* p) => NativeStore.Get<UGPyramidSplitType>(p, "PyramidSplitType");
        internal static void SetTilePyramidSplitType(UGOSGBCacheBuilder* p, UGPyramidSplitType value) => NativeStore.Set(p, "PyramidSplitType", value);
        internal static int GetCacheFileType(UGOSGBCacheBuilder* p) => NativeStore.Get(p, "CacheFileType", (int)UGOSGBCacheFileType.OSGB);
        internal static void SetCacheFileType(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "CacheFileType", value);
        internal static int GetProcessType(UGOSGBCacheBuilder* p) => NativeStore.Get<int>(p, "ProcessType");
        internal static void SetProcessType(UGOSGBCacheBuilder* p, int value) => NativeStore.Set(p, "ProcessType", value);

        internal static int GetBeginLevel(UGPointCloudSpatialIndex* p) => NativeStore.Get<int>(p, "BeginLevel");
        internal static void SetBeginLevel(UGPointCloudSpatialIndex* p, int value) => NativeStore.Set(p, "BeginLevel", value);
        internal static int GetEndLevel(UGPointCloudSpatialIndex* p) => NativeStore.Get<int>(p, "EndLevel");
        internal static void SetEndLevel(UGPointCloudSpatialIndex* p, int value) => NativeStore.Set(p, "EndLevel", value);
        internal static S3MBVertexTag GetGeometryCompressType(UGPointCloudSpatialIndex* p) => NativeStore.Get<S3MBVertexTag>(p, "GeometryCompressType");
        internal static void SetGeometryCompressType(UGPointCloudSpatialIndex* p, S3MBVertexTag value) => NativeStore.Set(p, "GeometryCompressType", value);

        // the point files and how to read them
        internal static void SetFileFormat(UGPointCloudSpatialIndex* p, string listFileName, PointCloudDataType type, PointCloudSeparator separator, PointCloudRGBMode rgbMode, PointCloudUnit unit)
        {
            NativeStore.Set(p, "ListFileName", listFileName);
            NativeStore.Set(p, "DataType", type);
            NativeStore.Set(p, "Separator", separator);
            NativeStore.Set(p, "RGBMode", rgbMode);
            NativeStore.Set(p, "Unit", unit);
        }
        internal static void SetPosition(UGPointCloudSpatialIndex* p, double x, double y, double z) => NativeStore.Set(p, "Position", new[] { x, y, z });
        internal static void SetCoordSys(UGPointCloudSpatialIndex* p, void* source, void* target, byte isTransEnable, void* transParameter, int transMethod)
        {
            NativeStore.Set(p, "SourcePrjCoordSys", (System.IntPtr)source);
            NativeStore.Set(p, "TargetPrjCoordSys", (System.IntPtr)target);
            NativeStore.Set(p, "IsTransEnable", isTransEnable);
            NativeStore.Set(p, "TransParameter", (System.IntPtr)transParameter);
            NativeStore.Set(p, "TransMethod", transMethod);
        }
        internal static void ClearFiles(UGPointCloudSpatialIndex* p) => NativeStore.Set(p, "FileCount", 0);
        internal static void AddFile(UGPointCloudSpatialIndex* p, string group, string fileName) => NativeStore.Set(p, "FileCount", NativeStore.Get<int>(p, "FileCount") + 1);
        internal static void SetClassify(UGPointCloudSpatialIndex* p, int[] classify) => NativeStore.Set(p, "Classify", classify);
    }
}
