// Stands in for the absent native engine: the C runtime's operator new and delete, over the
// stand-in's own blocks.
internal unsafe partial class Module1
{
    internal static void* @new(long size) => SuperMap.Data.NativeStore.Alloc((int)size);

    internal static void* @new(ulong size) => SuperMap.Data.NativeStore.Alloc((int)size);

    internal static void delete(void* block) => SuperMap.Data.NativeStore.Free(block);
}
