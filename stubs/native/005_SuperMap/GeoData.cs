// Stands in for the absent native engine: the result lists a transfer search hands back. The
// stand-in's lists hold what was stored for them, and its searches store nothing.
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace GeoData
{
    /// <summary>The guides a transfer search found, each a list of legs.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct RouteInfos
    {
        private long storage;

        internal static int GetCount(RouteInfos* guides) => NativeStore.Get<int>(guides, "Count");
        internal static OgdcRecordCam* GetAt(RouteInfos* guides, int index) => (OgdcRecordCam*)NativeStore.Get<IntPtr>(guides, "Item" + index);
        internal static void Delete(RouteInfos* guides) => NativeStore.Free(guides);
    }

    /// <summary>The legs of one transfer guide.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct OgdcRecordCam
    {
        private long storage;

        internal static int GetCount(OgdcRecordCam* legs) => NativeStore.Get<int>(legs, "Count");
        internal static TransitGraph.UGPTRouteInfo* GetAt(OgdcRecordCam* legs, int index) => (TransitGraph.UGPTRouteInfo*)NativeStore.Get<IntPtr>(legs, "Item" + index);
        internal static void Delete(OgdcRecordCam* legs) => NativeStore.Free(legs);
    }
}
