/*
 * Provides low-level helpers over raw native memory for node lists, pointer arrays, point arrays
 * and string-keyed maps. The allocation routines check a count against a fixed maximum before
 * multiplying by the element size, then call Module1.@new. The construct routines copy one element
 * into a caller-supplied slot. The iterator helpers store, compare and advance a single 8-byte
 * address. The map helpers reach a value slot at a fixed offset from a node address. Several
 * groups repeat the same body for different parameter types, so a change to one pattern usually
 * has to be repeated in each copy.
 */
using SuperMap.Realspace;
using SuperMap.UI;

internal partial class Module1
{
    /// <summary>
    /// Stores the node address in the first 8 bytes of the reference and returns the same reference
    /// so calls can chain. _Plist is never read. GetNodeValueSlot, CopyNodeRef and IsNotEqualNode
    /// later read that 8-byte field back.
    /// </summary>
    internal unsafe static NativeLayouts2.NodeRef* InitWithNode(NativeLayouts2.NodeRef* @this, NativeLayouts2.NodePointer* _Pnode, NativeLayouts2.NodeList* _Plist)
    {
        *(long*)@this = (long)_Pnode;
        return @this;
    }

    internal unsafe static UGC.UGLight** GetNodeValueSlot(NativeLayouts2.NodeRef* @this)
    {
        // The reference holds only a node address, and the light-pointer slot is taken 16 bytes
        // past it. A node at 0x1000 yields 0x1010. After ResetNode the field is zero, so the
        // result would be address 16 rather than null.
        return (UGC.UGLight**)(*(long*)@this + 16L);
    }

    internal unsafe static NativeLayouts2.NodePointer* GetNode(NativeLayouts2.NodeIterator* @this)
    {
        // Reads the stored address back without any check. After ResetIterator this returns null.
        return (NativeLayouts2.NodePointer*)(*(long*)@this);
    }

    internal unsafe static NativeLayouts2.NodePointer* MakeHead(NativeLayouts2.NullNodeHandle* @this)
    {
        // Delegates to Module1.cmss with both extra arguments zero and passes its result through
        // unchanged.
        return cmss(@this, 0uL, 0uL);
    }

