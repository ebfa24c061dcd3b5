// Stands in for the absent native engine: its point layouts and the memory its point arrays are
// handed over in.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential)]
    internal partial struct OgdcPoint2D
    {
        internal double x;
        internal double y;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal partial struct OgdcPoint3D
    {
        internal double x;
        internal double y;
        internal double z;
    }
}

namespace SuperMap.Data
{
    internal static unsafe partial class OGDCNamespace
    {
        internal static void* AllocMemory(int size) => NativeStore.Alloc(size);

        internal static void FreeMemory(void* block, int kind) => NativeStore.Free(block);
    }
}
