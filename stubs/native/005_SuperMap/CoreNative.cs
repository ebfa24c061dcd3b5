// Stands in for the absent native engine: the generic object allocator of the namespace
// SuperMap.Data.CoreNative, which no part holds.
namespace SuperMap.Data.CoreNative
{
    internal static unsafe class UNDATemplateClassesNative
    {
        /// <summary>A fresh zeroed block of the given size for one native object.</summary>
        internal static T* UGC_UGObj_New<T>(int size) where T : unmanaged => (T*)NativeStore.Alloc(size);

        internal static void Function_Delete<T>(T* block) where T : unmanaged => NativeStore.Free(block);
    }
}