    internal unsafe static void FreeNodes(NativeLayouts2.NodeAllocator2* @this, NativeLayouts2.NodePointer* _Ptr, ulong _Count)
    {
        // _Count is ignored. The whole block goes to Module1.delete in one call, matching the
        // single @new call that AllocateNodes makes for the entire count.
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static NativeLayouts2.AllocatorBase2* AssignAllocator(NativeLayouts2.AllocatorBase2* @this, NativeLayouts2.AllocatorBase2* r)
    {
        // Returns r rather than @this, and reads or writes no field of either allocator.
        return r;
    }

    internal unsafe static NativeLayouts2.AllocatorBase2* IdentityAllocator(NativeLayouts2.AllocatorBase2* @this)
    {
        // Returns the allocator it was given; nothing is copied.
        return @this;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static NativeLayouts2.AllocatorBase2* CopyAllocator(NativeLayouts2.AllocatorBase2* @this, NativeLayouts2.AllocatorBase2* A_0)
    {
        // Like IdentityAllocator, this returns @this and never reads A_0.
        return @this;
    }

    internal unsafe static NativeLayouts2.NodeRef* ResetNode(NativeLayouts2.NodeRef* @this)
    {
        *(long*)@this = 0L;
        return @this;
    }

    internal unsafe static NativeLayouts2.NodeIterator* InitIterator(NativeLayouts2.NodeIterator* @this, NativeLayouts2.NodePointer* _Pnode, NativeLayouts2.NodeList* _Plist)
    {
        *(long*)@this = (long)_Pnode;
        return @this;
    }

    internal unsafe static NativeLayouts2.NodeHandle* InitNodeRef(NativeLayouts2.NodeHandle* @this, NativeLayouts2.NodePointer* _Pnode, NativeLayouts2.NodeList* _Plist)
    {
        *(long*)@this = (long)_Pnode;
        return @this;
    }

    internal unsafe static void FreeNodeBlock(NativeLayouts2.AllocatorBase2* @this, NativeLayouts2.NodePointer* _Ptr, ulong __unnamed001)
    {
        // The size argument is unused; the block is freed as a whole.
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static NativeLayouts2.NodeIterator* ResetIterator(NativeLayouts2.NodeIterator* @this)
    {
        *(long*)@this = 0L;
        return @this;
    }

    internal unsafe static NativeLayouts2.NodePointer* AllocateNodes(NativeLayouts2.NodeAllocator2* @this, ulong _Count)
    {
        // A zero count returns null without calling @new. Callers then hold no block and must not
        // free one.
        if (_Count == 0)
        {
            return null;
        }

        // The limit is the largest count whose product with 24 still fits in a ulong:
        // 768614336404564650 × 24 = 18446744073709551600. One more would give
        // 18446744073709551624, which wraps to 8 and would request a tiny block. Counts above the
        // limit go to Module1.cpgi and null is returned.
        if (_Count > 768614336404564650uL)
        {
            Module1.cpgi();
            return null;
        }

        // Each node takes 24 bytes, so a count of 10 requests 240 bytes.
        void* result = Module1.@new(_Count * 24);
        // A null result from @new takes the same Module1.cpgi path as an oversized count, so a
        // caller sees null in both cases.
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts2.NodePointer*)result;
    }

    /// <summary>
    /// Same body and limit as AllocateNodes, but with an AllocatorBase2 receiver. The receiver is
    /// never read.
    /// </summary>
    internal unsafe static NativeLayouts2.NodePointer* AllocateNodesWithAllocator(NativeLayouts2.AllocatorBase2* @this, ulong _Count)
    {
        if (_Count == 0)
        {
            return null;
        }

        if (_Count > 768614336404564650uL)
        {
            Module1.cpgi();
            return null;
        }

        void* result = Module1.@new(_Count * 24);
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts2.NodePointer*)result;
    }

    internal unsafe static NativeLayouts2.AllocatorHolder* CopyAllocatorInto(NativeLayouts2.AllocatorHolder* @this, NativeLayouts2.AllocatorBase2* A_0)
    {
        // Returns @this unchanged; A_0 is never read.
        return @this;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsEqual(NativeLayouts2.NodeAllocator2* _Left, NativeLayouts2.NodeAllocator2* _Right)
    {
        // Always reports false for NodeAllocator2 values, whereas AllocatorsAlwaysEqual further
        // down always reports true for the same type. A caller's result depends on which of the
        // two it calls.
        return false;
    }

    internal unsafe static NativeLayouts2.NodePointer** GetNodePointerRef(NativeLayouts2.NodePointer** _Val)
    {
        // Returns the same address it receives.
        return _Val;
    }

    /// <summary>
    /// Does nothing. The slot holds a plain pointer, so no teardown runs for it.
    /// </summary>
    internal unsafe static void DestroyNodePointer(NativeLayouts2.NodeAllocator2* @this, NativeLayouts2.NodePointer** _Ptr)
    {
    }

    internal unsafe static UGC.UGLight** GetLightRef(UGC.UGLight** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing; the pointed-to light is neither destroyed nor freed.
    /// </summary>
    internal unsafe static void DestroyLightPointer(NativeLayouts2.NodeAllocator2* @this, UGC.UGLight** _Ptr)
    {
    }

    /// <summary>
    /// Copies one 8-byte node pointer from _V0 into the slot at _Ptr, and only when _Ptr is not
    /// null. _Ptr2 keeps the slot address for the cleanup path in the finally block.
    /// </summary>
    internal unsafe static void ConstructNodePointer(NativeLayouts2.NodeAllocator2* @this, NativeLayouts2.NodePointer** _Ptr, NativeLayouts2.NodePointer** _V0)
    {
        NativeLayouts2.NodePointer** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            // A null slot is a no-op. The flag is set before returning so the finally block frees
            // nothing.
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            // The flag is still false only when the 8-byte copy threw. Only then does the
            // two-argument Module1.delete run. Neither pointer changes in the body, so both
            // arguments are the same address.
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same zero check, 24-byte limit and Module1.cpgi path as AllocateNodes. The second argument
    /// is ignored.
    /// </summary>
    internal unsafe static NativeLayouts2.NodePointer* AllocateNodeArray(ulong _Count, NativeLayouts2.NodePointer* __unnamed001)
    {
        if (_Count == 0)
        {
            return null;
        }

        if (_Count > 768614336404564650uL)
        {
            Module1.cpgi();
            return null;
        }

        void* result = Module1.@new(_Count * 24);
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts2.NodePointer*)result;
    }

    /// <summary>
    /// Copies the 8-byte node address from the reference into the iterator r and returns r.
    /// </summary>
    internal unsafe static NativeLayouts2.NodeIterator* CopyNodeRef(NativeLayouts2.NodeRef* @this, NativeLayouts2.NodeIterator* r)
    {
        *(long*)r = *(long*)@this;
        return r;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualNode(NativeLayouts2.NodeRef* @this, NativeLayouts2.NodeRef* _Right)
    {
        // Compares only the stored addresses, not the nodes they point to. Two cleared references
        // are therefore equal.
        return *(long*)@this != *(long*)_Right;
    }

    internal unsafe static ulong MaxElementCount(NativeLayouts2.NodeSizeTraits* @this)
    {
        // Returns the same limit the 24-byte allocators enforce. A count checked against it cannot
        // overflow the byte size in AllocateNodes.
        return 768614336404564650uL;
    }

    internal unsafe static ulong MaxNodeCount(NativeLayouts2.NodeAllocator2* @this)
    {
        // Same 24-byte-based limit as MaxElementCount.
        return 768614336404564650uL;
    }

    internal unsafe static ulong MaxPointerCount(NativeLayouts2.AllocatorBase2* _Al)
    {
        // Same 24-byte-based limit as MaxElementCount.
        return 768614336404564650uL;
    }

    internal unsafe static ulong MaxBlockCount(NativeLayouts2.AllocatorBase2* @this)
    {
        // Same 24-byte-based limit as MaxElementCount.
        return 768614336404564650uL;
    }

    internal unsafe static NativeLayouts2.bidirectional_iterator_tag* AssignIteratorTag(NativeLayouts2.bidirectional_iterator_tag* @this, NativeLayouts2.NodeRef* A_0)
    {
        // Returns the tag unchanged; A_0 is never read.
        return @this;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsAlwaysEqual(NativeLayouts2.NodeAllocator2* _Left, NativeLayouts2.NodeAllocator2* _Right)
    {
        // Always true, unlike AllocatorsEqual above.
        return true;
    }

    internal unsafe static UGC.UGLight** GetLightPointer(UGC.UGLight** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void DestroyNodePointerAllocator(NativeLayouts2.AllocatorBase2* _Al, NativeLayouts2.NodePointer** _Ptr)
    {
    }

    internal unsafe static void DestroyLightPointerAllocator(NativeLayouts2.AllocatorBase2* _Al, UGC.UGLight** _Ptr)
    {
    }

    internal unsafe static NativeLayouts2.NodePointer** GetNodePointerValue(NativeLayouts2.NodePointer** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded 8-byte copy and cleanup-on-throw pattern as ConstructNodePointer, with an
    /// AllocatorBase2 receiver that is never read.
    /// </summary>
    internal unsafe static void ConstructNodePointerAllocator(NativeLayouts2.AllocatorBase2* _Al, NativeLayouts2.NodePointer** _Ptr, NativeLayouts2.NodePointer** _V0)
    {
        NativeLayouts2.NodePointer** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsInterchangeable(NativeLayouts2.AllocatorBase2* A_0, NativeLayouts2.AllocatorBase2* A_1)
    {
        // Always reports true; neither argument is read.
        return true;
    }

    /// <summary>
    /// Same guarded copy as ConstructNodePointer, but the slot holds a light pointer.
    /// </summary>
    internal unsafe static void ConstructLightPointer(NativeLayouts2.NodeAllocator2* @this, UGC.UGLight** _Ptr, UGC.UGLight** _V0)
    {
        UGC.UGLight** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static void DestroyNodePointerRef(NativeLayouts2.AllocatorBase2* @this, NativeLayouts2.NodePointer** _Ptr)
    {
    }

    internal unsafe static void DestroyLightPointerRef(NativeLayouts2.AllocatorBase2* @this, UGC.UGLight** _Ptr)
    {
    }

    /// <summary>
    /// Same guarded node-pointer copy as ConstructNodePointer.
    /// </summary>
    internal unsafe static void ConstructNodePointerRef(NativeLayouts2.AllocatorBase2* @this, NativeLayouts2.NodePointer** _Ptr, NativeLayouts2.NodePointer** _V0)
    {
        NativeLayouts2.NodePointer** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded light-pointer copy as ConstructLightPointer.
    /// </summary>
    internal unsafe static void ConstructLightPointerAllocator(NativeLayouts2.AllocatorBase2* _Al, UGC.UGLight** _Ptr, UGC.UGLight** _V0)
    {
        UGC.UGLight** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded light-pointer copy as ConstructLightPointer.
    /// </summary>
    internal unsafe static void ConstructLightPointerRef(NativeLayouts2.AllocatorBase2* @this, UGC.UGLight** _Ptr, UGC.UGLight** _V0)
    {
        UGC.UGLight** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Reads the value of Module1.axpi once into a local, then passes it to Module1.signal for the
    /// same seven numbers in a fixed order. Each RaiseSignals method below differs only in which
    /// Module1 field supplies the value.
    /// </summary>
    internal unsafe static void RaiseSignalsAxpi()
    {
        long signalHandler = Module1.axpi;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axpy.
    /// </summary>
    internal unsafe static void RaiseSignalsAxpy()
    {
        long signalHandler = Module1.axpy;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axsa.
    /// </summary>
    internal unsafe static void RaiseSignalsAxsa()
    {
        long signalHandler = Module1.axsa;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axso.
    /// </summary>
    internal unsafe static void RaiseSignalsAxso()
    {
        long signalHandler = Module1.axso;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Turns pWnd back into a GCHandle and clears the RibbonTrailController it refers to. The
    /// GCHandle itself is not freed here, so its owner must still release it.
    /// </summary>
    internal static void RibbonTrailReleaseCallBack(long pWnd)
    {
        // Any exception, including the one GCHandle.FromIntPtr throws for a zero value, is caught
        // and discarded, so none leaves this method.
        try
        {
            // The as cast yields null when the target is missing or of another type, so
            // ClearHandle runs only for a live RibbonTrailController.
            RibbonTrailController ribbonTrailController = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(pWnd))).Target as RibbonTrailController;
            if (ribbonTrailController != null)
            {
                ribbonTrailController.ClearHandle();
            }
        }
        catch (global::System.Exception)
        {
        }
    }

    /// <summary>
    /// Returns a pointer to the smaller value, not the value itself.
    /// </summary>
    internal unsafe static double* MinDoublePointer(double* _Left, double* _Right)
    {
        double* result;
        // The strict comparison keeps _Left on ties and whenever either value is NaN. For 2.0 and
        // 2.0 the left pointer comes back.
        if (*_Right < *_Left)
        {
            result = _Right;
        }
        else
        {
            result = _Left;
        }

        return result;
    }

    /// <summary>
    /// Returns a pointer to the larger value, not the value itself.
    /// </summary>
    internal unsafe static double* MaxDoublePointer(double* _Left, double* _Right)
    {
        double* result;
        // The strict comparison again keeps _Left on ties and with NaN. For 1.0 and 5.0 the right
        // pointer is returned.
        if (*_Left < *_Right)
        {
            result = _Right;
        }
        else
        {
            result = _Left;
        }

        return result;
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axvg.
    /// </summary>
    internal unsafe static void RaiseSignalsAxvg()
    {
        long signalHandler = Module1.axvg;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axxf.
    /// </summary>
    internal unsafe static void RaiseSignalsAxxf()
    {
        long signalHandler = Module1.axxf;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    internal unsafe static void* DestroyFlyRoute(UGC.UGFlyRoute* @this, uint flags)
    {
        // Runs the fly-route destructor first. Bit 0 of flags then decides whether the memory itself
        // is freed, so with flags = 0 only destruction happens and the storage stays with the
        // caller.
        Module1.DestructFlyRoute(@this);
        if ((flags & 1) != 0)
        {
            Module1.delete((void*)@this);
        }

        // The same address is returned whether or not it was freed. After a free it must not be
        // dereferenced.
        return (void*)@this;
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.axzd.
    /// </summary>
    internal unsafe static void RaiseSignalsAxzd()
    {
        long signalHandler = Module1.axzd;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.aybc.
    /// </summary>
    internal unsafe static void RaiseSignalsAybc()
    {
        long signalHandler = Module1.aybc;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    internal unsafe static void* DestroyFlyRouteStop(UGC.UGFlyRouteStop* @this, uint flags)
    {
        // Same pattern as DestroyFlyRoute: destroy, then free only when bit 0 of flags is set.
        Module1.cqmc(@this);
        if ((flags & 1) != 0)
        {
            Module1.delete((void*)@this);
        }

        // As in DestroyFlyRoute, the input address is returned even when it has just been freed.
        return (void*)@this;
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.ayda.
    /// </summary>
    internal unsafe static void RaiseSignalsAyda()
    {
        long signalHandler = Module1.ayda;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.ayok.
    /// </summary>
    internal unsafe static void RaiseSignalsAyok()
    {
        long signalHandler = Module1.ayok;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

    /// <summary>
    /// Reinterprets the holder as a PointNode and hands it to Module1.cnls, the same call
    /// ReleaseNode makes.
    /// </summary>
    internal unsafe static void ReleaseHgt(NativeLayouts.PointNodeHolder* @this)
    {
        Module1.cnls((NativeLayouts2.PointNode*)@this);
    }

    internal unsafe static double GetTerrainHeight(UGC.UGScene3D.TerrainInfo* @this)
    {
        // Reads the first 8 bytes of the terrain info as a double.
        return *(double*)@this;
    }

    internal unsafe static void SetMaterialByKey(NativeLayouts.Record16Slot19* @this, NativeLayouts.OgdcUnicodeString* rkey, UGC.UGMaterial3D** newValue)
    {
        // Module1.cnmf returns the material slot for rkey, and the next statement stores the new
        // 8-byte material pointer into it. Any earlier pointer in that slot is overwritten without
        // being released.
        UGC.UGMaterial3D** ptr = Module1.cnmf((NativeLayouts2.MaterialMapNode*)@this, rkey);
        *(long*)ptr = *(long*)newValue;
    }

    /// <summary>
    /// Forwards directly to Module1.cnls.
    /// </summary>
    internal unsafe static void ReleaseNode(NativeLayouts2.PointNode* @this)
    {
        Module1.cnls(@this);
    }

    internal unsafe static UGC.UGMaterial3D** GetMaterialSlot(NativeLayouts.Record16Slot19* @this, NativeLayouts.OgdcUnicodeString* rkey)
    {
        // Same lookup as SetMaterialByKey, but it returns the slot without writing to it.
        return Module1.cnmf((NativeLayouts2.MaterialMapNode*)@this, rkey);
    }

    /// <summary>
    /// Copies the node's first 8 bytes into the iterator r and returns r.
    /// </summary>
    internal unsafe static NativeLayouts2.Block8Item016* CopyIteratorFromNode(NativeLayouts2.PointNode* @this, NativeLayouts2.Block8Item016* r)
    {
        *(long*)r = *(long*)@this;
        return r;
    }

    /// <summary>
    /// Does nothing. The range holds plain point pointers, and the points they address are not
    /// touched.
    /// </summary>
    internal unsafe static void ReleasePointRange(NativeLayouts2.PointNode* @this, NativeLayouts.OgdcPoint3D** _First, NativeLayouts.OgdcPoint3D** _Last)
    {
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleaseAllocator(NativeLayouts2.SizedRecord24Item17* @this, NativeLayouts2.Point3DAllocator* A_0)
    {
    }

    internal unsafe static NativeLayouts2.Point3DAllocator* GetAllocatorRef(NativeLayouts2.SizedRecord24Item17* @this, NativeLayouts2.Point3DAllocator* r)
    {
        // Returns r and never reads @this.
        return r;
    }

    internal unsafe static NativeLayouts2.Point3DAllocator* GetAllocatorRefCopy(NativeLayouts2.Point3DAllocator* @this, NativeLayouts2.Point3DAllocator* r)
    {
        // Returns r and never reads @this.
        return r;
    }

    internal unsafe static void FreePointArray(NativeLayouts2.Point3DAllocator* @this, NativeLayouts.OgdcPoint3D** _Ptr, ulong _Count)
    {
        // Frees the whole pointer array in one call; _Count is ignored.
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleasePoint2DRange(NativeLayouts2.Point2DAllocator* @this, NativeLayouts.OgdcPoint2D* A_0, NativeLayouts.OgdcPoint2D* A_1)
    {
    }

    internal unsafe static ulong MaxPointCount(NativeLayouts2.PointNode* @this)
    {
        // 2305843009213693951 is 2^61 − 1, the largest count whose product with 8 fits in a ulong
        // (2^64 − 8).
        return 2305843009213693951uL;
    }

    internal unsafe static void FreePointBlock(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts.OgdcPoint3D** _Ptr, ulong __unnamed001)
    {
        // Frees the block as a whole; the count parameter is unused.
        Module1.delete((void*)_Ptr);
    }

    internal unsafe static NativeLayouts2.Point3DAllocator* IdentityPointAllocator(NativeLayouts2.Point3DAllocator* @this)
    {
        return @this;
    }

    internal unsafe static NativeLayouts2.Point3DAllocator* ConvertPointAllocator(NativeLayouts2.Point3DAllocator* @this, NativeLayouts2.PointAllocatorRef* _Right)
    {
        // Returns @this; _Right is never read.
        return @this;
    }

    /// <summary>
    /// Allocates room for _Count point pointers of 8 bytes each, with the same zero, overflow and
    /// null-result handling as AllocateNodes.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcPoint3D** AllocatePoint3DPointers(NativeLayouts2.Point3DAllocator* @this, ulong _Count)
    {
        if (_Count == 0)
        {
            return null;
        }

        // Above 2^61 − 1, _Count × 8 would wrap. For 2^61 the product is 2^64, which wraps to 0.
        if (_Count > 2305843009213693951uL)
        {
            Module1.cpgi();
            return null;
        }

        // Four pointers request 32 bytes.
        void* result = Module1.@new(_Count * 8);
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts.OgdcPoint3D**)result;
    }

    internal unsafe static NativeLayouts2.PointAllocatorRef* IdentityRebind(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts2.PointAllocatorRef* _Al)
    {
        // Returns @this; _Al is never read.
        return @this;
    }

    /// <summary>
    /// Does nothing; the parameters pointed to are neither destroyed nor freed.
    /// </summary>
    internal unsafe static void ReleaseModelParamRange(NativeLayouts2.ModelParamRangeAllocator* @this, UGC.LineSymbolModelBaseParam** A_0, UGC.LineSymbolModelBaseParam** A_1)
    {
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleaseToken3DRange(NativeLayouts2.Token3DRangeAllocator* @this, UGC.Line3DSymToken* A_0, UGC.Line3DSymToken* A_1)
    {
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleaseSectionParamRange(NativeLayouts2.SectionParamRangeAllocator* @this, UGC.LineSymbolSectionBaseParam** A_0, UGC.LineSymbolSectionBaseParam** A_1)
    {
    }

    /// <summary>
    /// Stores the element address in the iterator's only 8-byte field. The container argument is
    /// ignored.
    /// </summary>
    internal unsafe static NativeLayouts2.Block8Item016* InitPointIterator(NativeLayouts2.Block8Item016* @this, NativeLayouts.OgdcPoint3D** _Parg, NativeLayouts2._Container_base0* _Pvector)
    {
        *(long*)@this = (long)_Parg;
        return @this;
    }

    internal unsafe static void ReleaseUnicodeString(NativeLayouts2.UnicodeStringHolder* @this)
    {
        // Reinterprets the holder as the string and passes it to Module1.cpfy.
        Module1.cpfy((NativeLayouts.OgdcUnicodeString*)@this);
    }

    /// <summary>
    /// Module1.cnnv looks up the key, and the result is stored as r's 8-byte field. The method
    /// returns r so the caller receives the filled iterator.
    /// </summary>
    internal unsafe static NativeLayouts2.NativeOpaqueRecord087* GetKeyIteratorValue(NativeLayouts2.NativeValueBlock002* @this, NativeLayouts2.NativeOpaqueRecord087* r, NativeLayouts.OgdcUnicodeString* _Keyval)
    {
        *(long*)r = (long)Module1.cnnv(@this, _Keyval);
        return r;
    }

    internal unsafe static NativeLayouts2.PointAllocatorRef* SelectAllocator(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts2.PointAllocatorRef* r)
    {
        // Returns r, not @this.
        return r;
    }

    internal unsafe static NativeLayouts2.PointAllocatorRef* GetAllocatorSelf(NativeLayouts2.PointAllocatorRef* @this)
    {
        return @this;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static NativeLayouts2.PointAllocatorRef* CopyAllocatorSelf(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts2.PointAllocatorRef* A_0)
    {
        return @this;
    }

    /// <summary>
    /// Same body as AllocatePoint3DPointers, including the 2^61 − 1 limit.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcPoint3D** AllocatePointBlock(NativeLayouts2.PointAllocatorRef* @this, ulong _Count)
    {
        if (_Count == 0)
        {
            return null;
        }

        if (_Count > 2305843009213693951uL)
        {
            Module1.cpgi();
            return null;
        }

        void* result = Module1.@new(_Count * 8);
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts.OgdcPoint3D**)result;
    }

    internal unsafe static ulong MaxPoint3DCount(NativeLayouts2.Point3DAllocator* @this)
    {
        // Matches the limit checked by the 8-byte pointer allocators.
        return 2305843009213693951uL;
    }

    internal unsafe static NativeLayouts2.MapValue* GetMapValueSlot(NativeLayouts2.NativeOpaqueRecord087* @this)
    {
        // The iterator holds a node address, and the mapped value lies 32 bytes past it. A node at
        // 0x2000 gives a value slot at 0x2020.
        return (NativeLayouts2.MapValue*)(*(long*)@this + 32L);
    }

    internal unsafe static NativeLayouts.OgdcUnicodeString* CastToUnicodeString(NativeLayouts2.NativeValueBlock002* @this, NativeLayouts2.MapValue* _Val)
    {
        // A reinterpret cast only, so the map value must start with the string.
        return (NativeLayouts.OgdcUnicodeString*)_Val;
    }

    internal unsafe static ulong MaxAllocatorCount(NativeLayouts2.PointAllocatorRef* _Al)
    {
        // Same 2^61 − 1 limit as MaxPointCount.
        return 2305843009213693951uL;
    }

    internal unsafe static NativeLayouts2.MapValue* GetMapHeadValue(NativeLayouts2.NativeOpaqueRecord087* @this)
    {
        // Same 32-byte offset as GetMapValueSlot.
        return (NativeLayouts2.MapValue*)(*(long*)@this + 32L);
    }

    internal unsafe static NativeLayouts2.MapValue* IdentityValueRef(NativeLayouts2.MapValue* _Val)
    {
        return _Val;
    }

    internal unsafe static ulong MaxBlockSize(NativeLayouts2.PointAllocatorRef* @this)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static NativeLayouts2.MapValue* GetNodeValueAt(NativeLayouts2.Box8_128* @this)
    {
        // Same 32-byte offset, read through a Box8_128.
        return (NativeLayouts2.MapValue*)(*(long*)@this + 32L);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsNotEqual(NativeLayouts2.Point3DAllocator* _Left, NativeLayouts2.Point3DAllocator* _Right)
    {
        // Always false, while AllocatorsAlwaysEqualPoint below returns true for the same type.
        return false;
    }

    internal unsafe static NativeLayouts.OgdcPoint2D* IdentityPoint2D(NativeLayouts.OgdcPoint2D* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing; the range holds plain pointers.
    /// </summary>
    internal unsafe static void ReleasePoint3DRange(NativeLayouts.OgdcPoint3D** _First, NativeLayouts.OgdcPoint3D** _Last, NativeLayouts2.Point3DAllocator* _Al)
    {
    }

    internal unsafe static UGC.LineSymbolModelBaseParam** GetModelParamPointer(UGC.LineSymbolModelBaseParam** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same guarded 8-byte copy and cleanup-on-throw pattern as ConstructNodePointer, for a
    /// model-parameter pointer slot.
    /// </summary>
    internal unsafe static void ConstructModelParamPointer(NativeLayouts2.ModelParamAllocator* @this, UGC.LineSymbolModelBaseParam** _Ptr, UGC.LineSymbolModelBaseParam** _V0)
    {
        UGC.LineSymbolModelBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static UGC.Line3DSymToken* GetToken3DPointer(UGC.Line3DSymToken* _Val)
    {
        return _Val;
    }

    internal unsafe static UGC.LineSymbolSectionBaseParam** GetSectionParamPointer(UGC.LineSymbolSectionBaseParam** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same guarded copy pattern, for a section-parameter pointer slot.
    /// </summary>
    internal unsafe static void ConstructSectionParamPointer(NativeLayouts2.SectionParamAllocator* @this, UGC.LineSymbolSectionBaseParam** _Ptr, UGC.LineSymbolSectionBaseParam** _V0)
    {
        UGC.LineSymbolSectionBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same allocation rules as AllocatePoint3DPointers. The second argument is ignored.
    /// </summary>
    internal unsafe static NativeLayouts.OgdcPoint3D** AllocatePoint3DArray(ulong _Count, NativeLayouts.OgdcPoint3D** __unnamed001)
    {
        if (_Count == 0)
        {
            return null;
        }

        if (_Count > 2305843009213693951uL)
        {
            Module1.cpgi();
            return null;
        }

        void* result = Module1.@new(_Count * 8);
        if (result == null)
        {
            Module1.cpgi();
            return null;
        }

        return (NativeLayouts.OgdcPoint3D**)result;
    }

    internal unsafe static NativeLayouts.OgdcUnicodeString* CastToUnicodeStringPtr(NativeLayouts2.MapValue* _Val)
    {
        // A reinterpret cast with no offset.
        return (NativeLayouts.OgdcUnicodeString*)_Val;
    }

    internal unsafe static NativeLayouts.OgdcPoint3D** CopyPoint3DRange(NativeLayouts2.Block8Item016 _First, NativeLayouts2.Block8Item016 _Last, NativeLayouts.OgdcPoint3D** _Dest, NativeLayouts2.Point3DAllocator* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Ptr_category = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // Picks the non-scalar tag and forwards the whole copy to Module1.cnpx, returning its
        // result as the end of the written range.
        return Module1.cnpx(_First, _Last, _Dest, _Al, _Ptr_category);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsAlwaysEqualPoint(NativeLayouts2.Point3DAllocator* _Left, NativeLayouts2.Point3DAllocator* _Right)
    {
        // Always reports true; neither argument is read.
        return true;
    }

    internal unsafe static NativeLayouts2._Scalar_ptr_iterator_tag CreateScalarTag(NativeLayouts.OgdcPoint3D** A_0, NativeLayouts.OgdcPoint3D** A_1)
    {
        // Returns a default tag; both pointer arguments are ignored.
        NativeLayouts2._Scalar_ptr_iterator_tag result = default(NativeLayouts2._Scalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleasePoint3DRangeTagged(NativeLayouts.OgdcPoint3D** _First, NativeLayouts.OgdcPoint3D** _Last, NativeLayouts2.Point3DAllocator* _Al, NativeLayouts2._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal unsafe static UGC.LineSymbolModelBaseParam** GetModelParamArg(UGC.LineSymbolModelBaseParam** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded copy pattern as ConstructModelParamPointer, with a ModelParamAllocatorRef
    /// argument that is never read.
    /// </summary>
    internal unsafe static void ConstructModelParamPointerRef(NativeLayouts2.ModelParamAllocatorRef* _Al, UGC.LineSymbolModelBaseParam** _Ptr, UGC.LineSymbolModelBaseParam** _V0)
    {
        UGC.LineSymbolModelBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static UGC.LineSymbolSectionBaseParam** GetSectionParamArg(UGC.LineSymbolSectionBaseParam** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded copy pattern as ConstructSectionParamPointer.
    /// </summary>
    internal unsafe static void ConstructSectionParamPointerRef(NativeLayouts2.SectionParamAllocatorRef* _Al, UGC.LineSymbolSectionBaseParam** _Ptr, UGC.LineSymbolSectionBaseParam** _V0)
    {
        UGC.LineSymbolSectionBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static UGC.UGMaterial3D** GetMaterialArg(UGC.UGMaterial3D** _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts2.UnicodeStringHolder* GetUnicodeStringArg(NativeLayouts2.UnicodeStringHolder* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.OgdcPoint2D* CopyPoint2DRange(NativeLayouts.OgdcPoint2D* _First, NativeLayouts.OgdcPoint2D* _Last, NativeLayouts.OgdcPoint2D* _Dest, NativeLayouts2.Point2DAllocatorRef* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Ptr_category = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // Forwards to Module1.cnqg with a non-scalar tag and an explicit null pointer as the extra
        // argument.
        return Module1.cnqg(_First, _Last, _Dest, _Al, (NativeLayouts.OgdcPoint2D**)0, _Ptr_category);
    }

    internal unsafe static UGC.Line3DSymToken* CopyToken3DRange(UGC.Line3DSymToken* _First, UGC.Line3DSymToken* _Last, UGC.Line3DSymToken* _Dest, NativeLayouts2.Token3DAllocator* _Al)
    {
        NativeLayouts2._Nonscalar_ptr_iterator_tag _Ptr_category = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        // Forwards to Module1.cnqk in the same shape as CopyPoint2DRange.
        return Module1.cnqk(_First, _Last, _Dest, _Al, (UGC.Line3DSymToken**)0, _Ptr_category);
    }

    internal unsafe static NativeLayouts2.Box8_128* ResetNodeBase(NativeLayouts2.Box8_128* @this)
    {
        *(long*)@this = 0L;
        return @this;
    }

    internal unsafe static NativeLayouts2.Box8_128* ReleaseNodeBase(NativeLayouts2.Box8_128* @this)
    {
        // Hands the box to Module1.cnpv as a Layout8_16 and returns the same pointer.
        Module1.cnpv((NativeLayouts2.Layout8_16*)@this);
        return @this;
    }

    internal unsafe static NativeLayouts2.Layout8_16* ResetNodeHeader(NativeLayouts2.Layout8_16* @this)
    {
        *(long*)@this = 0L;
        return @this;
    }

    internal unsafe static NativeLayouts2._Nonscalar_ptr_iterator_tag CreateNonscalarTag(NativeLayouts2.Block8Item016* A_0, NativeLayouts.OgdcPoint3D*** A_1)
    {
        // Returns a default tag; both arguments are ignored.
        NativeLayouts2._Nonscalar_ptr_iterator_tag result = default(NativeLayouts2._Nonscalar_ptr_iterator_tag);
        return result;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool AllocatorsCompatible(NativeLayouts2.PointAllocatorRef* A_0, NativeLayouts2.PointAllocatorRef* A_1)
    {
        // Always true; neither argument is read.
        return true;
    }

    /// <summary>
    /// Same guarded model-parameter copy as ConstructModelParamPointerRef.
    /// </summary>
    internal unsafe static void ConstructModelParamPointerAllocator(NativeLayouts2.ModelParamAllocatorRef* @this, UGC.LineSymbolModelBaseParam** _Ptr, UGC.LineSymbolModelBaseParam** _V0)
    {
        UGC.LineSymbolModelBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded section-parameter copy as ConstructSectionParamPointerRef.
    /// </summary>
    internal unsafe static void ConstructSectionParamPointerAllocator(NativeLayouts2.SectionParamAllocatorRef* @this, UGC.LineSymbolSectionBaseParam** _Ptr, UGC.LineSymbolSectionBaseParam** _V0)
    {
        UGC.LineSymbolSectionBaseParam** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            *(long*)_Ptr = *(long*)_V0;
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static NativeLayouts.OgdcPoint2D* NullPoint2DPointer(NativeLayouts.OgdcPoint2D* A_0)
    {
        // Ignores the argument and returns null.
        return null;
    }

    internal unsafe static UGC.LineSymbolModelBaseParam** NullModelParamPointer(UGC.LineSymbolModelBaseParam** A_0)
    {
        // Ignores the argument and returns null.
        return null;
    }

    internal unsafe static UGC.Line3DSymToken* NullToken3DPointer(UGC.Line3DSymToken* A_0)
    {
        // Ignores the argument and returns null.
        return null;
    }

    internal unsafe static UGC.LineSymbolSectionBaseParam** NullSectionParamPointer(UGC.LineSymbolSectionBaseParam** A_0)
    {
        // Ignores the argument and returns null.
        return null;
    }

    internal unsafe static ulong MaxMapSize(NativeLayouts2.NativeValueBlock002* @this)
    {
        // A fixed constant, shared by MaxStringSize, MaxRcSize and MaxRcCount.
        return 177372539170284150uL;
    }

    internal unsafe static NativeLayouts.OgdcPoint3D** GetPoint3DPointer(NativeLayouts2.Block8Item016* @this)
    {
        // Returns the address the iterator currently holds.
        return (NativeLayouts.OgdcPoint3D**)(*(long*)@this);
    }

    /// <summary>
    /// Moves the stored address forward by 8 bytes, one pointer element. An iterator at 0x3000 then
    /// holds 0x3008. No end check is made.
    /// </summary>
    internal unsafe static NativeLayouts2.Block8Item016* AdvanceIterator(NativeLayouts2.Block8Item016* @this)
    {
        *(long*)@this += 8L;
        return @this;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorNotEqual(NativeLayouts2.Block8Item016* @this, NativeLayouts2.Block8Item016* _Right)
    {
        // Compares raw stored addresses. With AdvanceIterator this drives a first-to-last walk.
        return *(long*)@this != *(long*)_Right;
    }

    internal unsafe static NativeLayouts2.NativeOpaqueRecord087* ReleaseMapNode(NativeLayouts2.NativeOpaqueRecord087* @this)
    {
        // Same Module1.cnpv call as ReleaseNodeBase, applied to a map node iterator.
        Module1.cnpv((NativeLayouts2.Layout8_16*)@this);
        return @this;
    }

    internal unsafe static ulong MaxStringSize(NativeLayouts2.StringAllocator* @this)
    {
        return 177372539170284150uL;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsIteratorEqual(NativeLayouts2.Block8Item016* @this, NativeLayouts2.Block8Item016* _Right)
    {
        // The exact negation of IsIteratorNotEqual.
        return *(long*)@this == *(long*)_Right;
    }

    internal unsafe static ulong MaxRcSize(NativeLayouts2.RcAllocator* _Al)
    {
        return 177372539170284150uL;
    }

    internal unsafe static void NoOpIteratorCopy(NativeLayouts2.Block8Item016* @this, NativeLayouts2.Block8Item016* A_0)
    {
    }

    internal unsafe static ulong MaxRcCount(NativeLayouts2.RcAllocator* @this)
    {
        return 177372539170284150uL;
    }

    /// <summary>
    /// Writes the 8-byte pointer only when the slot is not null. Unlike the Construct methods, it
    /// has no try/finally, so nothing is freed if the copy throws.
    /// </summary>
    internal unsafe static void AssignPoint3DSlot(NativeLayouts2.Point3DAllocator* @this, NativeLayouts.OgdcPoint3D** _Ptr, NativeLayouts.OgdcPoint3D** _V0)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_V0;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleasePoint3DSlot(NativeLayouts2.Point3DAllocator* @this, NativeLayouts.OgdcPoint3D** _Ptr)
    {
    }

    internal unsafe static NativeLayouts2.MapNodeRef* ReturnMapNodeArg(NativeLayouts2.NativeValueBlock002* @this, NativeLayouts2.MapNodeRef* _Node, NativeLayouts2.MapValue* __unnamed001)
    {
        // Returns _Node unchanged; the value argument is ignored.
        return _Node;
    }

    /// <summary>
    /// The slot holds a token by value rather than a pointer, so the copy goes through Module1.cphk
    /// instead of a raw 8-byte move. The null check and the cleanup-on-throw match the other
    /// Construct methods.
    /// </summary>
    internal unsafe static void ConstructToken3DPointer(NativeLayouts2.Token3DAllocator* @this, UGC.Line3DSymToken* _Ptr, UGC.Line3DSymToken* _V0)
    {
        UGC.Line3DSymToken* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            Module1.cphk(_Ptr, _V0);
            flag = true;
        }
        finally
        {
            // Runs only when Module1.cphk threw before the flag was set.
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal unsafe static NativeLayouts.OgdcPoint3D** GetPoint3DArg(NativeLayouts.OgdcPoint3D** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null-guarded 8-byte store as AssignPoint3DSlot.
    /// </summary>
    internal unsafe static void AssignPoint3DPointer(NativeLayouts2.PointAllocatorRef* _Al, NativeLayouts.OgdcPoint3D** _Ptr, NativeLayouts.OgdcPoint3D** _V0)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_V0;
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void ReleasePoint3DPointer(NativeLayouts2.PointAllocatorRef* _Al, NativeLayouts.OgdcPoint3D** _Ptr)
    {
    }

    internal unsafe static NativeLayouts2.NativeOpaqueRecord087* GetMapNodeArg(NativeLayouts2.NativeOpaqueRecord087* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts2.NativeOpaqueRecord087* GetHeaderArg(NativeLayouts2.NativeOpaqueRecord087* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.OgdcPoint2D* GetPoint2DArg(NativeLayouts.OgdcPoint2D* _Arg)
    {
        return _Arg;
    }

    internal unsafe static UGC.Line3DSymToken* GetToken3DArg(UGC.Line3DSymToken* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded token construction through Module1.cphk as ConstructToken3DPointer.
    /// </summary>
    internal unsafe static void ConstructToken3DPointerRef(NativeLayouts2.Token3DAllocatorRef* _Al, UGC.Line3DSymToken* _Ptr, UGC.Line3DSymToken* _V0)
    {
        UGC.Line3DSymToken* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            Module1.cphk(_Ptr, _V0);
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same null-guarded 8-byte store as AssignPoint3DSlot.
    /// </summary>
    internal unsafe static void AssignPoint3DPointerValue(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts.OgdcPoint3D** _Ptr, NativeLayouts.OgdcPoint3D** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    internal unsafe static void ReleasePoint3DPointerRef(NativeLayouts2.PointAllocatorRef* @this, NativeLayouts.OgdcPoint3D** _Ptr)
    {
    }

    /// <summary>
    /// Same guarded token construction through Module1.cphk as ConstructToken3DPointer.
    /// </summary>
    internal unsafe static void ConstructToken3DPointerAllocator(NativeLayouts2.Token3DAllocatorRef* @this, UGC.Line3DSymToken* _Ptr, UGC.Line3DSymToken* _V0)
    {
        UGC.Line3DSymToken* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }

            Module1.cphk(_Ptr, _V0);
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same sequence as RaiseSignalsAxpi, with the value taken from Module1.ayry.
    /// </summary>
    internal unsafe static void RaiseSignalsAyry()
    {
        long signalHandler = Module1.ayry;
        Module1.signal(2, signalHandler);
        Module1.signal(4, signalHandler);
        Module1.signal(8, signalHandler);
        Module1.signal(11, signalHandler);
        Module1.signal(15, signalHandler);
        Module1.signal(21, signalHandler);
        Module1.signal(22, signalHandler);
    }

}
