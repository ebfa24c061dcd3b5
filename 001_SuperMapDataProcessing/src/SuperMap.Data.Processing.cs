using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using UGC;

internal partial class Module1
{
    /// <summary>
    /// This binds to the destructor of a C++ shared_ptr to const void, which drops one reference
    /// held at the given address. The parameter type only carries the address; the memory there
    /// must hold a shared_ptr.
    /// </summary>
    [DllImport("", EntryPoint = "??1?$shared_ptr@$$CBX@std@@QEAA@XZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseSharedPointer(OGDC.OgdcUnicodeString* value);

    [DllImport("", EntryPoint = "?_Xlength_error@std@@YAXPEBD@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void coex();

    internal unsafe static UGRecordset** AllocateRecordsetPointers(ulong _Count, UGRecordset** hint)
    {
        void* ptr = null;
        // 2305843009213693951 is 2^61 - 1, the largest count whose product with the 8-byte element
        // size still fits in a ulong. Without this check, _Count * 8 would wrap around and reserve
        // a block far smaller than asked for.
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGRecordset**)ptr;
        }
        // The entry point is the C++ standard library's length-error routine, so a request that is
        // too large or fails is reported as a length error rather than silently returning a short
        // block.
        coex();
        // This is reached only if coex returns, so callers must not treat null here as a valid
        // empty array when _Count was nonzero.
        return null;
    }

    internal unsafe static ValidDataHistory* AllocateValidDataHistories(ulong _Count, ValidDataHistory* hint)
    {
        void* ptr = null;
        // 1152921504606846975 is 2^60 - 1, which is ulong.MaxValue / 16 rounded down, so _Count *
        // 16 cannot overflow.
        if (_Count == 0 || (_Count <= 1152921504606846975L && (ptr = @new(_Count * 16)) != null))
        {
            return (ValidDataHistory*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OgdcRasterBlock** AllocateRasterBlockPointers(ulong _Count, OGDC.OgdcRasterBlock** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (OGDC.OgdcRasterBlock**)ptr;
        }
        coex();
        return null;
    }

    /// <summary>
    /// Returns the pointer unchanged, with no offset applied. The entry's address is the pointer
    /// itself.
    /// </summary>
    internal unsafe static NativeLayouts.fhf* AddressOfImageBlockEntry(NativeLayouts.fhf* _Val)
    {
        return _Val;
    }

    internal unsafe static UGImgBlocksManager* AllocateImageBlocksManagers(ulong _Count, UGImgBlocksManager* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 224 rounded down. For example, 82351536043346212 * 224 =
        // 18446744073709551488, which leaves 127 bytes of headroom below 2^64 - 1. One more
        // element would wrap.
        if (_Count == 0 || (_Count <= 82351536043346212L && (ptr = @new(_Count * 224)) != null))
        {
            return (UGImgBlocksManager*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fhg* AddressOfPluginHandleEntry(NativeLayouts.fhg* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Has an empty body, so removing an entry this way releases nothing held inside it.
    /// </summary>
    internal unsafe static void DestroyPluginHandleEntry(NativeLayouts.PluginHandleView* allocator, NativeLayouts.fhg* _Ptr)
    {
    }

    internal unsafe static UGOpenedImagePlugin** AllocateOpenedImagePluginPointers(ulong _Count, UGOpenedImagePlugin** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGOpenedImagePlugin**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fhh* AddressOfPluginViewEntry(NativeLayouts.fhh* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyPluginViewEntry(NativeLayouts.PluginViewHandle* allocator, NativeLayouts.fhh* _Ptr)
    {
    }

    internal unsafe static RasterCollectionErrorInfo* AllocateRasterCollectionErrorInfos(ulong _Count, RasterCollectionErrorInfo* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 192 rounded down, which keeps _Count * 192 within range.
        if (_Count == 0 || (_Count <= 96076792050570581L && (ptr = @new(_Count * 192)) != null))
        {
            return (RasterCollectionErrorInfo*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGTopoDTPricision* AllocateTopoPrecisions(ulong _Count, UGTopoDTPricision* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 1152921504606846975L && (ptr = @new(_Count * 16)) != null))
        {
            return (UGTopoDTPricision*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGTopoRule* AllocateTopoRules(ulong _Count, UGTopoRule* hint)
    {
        void* ptr = null;
        // 576460752303423487 is 2^59 - 1, which is ulong.MaxValue / 32.
        if (_Count == 0 || (_Count <= 576460752303423487L && (ptr = @new(_Count * 32)) != null))
        {
            return (UGTopoRule*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OgdcDatasetVector** AllocateDatasetVectorPointers(ulong _Count, OGDC.OgdcDatasetVector** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (OGDC.OgdcDatasetVector**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGRelRule* AllocateRelRules(ulong _Count, UGRelRule* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 36 rounded down. For example, 512409557603043100 * 36 =
        // 18446744073709551600, which is 15 below 2^64 - 1.
        if (_Count == 0 || (_Count <= 512409557603043100L && (ptr = @new(_Count * 36)) != null))
        {
            return (UGRelRule*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGDDRMasterBase** AllocateDdrMasterPointers(ulong _Count, UGDDRMasterBase** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGDDRMasterBase**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGRasterBandInfo* AllocateRasterBandInfos(ulong _Count, UGRasterBandInfo* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 368 rounded down, so the byte count for the band infos
        // never wraps.
        if (_Count == 0 || (_Count <= 50127021939428129L && (ptr = @new(_Count * 368)) != null))
        {
            return (UGRasterBandInfo*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static RasterInfo* AllocateRasterInfos(ulong _Count, RasterInfo* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 448 rounded down.
        if (_Count == 0 || (_Count <= 41175768021673106L && (ptr = @new(_Count * 448)) != null))
        {
            return (RasterInfo*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static PyramidInfo* AllocatePyramidInfos(ulong _Count, PyramidInfo* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 512409557603043100L && (ptr = @new(_Count * 36)) != null))
        {
            return (PyramidInfo*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGImagePaletteEntry* AllocatePaletteEntries(ulong _Count, UGImagePaletteEntry* hint)
    {
        void* ptr = null;
        // 4611686018427387903 is 2^62 - 1, which is ulong.MaxValue / 4 for the 4-byte palette
        // entries.
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (UGImagePaletteEntry*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGCRSBound* AllocateCrsBounds(ulong _Count, UGCRSBound* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 112 rounded down.
        if (_Count == 0 || (_Count <= 164703072086692425L && (ptr = @new(_Count * 112)) != null))
        {
            return (UGCRSBound*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGVector3d* AllocateVector3ds(ulong _Count, UGVector3d* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 576460752303423487L && (ptr = @new(_Count * 32)) != null))
        {
            return (UGVector3d*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.HeightSampleElement* AllocateHeightSampleElements(ulong _Count, NativeLayouts.HeightSampleElement* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 48 rounded down.
        if (_Count == 0 || (_Count <= 384307168202282325L && (ptr = @new(_Count * 48)) != null))
        {
            return (NativeLayouts.HeightSampleElement*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.OpaqueHandleBrc* AllocateOpaqueHandles(ulong _Count, NativeLayouts.OpaqueHandleBrc* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (NativeLayouts.OpaqueHandleBrc*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fhw* AddressOfSpanEntry(NativeLayouts.fhw* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroySpanEntry(NativeLayouts.SpanView* allocator, NativeLayouts.fhw* _Ptr)
    {
    }

    internal unsafe static float* AllocateFloats(ulong _Count, float* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (float*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGPass** AllocatePassPointers(ulong _Count, UGPass** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGPass**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fib* AddressOfBsjEntry(NativeLayouts.fib* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Treats the start of the entry as a shared_ptr and drops its reference. The cast only matches
    /// the import's parameter type and does not reinterpret the data.
    /// </summary>
    internal unsafe static void DestroyBsjEntry(NativeLayouts.BsjView* allocator, NativeLayouts.fib* _Ptr)
    {
        // Runs once per removed entry. Calling it twice on the same entry would release the same
        // reference twice.
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static UGTextureData** AllocateTextureDataPointers(ulong _Count, UGTextureData** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGTextureData**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static ushort* AllocateUShorts(ulong _Count, ushort* hint)
    {
        void* ptr = null;
        // 9223372036854775807 is 2^63 - 1, which is ulong.MaxValue / 2 for 2-byte elements.
        if (_Count == 0 || (_Count <= 9223372036854775807L && (ptr = @new(_Count * 2)) != null))
        {
            return (ushort*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGIndexPackage** AllocateIndexPackagePointers(ulong _Count, UGIndexPackage** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGIndexPackage**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGSelectionInfo* AllocateSelectionInfos(ulong _Count, UGSelectionInfo* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 80 rounded down.
        if (_Count == 0 || (_Count <= 230584300921369395L && (ptr = @new(_Count * 80)) != null))
        {
            return (UGSelectionInfo*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGRenderOperationGeometry** AllocateRenderGeometryPointers(ulong _Count, UGRenderOperationGeometry** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGRenderOperationGeometry**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGAnimationKey** AllocateAnimationKeyPointers(ulong _Count, UGAnimationKey** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGAnimationKey**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGAnimationKey* AllocateAnimationKeys(ulong _Count, UGAnimationKey* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 120 rounded down. This array holds the keys inline, unlike
        // the pointer array above it, which holds 8-byte addresses.
        if (_Count == 0 || (_Count <= 153722867280912930L && (ptr = @new(_Count * 120)) != null))
        {
            return (UGAnimationKey*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGNodeAnimationListener** AllocateAnimationListenerPointers(ulong _Count, UGNodeAnimationListener** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGNodeAnimationListener**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGNode** AllocateNodePointers(ulong _Count, UGNode** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGNode**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGMesh** AllocateMeshPointers(ulong _Count, UGMesh** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGMesh**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fic* AddressOfMeshNode(NativeLayouts.fic* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Drops the shared reference stored at the start of the node before the node's memory is given
    /// back.
    /// </summary>
    internal unsafe static void DestroyMeshNode(NativeLayouts.MeshNodeMapAllocator* allocator, NativeLayouts.fic* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static UGTINMesh* AllocateTinMeshes(ulong _Count, UGTINMesh* hint)
    {
        void* ptr = null;
        // 36028797018963967 is 2^55 - 1, which is ulong.MaxValue / 512.
        if (_Count == 0 || (_Count <= 36028797018963967L && (ptr = @new(_Count * 512)) != null))
        {
            return (UGTINMesh*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGTINTile* AllocateTinTiles(ulong _Count, UGTINTile* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 176 rounded down.
        if (_Count == 0 || (_Count <= 104811045873349725L && (ptr = @new(_Count * 176)) != null))
        {
            return (UGTINTile*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGStripCoder.Type* AllocateStripCoderTypes(ulong _Count, UGStripCoder.Type* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (UGStripCoder.Type*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fih* AddressOfBvyEntry(NativeLayouts.fih* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyBvyEntry(NativeLayouts.BvyView* allocator, NativeLayouts.fih* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static NativeLayouts.fij* AddressOfTerrainBuilderEntry(NativeLayouts.fij* _Val)
    {
        return _Val;
    }

    internal unsafe static UGGridTerrainCacheBuilder* AllocateGridTerrainCacheBuilders(ulong _Count, UGGridTerrainCacheBuilder* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 8464 rounded down. For example, 2179435736496875 * 8464 =
        // 18446744073709550000, which is 1615 below 2^64 - 1, less than one more element.
        if (_Count == 0 || (_Count <= 2179435736496875L && (ptr = @new(_Count * 8464)) != null))
        {
            return (UGGridTerrainCacheBuilder*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OgdcRect* AllocateRects(ulong _Count, OGDC.OgdcRect* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 1152921504606846975L && (ptr = @new(_Count * 16)) != null))
        {
            return (OGDC.OgdcRect*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OgdcPoint* AllocatePoints(ulong _Count, OGDC.OgdcPoint* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (OGDC.OgdcPoint*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UserField* AllocateUserFields(ulong _Count, UserField* hint)
    {
        void* ptr = null;
        // 144115188075855871 is 2^57 - 1, which is ulong.MaxValue / 128.
        if (_Count == 0 || (_Count <= 144115188075855871L && (ptr = @new(_Count * 128)) != null))
        {
            return (UserField*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static ModelProp* AllocateModelProps(ulong _Count, ModelProp* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 384 rounded down.
        if (_Count == 0 || (_Count <= 48038396025285290L && (ptr = @new(_Count * 384)) != null))
        {
            return (ModelProp*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fik* AddressOfModelEntry(NativeLayouts.fik* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.fil* AddressOfModelPropEntry(NativeLayouts.fil* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.fim* AddressOfStrokeNode(NativeLayouts.fim* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Hands the node to casc instead of releasing a shared pointer as the other node-destroy
    /// methods do.
    /// </summary>
    internal unsafe static void DestroyStrokeNode(NativeLayouts.StrokeNodeMapAllocator* allocator, NativeLayouts.fim* _Ptr)
    {
        casc(_Ptr);
    }

    internal unsafe static NativeLayouts.fin* AddressOfGroupNode(NativeLayouts.fin* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the group node.
    /// </summary>
    internal unsafe static void DestroyGroupNode(NativeLayouts.GroupNodeMapAllocator* allocator, NativeLayouts.fin* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static OGDC.OgdcDsConnection* AllocateDsConnections(ulong _Count, OGDC.OgdcDsConnection* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 504 rounded down.
        if (_Count == 0 || (_Count <= 36600682685931650L && (ptr = @new(_Count * 504)) != null))
        {
            return (OGDC.OgdcDsConnection*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fio* AddressOfCurveNode(NativeLayouts.fio* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyCurveNode(NativeLayouts.CurveNodeMapAllocator* allocator, NativeLayouts.fio* _Ptr)
    {
    }

    internal unsafe static UGSymPoint* AllocateSymPoints(ulong _Count, UGSymPoint* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (UGSymPoint*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fip* AddressOfArcNode(NativeLayouts.fip* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyArcNode(NativeLayouts.ArcNodeMapAllocator* allocator, NativeLayouts.fip* _Ptr)
    {
    }

    internal unsafe static UGMarkerSymStroke** AllocateMarkerStrokePointers(ulong _Count, UGMarkerSymStroke** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGMarkerSymStroke**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGSymbolGroup** AllocateSymbolGroupPointers(ulong _Count, UGSymbolGroup** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGSymbolGroup**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fiq* AddressOfTextNode(NativeLayouts.fiq* _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyTextNode(NativeLayouts.TextNodeMapAllocator* allocator, NativeLayouts.fiq* _Ptr)
    {
    }

    internal unsafe static UGLineSymbolExt.UGExtTokenData* AllocateExtTokenData(ulong _Count, UGLineSymbolExt.UGExtTokenData* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGLineSymbolExt.UGExtTokenData*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGSegmentParam* AllocateSegmentParams(ulong _Count, UGSegmentParam* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 24 rounded down.
        if (_Count == 0 || (_Count <= 768614336404564650L && (ptr = @new(_Count * 24)) != null))
        {
            return (UGSegmentParam*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGLineSymbolBaseDrawer.ModeLenPair* AllocateDrawerModeLenPairs(ulong _Count, UGLineSymbolBaseDrawer.ModeLenPair* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 1152921504606846975L && (ptr = @new(_Count * 16)) != null))
        {
            return (UGLineSymbolBaseDrawer.ModeLenPair*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fir* AddressOfLineSymbolNode(NativeLayouts.fir* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the line-symbol node.
    /// </summary>
    internal unsafe static void DestroyLineSymbolNode(NativeLayouts.bzl* allocator, NativeLayouts.fir* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static UGLineSymbolBase.ModeLenPair* AllocateModeLenPairs(ulong _Count, UGLineSymbolBase.ModeLenPair* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (UGLineSymbolBase.ModeLenPair*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGLineSymbolBase** AllocateLineSymbolPointers(ulong _Count, UGLineSymbolBase** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGLineSymbolBase**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGFillSymbolBase** AllocateFillSymbolPointers(ulong _Count, UGFillSymbolBase** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGFillSymbolBase**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fis* AddressOfFillSymbolNode(NativeLayouts.fis* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the fill-symbol node.
    /// </summary>
    internal unsafe static void DestroyFillSymbolNode(NativeLayouts.cad* allocator, NativeLayouts.fis* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static NativeLayouts.fit* AddressOfSymbolLibNode(NativeLayouts.fit* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the symbol-library node.
    /// </summary>
    internal unsafe static void DestroySymbolLibNode(NativeLayouts.cag* allocator, NativeLayouts.fit* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static NativeLayouts.fiu* AddressOfSymbolIdNode(NativeLayouts.fiu* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the symbol-id node.
    /// </summary>
    internal unsafe static void DestroySymbolIdNode(NativeLayouts.caj* allocator, NativeLayouts.fiu* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static NativeLayouts.fiv* AddressOfSymbolNameNode(NativeLayouts.fiv* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the symbol-name node.
    /// </summary>
    internal unsafe static void DestroySymbolNameNode(NativeLayouts.cam* allocator, NativeLayouts.fiv* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static OGDC.OgdcProvider* AllocateProviders(ulong _Count, OGDC.OgdcProvider* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 160 rounded down.
        if (_Count == 0 || (_Count <= 115292150460684697L && (ptr = @new(_Count * 160)) != null))
        {
            return (OGDC.OgdcProvider*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OpaqueStruct32Block80* AllocateOpaqueBlocks(ulong _Count, OGDC.OpaqueStruct32Block80* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 576460752303423487L && (ptr = @new(_Count * 32)) != null))
        {
            return (OGDC.OpaqueStruct32Block80*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static OGDC.OgdcHistogram* AllocateHistograms(ulong _Count, OGDC.OgdcHistogram* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 56 rounded down.
        if (_Count == 0 || (_Count <= 329406144173384850L && (ptr = @new(_Count * 56)) != null))
        {
            return (OGDC.OgdcHistogram*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static NativeLayouts.fiy* AddressOfHistogramNode(NativeLayouts.fiy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Releases the shared reference at the start of the histogram node.
    /// </summary>
    internal unsafe static void DestroyHistogramNode(NativeLayouts.cbf* allocator, NativeLayouts.fiy* _Ptr)
    {
        ReleaseSharedPointer((OGDC.OgdcUnicodeString*)_Ptr);
    }

    internal unsafe static UGGridFunction** AllocateGridFunctionPointers(ulong _Count, UGGridFunction** hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 2305843009213693951uL && (ptr = @new(_Count * 8)) != null))
        {
            return (UGGridFunction**)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGMemRecord* AllocateMemRecords(ulong _Count, UGMemRecord* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 40 rounded down.
        if (_Count == 0 || (_Count <= 461168601842738790L && (ptr = @new(_Count * 40)) != null))
        {
            return (UGMemRecord*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57Agency* AllocateS57Agencies(ulong _Count, UGS57Agency* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 136 rounded down.
        if (_Count == 0 || (_Count <= 135637824071393761L && (ptr = @new(_Count * 136)) != null))
        {
            return (UGS57Agency*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57Object* AllocateS57Objects(ulong _Count, UGS57Object* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 328 rounded down.
        if (_Count == 0 || (_Count <= 56240073395455950L && (ptr = @new(_Count * 328)) != null))
        {
            return (UGS57Object*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57ExpectedValue* AllocateS57ExpectedValues(ulong _Count, UGS57ExpectedValue* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 200 rounded down.
        if (_Count == 0 || (_Count <= 92233720368547758L && (ptr = @new(_Count * 200)) != null))
        {
            return (UGS57ExpectedValue*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57Attribute* AllocateS57Attributes(ulong _Count, UGS57Attribute* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 688 rounded down. This is the largest S-57 record here, so
        // it has the smallest count limit.
        if (_Count == 0 || (_Count <= 26812128014112720L && (ptr = @new(_Count * 688)) != null))
        {
            return (UGS57Attribute*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57SpecsAttribute* AllocateS57SpecsAttributes(ulong _Count, UGS57SpecsAttribute* hint)
    {
        void* ptr = null;
        if (_Count == 0 || (_Count <= 4611686018427387903L && (ptr = @new(_Count * 4)) != null))
        {
            return (UGS57SpecsAttribute*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57SpecsObject* AllocateS57SpecsObjects(ulong _Count, UGS57SpecsObject* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 296 rounded down.
        if (_Count == 0 || (_Count <= 62320081330099836L && (ptr = @new(_Count * 296)) != null))
        {
            return (UGS57SpecsObject*)ptr;
        }
        coex();
        return null;
    }

    internal unsafe static UGS57SpecsUnit* AllocateS57SpecsUnits(ulong _Count, UGS57SpecsUnit* hint)
    {
        void* ptr = null;
        // The limit is ulong.MaxValue / 72 rounded down.
        if (_Count == 0 || (_Count <= 256204778801521550L && (ptr = @new(_Count * 72)) != null))
        {
            return (UGS57SpecsUnit*)ptr;
        }
        coex();
        return null;
    }
}
