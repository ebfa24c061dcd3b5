/*
 * Provides small unsafe helpers that work on native memory through raw pointers. They swap pointer
 * slots, copy one pointer into a slot under a try/finally guard, release or free blocks, compare
 * allocators, report fixed maximum counts and advance an 8-byte field inside a struct in place.
 * Most methods take an allocator pointer that the body never reads, so the result depends only on
 * the other pointer arguments. Construct, Release and Return methods for the same slot share their
 * allocator and slot types; for example, ConstructEnkSlot, ReleaseEnkSlot and ReturnEnkSlotPointer
 * all use Allocator62 and Block01. No static field is read or written here, so callers need no
 * particular call order between these methods.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Methods
    internal static unsafe void ReleaseEdcSlot(NativeLayouts2.Allocator76* _Al, NativeLayouts2.EdcPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Exchanges the OgdcUnicodeString pointers stored in the two slots. Only the pointer values
    /// move; the strings they point to are never read or written. If _Left and _Right address the
    /// same slot, the three steps write the original value back, so nothing changes.
    /// </summary>
    internal static unsafe void SwapOgdcStringPointers(NativeLayouts.OgdcUnicodeString** _Left, NativeLayouts.OgdcUnicodeString** _Right)
    {
        // The old left pointer is held in a local first, because the next line overwrites *_Left
        // with *_Right and the value would otherwise be lost before it could be stored in *_Right.
        NativeLayouts.OgdcUnicodeString* ogdcUnicodeString = *_Left;
        *_Left = *_Right;
        *_Right = ogdcUnicodeString;
    }

    /// <summary>
    /// Gets its result purely by forwarding the bounds _First and _Last, the destination and the
    /// allocator to ckuj, then returns the pointer ckuj gives back unchanged. Nothing is checked or
    /// adjusted here, so empty or null ranges are left entirely to ckuj.
    /// </summary>
    internal static unsafe NativeLayouts.OgdcUnicodeString* CopyRangeToOgdcStrings(NativeLayouts.OgdcUnicodeString* _First, NativeLayouts.OgdcUnicodeString* _Last, NativeLayouts.OgdcUnicodeString* _Dest, NativeLayouts2.UnicodeStringAllocator* _Al)
    {
        NativeLayouts.OgdcUnicodeString* _Result;
        // A default-valued _Nonscalar_ptr_iterator_tag is built only to fill ckuj's last
        // parameter; no field of it is set in this method.
        NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // The literal 0L is fixed, so every call through this method hands ckuj the same value in
        // that position regardless of the range passed in.
        _Result = ckuj(_First, _Last, _Dest, _Al, 0L, tag);
        return _Result;
    }

    /// <summary>
    /// Has an empty body: the Allocator77 and the EdhPointerSlot slot are ignored, so *_Ptr and
    /// anything it points to keep their values. It shares its types with ConstructEdhSlot and
    /// ReturnEdhSlotPointer.
    /// </summary>
    internal static unsafe void ReleaseEdhSlot(NativeLayouts2.Allocator77* _Al, NativeLayouts2.EdhPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; the Allocator78 and EdlPointerSlot slot are not read or written. Note that
    /// DestroyAndFreeNode, which also takes an Allocator78, does act on its pointer.
    /// </summary>
    internal static unsafe void ReleaseEdlSlot(NativeLayouts2.Allocator78* _Al, NativeLayouts2.EdlPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; neither the Allocator79 nor the EdpPointerSlot slot is touched, unlike
    /// DeleteStringBlockDelta, which uses the same allocator type and does free its block.
    /// </summary>
    internal static unsafe void ReleaseEdpSlot(NativeLayouts2.Allocator79* _Al, NativeLayouts2.EdpPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator80 with an EerPointerSlot slot; the slot keeps whatever pointer it
    /// held before the call.
    /// </summary>
    internal static unsafe void ReleaseEerSlot(NativeLayouts2.Allocator80* _Al, NativeLayouts2.EerPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator81 with an EevPointerSlot slot; both arguments are ignored, so null
    /// is accepted for either.
    /// </summary>
    internal static unsafe void ReleaseEevSlot(NativeLayouts2.Allocator81* _Al, NativeLayouts2.EevPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator82 with an EezPointerSlot slot; calling it has no effect on memory.
    /// </summary>
    internal static unsafe void ReleaseEezSlot(NativeLayouts2.Allocator82* _Al, NativeLayouts2.EezPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator83 with an EfdPointerSlot slot; the matching ConstructEfdSlot is the
    /// only method here that writes such a slot.
    /// </summary>
    internal static unsafe void ReleaseEfdSlot(NativeLayouts2.Allocator83* _Al, NativeLayouts2.EfdPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator84 with an EfuPointerSlot slot; no read, write or call is made.
    /// </summary>
    internal static unsafe void ReleaseEfuSlot(NativeLayouts2.Allocator84* _Al, NativeLayouts2.EfuPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator85 with an EhmPointerSlot slot; ReleaseGeoBlock shares the allocator
    /// type but forwards its pointer to clag instead.
    /// </summary>
    internal static unsafe void ReleaseEhmSlot(NativeLayouts2.Allocator85* _Al, NativeLayouts2.EhmPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator86 with an EigPointerSlot slot; both arguments are unused.
    /// </summary>
    internal static unsafe void ReleaseEigSlot(NativeLayouts2.Allocator86* _Al, NativeLayouts2.EigPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// The result is marshalled as a single byte. It returns true for any two Allocator01 pointers,
    /// including null or distinct ones, because neither argument is read, so code that branches on
    /// allocator equality always takes the equal path for this type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualDuiValues(NativeLayouts2.Allocator01* _Left, NativeLayouts2.Allocator01* _Right)
    {
        return true;
    }

    /// <summary>
    /// Swaps the two tagWordItem pointers held in the slots through a temporary, leaving the
    /// pointed-to items untouched; passing the same slot twice leaves it as it was.
    /// </summary>
    internal static unsafe void SwapTagWordItemPointers(UGC.tagWordItem** _Left, UGC.tagWordItem** _Right)
    {
        // The original left pointer must be captured before *_Left is overwritten, or both slots
        // would end up holding the right pointer.
        UGC.tagWordItem* tagWordItem = *_Left;
        *_Left = *_Right;
        *_Right = tagWordItem;
    }

    /// <summary>
    /// Empty body for Allocator87 with an EjmPointerSlot slot; the slot keeps its pointer.
    /// </summary>
    internal static unsafe void ReleaseEjmSlot(NativeLayouts2.Allocator87* _Al, NativeLayouts2.EjmPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator88 with an EjqPointerSlot slot; neither argument is dereferenced.
    /// </summary>
    internal static unsafe void ReleaseEjqSlot(NativeLayouts2.Allocator88* _Al, NativeLayouts2.EjqPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Marshalled as one byte. It returns true for every pair of Allocator172 pointers, since
    /// neither pointer is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualDxqValues(NativeLayouts2.Allocator172* _Left, NativeLayouts2.Allocator172* _Right)
    {
        return true;
    }

    /// <summary>
    /// Swaps two UGLayerIsNullRecordset pointer slots through a local; the recordset objects
    /// themselves are not read or copied.
    /// </summary>
    internal static unsafe void SwapLayerIsNullRecordsetPointers(UGC.UGLayerIsNullRecordset** _Left, UGC.UGLayerIsNullRecordset** _Right)
    {
        // Holding the left value here is what lets the following two assignments exchange the
        // slots without losing one pointer.
        UGC.UGLayerIsNullRecordset* uGLayerIsNullRecordset = *_Left;
        *_Left = *_Right;
        *_Right = uGLayerIsNullRecordset;
    }

    /// <summary>
    /// Marshalled as one byte. Any two RecordsetAllocatorRef pointers compare equal here, because
    /// the body returns true without reading either of them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualDxvValues(NativeLayouts2.RecordsetAllocatorRef* _Left, NativeLayouts2.RecordsetAllocatorRef* _Right)
    {
        return true;
    }

    /// <summary>
    /// Swaps two UGRecordsetWithLayer pointer slots using the same three-step exchange as the other
    /// Swap methods; a self-swap is a no-op.
    /// </summary>
    internal static unsafe void SwapRecordsetWithLayerPointers(UGC.UGRecordsetWithLayer** _Left, UGC.UGRecordsetWithLayer** _Right)
    {
        // The left pointer is saved first because *_Left is reassigned on the next line.
        UGC.UGRecordsetWithLayer* uGRecordsetWithLayer = *_Left;
        *_Left = *_Right;
        *_Right = uGRecordsetWithLayer;
    }

    /// <summary>
    /// Empty body for Allocator89 with an ElqPointerSlot slot. DeleteStringBlockIota uses the same
    /// allocator type but does free its block.
    /// </summary>
    internal static unsafe void ReleaseElqSlot(NativeLayouts2.Allocator89* _Al, NativeLayouts2.ElqPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for PointDataNodeAllocator with an ElyPointerSlot slot; nothing is freed or
    /// cleared.
    /// </summary>
    internal static unsafe void ReleaseElySlot(NativeLayouts2.PointDataNodeAllocator* _Al, NativeLayouts2.ElyPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for StyleNodeAllocator with an EmdPointerSlot slot; ReleaseBlockKappa, which
    /// shares the allocator type, is empty as well.
    /// </summary>
    internal static unsafe void ReleaseEmdSlot(NativeLayouts2.StyleNodeAllocator* _Al, NativeLayouts2.EmdPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for EdgeStyleNodeAllocator; unlike most slots here, the slot type is
    /// EdgeStyleNode** rather than a *PointerSlot type.
    /// </summary>
    internal static unsafe void ReleaseEmhSlot(NativeLayouts2.EdgeStyleNodeAllocator* _Al, NativeLayouts2.EdgeStyleNode** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for ScaleStyleNodeAllocator with an EmlPointerSlot slot; both arguments are
    /// ignored.
    /// </summary>
    internal static unsafe void ReleaseEmlSlot(NativeLayouts2.ScaleStyleNodeAllocator* _Al, NativeLayouts2.EmlPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an emq allocator and an EmpPointerSlot slot; no memory is touched.
    /// </summary>
    internal static unsafe void ReleaseEmpSlot(NativeLayouts2.emq* _Al, NativeLayouts2.EmpPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an emu allocator and an EmtPointerSlot slot; ReleaseBlockNu, which shares
    /// the allocator type, is also empty.
    /// </summary>
    internal static unsafe void ReleaseEmtSlot(NativeLayouts2.emu* _Al, NativeLayouts2.EmtPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an emy allocator and an EmxPointerSlot slot.
    /// </summary>
    internal static unsafe void ReleaseEmxSlot(NativeLayouts2.emy* _Al, NativeLayouts2.EmxPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an eni allocator and an EnhPointerSlot slot; the slot keeps its pointer.
    /// </summary>
    internal static unsafe void ReleaseEnhSlot(NativeLayouts2.eni* _Al, NativeLayouts2.EnhPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator62 with a Block01 slot; ConstructEnkSlot writes slots of this type.
    /// </summary>
    internal static unsafe void ReleaseEnkSlot(NativeLayouts2.Allocator62* _Al, NativeLayouts2.Block01** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; it shares Allocator62 with ReleaseEnkSlot but takes a UGGeoEvent slot, and it
    /// leaves that slot and the event unchanged.
    /// </summary>
    internal static unsafe void ReleaseGeoEventSlot(NativeLayouts2.Allocator62* _Al, UGC.UGGeoEvent** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an enq allocator and an EnpPointerSlot slot. DeleteStringBlockOmicron
    /// shares this allocator type and does free its block.
    /// </summary>
    internal static unsafe void ReleaseEnpSlot(NativeLayouts2.enq* _Al, NativeLayouts2.EnpPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an enu allocator and an EntPointerSlot slot.
    /// </summary>
    internal static unsafe void ReleaseEntSlot(NativeLayouts2.enu* _Al, NativeLayouts2.EntPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator65 with a Block02 slot; it pairs by type with ConstructEnwSlot.
    /// </summary>
    internal static unsafe void ReleaseEnwSlot(NativeLayouts2.Allocator65* _Al, NativeLayouts2.Block02** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; it shares Allocator65 with ReleaseEnwSlot but takes a UGDynamicLayer slot, which
    /// stays as it was.
    /// </summary>
    internal static unsafe void ReleaseDynamicLayerSlot(NativeLayouts2.Allocator65* _Al, UGC.UGDynamicLayer** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an eog allocator and an EofPointerSlot slot.
    /// </summary>
    internal static unsafe void ReleaseEofSlot(NativeLayouts2.eog* _Al, NativeLayouts2.EofPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator67 with a Block03 slot; it pairs by type with ConstructEomSlot.
    /// </summary>
    internal static unsafe void ReleaseEomSlot(NativeLayouts2.Allocator67* _Al, NativeLayouts2.Block03** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator67 with a UGGeometry slot; the geometry pointer in the slot is left
    /// in place.
    /// </summary>
    internal static unsafe void ReleaseGeometrySlot(NativeLayouts2.Allocator67* _Al, UGC.UGGeometry** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator68 with a Block04 slot; it pairs by type with ConstructEouSlot.
    /// </summary>
    internal static unsafe void ReleaseEouSlot(NativeLayouts2.Allocator68* _Al, NativeLayouts2.Block04** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator68 with a UGEditSnapElement slot.
    /// </summary>
    internal static unsafe void ReleaseEditSnapSlot(NativeLayouts2.Allocator68* _Al, UGC.UGEditSnapElement** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator69 with a Block05 slot; it pairs by type with ConstructEoySlot.
    /// </summary>
    internal static unsafe void ReleaseEoySlot(NativeLayouts2.Allocator69* _Al, NativeLayouts2.Block05** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator69 with a UGLayer slot; the layer pointer is not cleared.
    /// </summary>
    internal static unsafe void ReleaseLayerSlot(NativeLayouts2.Allocator69* _Al, UGC.UGLayer** _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an epe allocator and an EpdPointerSlot slot.
    /// </summary>
    internal static unsafe void ReleaseEpdSlot(NativeLayouts2.epe* _Al, NativeLayouts2.EpdPointerSlot** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator71 with a Block06 slot; it pairs by type with ConstructEpgSlot.
    /// </summary>
    internal static unsafe void ReleaseEpgSlot(NativeLayouts2.Allocator71* _Al, NativeLayouts2.Block06** _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator71 with an EditGeometry slot.
    /// </summary>
    internal static unsafe void ReleaseEditGeometrySlot(NativeLayouts2.Allocator71* _Al, UGC.EditGeometry** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; unlike the *Slot releases, this takes a single-level ErhPointer pointer together
    /// with Allocator74.
    /// </summary>
    internal static unsafe void ReleaseBlockAlpha(NativeLayouts2.Allocator74* _Al, NativeLayouts2.ErhPointer* _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator75 with an EriPointer; both arguments are ignored.
    /// </summary>
    internal static unsafe void ReleaseBlockBeta(NativeLayouts2.Allocator75* _Al, NativeLayouts2.EriPointer* _Ptr)
    {
    }

    /// <summary>
    /// Empty body for Allocator76 with an ErjPointer; nothing is read or written.
    /// </summary>
    internal static unsafe void ReleaseBlockGamma(NativeLayouts2.Allocator76* _Al, NativeLayouts2.ErjPointer* _Ptr)
    {
    }

    /// <summary>
    /// Forwards _Ptr unchanged to ckzz and does nothing else; the Allocator78 argument is never
    /// passed on, so its value does not matter.
    /// </summary>
    internal static unsafe void DestroyAndFreeNode(NativeLayouts2.Allocator78* _Al, NativeLayouts2.ErlPointer* _Ptr)
    {
        ckzz(_Ptr);
    }

    /// <summary>
    /// Reinterprets the ErmPointer address as an OgdcUnicodeString and hands it to
    /// FreeUnicodeString; the Allocator79 argument is unused. There is no null check here, so a
    /// null _Ptr reaches FreeUnicodeString as is.
    /// </summary>
    internal static unsafe void DeleteStringBlockDelta(NativeLayouts2.Allocator79* _Al, NativeLayouts2.ErmPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Same cast-and-free step as DeleteStringBlockDelta, applied to an ErnPointer block with
    /// Allocator80 ignored.
    /// </summary>
    internal static unsafe void DeleteStringBlockEpsilon(NativeLayouts2.Allocator80* _Al, NativeLayouts2.ErnPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Frees an EroPointer block by reading it as an OgdcUnicodeString and calling
    /// FreeUnicodeString; Allocator81 is not used.
    /// </summary>
    internal static unsafe void DeleteStringBlockZeta(NativeLayouts2.Allocator81* _Al, NativeLayouts2.EroPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Frees an ErpPointer block through FreeUnicodeString after the same pointer cast; Allocator82
    /// is unused.
    /// </summary>
    internal static unsafe void DeleteStringBlockEta(NativeLayouts2.Allocator82* _Al, NativeLayouts2.ErpPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Frees an ErqPointer block through FreeUnicodeString; the cast only changes the pointer's
    /// static type, not its address.
    /// </summary>
    internal static unsafe void DeleteStringBlockTheta(NativeLayouts2.Allocator83* _Al, NativeLayouts2.ErqPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Frees an ErtPointer block through FreeUnicodeString; Allocator84 is ignored.
    /// </summary>
    internal static unsafe void DeleteStringBlockIotaA(NativeLayouts2.Allocator84* _Al, NativeLayouts2.ErtPointer* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Passes the EruPointer block straight to clag; the Allocator85 argument plays no part.
    /// </summary>
    internal static unsafe void ReleaseGeoBlock(NativeLayouts2.Allocator85* _Al, NativeLayouts2.EruPointer* _Ptr)
    {
        clag(_Ptr);
    }

    /// <summary>
    /// Frees an ery block through FreeUnicodeString after casting it to OgdcUnicodeString;
    /// Allocator89 is unused.
    /// </summary>
    internal static unsafe void DeleteStringBlockIota(NativeLayouts2.Allocator89* _Al, NativeLayouts2.ery* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Empty body for StyleNodeAllocator with an esa block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockKappa(NativeLayouts2.StyleNodeAllocator* _Al, NativeLayouts2.esa* _Ptr)
    {
    }

    /// <summary>
    /// Empty body for EdgeStyleNodeAllocator with an esb block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockLambda(NativeLayouts2.EdgeStyleNodeAllocator* _Al, NativeLayouts2.esb* _Ptr)
    {
    }

    /// <summary>
    /// Empty body for ScaleStyleNodeAllocator with an esc block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockMu(NativeLayouts2.ScaleStyleNodeAllocator* _Al, NativeLayouts2.esc* _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an emu allocator and an ese block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockNu(NativeLayouts2.emu* _Al, NativeLayouts2.ese* _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an eni allocator and an esg block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockXi(NativeLayouts2.eni* _Al, NativeLayouts2.esg* _Ptr)
    {
    }

    /// <summary>
    /// Frees an esh block through FreeUnicodeString after the cast; the enq allocator is unused.
    /// </summary>
    internal static unsafe void DeleteStringBlockOmicron(NativeLayouts2.enq* _Al, NativeLayouts2.esh* _Ptr)
    {
        FreeUnicodeString((NativeLayouts.OgdcUnicodeString*) _Ptr);
    }

    /// <summary>
    /// Empty body taking an eog allocator and an esj block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockPi(NativeLayouts2.eog* _Al, NativeLayouts2.esj* _Ptr)
    {
    }

    /// <summary>
    /// Empty body taking an epe allocator and an esk block pointer.
    /// </summary>
    internal static unsafe void ReleaseBlockRho(NativeLayouts2.epe* _Al, NativeLayouts2.esk* _Ptr)
    {
    }

    /// <summary>
    /// Returns its argument unchanged, including null; the Return*SlotPointer methods only pass a
    /// slot pointer through with its type intact.
    /// </summary>
    internal static unsafe NativeLayouts2.Block01** ReturnEnkSlotPointer(NativeLayouts2.Block01** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the Block01 pointer held in *_V0 into the slot at _Ptr. The allocator is never read.
    /// A null _Ptr skips the store without error, but _V0 must be dereferenceable whenever _Ptr is
    /// non-null. The try/finally calls delete only if the store throws.
    /// </summary>
    internal static unsafe void ConstructEnkSlot(NativeLayouts2.Allocator62* _Al, NativeLayouts2.Block01** _Ptr, NativeLayouts2.Block01** _V0)
    {
        // Copy of the destination slot address taken before the try, so the finally block has it
        // available for the delete call on the failure path.
        NativeLayouts2.Block01** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        // The flag stays false until the try body finishes; the finally block reads it to tell a
        // normal exit from an exception in flight.
        flag = false;
        try
        {
            // A null destination is not an error: nothing is written, and the method still counts
            // as having succeeded.
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            // Reached only when the store did not throw; after this, the finally block does
            // nothing.
            flag = true;
        }
        finally
        {
            // True only when an exception left the try block early. In that case delete runs and
            // the exception then keeps propagating to the caller.
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Identity pass-through for a Block02 slot pointer; null comes back as null.
    /// </summary>
    internal static unsafe NativeLayouts2.Block02** ReturnEnwSlotPointer(NativeLayouts2.Block02** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded store as ConstructEnkSlot, for Block02 slots with Allocator65: *_V0 is copied
    /// into *_Ptr when _Ptr is non-null, and delete runs only if that copy throws.
    /// </summary>
    internal static unsafe void ConstructEnwSlot(NativeLayouts2.Allocator65* _Al, NativeLayouts2.Block02** _Ptr, NativeLayouts2.Block02** _V0)
    {
        NativeLayouts2.Block02** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                // Runs only on the exception path, with both arguments equal to the original slot
                // address.
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the Block03 slot pointer it was given.
    /// </summary>
    internal static unsafe NativeLayouts2.Block03** ReturnEomSlotPointer(NativeLayouts2.Block03** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies *_V0 into the Block03 slot at _Ptr when _Ptr is non-null; the Allocator67 argument is
    /// unused, and the finally block calls delete only if the copy fails.
    /// </summary>
    internal static unsafe void ConstructEomSlot(NativeLayouts2.Allocator67* _Al, NativeLayouts2.Block03** _Ptr, NativeLayouts2.Block03** _V0)
    {
        NativeLayouts2.Block03** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the Block04 slot pointer unchanged.
    /// </summary>
    internal static unsafe NativeLayouts2.Block04** ReturnEouSlotPointer(NativeLayouts2.Block04** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded pointer store for Block04 slots with Allocator68; a null target leaves memory
    /// untouched and still sets the flag.
    /// </summary>
    internal static unsafe void ConstructEouSlot(NativeLayouts2.Allocator68* _Al, NativeLayouts2.Block04** _Ptr, NativeLayouts2.Block04** _V0)
    {
        NativeLayouts2.Block04** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the Block05 slot pointer unchanged.
    /// </summary>
    internal static unsafe NativeLayouts2.Block05** ReturnEoySlotPointer(NativeLayouts2.Block05** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded pointer store for Block05 slots with Allocator69; only the pointer value is copied,
    /// not the block it refers to.
    /// </summary>
    internal static unsafe void ConstructEoySlot(NativeLayouts2.Allocator69* _Al, NativeLayouts2.Block05** _Ptr, NativeLayouts2.Block05** _V0)
    {
        NativeLayouts2.Block05** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the Block06 slot pointer unchanged.
    /// </summary>
    internal static unsafe NativeLayouts2.Block06** ReturnEpgSlotPointer(NativeLayouts2.Block06** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded pointer store for Block06 slots with Allocator71; on success the finally block finds
    /// the flag set and skips delete.
    /// </summary>
    internal static unsafe void ConstructEpgSlot(NativeLayouts2.Allocator71* _Al, NativeLayouts2.Block06** _Ptr, NativeLayouts2.Block06** _V0)
    {
        NativeLayouts2.Block06** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Forwards the two NativeBlock042 values, which are passed by value rather than as pointers,
    /// together with the ElementBlock destination and the allocator to ckxt, and returns ckxt's
    /// result unchanged.
    /// </summary>
    internal static unsafe UGC.ElementBlock* CopyUninitializedRangeB(NativeLayouts2.NativeBlock042 _First, NativeLayouts2.NativeBlock042 _Last, UGC.ElementBlock* _Dest, NativeLayouts2.Allocator35* _Al)
    {
        UGC.ElementBlock* _Result;
        // Default tag used only to fill ckxt's last parameter.
        NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        _Result = ckxt(_First, _Last, _Dest, _Al, tag);
        return _Result;
    }

    /// <summary>
    /// Marshalled as one byte. Every pair of Allocator35 pointers compares equal, because the body
    /// returns true without reading either argument; this is the allocator type the two range
    /// copies here accept.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualEtvValues(NativeLayouts2.Allocator35* _Left, NativeLayouts2.Allocator35* _Right)
    {
        return true;
    }

    /// <summary>
    /// Ignores both range bounds and returns a default-constructed tag, so its result is the same
    /// for every input, including null or reversed bounds.
    /// </summary>
    internal static unsafe NativeLayouts2._Nonscalar_ptr_iterator_tag DefaultIteratorTag(UGC.ElementBlock* _First, UGC.ElementBlock* _Last)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return _Result;
    }

    /// <summary>
    /// Same forwarding shape as CopyUninitializedRangeB, except that the source bounds are
    /// ElementBlock pointers and the call goes to ckxv; the result is ckxv's return value.
    /// </summary>
    internal static unsafe UGC.ElementBlock* CopyUninitializedRangeC(UGC.ElementBlock* _First, UGC.ElementBlock* _Last, UGC.ElementBlock* _Dest, NativeLayouts2.Allocator35* _Al)
    {
        UGC.ElementBlock* _Result;
        // Default tag built only to pass to ckxv.
        NativeLayouts2._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        _Result = ckxv(_First, _Last, _Dest, _Al, tag);
        return _Result;
    }

    /// <summary>
    /// Returns the EchPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EchPointerSlot** ReturnEchSlotPointer(NativeLayouts2.EchPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store of *_V0 into an EchPointerSlot slot; Allocator74 is unused. If the assignment
    /// throws, delete receives the original slot address twice before the exception continues.
    /// </summary>
    internal static unsafe void ConstructEchSlot(NativeLayouts2.Allocator74* _Al, NativeLayouts2.EchPointerSlot** _Ptr, NativeLayouts2.EchPointerSlot** _V0)
    {
        NativeLayouts2.EchPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EcpPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EcpPointerSlot** ReturnEcpSlotPointer(NativeLayouts2.EcpPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EcpPointerSlot slot with Allocator75; a null _Ptr skips the write.
    /// </summary>
    internal static unsafe void ConstructEcpSlot(NativeLayouts2.Allocator75* _Al, NativeLayouts2.EcpPointerSlot** _Ptr, NativeLayouts2.EcpPointerSlot** _V0)
    {
        NativeLayouts2.EcpPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EdcPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EdcPointerSlot** ReturnEdcSlotPointer(NativeLayouts2.EdcPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EdcPointerSlot slot with Allocator76; the copy moves one pointer value
    /// only.
    /// </summary>
    internal static unsafe void ConstructEdcSlot(NativeLayouts2.Allocator76* _Al, NativeLayouts2.EdcPointerSlot** _Ptr, NativeLayouts2.EdcPointerSlot** _V0)
    {
        NativeLayouts2.EdcPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EdhPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EdhPointerSlot** ReturnEdhSlotPointer(NativeLayouts2.EdhPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EdhPointerSlot slot with Allocator77; on success only the slot
    /// changes.
    /// </summary>
    internal static unsafe void ConstructEdhSlot(NativeLayouts2.Allocator77* _Al, NativeLayouts2.EdhPointerSlot** _Ptr, NativeLayouts2.EdhPointerSlot** _V0)
    {
        NativeLayouts2.EdhPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EdlPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EdlPointerSlot** ReturnEdlSlotPointer(NativeLayouts2.EdlPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EdlPointerSlot slot with Allocator78; delete is reached only through
    /// an exception.
    /// </summary>
    internal static unsafe void ConstructEdlSlot(NativeLayouts2.Allocator78* _Al, NativeLayouts2.EdlPointerSlot** _Ptr, NativeLayouts2.EdlPointerSlot** _V0)
    {
        NativeLayouts2.EdlPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EdpPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EdpPointerSlot** ReturnEdpSlotPointer(NativeLayouts2.EdpPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EdpPointerSlot slot with Allocator79; a null target counts as success.
    /// </summary>
    internal static unsafe void ConstructEdpSlot(NativeLayouts2.Allocator79* _Al, NativeLayouts2.EdpPointerSlot** _Ptr, NativeLayouts2.EdpPointerSlot** _V0)
    {
        NativeLayouts2.EdpPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EerPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EerPointerSlot** ReturnEerSlotPointer(NativeLayouts2.EerPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EerPointerSlot slot with Allocator80.
    /// </summary>
    internal static unsafe void ConstructEerSlot(NativeLayouts2.Allocator80* _Al, NativeLayouts2.EerPointerSlot** _Ptr, NativeLayouts2.EerPointerSlot** _V0)
    {
        NativeLayouts2.EerPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EevPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EevPointerSlot** ReturnEevSlotPointer(NativeLayouts2.EevPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EevPointerSlot slot with Allocator81; _V0 is read only when _Ptr is
    /// non-null.
    /// </summary>
    internal static unsafe void ConstructEevSlot(NativeLayouts2.Allocator81* _Al, NativeLayouts2.EevPointerSlot** _Ptr, NativeLayouts2.EevPointerSlot** _V0)
    {
        NativeLayouts2.EevPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EezPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EezPointerSlot** ReturnEezSlotPointer(NativeLayouts2.EezPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EezPointerSlot slot with Allocator82.
    /// </summary>
    internal static unsafe void ConstructEezSlot(NativeLayouts2.Allocator82* _Al, NativeLayouts2.EezPointerSlot** _Ptr, NativeLayouts2.EezPointerSlot** _V0)
    {
        NativeLayouts2.EezPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EfdPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EfdPointerSlot** ReturnEfdSlotPointer(NativeLayouts2.EfdPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EfdPointerSlot slot with Allocator83; the allocator is never
    /// dereferenced.
    /// </summary>
    internal static unsafe void ConstructEfdSlot(NativeLayouts2.Allocator83* _Al, NativeLayouts2.EfdPointerSlot** _Ptr, NativeLayouts2.EfdPointerSlot** _V0)
    {
        NativeLayouts2.EfdPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EfuPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EfuPointerSlot** ReturnEfuSlotPointer(NativeLayouts2.EfuPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EfuPointerSlot slot with Allocator84.
    /// </summary>
    internal static unsafe void ConstructEfuSlot(NativeLayouts2.Allocator84* _Al, NativeLayouts2.EfuPointerSlot** _Ptr, NativeLayouts2.EfuPointerSlot** _V0)
    {
        NativeLayouts2.EfuPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EhmPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EhmPointerSlot** ReturnEhmSlotPointer(NativeLayouts2.EhmPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EhmPointerSlot slot with Allocator85.
    /// </summary>
    internal static unsafe void ConstructEhmSlot(NativeLayouts2.Allocator85* _Al, NativeLayouts2.EhmPointerSlot** _Ptr, NativeLayouts2.EhmPointerSlot** _V0)
    {
        NativeLayouts2.EhmPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EigPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EigPointerSlot** ReturnEigSlotPointer(NativeLayouts2.EigPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EigPointerSlot slot with Allocator86.
    /// </summary>
    internal static unsafe void ConstructEigSlot(NativeLayouts2.Allocator86* _Al, NativeLayouts2.EigPointerSlot** _Ptr, NativeLayouts2.EigPointerSlot** _V0)
    {
        NativeLayouts2.EigPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EjmPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EjmPointerSlot** ReturnEjmSlotPointer(NativeLayouts2.EjmPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EjmPointerSlot slot with Allocator87.
    /// </summary>
    internal static unsafe void ConstructEjmSlot(NativeLayouts2.Allocator87* _Al, NativeLayouts2.EjmPointerSlot** _Ptr, NativeLayouts2.EjmPointerSlot** _V0)
    {
        NativeLayouts2.EjmPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EjqPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EjqPointerSlot** ReturnEjqSlotPointer(NativeLayouts2.EjqPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EjqPointerSlot slot with Allocator88.
    /// </summary>
    internal static unsafe void ConstructEjqSlot(NativeLayouts2.Allocator88* _Al, NativeLayouts2.EjqPointerSlot** _Ptr, NativeLayouts2.EjqPointerSlot** _V0)
    {
        NativeLayouts2.EjqPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the ElqPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.ElqPointerSlot** ReturnElqSlotPointer(NativeLayouts2.ElqPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an ElqPointerSlot slot with Allocator89.
    /// </summary>
    internal static unsafe void ConstructElqSlot(NativeLayouts2.Allocator89* _Al, NativeLayouts2.ElqPointerSlot** _Ptr, NativeLayouts2.ElqPointerSlot** _V0)
    {
        NativeLayouts2.ElqPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the ElyPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.ElyPointerSlot** ReturnElySlotPointer(NativeLayouts2.ElyPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an ElyPointerSlot slot with PointDataNodeAllocator, which is not read.
    /// </summary>
    internal static unsafe void ConstructElySlot(NativeLayouts2.PointDataNodeAllocator* _Al, NativeLayouts2.ElyPointerSlot** _Ptr, NativeLayouts2.ElyPointerSlot** _V0)
    {
        NativeLayouts2.ElyPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EmdPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EmdPointerSlot** ReturnEmdSlotPointer(NativeLayouts2.EmdPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EmdPointerSlot slot with StyleNodeAllocator.
    /// </summary>
    internal static unsafe void ConstructEmdSlot(NativeLayouts2.StyleNodeAllocator* _Al, NativeLayouts2.EmdPointerSlot** _Ptr, NativeLayouts2.EmdPointerSlot** _V0)
    {
        NativeLayouts2.EmdPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EdgeStyleNode slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EdgeStyleNode** ReturnEmhSlotPointer(NativeLayouts2.EdgeStyleNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EdgeStyleNode slot with EdgeStyleNodeAllocator; the slot type here is
    /// EdgeStyleNode** rather than a *PointerSlot type.
    /// </summary>
    internal static unsafe void ConstructEmhSlot(NativeLayouts2.EdgeStyleNodeAllocator* _Al, NativeLayouts2.EdgeStyleNode** _Ptr, NativeLayouts2.EdgeStyleNode** _V0)
    {
        NativeLayouts2.EdgeStyleNode** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EmlPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EmlPointerSlot** ReturnEmlSlotPointer(NativeLayouts2.EmlPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EmlPointerSlot slot with ScaleStyleNodeAllocator.
    /// </summary>
    internal static unsafe void ConstructEmlSlot(NativeLayouts2.ScaleStyleNodeAllocator* _Al, NativeLayouts2.EmlPointerSlot** _Ptr, NativeLayouts2.EmlPointerSlot** _V0)
    {
        NativeLayouts2.EmlPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EmpPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EmpPointerSlot** ReturnEmpSlotPointer(NativeLayouts2.EmpPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EmpPointerSlot slot; the emq allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEmpSlot(NativeLayouts2.emq* _Al, NativeLayouts2.EmpPointerSlot** _Ptr, NativeLayouts2.EmpPointerSlot** _V0)
    {
        NativeLayouts2.EmpPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EmtPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EmtPointerSlot** ReturnEmtSlotPointer(NativeLayouts2.EmtPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EmtPointerSlot slot; the emu allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEmtSlot(NativeLayouts2.emu* _Al, NativeLayouts2.EmtPointerSlot** _Ptr, NativeLayouts2.EmtPointerSlot** _V0)
    {
        NativeLayouts2.EmtPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EmxPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EmxPointerSlot** ReturnEmxSlotPointer(NativeLayouts2.EmxPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EmxPointerSlot slot; the emy allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEmxSlot(NativeLayouts2.emy* _Al, NativeLayouts2.EmxPointerSlot** _Ptr, NativeLayouts2.EmxPointerSlot** _V0)
    {
        NativeLayouts2.EmxPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EnhPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EnhPointerSlot** ReturnEnhSlotPointer(NativeLayouts2.EnhPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EnhPointerSlot slot; the eni allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEnhSlot(NativeLayouts2.eni* _Al, NativeLayouts2.EnhPointerSlot** _Ptr, NativeLayouts2.EnhPointerSlot** _V0)
    {
        NativeLayouts2.EnhPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EnpPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EnpPointerSlot** ReturnEnpSlotPointer(NativeLayouts2.EnpPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EnpPointerSlot slot; the enq allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEnpSlot(NativeLayouts2.enq* _Al, NativeLayouts2.EnpPointerSlot** _Ptr, NativeLayouts2.EnpPointerSlot** _V0)
    {
        NativeLayouts2.EnpPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EntPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EntPointerSlot** ReturnEntSlotPointer(NativeLayouts2.EntPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EntPointerSlot slot; the enu allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEntSlot(NativeLayouts2.enu* _Al, NativeLayouts2.EntPointerSlot** _Ptr, NativeLayouts2.EntPointerSlot** _V0)
    {
        NativeLayouts2.EntPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EofPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EofPointerSlot** ReturnEofSlotPointer(NativeLayouts2.EofPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EofPointerSlot slot; the eog allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEofSlot(NativeLayouts2.eog* _Al, NativeLayouts2.EofPointerSlot** _Ptr, NativeLayouts2.EofPointerSlot** _V0)
    {
        NativeLayouts2.EofPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the EpdPointerSlot slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.EpdPointerSlot** ReturnEpdSlotPointer(NativeLayouts2.EpdPointerSlot** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store into an EpdPointerSlot slot; the epe allocator argument is unused.
    /// </summary>
    internal static unsafe void ConstructEpdSlot(NativeLayouts2.epe* _Al, NativeLayouts2.EpdPointerSlot** _Ptr, NativeLayouts2.EpdPointerSlot** _V0)
    {
        NativeLayouts2.EpdPointerSlot** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Marshalled as one byte. It reports any two Allocator37 pointers as equal without reading
    /// them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualEuaValues(NativeLayouts2.Allocator37* _Left, NativeLayouts2.Allocator37* _Right)
    {
        return true;
    }

    /// <summary>
    /// Empty body for AllocatorArg2 with a Node29 slot; ConstructEugSlot is the method here that
    /// writes such slots.
    /// </summary>
    internal static unsafe void ReleaseEugBlock(NativeLayouts2.AllocatorArg2* _Al, NativeLayouts2.Node29** _Ptr)
    {
    }

    /// <summary>
    /// Returns the Node29 slot pointer it receives.
    /// </summary>
    internal static unsafe NativeLayouts2.Node29** ReturnEugSlotPointer(NativeLayouts2.Node29** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded store of *_V0 into a Node29 slot; AllocatorArg2 is unused, and delete runs only if
    /// the assignment throws.
    /// </summary>
    internal static unsafe void ConstructEugSlot(NativeLayouts2.AllocatorArg2* _Al, NativeLayouts2.Node29** _Ptr, NativeLayouts2.Node29** _V0)
    {
        NativeLayouts2.Node29** _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Unlike the Construct methods, this one writes nothing. It passes a non-null string pointer
    /// to deyg and uses the same flag and finally pattern, so delete is called on _Ptr only if deyg
    /// throws. A null _Ptr makes no call at all, and the allocator is ignored.
    /// </summary>
    internal static unsafe void DestroyUnicodeStringAt(NativeLayouts2.UnicodeStringAllocator* _Al, NativeLayouts.OgdcUnicodeString* _Ptr)
    {
        NativeLayouts.OgdcUnicodeString* _Ptr2;
        bool flag;
        _Ptr2 = _Ptr;
        flag = false;
        try
        {
            if (_Ptr != null)
            {
                // Skipped when _Ptr is null, so deyg is never called with a null string pointer
                // from here.
                deyg(_Ptr);
            }

            flag = true;
        }
        finally
        {
            if (!flag)
            {
                // Reached only when deyg threw; both arguments are the original string address,
                // and the exception keeps propagating afterwards.
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns a fixed constant without reading the allocator, so any dkl pointer, null included,
    /// yields the same limit. Every MaxCount method in this file returns this same value.
    /// </summary>
    internal static unsafe ulong MaxCountFirst(NativeLayouts2.dkl* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same fixed limit as MaxCountFirst; the dko argument is not read.
    /// </summary>
    internal static unsafe ulong MaxCountSecond(NativeLayouts2.dko* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same fixed limit; the dks argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountThird(NativeLayouts2.dks* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same fixed limit; the dku argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountFourth(NativeLayouts2.dku* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same fixed limit; the dkv argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountFifth(NativeLayouts2.dkv* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same fixed limit; the dkx argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountSixth(NativeLayouts2.dkx* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Treats the first 8 bytes of *_That as a long address and moves it by _Off steps of 8 bytes,
    /// in place. For example, 0x1000 with _Off 3 becomes 0x1000 + 24 = 0x1018, and a negative _Off
    /// moves it back. It returns _That itself, so the caller can use the advanced struct directly.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock111* AdvanceBy8Bytes(NativeLayouts2.NativeBlock111* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 8L;
        // Returning the same pointer, not a copy, means the caller sees the struct that was just
        // modified.
        return _That;
    }

    /// <summary>
    /// Same in-place advance by _Off × 8 bytes, applied to a NativeBlock1272; _Off 0 leaves the
    /// field unchanged.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1272* AdvanceBy8BytesB(NativeLayouts2.NativeBlock1272* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 8L;
        return _That;
    }

    /// <summary>
    /// Advances the leading long field by _Off × 16 bytes in place. For example, 0x2000 with _Off
    /// −2 gives 0x2000 − 32 = 0x1FE0.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeRecord8Byte08* AdvanceBy16Bytes(NativeLayouts2.NativeRecord8Byte08* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 16L;
        return _That;
    }

    /// <summary>
    /// Same 16-byte-step advance applied to a NativeBlock129; only the first 8 bytes of the struct
    /// are changed.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock129* AdvanceBy16BytesB(NativeLayouts2.NativeBlock129* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 16L;
        return _That;
    }

    /// <summary>
    /// Advances the leading long field by _Off × 64 bytes. For example, 0x4000 with _Off 2 becomes
    /// 0x4080.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeRecord8Byte04* AdvanceBy64Bytes(NativeLayouts2.NativeRecord8Byte04* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 64L;
        return _That;
    }

    /// <summary>
    /// Fixed limit, the same constant as the other MaxCount methods; the Allocator222 argument is
    /// never read.
    /// </summary>
    internal static unsafe ulong MaxCountSeventh(NativeLayouts2.Allocator222* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit; the Allocator232 argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountEighth(NativeLayouts2.Allocator232* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit; the Allocator262 argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountNinth(NativeLayouts2.Allocator262* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit; the Allocator282 argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountTenth(NativeLayouts2.Allocator282* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit; the Allocator292 argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountEleventh(NativeLayouts2.Allocator292* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit; the Allocator30 argument is ignored.
    /// </summary>
    internal static unsafe ulong MaxCountTwelfth(NativeLayouts2.Allocator30* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// In-place advance by _Off × 8 bytes for a NativeBlock152; it returns the same pointer.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock152* AdvanceBy8BytesC(NativeLayouts2.NativeBlock152* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 8L;
        return _That;
    }

    /// <summary>
    /// In-place advance by _Off × 8 bytes for a NativeBlock1012; for example, _Off 1 adds 8.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1012* AdvanceBy8BytesD(NativeLayouts2.NativeBlock1012* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 8L;
        return _That;
    }

    /// <summary>
    /// In-place advance by _Off × 16 bytes for a NativeBlock085; for example, _Off 1 adds 16.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock085* AdvanceBy16BytesC(NativeLayouts2.NativeBlock085* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 16L;
        return _That;
    }

    /// <summary>
    /// In-place advance by _Off × 16 bytes for a NativeBlock1172.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock1172* AdvanceBy16BytesD(NativeLayouts2.NativeBlock1172* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 16L;
        return _That;
    }

    /// <summary>
    /// In-place advance by _Off × 64 bytes for a NativeBlock024; for example, _Off −1 subtracts 64.
    /// </summary>
    internal static unsafe NativeLayouts2.NativeBlock024* AdvanceBy64BytesB(NativeLayouts2.NativeBlock024* _That, long _Off)
    {
        *(long*) _That = *(long*) _That + _Off * 64L;
        return _That;
    }

    /// <summary>
    /// Fixed limit for Allocator62, the allocator type shared with ConstructEnkSlot and
    /// ReleaseGeoEventSlot; the argument is not read.
    /// </summary>
    internal static unsafe ulong MaxCountThirteenth(NativeLayouts2.Allocator62* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit for Allocator65, shared with ConstructEnwSlot and ReleaseDynamicLayerSlot; the
    /// argument is not read.
    /// </summary>
    internal static unsafe ulong MaxCountFourteenth(NativeLayouts2.Allocator65* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit for Allocator67, shared with ConstructEomSlot and ReleaseGeometrySlot.
    /// </summary>
    internal static unsafe ulong MaxCountFifteenth(NativeLayouts2.Allocator67* _Al)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Fixed limit for Allocator68, shared with ConstructEouSlot and ReleaseEditSnapSlot.
    /// </summary>
    internal static unsafe ulong MaxCountSixteenth(NativeLayouts2.Allocator68* _Al)
    {
        return 768614336404564650UL;
    }
}
