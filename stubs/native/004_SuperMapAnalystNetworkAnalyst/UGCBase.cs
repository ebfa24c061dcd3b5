// Stands in for the absent native engine: the bridge calls part 004 makes without a namespace
// (UGCBase) and through SuperMap.Data.UGCEngine. UGCBase is declared in the part's namespace, where
// the part's files find it before the UGCBase of SuperMap.Data, which holds other calls.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    internal static unsafe class UGCBase
    {
        internal static GeoComponents.tagUGAnalyseParams* UGCNew(int size) => (GeoComponents.tagUGAnalyseParams*)NativeStore.Alloc(size);
        internal static void UGC_InitPtr(GeoComponents.tagUGAnalyseParams* p) => GeoComponents.tagUGAnalyseParams.initialize(p);
        internal static void UGC_AssignAnalyseParams(GeoComponents.tagUGAnalyseParams* target, GeoComponents.tagUGAnalyseParams* source) => GeoComponents.tagUGAnalyseParams.Assign(target, source);
        internal static void UGC_DelPtr(GeoComponents.tagUGAnalyseParams* p) => GeoComponents.tagUGAnalyseParams.Destroy(p);
        internal static void UGC_DelPtrOfResultInfo(GeoComponents.tagUGResultInfo* p) => GeoComponents.tagUGResultInfo.tagUGResultInfo_delete(p);
        internal static void UGCDelete(void* p) => NativeStore.Free(p);
    }
}

namespace SuperMap.Data
{
    internal static unsafe class UGCEngine
    {
        internal static void* ImpAllocArrayUInt8(ulong size) => NativeStore.Alloc((int)size);
    }
}
