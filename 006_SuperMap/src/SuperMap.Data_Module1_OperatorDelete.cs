/*
 * Provides unmanaged helpers for native containers. The helpers allocate typed arrays, return
 * pointers unchanged, swap values in place and release Unicode strings. Every typed array
 * allocator calls AllocateElements with its element size and a matching maximum count. That
 * routine checks the count against the maximum before it multiplies, so the byte total cannot
 * overflow 64 bits. It then requests the memory from @new and calls ReportAllocationFailure when a
 * bound is exceeded or the request yields null. The DestroyUnicodeString overloads view their
 * pointer as an OgdcUnicodeString and pass it to the native FreeUnicodeString import, whatever
 * container type they receive.
 */
using System.Runtime.InteropServices;
using System.Security;

unsafe internal partial class Module1
{
    /// <summary>
    /// Native release routine for one OgdcUnicodeString; each DestroyUnicodeString overload in this
    /// class calls it. The Cdecl convention and SetLastError mean the caller cleans the stack and
    /// the thread's last error code is kept after the call.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeUnicodeString(NativeLayouts.OgdcUnicodeString* value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReportAllocationFailure();

    private static void* AllocateElements(ulong count, ulong maxCount, ulong elementSize)
    {
        // Starts as null so that a zero count falls through to the return with no allocation and
        // no failure report.
        void* memory = null;
        // A zero count is not an error here: it returns null quietly and @new is never called.
        // Callers therefore cannot tell an empty request from a failed one by the pointer alone.
        if (count != 0ul)
        {
            // This check must come before the multiplication. Without it, a count such as 2^62
            // with element size 4 would wrap to 0 bytes and look like a valid small request.
            if (count > maxCount)
            {
                // An oversized request is reported and then answered with null, so callers must
                // check for null rather than expect an exception.
                ReportAllocationFailure();
                return null;
            }
            // The byte count is safe to compute here because count is at most maxCount. For
            // example, AllocateDoubleArray(3) reaches this line as @new(24).
            memory = @new(count * elementSize);
            // A null result from @new is the second failure path, and it is reported the same way
            // as an oversized count.
            if (memory == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        // Holds either null (zero count) or the block from @new. Both failure paths have already
        // returned null.
        return memory;
    }

    /// <summary>
    /// Returns its argument unchanged, with no dereference or null check, so a null input comes
    /// back as null. The other UnwrapPointer, UnwrapPointer2 and UnwrapPointerReference overloads
    /// in this class follow the same pattern for their own types.
    /// </summary>
    internal static NativeLayouts2.NativeBlock392* UnwrapPointer(NativeLayouts2.NativeBlock392* value)
    {
        return value;
    }

    /// <summary>
    /// Returns true for any pair of arguments, including null. The U1 marshalling makes the result
    /// a single byte when it crosses to native code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.ByteAllocator2* left, NativeLayouts2.ByteAllocator2* right)
    {
        return true;
    }

    /// <summary>
    /// Exchanges the two byte pointers stored at left and right. Both locations must be valid and
    /// writable. Passing the same location twice leaves it unchanged.
    /// </summary>
    internal static void SwapPointers(byte** left, byte** right)
    {
        byte* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.NativeBlock482* UnwrapPointer(NativeLayouts2.NativeBlock482* value)
    {
        return value;
    }

    internal static NativeLayouts2.Element1** UnwrapPointerReference(NativeLayouts2.Element1** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.ElementAllocator1* allocator, NativeLayouts2.Element1** pointer)
    {
    }

    internal static NativeLayouts2.ListenerNode** UnwrapPointerReference(NativeLayouts2.ListenerNode** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BidirectionalAllocator* allocator, NativeLayouts2.ListenerNode** pointer)
    {
    }

    internal static UGNamespace.UGListener** UnwrapPointerReference(UGNamespace.UGListener** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BidirectionalAllocator* allocator, UGNamespace.UGListener** pointer)
    {
    }

    internal static NativeLayouts2.Element2** UnwrapPointerReference(NativeLayouts2.Element2** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element2Allocator* allocator, NativeLayouts2.Element2** pointer)
    {
    }

    internal static NativeLayouts2.Element3** UnwrapPointerReference(NativeLayouts2.Element3** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element3Allocator* allocator, NativeLayouts2.Element3** pointer)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.VertexIndexPackageAllocator* left, NativeLayouts2.VertexIndexPackageAllocator* right)
    {
        return true;
    }

    /// <summary>
    /// Exchanges the two stored pointer-to-pointer values in place through a temporary. The same
    /// three-step swap is used for the other package and info pointer types in this class.
    /// </summary>
    internal static void SwapPointers(UGNamespace.UGVertexIndexPackage*** left, UGNamespace.UGVertexIndexPackage*** right)
    {
        UGNamespace.UGVertexIndexPackage** temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.NativeBlock262* UnwrapPointer(NativeLayouts2.NativeBlock262* value)
    {
        return value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.TexturePackageAllocator* left, NativeLayouts2.TexturePackageAllocator* right)
    {
        return true;
    }

    internal static void SwapPointers(UGNamespace.UGTexturePackage*** left, UGNamespace.UGTexturePackage*** right)
    {
        UGNamespace.UGTexturePackage** temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.NativeBlock142* UnwrapPointer(NativeLayouts2.NativeBlock142* value)
    {
        return value;
    }

    internal static NativeLayouts2.Element4** UnwrapPointerReference(NativeLayouts2.Element4** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element4Allocator* allocator, NativeLayouts2.Element4** pointer)
    {
    }

    internal static NativeLayouts2.StringNode** UnwrapPointerReference(NativeLayouts2.StringNode** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Container17* allocator, NativeLayouts2.StringNode** pointer)
    {
    }

    internal static NativeLayouts.OgdcUnicodeString* UnwrapPointer(NativeLayouts.OgdcUnicodeString* value)
    {
        return value;
    }

    /// <summary>
    /// The allocator argument plays no part in the release: only the string pointer reaches
    /// FreeUnicodeString.
    /// </summary>
    internal static void DestroyUnicodeString(NativeLayouts2.Container17* allocator, NativeLayouts.OgdcUnicodeString* pointer)
    {
        FreeUnicodeString(pointer);
    }

    internal static NativeLayouts2.Element5** UnwrapPointerReference(NativeLayouts2.Element5** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.StringAllocator* allocator, NativeLayouts2.Element5** pointer)
    {
    }

    internal static NativeLayouts2.Element6** UnwrapPointerReference(NativeLayouts2.Element6** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element6Allocator* allocator, NativeLayouts2.Element6** pointer)
    {
    }

    internal static NativeLayouts2.BlockPointer** UnwrapPointerReference(NativeLayouts2.BlockPointer** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.AkaTree* allocator, NativeLayouts2.BlockPointer** pointer)
    {
    }

    internal static NativeLayouts2.Element8** UnwrapPointerReference(NativeLayouts2.Element8** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element8Allocator* allocator, NativeLayouts2.Element8** pointer)
    {
    }

    internal static NativeLayouts2.Element9** UnwrapPointerReference(NativeLayouts2.Element9** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.NodeBlockAllocator2* allocator, NativeLayouts2.Element9** pointer)
    {
    }

    internal static NativeLayouts2.BqvNodeBlock** UnwrapPointerReference(NativeLayouts2.BqvNodeBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BqvNodeBlockAllocator* allocator, NativeLayouts2.BqvNodeBlock** pointer)
    {
    }

    internal static NativeLayouts2.BqyBlock** UnwrapPointerReference(NativeLayouts2.BqyBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BidirectionalTagAllocator* allocator, NativeLayouts2.BqyBlock** pointer)
    {
    }

    internal static UGNamespace.UGTerrainTileCacheEntry** UnwrapPointerReference(UGNamespace.UGTerrainTileCacheEntry** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BidirectionalTagAllocator* allocator, UGNamespace.UGTerrainTileCacheEntry** pointer)
    {
    }

    internal static NativeLayouts2.BrcBlock** UnwrapPointerReference(NativeLayouts2.BrcBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BrcBlockAllocator* allocator, NativeLayouts2.BrcBlock** pointer)
    {
    }

    internal static UGNamespace.UGTerrainAccessor** UnwrapPointerReference(UGNamespace.UGTerrainAccessor** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BrcBlockAllocator* allocator, UGNamespace.UGTerrainAccessor** pointer)
    {
    }

    internal static NativeLayouts2.BrgBlock** UnwrapPointerReference(NativeLayouts2.BrgBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BrgBlockAllocator* allocator, NativeLayouts2.BrgBlock** pointer)
    {
    }

    internal static UGNamespace.UGTerrainManager.UGTerrainType* UnwrapPointer(UGNamespace.UGTerrainManager.UGTerrainType* value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BrgBlockAllocator* allocator, UGNamespace.UGTerrainManager.UGTerrainType* pointer)
    {
    }

    internal static NativeLayouts2.BryBlock** UnwrapPointerReference(NativeLayouts2.BryBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BryBlockAllocator* allocator, NativeLayouts2.BryBlock** pointer)
    {
    }

    internal static NativeLayouts2.BspBlock** UnwrapPointerReference(NativeLayouts2.BspBlock** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BspBlockAllocator* allocator, NativeLayouts2.BspBlock** pointer)
    {
    }

    internal static NativeLayouts2.NodePointer** UnwrapPointerReference(NativeLayouts2.NodePointer** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.HashSeed* allocator, NativeLayouts2.NodePointer** pointer)
    {
    }

    internal static NativeLayouts2.Element14** UnwrapPointerReference(NativeLayouts2.Element14** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.RenderOperationBlockAllocator* allocator, NativeLayouts2.Element14** pointer)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.DynModelLODInfoAllocator* left, NativeLayouts2.DynModelLODInfoAllocator* right)
    {
        return true;
    }

    /// <summary>
    /// Swaps the two UGDynModelLODInfo pointers held at left and right. The objects they point to
    /// are not touched.
    /// </summary>
    internal static void SwapPointers(UGNamespace.UGDynModelLODInfo** left, UGNamespace.UGDynModelLODInfo** right)
    {
        UGNamespace.UGDynModelLODInfo* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.SizedNativeBlock022* UnwrapPointer(NativeLayouts2.SizedNativeBlock022* value)
    {
        return value;
    }

    internal static NativeLayouts2.Element15** UnwrapPointerReference(NativeLayouts2.Element15** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.IndexHandle* allocator, NativeLayouts2.Element15** pointer)
    {
    }

    internal static NativeLayouts2.Element16** UnwrapPointerReference(NativeLayouts2.Element16** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.MaterialBlockAllocator* allocator, NativeLayouts2.Element16** pointer)
    {
    }

    internal static NativeLayouts2.Element17** UnwrapPointerReference(NativeLayouts2.Element17** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.KeyFrameBlockAllocator* allocator, NativeLayouts2.Element17** pointer)
    {
    }

    internal static NativeLayouts2.NodeHead** UnwrapPointerReference(NativeLayouts2.NodeHead** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Container21* allocator, NativeLayouts2.NodeHead** pointer)
    {
    }

    internal static UGNamespace.UGLayer3D** UnwrapPointerReference(UGNamespace.UGLayer3D** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Container21* allocator, UGNamespace.UGLayer3D** pointer)
    {
    }

    internal static NativeLayouts2.FlyOptionsNode** UnwrapPointerReference(NativeLayouts2.FlyOptionsNode** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.AxeAllocator* allocator, NativeLayouts2.FlyOptionsNode** pointer)
    {
    }

    internal static UGNamespace.UGRenderObject** UnwrapPointerReference(UGNamespace.UGRenderObject** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.AxeAllocator* allocator, UGNamespace.UGRenderObject** pointer)
    {
    }

    internal static NativeLayouts2.Element18** UnwrapPointerReference(NativeLayouts2.Element18** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.FlyCameraHandleIterator* allocator, NativeLayouts2.Element18** pointer)
    {
    }

    internal static NativeLayouts2.Element19** UnwrapPointerReference(NativeLayouts2.Element19** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.RawPointerHandleIterator* allocator, NativeLayouts2.Element19** pointer)
    {
    }

    internal static NativeLayouts2.Element20** UnwrapPointerReference(NativeLayouts2.Element20** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.CellHandleIterator* allocator, NativeLayouts2.Element20** pointer)
    {
    }

    internal static NativeLayouts2.DownloadRequestNode** UnwrapPointerReference(NativeLayouts2.DownloadRequestNode** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BatchHandleAdapter* allocator, NativeLayouts2.DownloadRequestNode** pointer)
    {
    }

    internal static UGNamespace.UGGeoSpatialDownloadRequest* UnwrapPointer(UGNamespace.UGGeoSpatialDownloadRequest* value)
    {
        return value;
    }

    internal static NativeLayouts2.Element21** UnwrapPointerReference(NativeLayouts2.Element21** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.BatchHandleAltIterator* allocator, NativeLayouts2.Element21** pointer)
    {
    }

    internal static NativeLayouts2.Element22** UnwrapPointerReference(NativeLayouts2.Element22** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.GlobalTinHandleIterator* allocator, NativeLayouts2.Element22** pointer)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.NetCDFDimAllocator* left, NativeLayouts2.NetCDFDimAllocator* right)
    {
        return true;
    }

    internal static void SwapPointers(UGNamespace.UGNetCDFDim** left, UGNamespace.UGNetCDFDim** right)
    {
        UGNamespace.UGNetCDFDim* temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.SizedNativeBlock084* UnwrapPointer(NativeLayouts2.SizedNativeBlock084* value)
    {
        return value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqual(NativeLayouts2.ModifyFieldAdapter* left, NativeLayouts2.ModifyFieldAdapter* right)
    {
        return true;
    }

    internal static void SwapPointers(UGNamespace.UGModifyFieldInfo*** left, UGNamespace.UGModifyFieldInfo*** right)
    {
        UGNamespace.UGModifyFieldInfo** temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.SizedNativeBlock078* UnwrapPointer(NativeLayouts2.SizedNativeBlock078* value)
    {
        return value;
    }

    internal static NativeLayouts2.Element23** UnwrapPointerReference(NativeLayouts2.Element23** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.ModifyInfoHandleIterator* allocator, NativeLayouts2.Element23** pointer)
    {
    }

    internal static NativeLayouts2.Element24** UnwrapPointerReference(NativeLayouts2.Element24** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.RxHandleIterator* allocator, NativeLayouts2.Element24** pointer)
    {
    }

    internal static NativeLayouts2.Element25** UnwrapPointerReference(NativeLayouts2.Element25** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.RxHandleAltIterator* allocator, NativeLayouts2.Element25** pointer)
    {
    }

    internal static NativeLayouts2.Element26** UnwrapPointerReference(NativeLayouts2.Element26** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element26Allocator* allocator, NativeLayouts2.Element26** pointer)
    {
    }

    internal static NativeLayouts2.Element27** UnwrapPointerReference(NativeLayouts2.Element27** value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element27Allocator* allocator, NativeLayouts2.Element27** pointer)
    {
    }

    internal static NativeLayouts2.NativeBlock492* UnwrapPointer(NativeLayouts2.NativeBlock492* value)
    {
        return value;
    }

    internal static uint* AllocateUInt32Array(ulong count, uint* hint)
    {
        return (uint*)AllocateElements(count, 4611686018427387903ul, 4ul);
    }

    /// <summary>
    /// Uses 8-byte elements, so the limit is 2^61 − 1. The same limit and size serve every
    /// allocator of pointer arrays and of Int64 values in this class.
    /// </summary>
    internal static double* AllocateDoubleArray(ulong count, double* hint)
    {
        return (double*)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.NativeBlock392* UnwrapPointer2(NativeLayouts2.NativeBlock392* value)
    {
        return value;
    }

    /// <summary>
    /// Same size and limit as the UInt32 allocator. Only the returned pointer type differs.
    /// </summary>
    internal static int* AllocateInt32Array(ulong count, int* hint)
    {
        return (int*)AllocateElements(count, 4611686018427387903ul, 4ul);
    }

    internal static NativeLayouts2.NativeBlock482* UnwrapPointer2(NativeLayouts2.NativeBlock482* value)
    {
        return value;
    }

    internal static byte* AllocateByteArray(ulong count, byte* hint)
    {
        return (byte*)AllocateElements(count, ulong.MaxValue, 1ul);
    }

    internal static UGNamespace.UGThreadEx** AllocateThreadExArray(ulong count, UGNamespace.UGThreadEx** hint)
    {
        return (UGNamespace.UGThreadEx**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    /// <summary>
    /// Despite sharing the SwapPointers name, this overload exchanges the two sbyte values at the
    /// given addresses, not pointers.
    /// </summary>
    internal static void SwapPointers(sbyte* left, sbyte* right)
    {
        sbyte temp = *left;
        *left = *right;
        *right = temp;
    }

    internal static NativeLayouts2.AllocatorRefC* UnwrapPointer(NativeLayouts2.AllocatorRefC* value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.ElementAllocator1* allocator, NativeLayouts2.AllocatorRefC* pointer)
    {
    }

    /// <summary>
    /// Uses 16-byte elements with a limit of 2^60 − 1. For example, 100 points request 1600 bytes.
    /// </summary>
    internal static NativeLayouts.OgdcPoint2D* AllocatePoint2DArray(ulong count, NativeLayouts.OgdcPoint2D* hint)
    {
        return (NativeLayouts.OgdcPoint2D*)AllocateElements(count, 1152921504606846975ul, 16ul);
    }

    internal static NativeLayouts.OgdcUnicodeString* AllocateUnicodeStringArray(ulong count, NativeLayouts.OgdcUnicodeString* hint)
    {
        return (NativeLayouts.OgdcUnicodeString*)AllocateElements(count, 288230376151711743ul, 64ul);
    }

    /// <summary>
    /// Uses 208-byte elements. The limit 88686269585142075 is ulong.MaxValue / 208 rounded down, so
    /// 2 items request 416 bytes and one item more than the limit is reported as a failure.
    /// </summary>
    internal static NativeLayouts.OgdcJoinItem* AllocateJoinItemArray(ulong count, NativeLayouts.OgdcJoinItem* hint)
    {
        return (NativeLayouts.OgdcJoinItem*)AllocateElements(count, 88686269585142075ul, 208ul);
    }

    /// <summary>
    /// Uses 800-byte elements with a limit equal to ulong.MaxValue / 800, rounded down. For
    /// example, 3 items request 2400 bytes.
    /// </summary>
    internal static NativeLayouts.OgdcLinkItem* AllocateLinkItemArray(ulong count, NativeLayouts.OgdcLinkItem* hint)
    {
        return (NativeLayouts.OgdcLinkItem*)AllocateElements(count, 23058430092136939ul, 800ul);
    }

    /// <summary>
    /// Uses 688-byte elements with a limit equal to ulong.MaxValue / 688, rounded down.
    /// </summary>
    internal static NativeLayouts.OgdcFieldInfo* AllocateFieldInfoArray(ulong count, NativeLayouts.OgdcFieldInfo* hint)
    {
        return (NativeLayouts.OgdcFieldInfo*)AllocateElements(count, 26812128014112720ul, 688ul);
    }

    /// <summary>
    /// Uses 80-byte elements. AllocateSelectionInfoArray uses the same size and limit.
    /// </summary>
    internal static NativeLayouts.OgdcFeature.OgdcFieldDefine* AllocateFieldDefineArray(ulong count, NativeLayouts.OgdcFeature.OgdcFieldDefine* hint)
    {
        return (NativeLayouts.OgdcFeature.OgdcFieldDefine*)AllocateElements(count, 230584300921369395ul, 80ul);
    }

    internal static byte** AllocateBytePointerArray(ulong count, byte** hint)
    {
        return (byte**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGOORMasterBase** AllocateOORMasterArray(ulong count, UGNamespace.UGOORMasterBase** hint)
    {
        return (UGNamespace.UGOORMasterBase**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGDynSegInfo** AllocateDynSegInfoArray(ulong count, UGNamespace.UGDynSegInfo** hint)
    {
        return (UGNamespace.UGDynSegInfo**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.AllocatorRefD* UnwrapPointer(NativeLayouts2.AllocatorRefD* value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element3Allocator* allocator, NativeLayouts2.AllocatorRefD* pointer)
    {
    }

    internal static UGNamespace.UGDataset** AllocateDatasetArray(ulong count, UGNamespace.UGDataset** hint)
    {
        return (UGNamespace.UGDataset**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.NativeBlock262* UnwrapPointer2(NativeLayouts2.NativeBlock262* value)
    {
        return value;
    }

    internal static UGNamespace.UGVertexIndexPackage** AllocateVertexIndexPackageArray(ulong count, UGNamespace.UGVertexIndexPackage** hint)
    {
        return (UGNamespace.UGVertexIndexPackage**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.NativeBlock142* UnwrapPointer2(NativeLayouts2.NativeBlock142* value)
    {
        return value;
    }

    internal static UGNamespace.UGTexturePackage** AllocateTexturePackageArray(ulong count, UGNamespace.UGTexturePackage** hint)
    {
        return (UGNamespace.UGTexturePackage**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.AllocatorRefE* UnwrapPointer(NativeLayouts2.AllocatorRefE* value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.Element4Allocator* allocator, NativeLayouts2.AllocatorRefE* pointer)
    {
    }

    internal static NativeLayouts2.StringHolderG* UnwrapPointer(NativeLayouts2.StringHolderG* value)
    {
        return value;
    }

    /// <summary>
    /// The holder pointer is reinterpreted as an OgdcUnicodeString, so FreeUnicodeString treats the
    /// memory at that address with the string's layout. The allocator argument plays no part.
    /// </summary>
    internal static void DestroyUnicodeString(NativeLayouts2.StringAllocator* allocator, NativeLayouts2.StringHolderG* pointer)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)pointer);
    }

    internal static float* AllocateSingleArray(ulong count, float* hint)
    {
        return (float*)AllocateElements(count, 4611686018427387903ul, 4ul);
    }

    internal static NativeLayouts2.PassNode* UnwrapPointer(NativeLayouts2.PassNode* value)
    {
        return value;
    }

    internal static UGNamespace.UGPass** AllocatePassArray(ulong count, UGNamespace.UGPass** hint)
    {
        return (UGNamespace.UGPass**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.TreeKeyMap* UnwrapPointer(NativeLayouts2.TreeKeyMap* value)
    {
        return value;
    }

    /// <summary>
    /// Like the other DestroyUnicodeString overloads, this one casts the TreeKeyMap pointer to an
    /// OgdcUnicodeString before the native release.
    /// </summary>
    internal static void DestroyUnicodeString(NativeLayouts2.AkaTree* allocator, NativeLayouts2.TreeKeyMap* pointer)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)pointer);
    }

    internal static UGNamespace.UGTextureData** AllocateTextureDataArray(ulong count, UGNamespace.UGTextureData** hint)
    {
        return (UGNamespace.UGTextureData**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    /// <summary>
    /// Uses 2-byte elements with a limit of 2^63 − 1. A count of 2^63 exceeds it and is reported
    /// instead of wrapping to 0 bytes.
    /// </summary>
    internal static ushort* AllocateUInt16Array(ulong count, ushort* hint)
    {
        return (ushort*)AllocateElements(count, 9223372036854775807ul, 2ul);
    }

    internal static NativeLayouts2.AllocatorRefV* UnwrapPointer(NativeLayouts2.AllocatorRefV* value)
    {
        return value;
    }

    internal static void RebindAllocator(NativeLayouts2.NodeBlockAllocator2* allocator, NativeLayouts2.AllocatorRefV* pointer)
    {
    }

    /// <summary>
    /// Uses 32-byte elements with a limit of 2^59 − 1, so the largest request is 2^64 − 32 bytes.
    /// AllocateVector3dArray uses the same pair.
    /// </summary>
    internal static NativeLayouts.OgdcRect2D* AllocateRect2DArray(ulong count, NativeLayouts.OgdcRect2D* hint)
    {
        return (NativeLayouts.OgdcRect2D*)AllocateElements(count, 576460752303423487ul, 32ul);
    }

    internal static NativeLayouts2.Element30* AllocatePointerArray(ulong count, NativeLayouts2.Element30* hint)
    {
        return (NativeLayouts2.Element30*)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGIndexPackage** AllocateIndexPackageArray(ulong count, UGNamespace.UGIndexPackage** hint)
    {
        return (UGNamespace.UGIndexPackage**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGSelectionInfo* AllocateSelectionInfoArray(ulong count, UGNamespace.UGSelectionInfo* hint)
    {
        return (UGNamespace.UGSelectionInfo*)AllocateElements(count, 230584300921369395ul, 80ul);
    }

    internal static UGNamespace.UGRenderOperationGeometry** AllocateRenderGeometryArray(ulong count, UGNamespace.UGRenderOperationGeometry** hint)
    {
        return (UGNamespace.UGRenderOperationGeometry**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGAnimationKey** AllocateAnimationKeyPointerArray(ulong count, UGNamespace.UGAnimationKey** hint)
    {
        return (UGNamespace.UGAnimationKey**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    /// <summary>
    /// Allocates the keys themselves inline at 120 bytes each, not pointers to them. The limit is
    /// ulong.MaxValue / 120, rounded down, and 4 keys request 480 bytes.
    /// </summary>
    internal static UGNamespace.UGAnimationKey* AllocateAnimationKeyArray(ulong count, UGNamespace.UGAnimationKey* hint)
    {
        return (UGNamespace.UGAnimationKey*)AllocateElements(count, 153722867280912930ul, 120ul);
    }

    internal static UGNamespace.UGNodeAnimationListener** AllocateNodeAnimationListenerArray(ulong count, UGNamespace.UGNodeAnimationListener** hint)
    {
        return (UGNamespace.UGNodeAnimationListener**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGMatrix4d** AllocateMatrix4dPointerArray(ulong count, UGNamespace.UGMatrix4d** hint)
    {
        return (UGNamespace.UGMatrix4d**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    /// <summary>
    /// Uses 48-byte elements. AllocateStructArray uses the same limit, ulong.MaxValue / 48 rounded
    /// down.
    /// </summary>
    internal static UGNamespace.UGPlane* AllocatePlaneArray(ulong count, UGNamespace.UGPlane* hint)
    {
        return (UGNamespace.UGPlane*)AllocateElements(count, 384307168202282325ul, 48ul);
    }

    internal static UGNamespace.UGInstancing** AllocateInstancingArray(ulong count, UGNamespace.UGInstancing** hint)
    {
        return (UGNamespace.UGInstancing**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGRenderObject** AllocateRenderObjectArray(ulong count, UGNamespace.UGRenderObject** hint)
    {
        return (UGNamespace.UGRenderObject**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    /// <summary>
    /// Uses 24-byte elements with a limit of ulong.MaxValue / 24, rounded down. For example, 5
    /// elements request 120 bytes.
    /// </summary>
    internal static UGNamespace.UGSortRenderObjectArray* AllocateSortRenderObjectArray(ulong count, UGNamespace.UGSortRenderObjectArray* hint)
    {
        return (UGNamespace.UGSortRenderObjectArray*)AllocateElements(count, 768614336404564650ul, 24ul);
    }

    internal static NativeLayouts2.StringHolderW* UnwrapPointer(NativeLayouts2.StringHolderW* value)
    {
        return value;
    }

    /// <summary>
    /// The allocator argument is not used here either: the StringHolderW address is passed to
    /// FreeUnicodeString as an OgdcUnicodeString.
    /// </summary>
    internal static void DestroyUnicodeString(NativeLayouts2.BqvNodeBlockAllocator* allocator, NativeLayouts2.StringHolderW* pointer)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)pointer);
    }

    internal static UGNamespace.UGVector3d* AllocateVector3dArray(ulong count, UGNamespace.UGVector3d* hint)
    {
        return (UGNamespace.UGVector3d*)AllocateElements(count, 576460752303423487ul, 32ul);
    }

    internal static NativeLayouts2.MemoryBlock48* AllocateStructArray(ulong count, NativeLayouts2.MemoryBlock48* hint)
    {
        return (NativeLayouts2.MemoryBlock48*)AllocateElements(count, 384307168202282325ul, 48ul);
    }

    /// <summary>
    /// Uses 224-byte elements with a limit of ulong.MaxValue / 224, rounded down, so 10 log items
    /// request 2240 bytes.
    /// </summary>
    internal static UGNamespace.UGLogItem* AllocateLogItemArray(ulong count, UGNamespace.UGLogItem* hint)
    {
        return (UGNamespace.UGLogItem*)AllocateElements(count, 82351536043346212ul, 224ul);
    }

    internal static NativeLayouts2.NodeRef* UnwrapPointer(NativeLayouts2.NodeRef* value)
    {
        return value;
    }

    internal static long* AllocateInt64Array(ulong count, long* hint)
    {
        return (long*)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGNode** AllocateNodePointerArray(ulong count, UGNamespace.UGNode** hint)
    {
        return (UGNamespace.UGNode**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static UGNamespace.UGMesh** AllocateMeshPointerArray(ulong count, UGNamespace.UGMesh** hint)
    {
        return (UGNamespace.UGMesh**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static NativeLayouts2.StringHolderE* UnwrapPointer(NativeLayouts2.StringHolderE* value)
    {
        return value;
    }

    /// <summary>
    /// Same release path as the other string holders: the StringHolderE address goes to
    /// FreeUnicodeString cast to OgdcUnicodeString. The pointer must still be valid when this runs.
    /// </summary>
    internal static void DestroyUnicodeString(NativeLayouts2.BspBlockAllocator* allocator, NativeLayouts2.StringHolderE* pointer)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*)pointer);
    }
}
