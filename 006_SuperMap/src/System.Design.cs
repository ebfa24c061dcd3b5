/*
 * Low-level helpers over native memory: pointer-stepping iterator arithmetic for arrays of 16-byte
 * OgdcPoint2D values, installers that point seven signal numbers at one handler, and allocate,
 * free, destroy and assign routines for several native vectors of coordinate-system records and
 * WKT elements. Most methods treat the first 8 bytes of a native object as a raw address, reading
 * or writing it as a 64-bit integer. The real work goes either to the extern functions at the top
 * or to routines such as dbhl, dcai or dcjg. Allocator objects hold no state here: the construct,
 * copy, rebind and get methods only return a pointer they were given. Each Allocate routine checks
 * its count against the matching MaxSize cap before multiplying by the element size, and every
 * free path hands the block's start address to delete without using the count.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NativeLayouts;
using NativeLayouts2;
using UGC;

internal partial class Module1 {
    /// <summary>
    /// Releases a native Unicode string. DestroyWkt and DestroyEsriPrjType use it by passing their
    /// own object address as the string.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern unsafe static void FreeUnicodeString(OgdcUnicodeString* value);

    /// <summary>
    /// Native block release that every Deallocate, Free and FreeX routine below ends in. It always
    /// receives a start address and never a size or count.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern unsafe static void delete(void* block);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static void ReportAllocationFailure();

    /// <summary>
    /// Runs the native teardown of a stroke but does not free its memory.
    /// DeletingDestroyMarkerSymStroke adds the free step on top of this call.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern unsafe static void DestroyMarkerSymStroke(UGMarkerSymStroke* stroke);

    /// <summary>
    /// Copies the range [_First, _Last) into uninitialized storage at _Dest by forwarding to dbhl
    /// with a default _Nonscalar_ptr_iterator_tag. The result is whatever dbhl returns.
    /// </summary>
    internal unsafe static OgdcPoint2D* UninitializedCopyPoints(PointIterator _First, PointIterator _Last, OgdcPoint2D* _Dest, PointAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return dbhl(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Identity conversion: the raw pointer is returned as given, with no check or adjustment.
    /// </summary>
    internal unsafe static OgdcPoint2D* UncheckedPointPtr(OgdcPoint2D* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Returns the caller's tag pointer untouched. The iterator argument only selects this overload
    /// and is never read.
    /// </summary>
    internal unsafe static random_access_iterator_tag* IteratorCategoryOfPointPtr(random_access_iterator_tag* tag, OgdcPoint2D** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Forwards the three boundaries to dbhn, with zero for both trailing arguments. The
    /// random-access tag only picks this overload and is not passed on.
    /// </summary>
    internal unsafe static void RotatePoints(OgdcPoint2D* _First, OgdcPoint2D* _Mid, OgdcPoint2D* _Last, random_access_iterator_tag tag)
    {
        dbhn(_First, _Mid, _Last, 0L, 0L);
    }

    /// <summary>
    /// Moves the address stored at _Where by _Off points, rewriting the slot in place as a 64-bit
    /// integer. Each point spans 16 bytes, so _Off = 3 adds 48 and _Off = -1 subtracts 16. No
    /// bounds are checked.
    /// </summary>
    internal unsafe static void AdvancePointPtr(OgdcPoint2D** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 16L;
    }

    /// <summary>
    /// Same as UninitializedCopyPoints, but takes a NativeBlock1092 range and forwards to dbhx
    /// instead of dbhl.
    /// </summary>
    internal unsafe static OgdcPoint2D* UninitializedCopyPointsFromIterator(NativeBlock1092 _First, NativeBlock1092 _Last, OgdcPoint2D* _Dest, PointAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return dbhx(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Neither argument is read. Only the type of the returned default tag carries information.
    /// </summary>
    internal unsafe static _Nonscalar_ptr_iterator_tag PointerCategoryOfPointIterator(PointIterator* source, OgdcPoint2D** destination)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Always returns null. Only the pointer's type matters, and nothing here dereferences it.
    /// </summary>
    internal unsafe static long* DistanceTypeOfPointPtr(OgdcPoint2D* point)
    {
        return null;
    }

    /// <summary>
    /// Same 16-byte-per-point advance as AdvancePointPtr. The random-access tag is ignored.
    /// </summary>
    internal unsafe static void AdvancePointPtrRandomAccess(OgdcPoint2D** _Where, long _Off, random_access_iterator_tag tag)
    {
        *(long*)_Where = *(long*)_Where + _Off * 16L;
    }

    /// <summary>
    /// Subtracts the two stored addresses and shifts right by 4 to turn a byte distance into a
    /// point count. For example, 0x50 - 0x20 = 48 bytes gives 3. The arithmetic shift keeps the
    /// sign, so a _Left behind _Right yields a negative count.
    /// </summary>
    internal unsafe static long PointIteratorDifference(NativeBlock1092* _Left, NativeBlock13* _Right)
    {
        return (*(long*)_Left - *(long*)_Right) >> 4;
    }

    /// <summary>
    /// The iterator's first 8 bytes are the address of the current point, returned without any
    /// range check.
    /// </summary>
    internal unsafe static OgdcPoint2D* DereferencePointIterator(PointIterator* iterator)
    {
        return (OgdcPoint2D*)*(long*)iterator;
    }

    /// <summary>
    /// Advances the stored address by one 16-byte point and returns the same iterator, so it
    /// behaves as a pre-increment.
    /// </summary>
    internal unsafe static PointIterator* IncrementPointIterator(PointIterator* iterator)
    {
        *(long*)iterator = *(long*)iterator + 16L;
        return iterator;
    }

    /// <summary>
    /// Same byte-distance-to-count conversion as PointIteratorDifference, here for two
    /// NativeBlock13 iterators.
    /// </summary>
    internal unsafe static long ConstPointIteratorDifference(NativeBlock13* _Left, NativeBlock13* _Right)
    {
        return (*(long*)_Left - *(long*)_Right) >> 4;
    }

    /// <summary>
    /// Pre-increment for the const iterator: one 16-byte step, returning the same object.
    /// </summary>
    internal unsafe static NativeBlock1092* IncrementConstPointIterator(NativeBlock1092* iterator)
    {
        *(long*)iterator = *(long*)iterator + 16L;
        return iterator;
    }

    /// <summary>
    /// Mirrors PointerCategoryOfPointIterator for the const iterator. Neither argument is read.
    /// </summary>
    internal unsafe static _Nonscalar_ptr_iterator_tag PointerCategoryOfConstPointIterator(NativeBlock1092* source, OgdcPoint2D** destination)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Pass-through that returns its argument unchanged.
    /// </summary>
    internal unsafe static OgdcPoint2D* ForwardPointPtr(OgdcPoint2D* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Registers Module1.bfdp as the handler for signal numbers 2, 4, 8, 11, 15, 21 and 22. The
    /// field is read once into a local, so all seven calls use the same value even if the field
    /// changes meanwhile. The installers below repeat this exact list and differ only in which
    /// Module1 field they read.
    /// </summary>
    internal unsafe static void InstallSignalHandlers01()
    {
        long handler = Module1.bfdp;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven signal registrations as InstallSignalHandlers01, using Module1.bfef as the
    /// handler.
    /// </summary>
    internal unsafe static void InstallSignalHandlers02()
    {
        long handler = Module1.bfef;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfgi.
    /// </summary>
    internal unsafe static void InstallSignalHandlers03()
    {
        long handler = Module1.bfgi;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Destroys the stroke, then frees its memory only when bit 0 of flags is set. Flags 1 or 3
    /// destroy and free; flags 0 or 2 only destroy and leave the block to its owner. The same
    /// address is returned either way; after a free it must not be dereferenced.
    /// </summary>
    internal unsafe static void* DeletingDestroyMarkerSymStroke(UGMarkerSymStroke* _This, uint flags)
    {
        DestroyMarkerSymStroke(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This);
        }
        return _This;
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfgy.
    /// </summary>
    internal unsafe static void InstallSignalHandlers04()
    {
        long handler = Module1.bfgy;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfhq.
    /// </summary>
    internal unsafe static void InstallSignalHandlers05()
    {
        long handler = Module1.bfhq;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfih.
    /// </summary>
    internal unsafe static void InstallSignalHandlers06()
    {
        long handler = Module1.bfih;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfkj.
    /// </summary>
    internal unsafe static void InstallSignalHandlers07()
    {
        long handler = Module1.bfkj;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bfkz.
    /// </summary>
    internal unsafe static void InstallSignalHandlers08()
    {
        long handler = Module1.bfkz;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bflp.
    /// </summary>
    internal unsafe static void InstallSignalHandlers09()
    {
        long handler = Module1.bflp;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Same seven registrations, using Module1.bhvp.
    /// </summary>
    internal unsafe static void InstallSignalHandlers10()
    {
        long handler = Module1.bhvp;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Frees the Unicode string that the cast places at offset 0 of the UGWKT object. Nothing else
    /// in the object is released.
    /// </summary>
    internal unsafe static void DestroyWkt(UGWKT* _This)
    {
        FreeUnicodeString((OgdcUnicodeString*)_This);
    }

    /// <summary>
    /// Reinterprets the record as a NativeBlock282 and runs dcai, the same call
    /// DestroyWktElementVector makes. The record must therefore share that vector's layout from
    /// offset 0.
    /// </summary>
    internal unsafe static void DestroyOpaqueRecord32Idx53(OpaqueRecord32Idx53* _This)
    {
        dcai((NativeBlock282*)_This);
    }

    /// <summary>
    /// Runs dcay on the record, the same path as DestroyWktElementPtrVector.
    /// </summary>
    internal unsafe static void DestroyOpaqueRecord32Idx52(OpaqueRecord32Idx52* _This)
    {
        dcay((NativeBlock272*)_This);
    }

    /// <summary>
    /// Each DestroyLayoutBlock method casts its block to one vector type and calls the routine used
    /// by the matching DestroyXVector method. This one pairs with DestroyDauVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock008(LayoutBlock008* _This)
    {
        dcbn((DauVector*)_This);
    }

    /// <summary>
    /// Shares dccc with DestroySphVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock020(LayoutBlock020* _This)
    {
        dccc((SphVector*)_This);
    }

    /// <summary>
    /// Shares dccr with DestroyPimVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock019(LayoutBlock019* _This)
    {
        dccr((PimVector*)_This);
    }

    /// <summary>
    /// Shares dcdg with DestroyMiOriVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock015(LayoutBlock015* _This)
    {
        dcdg((MiOriVector*)_This);
    }

    /// <summary>
    /// Shares dcdv with DestroyMiPrjVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock016(LayoutBlock016* _This)
    {
        dcdv((MiPrjVector*)_This);
    }

    /// <summary>
    /// Shares dcek with DestroyMiDatumVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock013(LayoutBlock013* _This)
    {
        dcek((MiDatumVector*)_This);
    }

    /// <summary>
    /// Shares dcez with DestroyMiUnitVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock017(LayoutBlock017* _This)
    {
        dcez((MiUnitVector*)_This);
    }

    /// <summary>
    /// Shares dcfo with DestroyMiEllipsoidVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock014(LayoutBlock014* _This)
    {
        dcfo((MiEllipsoidVector*)_This);
    }

    /// <summary>
    /// Shares dcgd with DestroyEsriPrjVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock011(LayoutBlock011* _This)
    {
        dcgd((EsriPrjVector*)_This);
    }

    /// <summary>
    /// Shares dcgs with DestroyPcsVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock018(LayoutBlock018* _This)
    {
        dcgs((PcsVector*)_This);
    }

    /// <summary>
    /// Shares dchh with DestroyGcsVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock012(LayoutBlock012* _This)
    {
        dchh((GcsVector*)_This);
    }

    /// <summary>
    /// Shares dchw with DestroyEpsgEllipsoidVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock009(LayoutBlock009* _This)
    {
        dchw((EpsgEllipsoidVector*)_This);
    }

    /// <summary>
    /// Shares dcil with DestroyEpsgProj4Vector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock010(LayoutBlock010* _This)
    {
        dcil((EpsgProj4Vector*)_This);
    }

    /// <summary>
    /// Shares dciz with DestroyWktEpsgVector.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock021(LayoutBlock021* _This)
    {
        dciz((WktEpsgVector*)_This);
    }

    /// <summary>
    /// Like DestroyWkt, this releases only the Unicode string at offset 0 of the record.
    /// </summary>
    internal unsafe static void DestroyEsriPrjType(OGCSrsHelper.ESRIPrjType* prjType)
    {
        FreeUnicodeString((OgdcUnicodeString*)prjType);
    }

    /// <summary>
    /// Copies _Source into _Dest through dcjg and returns _Dest so assignments can chain.
    /// AssignAssignableBlockA goes through the same routine.
    /// </summary>
    internal unsafe static OpaqueRecord16Idx77* AssignOpaqueRecord16Idx77(OpaqueRecord16Idx77* _Dest, OpaqueRecord16Idx77* _Source)
    {
        dcjg((AssignableStorageA*)_Dest, (AssignableStorageA*)_Source);
        return _Dest;
    }

    /// <summary>
    /// Copies through dcjm and returns _Dest, the same path as AssignAssignableBlockB.
    /// </summary>
    internal unsafe static OpaqueRecord16Idx78* AssignOpaqueRecord16Idx78(OpaqueRecord16Idx78* _Dest, OpaqueRecord16Idx78* _Source)
    {
        dcjm((AssignableStorageB*)_Dest, (AssignableStorageB*)_Source);
        return _Dest;
    }

    /// <summary>
    /// Runs dckb, the same call DestroyGeoModelVector makes.
    /// </summary>
    internal unsafe static void DestroyLayoutBlock069(LayoutBlock069* _This)
    {
        dckb((SizedNativeBlock035*)_This);
    }

    /// <summary>
    /// Direct vector form of the dcai teardown that DestroyOpaqueRecord32Idx53 also reaches.
    /// </summary>
    internal unsafe static void DestroyWktElementVector(NativeBlock282* vector)
    {
        dcai(vector);
    }

    /// <summary>
    /// Direct vector form of the dcay teardown.
    /// </summary>
    internal unsafe static void DestroyWktElementPtrVector(NativeBlock272* vector)
    {
        dcay(vector);
    }

    /// <summary>
    /// The DestroyXVector methods from here on are the typed entry points for the same calls the
    /// DestroyLayoutBlock methods make.
    /// </summary>
    internal unsafe static void DestroyDauVector(DauVector* vector)
    {
        dcbn(vector);
    }

    internal unsafe static void DestroySphVector(SphVector* vector)
    {
        dccc(vector);
    }

    internal unsafe static void DestroyPimVector(PimVector* vector)
    {
        dccr(vector);
    }

    internal unsafe static void DestroyMiOriVector(MiOriVector* vector)
    {
        dcdg(vector);
    }

    internal unsafe static void DestroyMiPrjVector(MiPrjVector* vector)
    {
        dcdv(vector);
    }

    internal unsafe static void DestroyMiDatumVector(MiDatumVector* vector)
    {
        dcek(vector);
    }

    internal unsafe static void DestroyMiUnitVector(MiUnitVector* vector)
    {
        dcez(vector);
    }

    internal unsafe static void DestroyMiEllipsoidVector(MiEllipsoidVector* vector)
    {
        dcfo(vector);
    }

    internal unsafe static void DestroyEsriPrjVector(EsriPrjVector* vector)
    {
        dcgd(vector);
    }

    internal unsafe static void DestroyPcsVector(PcsVector* vector)
    {
        dcgs(vector);
    }

    internal unsafe static void DestroyGcsVector(GcsVector* vector)
    {
        dchh(vector);
    }

    internal unsafe static void DestroyEpsgEllipsoidVector(EpsgEllipsoidVector* vector)
    {
        dchw(vector);
    }

    internal unsafe static void DestroyEpsgProj4Vector(EpsgProj4Vector* vector)
    {
        dcil(vector);
    }

    internal unsafe static void DestroyWktEpsgVector(WktEpsgVector* vector)
    {
        dciz(vector);
    }

    /// <summary>
    /// Same dcjg copy as AssignOpaqueRecord16Idx77, returning the destination so assignments can
    /// chain.
    /// </summary>
    internal unsafe static AssignableBlockA* AssignAssignableBlockA(AssignableBlockA* _Dest, AssignableBlockA* _Right)
    {
        dcjg((AssignableStorageA*)_Dest, (AssignableStorageA*)_Right);
        return _Dest;
    }

    /// <summary>
    /// Same dcjm copy as AssignOpaqueRecord16Idx78.
    /// </summary>
    internal unsafe static AssignableBlockB* AssignAssignableBlockB(AssignableBlockB* _Dest, AssignableBlockB* _Right)
    {
        dcjm((AssignableStorageB*)_Dest, (AssignableStorageB*)_Right);
        return _Dest;
    }

    /// <summary>
    /// Returns the address stored in the holder's first 8 bytes as an int buffer. There is no copy
    /// and no transfer of ownership.
    /// </summary>
    internal unsafe static int* GetIntBuffer(IntBlockHolder* holder)
    {
        return (int*)*(long*)holder;
    }

    internal unsafe static void DestroyGeoModelVector(SizedNativeBlock035* vector)
    {
        dckb(vector);
    }

    /// <summary>
    /// Frees the block whose address sits in the entry's first 8 bytes, not the entry itself. The
    /// entry keeps that address afterwards.
    /// </summary>
    internal unsafe static void FreeGlyphEntry(GlyphEntry* entry)
    {
        delete((void*)*(long*)entry);
    }

    /// <summary>
    /// Frees the block addressed by the frame's first 8 bytes, leaving the frame and its stored
    /// address in place.
    /// </summary>
    internal unsafe static void FreeGlyphFrame(GlyphFrame* frame)
    {
        delete((void*)*(long*)frame);
    }

    /// <summary>
    /// Same first-field free as FreeGlyphEntry, applied to a JadeRecord.
    /// </summary>
    internal unsafe static void FreeJadeRecord(JadeRecord* record)
    {
        delete((void*)*(long*)record);
    }

    /// <summary>
    /// Same first-field free, applied to a KestrelRecord.
    /// </summary>
    internal unsafe static void FreeKestrelRecord(KestrelRecord* record)
    {
        delete((void*)*(long*)record);
    }

    /// <summary>
    /// Copies the vector's first 8 bytes, its begin address, into _Src and returns _Src, leaving
    /// the vector unchanged. Every XVectorBegin method below works the same way.
    /// </summary>
    internal unsafe static NativeBlock081* WktElementVectorBegin(NativeBlock282* _This, NativeBlock081* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    /// <summary>
    /// Does nothing; neither argument is read or stored.
    /// </summary>
    internal unsafe static void InitWktElementStorage(Block24Record103* storage, ElementAllocator2* allocator)
    {
    }

    /// <summary>
    /// Returns the allocator argument; the storage is not read.
    /// </summary>
    internal unsafe static ElementAllocator2* GetWktElementAllocator(Block24Record103* storage, ElementAllocator2* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns other rather than allocator, so the copy is just the source pointer.
    /// </summary>
    internal unsafe static ElementAllocator2* CopyWktElementAllocator(ElementAllocator2* allocator, ElementAllocator2* other)
    {
        return other;
    }

    /// <summary>
    /// Frees _Ptr with delete while ignoring allocator and _Count. _Ptr must be the start address
    /// of the block that was allocated.
    /// </summary>
    internal unsafe static void DeallocateWktElements(ElementAllocator2* allocator, UGWKTMarkup.Element* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Begin accessor for the element-pointer vector, with the same 8-byte copy as
    /// WktElementVectorBegin.
    /// </summary>
    internal unsafe static NativeBlock080* WktElementPtrVectorBegin(NativeBlock272* _This, NativeBlock080* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    /// <summary>
    /// Does nothing. The elements the range points to are neither destroyed nor freed by this call.
    /// </summary>
    internal unsafe static void DestroyWktElementPtrRange(NativeBlock272* _This, UGWKTMarkup.Element** _First, UGWKTMarkup.Element** _Last)
    {
    }

    internal unsafe static void InitWktElementPtrStorage(Block24Record102* storage, ElementPointerAllocator* allocator)
    {
    }

    internal unsafe static ElementPointerAllocator* GetWktElementPtrAllocator(Block24Record102* storage, ElementPointerAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static ElementPointerAllocator* CopyWktElementPtrAllocator(ElementPointerAllocator* allocator, ElementPointerAllocator* other)
    {
        return other;
    }

    /// <summary>
    /// Frees only the pointer array; the elements it points to are untouched.
    /// </summary>
    internal unsafe static void DeallocateWktElementPtrs(ElementPointerAllocator* allocator, UGWKTMarkup.Element** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Begin accessor for the DAU vector; the Init, Get, Copy and Deallocate methods that follow
    /// repeat the element-vector pattern for DAUstruct.
    /// </summary>
    internal unsafe static NativeBlock362* DauVectorBegin(DauVector* _This, NativeBlock362* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitDauStorage(Record24Byte52* storage, DauAllocator* allocator)
    {
    }

    internal unsafe static DauAllocator* GetDauAllocator(Record24Byte52* storage, DauAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static DauAllocator* CopyDauAllocator(DauAllocator* allocator, DauAllocator* other)
    {
        return other;
    }

    /// <summary>
    /// Count ignored; the start address goes to delete.
    /// </summary>
    internal unsafe static void DeallocateDau(DauAllocator* allocator, OGCSrsHelper.DAUstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// SPH counterpart of the begin/init/get/copy/deallocate set.
    /// </summary>
    internal unsafe static NativeBlock48* SphVectorBegin(SphVector* _This, NativeBlock48* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitSphStorage(Record24Byte64* storage, SphAllocator* allocator)
    {
    }

    internal unsafe static SphAllocator* GetSphAllocator(Record24Byte64* storage, SphAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static SphAllocator* CopySphAllocator(SphAllocator* allocator, SphAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateSph(SphAllocator* allocator, OGCSrsHelper.SPHstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// PIM counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock47* PimVectorBegin(PimVector* _This, NativeBlock47* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitPimStorage(Record24Byte63* storage, PimAllocator* allocator)
    {
    }

    internal unsafe static PimAllocator* GetPimAllocator(Record24Byte63* storage, PimAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static PimAllocator* CopyPimAllocator(PimAllocator* allocator, PimAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocatePim(PimAllocator* allocator, OGCSrsHelper.PIMstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// MIORI counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock43* MiOriVectorBegin(MiOriVector* _This, NativeBlock43* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitMiOriStorage(Record24Byte59* storage, MiOriAllocator* allocator)
    {
    }

    internal unsafe static MiOriAllocator* GetMiOriAllocator(Record24Byte59* storage, MiOriAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiOriAllocator* CopyMiOriAllocator(MiOriAllocator* allocator, MiOriAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateMiOri(MiOriAllocator* allocator, OGCSrsHelper.MIORIstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// MIPRJ counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock44* MiPrjVectorBegin(MiPrjVector* _This, NativeBlock44* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitMiPrjStorage(Record24Byte60* storage, MiPrjAllocator* allocator)
    {
    }

    internal unsafe static MiPrjAllocator* GetMiPrjAllocator(Record24Byte60* storage, MiPrjAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiPrjAllocator* CopyMiPrjAllocator(MiPrjAllocator* allocator, MiPrjAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateMiPrj(MiPrjAllocator* allocator, OGCSrsHelper.MIPRJstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// MIDatum counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock41* MiDatumVectorBegin(MiDatumVector* _This, NativeBlock41* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitMiDatumStorage(Record24Byte57* storage, MiDatumAllocator* allocator)
    {
    }

    internal unsafe static MiDatumAllocator* GetMiDatumAllocator(Record24Byte57* storage, MiDatumAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiDatumAllocator* CopyMiDatumAllocator(MiDatumAllocator* allocator, MiDatumAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateMiDatum(MiDatumAllocator* allocator, OGCSrsHelper.MIDatumstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// MIUnit counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock45* MiUnitVectorBegin(MiUnitVector* _This, NativeBlock45* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitMiUnitStorage(Record24Byte61* storage, MiUnitAllocator* allocator)
    {
    }

    internal unsafe static MiUnitAllocator* GetMiUnitAllocator(Record24Byte61* storage, MiUnitAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiUnitAllocator* CopyMiUnitAllocator(MiUnitAllocator* allocator, MiUnitAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateMiUnit(MiUnitAllocator* allocator, OGCSrsHelper.MIUnitstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// MIEllipsoid counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock42* MiEllipsoidVectorBegin(MiEllipsoidVector* _This, NativeBlock42* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitMiEllipsoidStorage(Record24Byte58* storage, MiEllipsoidAllocator* allocator)
    {
    }

    internal unsafe static MiEllipsoidAllocator* GetMiEllipsoidAllocator(Record24Byte58* storage, MiEllipsoidAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiEllipsoidAllocator* CopyMiEllipsoidAllocator(MiEllipsoidAllocator* allocator, MiEllipsoidAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateMiEllipsoid(MiEllipsoidAllocator* allocator, OGCSrsHelper.MIEllipsoidstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// ESRI projection counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock39* EsriPrjVectorBegin(EsriPrjVector* _This, NativeBlock39* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitEsriPrjStorage(Record24Byte55* storage, EsriPrjAllocator* allocator)
    {
    }

    internal unsafe static EsriPrjAllocator* GetEsriPrjAllocator(Record24Byte55* storage, EsriPrjAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static EsriPrjAllocator* CopyEsriPrjAllocator(EsriPrjAllocator* allocator, EsriPrjAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateEsriPrj(EsriPrjAllocator* allocator, OGCSrsHelper.ESRIPrjType* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// PCS counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock462* PcsVectorBegin(PcsVector* _This, NativeBlock462* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitPcsStorage(Record24Byte62* storage, PcsAllocator* allocator)
    {
    }

    internal unsafe static PcsAllocator* GetPcsAllocator(Record24Byte62* storage, PcsAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static PcsAllocator* CopyPcsAllocator(PcsAllocator* allocator, PcsAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocatePcs(PcsAllocator* allocator, OGCSrsHelper.PCS_Struct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// GCS counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock402* GcsVectorBegin(GcsVector* _This, NativeBlock402* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitGcsStorage(Record24Byte56* storage, GcsAllocator* allocator)
    {
    }

    internal unsafe static GcsAllocator* GetGcsAllocator(Record24Byte56* storage, GcsAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static GcsAllocator* CopyGcsAllocator(GcsAllocator* allocator, GcsAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateGcs(GcsAllocator* allocator, OGCSrsHelper.GCS_Struct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// EPSG ellipsoid counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock372* EpsgEllipsoidVectorBegin(EpsgEllipsoidVector* _This, NativeBlock372* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitEpsgEllipsoidStorage(Record24Byte53* storage, EpsgEllipsoidAllocator* allocator)
    {
    }

    internal unsafe static EpsgEllipsoidAllocator* GetEpsgEllipsoidAllocator(Record24Byte53* storage, EpsgEllipsoidAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static EpsgEllipsoidAllocator* CopyEpsgEllipsoidAllocator(EpsgEllipsoidAllocator* allocator, EpsgEllipsoidAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateEpsgEllipsoid(EpsgEllipsoidAllocator* allocator, OGCSrsHelper.EPSGEllipsoidstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// EPSG PROJ4 counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock38* EpsgProj4VectorBegin(EpsgProj4Vector* _This, NativeBlock38* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitEpsgProj4Storage(Record24Byte54* storage, EpsgProj4Allocator* allocator)
    {
    }

    internal unsafe static EpsgProj4Allocator* GetEpsgProj4Allocator(Record24Byte54* storage, EpsgProj4Allocator* allocator)
    {
        return allocator;
    }

    internal unsafe static EpsgProj4Allocator* CopyEpsgProj4Allocator(EpsgProj4Allocator* allocator, EpsgProj4Allocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateEpsgProj4(EpsgProj4Allocator* allocator, OGCSrsHelper.EPSGPROJ4struct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// WKT-EPSG counterpart of the same set.
    /// </summary>
    internal unsafe static NativeBlock49* WktEpsgVectorBegin(WktEpsgVector* _This, NativeBlock49* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    internal unsafe static void InitWktEpsgStorage(Record24Byte65* storage, WktEpsgAllocator* allocator)
    {
    }

    internal unsafe static WktEpsgAllocator* GetWktEpsgAllocator(Record24Byte65* storage, WktEpsgAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static WktEpsgAllocator* CopyWktEpsgAllocator(WktEpsgAllocator* allocator, WktEpsgAllocator* other)
    {
        return other;
    }

    internal unsafe static void DeallocateWktEpsg(WktEpsgAllocator* allocator, OGCSrsHelper.WKT_EPSG_Struct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees the block addressed by the slab's first 8 bytes, not the slab itself.
    /// </summary>
    internal unsafe static void FreeKestrelSlab(KestrelSlab* slab)
    {
        delete((void*)*(long*)slab);
    }

    /// <summary>
    /// Returns the allocator argument; the slab is not read.
    /// </summary>
    internal unsafe static NodeAllocator* GetNodeAllocator(KestrelSlab* slab, NodeAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static NodeAllocator* CopyNodeAllocator(NodeAllocator* allocator, NodeAllocator* other)
    {
        return other;
    }

    /// <summary>
    /// Same first-field free as FreeKestrelSlab, for a LumenSlab.
    /// </summary>
    internal unsafe static void FreeLumenSlab(LumenSlab* slab)
    {
        delete((void*)*(long*)slab);
    }

    internal unsafe static ListNodeAllocator* GetListNodeAllocator(LumenSlab* slab, ListNodeAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static ListNodeAllocator* CopyListNodeAllocator(ListNodeAllocator* allocator, ListNodeAllocator* other)
    {
        return other;
    }

    /// <summary>
    /// Begin accessor for the geo-model pointer vector.
    /// </summary>
    internal unsafe static NativeBlock98* GeoModelVectorBegin(SizedNativeBlock035* _This, NativeBlock98* _Src)
    {
        *(long*)_Src = *(long*)_This;
        return _Src;
    }

    /// <summary>
    /// Does nothing; the UGGeoModelPro objects in the range are neither destroyed nor freed here.
    /// </summary>
    internal unsafe static void DestroyGeoModelPtrRange(SizedNativeBlock035* _This, UGGeoModelPro** _First, UGGeoModelPro** _Last)
    {
    }

    internal unsafe static void InitGeoModelStorage(Record24Byte114* storage, GeoModelAllocator* allocator)
    {
    }

    internal unsafe static GeoModelAllocator* GetGeoModelAllocator(Record24Byte114* storage, GeoModelAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static GeoModelAllocator* CopyGeoModelAllocator(GeoModelAllocator* allocator, GeoModelAllocator* other)
    {
        return other;
    }

    /// <summary>
    /// Frees only the pointer array; the models it points to stay alive.
    /// </summary>
    internal unsafe static void DeallocateGeoModels(GeoModelAllocator* allocator, UGGeoModelPro** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Largest count n with n * 192 below 2^64: 96076792050570581 * 192 = 18446744073709551552.
    /// This matches the stride AllocateWktElements multiplies by.
    /// </summary>
    internal unsafe static ulong WktElementVectorMaxSize(NativeBlock282* _This)
    {
        return 96076792050570581uL;
    }

    /// <summary>
    /// Does nothing for the given element range.
    /// </summary>
    internal unsafe static void DestroyWktElementRange(NativeBlock282* _This, UGWKTMarkup.Element* _First, UGWKTMarkup.Element* _Last)
    {
    }

    internal unsafe static ElementAllocator* AssignWktElementHandle(ElementAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Same delete-only release as DeallocateWktElements, reached through the other allocator type.
    /// </summary>
    internal unsafe static void FreeWktElements(ElementAllocator* allocator, UGWKTMarkup.Element* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static ElementAllocator2* ConstructWktElementAllocator(ElementAllocator2* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The _Right allocator is ignored, and the target is returned as is.
    /// </summary>
    internal unsafe static ElementAllocator2* ConstructWktElementAllocator(ElementAllocator2* allocator, ElementAllocator* _Right)
    {
        return allocator;
    }

    internal unsafe static UGWKTMarkup.Element* AllocateWktElements(ElementAllocator2* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 96076792050570581uL)
            {
                ptr = @new(_Count * 192UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGWKTMarkup.Element*)ptr;
    }

    /// <summary>
    /// Returns the first argument; _Al is ignored.
    /// </summary>
    internal unsafe static ElementAllocator* RebindWktElementAllocator(ElementAllocator* allocator, ElementAllocator* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// 2305843009213693951 * 8 = 18446744073709551608, the last multiple of 8 below 2^64, so
    /// AllocateWktElementPtrs cannot overflow its byte count.
    /// </summary>
    internal unsafe static ulong WktElementPtrVectorMaxSize(NativeBlock272* _This)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static void DestroyWktElementPtrSpan(NativeBlock272* _This, UGWKTMarkup.Element** _First, UGWKTMarkup.Element** _Last)
    {
    }

    internal unsafe static ElementHandleAllocator* AssignWktElementPtrHandle(ElementHandleAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the pointer array only, ignoring _Count.
    /// </summary>
    internal unsafe static void FreeWktElementPtrs(ElementHandleAllocator* allocator, UGWKTMarkup.Element** _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static ElementPointerAllocator* ConstructWktElementPtrAllocator(ElementPointerAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static ElementPointerAllocator* ConstructWktElementPtrAllocator(ElementPointerAllocator* allocator, ElementHandleAllocator* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Same zero, cap and failure rules as AllocateWktElements, with 8 bytes per pointer: 4
    /// pointers request 32 bytes.
    /// </summary>
    internal unsafe static UGWKTMarkup.Element** AllocateWktElementPtrs(ElementPointerAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 2305843009213693951uL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGWKTMarkup.Element**)ptr;
    }

    internal unsafe static ElementHandleAllocator* RebindWktElementPtrAllocator(ElementHandleAllocator* allocator, ElementHandleAllocator* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// 135637824071393761 * 136 stays just below 2^64, which keeps the byte count in AllocateDau
    /// from wrapping.
    /// </summary>
    internal unsafe static ulong DauVectorMaxSize(DauVector* _This)
    {
        return 135637824071393761uL;
    }

    /// <summary>
    /// The allocator and _Count are ignored; the block goes to delete.
    /// </summary>
    internal unsafe static void FreeDau(ElementMaxTraitsC* allocator, OGCSrsHelper.DAUstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static DauAllocator* ConstructDauAllocator(DauAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The _Right argument is ignored; the allocator is returned unchanged.
    /// </summary>
    internal unsafe static DauAllocator* ConstructDauAllocator(DauAllocator* allocator, ElementMaxTraitsC* _Right)
    {
        return allocator;
    }

    internal unsafe static OGCSrsHelper.DAUstruct* AllocateDau(DauAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 135637824071393761uL)
            {
                ptr = @new(_Count * 136UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.DAUstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsC* RebindDauAllocator(ElementMaxTraitsC* allocator, ElementMaxTraitsC* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// 256204778801521550 * 72 = 18446744073709551600, the last multiple of 72 below 2^64.
    /// </summary>
    internal unsafe static ulong SphVectorMaxSize(SphVector* _This)
    {
        return 256204778801521550uL;
    }

    internal unsafe static void FreeSph(ElementMaxTraitsD* allocator, OGCSrsHelper.SPHstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static SphAllocator* ConstructSphAllocator(SphAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static SphAllocator* ConstructSphAllocator(SphAllocator* allocator, ElementMaxTraitsD* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Uses 72 bytes per record, so 5 records request 360 bytes. The zero and failure rules match
    /// AllocateDau.
    /// </summary>
    internal unsafe static OGCSrsHelper.SPHstruct* AllocateSph(SphAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 256204778801521550uL)
            {
                ptr = @new(_Count * 72UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.SPHstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsD* RebindSphAllocator(ElementMaxTraitsD* allocator, ElementMaxTraitsD* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// Same cap as SphVectorMaxSize, because AllocatePim also multiplies by 72.
    /// </summary>
    internal unsafe static ulong PimVectorMaxSize(PimVector* _This)
    {
        return 256204778801521550uL;
    }

    internal unsafe static void FreePim(ElementMaxTraitsE* allocator, OGCSrsHelper.PIMstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static PimAllocator* ConstructPimAllocator(PimAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static PimAllocator* ConstructPimAllocator(PimAllocator* allocator, ElementMaxTraitsE* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Also 72 bytes per record, checked against the shared 72-byte cap.
    /// </summary>
    internal unsafe static OGCSrsHelper.PIMstruct* AllocatePim(PimAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 256204778801521550uL)
            {
                ptr = @new(_Count * 72UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.PIMstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsE* RebindPimAllocator(ElementMaxTraitsE* allocator, ElementMaxTraitsE* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// Same 72-byte cap again, matching AllocateMiOri.
    /// </summary>
    internal unsafe static ulong MiOriVectorMaxSize(MiOriVector* _This)
    {
        return 256204778801521550uL;
    }

    internal unsafe static void FreeMiOri(ElementMaxTraitsF* allocator, OGCSrsHelper.MIORIstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static MiOriAllocator* ConstructMiOriAllocator(MiOriAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiOriAllocator* ConstructMiOriAllocator(MiOriAllocator* allocator, ElementMaxTraitsF* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Also 72 bytes per record: 2 records request 144 bytes.
    /// </summary>
    internal unsafe static OGCSrsHelper.MIORIstruct* AllocateMiOri(MiOriAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 256204778801521550uL)
            {
                ptr = @new(_Count * 72UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.MIORIstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsF* RebindMiOriAllocator(ElementMaxTraitsF* allocator, ElementMaxTraitsF* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// 82351536043346212 * 224 = 18446744073709551488, which is within 224 of 2^64.
    /// </summary>
    internal unsafe static ulong MiPrjVectorMaxSize(MiPrjVector* _This)
    {
        return 82351536043346212uL;
    }

    internal unsafe static void FreeMiPrj(ElementMaxTraitsG* allocator, OGCSrsHelper.MIPRJstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static MiPrjAllocator* ConstructMiPrjAllocator(MiPrjAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiPrjAllocator* ConstructMiPrjAllocator(MiPrjAllocator* allocator, ElementMaxTraitsG* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Uses 224 bytes per record, so 2 records request 448 bytes. The zero and failure handling is
    /// the same as the other allocators.
    /// </summary>
    internal unsafe static OGCSrsHelper.MIPRJstruct* AllocateMiPrj(MiPrjAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 82351536043346212uL)
            {
                ptr = @new(_Count * 224UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.MIPRJstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsG* RebindMiPrjAllocator(ElementMaxTraitsG* allocator, ElementMaxTraitsG* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// 72057594037927935 * 256 = 2^64 - 256, the largest 256-byte multiple that still fits.
    /// </summary>
    internal unsafe static ulong MiDatumVectorMaxSize(MiDatumVector* _This)
    {
        return 72057594037927935uL;
    }

    internal unsafe static void FreeMiDatum(ElementMaxTraitsH* allocator, OGCSrsHelper.MIDatumstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static MiDatumAllocator* ConstructMiDatumAllocator(MiDatumAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiDatumAllocator* ConstructMiDatumAllocator(MiDatumAllocator* allocator, ElementMaxTraitsH* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Uses 256 bytes per record, so 4 records request 1024 bytes.
    /// </summary>
    internal unsafe static OGCSrsHelper.MIDatumstruct* AllocateMiDatum(MiDatumAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 72057594037927935uL)
            {
                ptr = @new(_Count * 256UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.MIDatumstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsH* RebindMiDatumAllocator(ElementMaxTraitsH* allocator, ElementMaxTraitsH* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// Same cap as WktElementVectorMaxSize, because AllocateMiUnit also uses a 192-byte stride.
    /// </summary>
    internal unsafe static ulong MiUnitVectorMaxSize(MiUnitVector* _This)
    {
        return 96076792050570581uL;
    }

    internal unsafe static void FreeMiUnit(ElementMaxTraitsI* allocator, OGCSrsHelper.MIUnitstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static MiUnitAllocator* ConstructMiUnitAllocator(MiUnitAllocator* allocator)
    {
        return allocator;
    }

    internal unsafe static MiUnitAllocator* ConstructMiUnitAllocator(MiUnitAllocator* allocator, ElementMaxTraitsI* _Right)
    {
        return allocator;
    }

    /// <summary>
    /// Uses 192 bytes per record, the same arithmetic as AllocateWktElements.
    /// </summary>
    internal unsafe static OGCSrsHelper.MIUnitstruct* AllocateMiUnit(MiUnitAllocator* allocator, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 96076792050570581uL)
            {
                ptr = @new(_Count * 192UL);
            }
            if (ptr == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (OGCSrsHelper.MIUnitstruct*)ptr;
    }

    internal unsafe static ElementMaxTraitsI* RebindMiUnitAllocator(ElementMaxTraitsI* allocator, ElementMaxTraitsI* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// Returns a fixed ceiling on the MiEllipsoid vector's element count, independent of _This.
    /// </summary>
    internal unsafe static ulong MiEllipsoidVectorMaxSize(MiEllipsoidVector* _This)
    {
        return 88686269585142075uL;
    }

    /// <summary>
    /// The allocator and _Count are ignored; only the start address reaches delete.
    /// </summary>
    internal unsafe static void FreeMiEllipsoid(ElementMaxTraitsJ* allocator, OGCSrsHelper.MIEllipsoidstruct* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the pointer it was given.
    /// </summary>
    internal unsafe static MiEllipsoidAllocator* RebindMiEllipsoidHandle(MiEllipsoidAllocator* allocator)
    {
        return allocator;
    }
}
