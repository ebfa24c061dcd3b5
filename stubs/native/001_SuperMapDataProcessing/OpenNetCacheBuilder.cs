// Stands in for the absent native engine: the image-cache and 3D map-cache builders that
// ImageCacheBuilder and MapCache3DBuilder reach through untyped pointers. Settings are kept per
// object in the shared value store; computing levels and building caches are the engine's work,
// so they report failure (0).
using SuperMap.Data;


namespace UGC
{
    internal static unsafe class OpenNetCacheBuilder
    {
        internal static void* uCacheBuilder_New() => NativeStore.Alloc<UGImageCacheBuilder>();
        internal static void* uGlobalImageCacheBuilder_New() => NativeStore.Alloc<UGGlobalImageCacheBuilder>();
        internal static void* uMapCache3D_New() => NativeStore.Alloc<UGMapCache3D>();
        internal static void uCacheBuilder_Destroy(void* p) { }
        internal static void uMapCache3D_Destroy(void* p) { }
        internal static void uDelete(void* p) => NativeStore.Free(p);

        internal static byte uCacheBuilder_Build(void* p) => 0;
        internal static byte uCacheBuilder_BuildImage(void* p) => 0;
        internal static byte uCacheBuilder_ComputeImageLevel(void* p) => 0;
        internal static void uCacheBuilder_ComputeOutputScales(void* p) { }
        internal static int uCacheBuilder_GetImageDefaultBeginLevel(void* p) => NativeStore.Get<int>(p, "DefaultBeginLevel");
        internal static int uCacheBuilder_GetImageDefaultEndLevel(void* p) => NativeStore.Get<int>(p, "DefaultEndLevel");
        internal static void uCacheBuilder_SetCallBackFun(void* callback, void* cookie) { }
        internal static void uCacheBuilder_AddStepListener(void* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static void uCacheBuilder_SetCacheName(void* p, string value) => NativeStore.Set(p, "CacheName", value);
        internal static void uCacheBuilder_SetClipRegion(void* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static void uCacheBuilder_SetImageClipRegion(void* p, UGGeoRegion* region) => NativeStore.Set(p, "ClipRegion", (System.IntPtr)region);
        internal static void uCacheBuilder_SetGlobalGrid(void* p, void* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void uCacheBuilder_SetGlobalGridImage(void* p, void* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static void uCacheBuilder_SetGlobalGridMosaic(void* p, void* dataset) => NativeStore.Set(p, "Dataset", (System.IntPtr)dataset);
        internal static OgdcColorTable* uCacheBuilder_GetColorTable(void* p) => &((UGImageCacheBuilder*)p)->colorTable;
        internal static OgdcColorTable* uCacheBuilder_GetGridValueTable(void* p) => &((UGImageCacheBuilder*)p)->gridValueTable;
        internal static OgdcColorTable* uCacheBuilder_GetImageGridValueTable(void* p) => &((UGGlobalImageCacheBuilder*)p)->gridValueTable;
        internal static void uColorTable_SetSpecialValue(OgdcColorTable* table, double value) => NativeStore.Set(table, "SpecialValue", value);
        internal static void uColorTable_SetSpecialValueColor(OgdcColorTable* table, double value) => NativeStore.Set(table, "SpecialValueColor", value);

        internal static byte uMapCache3D_Build(void* p) => 0;
        internal static void uMapCache3D_AddStepListener(void* p, void* listener) => NativeStore.Set(p, "StepListener", (System.IntPtr)listener);
        internal static bool uMapCache3D_ComputeCurLevel(void* p) => false;
        internal static void uMapCache3D_SetMap(void* p, UGMap* map) => NativeStore.Set(p, "Map", (System.IntPtr)map);
        internal static void uMapCache3D_SetOutputFolder(void* p, string value) => NativeStore.Set(p, "OutputFolder", value);
        internal static void uMapCache3D_SetName(void* p, string value) => NativeStore.Set(p, "Name", value);
        internal static void* uMapCache3D_GetStorageType(void* p) => &((UGMapCache3D*)p)->storageType;
        internal static void uMapCache3D_SetStorageType(void* p, StoreType value) => ((UGMapCache3D*)p)->storageType = (int)value;
        internal static int uCacheBuilder_GetSampleSize(void* p) => NativeStore.Get<int>(p, "SampleSize");
        internal static void uCacheBuilder_SetSampleSize(void* p, int value) => NativeStore.Set(p, "SampleSize", value);
        internal static StoreType uCacheBuilder_GetStoreType(void* p) => NativeStore.Get<StoreType>(p, "StoreType");
        internal static void uCacheBuilder_SetStoreType(void* p, StoreType value) => NativeStore.Set(p, "StoreType", value);
        internal static int uCacheBuilder_GetImageType(void* p) => NativeStore.Get(p, "ImageType", (int)UGFileType.EmType.jpg);
        internal static void uCacheBuilder_SetImageType(void* p, int value) => NativeStore.Set(p, "ImageType", value);
        internal static byte uCacheBuilder_GetTransparent(void* p) => NativeStore.Get<byte>(p, "Transparent");
        internal static void uCacheBuilder_SetTransparent(void* p, byte value) => NativeStore.Set(p, "Transparent", value);
        internal static byte uCacheBuilder_IsImageOpenMercator(void* p) => NativeStore.Get<byte>(p, "OpenMercator");
        internal static void uCacheBuilder_SetImageOpenMercator(void* p, byte value) => NativeStore.Set(p, "OpenMercator", value);
        internal static int uCacheBuilder_GetImageColorTableSpecialValue(void* p) => NativeStore.Get<int>(p, "SpecialValue");
        internal static void uCacheBuilder_SetImageColorTableSpecialValue(void* p, int value) => NativeStore.Set(p, "SpecialValue", value);
        internal static int uCacheBuilder_GetImageBeginLevel(void* p) => NativeStore.Get<int>(p, "BeginLevel");
        internal static void uCacheBuilder_SetImageBeginLevel(void* p, int value) => NativeStore.Set(p, "BeginLevel", value);
        internal static int uCacheBuilder_GetImageEndLevel(void* p) => NativeStore.Get<int>(p, "EndLevel");
        internal static void uCacheBuilder_SetImageEndLevel(void* p, int value) => NativeStore.Set(p, "EndLevel", value);
        internal static int uCacheBuilder_GetImageBlockScale(void* p) => NativeStore.Get<int>(p, "BlockScale");
        internal static void uCacheBuilder_SetImageBlockScale(void* p, int value) => NativeStore.Set(p, "BlockScale", value);
        internal static int uCacheBuilder_GetImageSampleSize(void* p) => NativeStore.Get<int>(p, "SampleSize");
        internal static void uCacheBuilder_SetImageSampleSize(void* p, int value) => NativeStore.Set(p, "SampleSize", value);
        internal static uint uCacheBuilder_GetImageStoreType(void* p) => NativeStore.Get<uint>(p, "StoreType");
        internal static void uCacheBuilder_SetImageStoreType(void* p, uint value) => NativeStore.Set(p, "StoreType", value);
        internal static int uCacheBuilder_GetImageImageType(void* p) => NativeStore.Get(p, "ImageType", (int)UGFileType.EmType.jpg);
        internal static void uCacheBuilder_SetImageImageType(void* p, int value) => NativeStore.Set(p, "ImageType", value);
        internal static byte uCacheBuilder_GetImageTransparent(void* p) => NativeStore.Get<byte>(p, "Transparent");
        internal static void uCacheBuilder_SetImageTransparent(void* p, byte value) => NativeStore.Set(p, "Transparent", value);
        internal static int uGlobalImageCacheBuilder_GetImageColorTableSpecialValue(void* p) => NativeStore.Get<int>(p, "SpecialValue");
        internal static void uGlobalImageCacheBuilder_SetImageColorTableSpecialValue(void* p, int value) => NativeStore.Set(p, "SpecialValue", value);
        internal static uint uGlobalImageCacheBuilder_GetProcessCount(void* p) => NativeStore.Get<uint>(p, "ProcessCount");
        internal static void uGlobalImageCacheBuilder_SetProcessCount(void* p, uint value) => NativeStore.Set(p, "ProcessCount", value);
        internal static uint uGlobalImageCacheBuilder_GetProcessCountMosaic(void* p) => NativeStore.Get<uint>(p, "ProcessCountMosaic");
        internal static void uGlobalImageCacheBuilder_SetProcessCountMosaic(void* p, uint value) => NativeStore.Set(p, "ProcessCountMosaic", value);
        internal static string uCacheBuilder_GetOutputFolder(void* p) => NativeStore.Get<string>(p, "OutputFolder", "");
        internal static void uCacheBuilder_SetOutputFolder(void* p, string value) => NativeStore.Set(p, "OutputFolder", value);
        internal static int uMapCache3D_GetImageCompress(void* p) => NativeStore.Get<int>(p, "ImageCompress");
        internal static void uMapCache3D_SetImageComress(void* p, int value) => NativeStore.Set(p, "ImageCompress", value);
        internal static bool uMapCache3D_GetTransparent(void* p) => NativeStore.Get<bool>(p, "Transparent");
        internal static void uMapCache3D_SetTransparent(void* p, bool value) => NativeStore.Set(p, "Transparent", value);
        internal static bool uMapCache3D_GetFillMargin(void* p) => NativeStore.Get<bool>(p, "FillMargin");
        internal static void uMapCache3D_SetFillMargin(void* p, bool value) => NativeStore.Set(p, "FillMargin", value);
        internal static UGFileType.EmType uMapCache3D_GetImageType(void* p) => NativeStore.Get(p, "ImageType", UGFileType.EmType.jpg);
        internal static void uMapCache3D_SetImageType(void* p, UGFileType.EmType value) => NativeStore.Set(p, "ImageType", value);
        internal static ulong uMapCache3D_GetCurLevelBegin(void* p) => NativeStore.Get<ulong>(p, "CurLevelBegin");
        internal static void uMapCache3D_SetCurLevelBegin(void* p, ulong value) => NativeStore.Set(p, "CurLevelBegin", value);
        internal static ulong uMapCache3D_GetCurLevelEnd(void* p) => NativeStore.Get<ulong>(p, "CurLevelEnd");
        internal static void uMapCache3D_SetCurLevelEnd(void* p, ulong value) => NativeStore.Set(p, "CurLevelEnd", value);
        internal static int uMapCache3D_GetInternetThreadsCount(void* p) => NativeStore.Get<int>(p, "InternetThreadsCount");
        internal static void uMapCache3D_SetInternetThreadsCount(void* p, int value) => NativeStore.Set(p, "InternetThreadsCount", value);
    }
}
