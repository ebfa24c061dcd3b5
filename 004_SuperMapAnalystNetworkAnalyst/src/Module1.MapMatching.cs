/*
 * Helpers for native-layout containers of map-matching records: Observation and
 * RealTimeLikelyResultRoute values, plus arrays of pointers to SequenceState, State,
 * ExtendedState, TimeStep and UGGeoLine. The Construct helpers build a value in a slot inside a
 * try/finally that hands the slot to delete if construction throws. Pointer slots are handled as
 * raw 8-byte cells: assign, swap, advance, dereference and subtract, and their destroy helpers do
 * nothing. The allocation helpers bound the element count before multiplying by 8, then call new
 * and fall back to aysn on failure. The release helpers run a teardown routine and free the block
 * only when bit 0 of flags is set, and RegisterSignalHandlers installs one handler value for
 * several signal numbers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Builds an Observation in the slot at _Ptr from _Val by calling atjk, and skips the call when
    /// _Ptr is null. If atjk throws, flag is still false, so the finally block passes the slot to
    /// the two-argument delete and the exception then continues. On success, or with a null slot,
    /// nothing is freed.
    /// </summary>
    internal static unsafe void ConstructObservationSlot(NativeLayouts.ObservationAllocator* _Al, GeoComponents.UGHmmMapMatching.Observation* _Ptr, GeoComponents.UGHmmMapMatching.Observation* _Val)
    {
        GeoComponents.UGHmmMapMatching.Observation* _Left = _Ptr;
        // flag becomes true only after the construction step returns, so the finally block can
        // tell a normal exit from an exception.
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.atjk(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            // Only an exception from atjk gets here with flag false. _Left holds the same address
            // as _Ptr, and both go to delete.
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Reinterprets the block as NativeBlock28 and passes it to adbh. The allocator argument is not
    /// read, and the memory stays allocated, unlike ReleasePointStorage with bit 0 set.
    /// </summary>
    internal static unsafe void ReleasePointBlock(NativeLayouts.PointBlockAllocator* l, OpenGisDataCore.LayoutBlock32_118* _Ptr)
    {
        Module1.adbh((NativeLayouts.NativeBlock28*)_Ptr);
    }

    /// <summary>
    /// Runs avaf on the route where it lies and leaves its storage allocated. ReleaseRouteStorage
    /// is the variant that can also free the memory.
    /// </summary>
    internal unsafe static void DestroyRoute(NativeLayouts.RealTimeRouteAllocator* l, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr)
    {
        Module1.avaf(_Ptr);
    }

    /// <summary>
    /// Returns its argument unchanged, so the caller gets the same address and nothing is copied.
    /// </summary>
    internal unsafe static NativeLayouts.AllocatorRef* ReturnClj(NativeLayouts.AllocatorRef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Casts the Observation address to OgdcPoint2D and passes it to ayrk. No memory is freed, and
    /// the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyObservation(NativeLayouts.ObservationAllocator* l, GeoComponents.UGHmmMapMatching.Observation* _Ptr)
    {
        Module1.ayrk((OpenGisDataCore.OgdcPoint2D*)_Ptr);
    }

    /// <summary>
    /// Same identity pattern as ReturnClj, for a map-node handle.
    /// </summary>
    internal unsafe static NativeLayouts.MapNodeHandle* ReturnCjvA(NativeLayouts.MapNodeHandle* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.MapNodeHandle* ReturnCjvB(NativeLayouts.MapNodeHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity return for a list-node handle; ReturnCkaB is identical.
    /// </summary>
    internal unsafe static NativeLayouts.ListNodeHandleB* ReturnCkaA(NativeLayouts.ListNodeHandleB* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.ListNodeHandleB* ReturnCkaB(NativeLayouts.ListNodeHandleB* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identity return for a link-node handle; ReturnCkeB is identical.
    /// </summary>
    internal unsafe static NativeLayouts.LinkNodeHandleB* ReturnCkeA(NativeLayouts.LinkNodeHandleB* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.LinkNodeHandleB* ReturnCkeB(NativeLayouts.LinkNodeHandleB* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the iterator range, destination and allocator to avbn together with a default tag
    /// value, and returns avbn's result unchanged. The tag holds no data, and only its type reaches
    /// avbn.
    /// </summary>
    internal static unsafe GeoComponents.UGHmmMapMatching.SequenceState** UninitCopySequenceStates(NativeLayouts.SequenceStateIterator _First, NativeLayouts.SequenceStateIterator _Last, GeoComponents.UGHmmMapMatching.SequenceState** _Dest, NativeLayouts.SequenceStateAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.avbn(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** ReturnSequenceStatePtr(GeoComponents.UGHmmMapMatching.SequenceState** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Returns the tag pointer l. A_0 is not read.
    /// </summary>
    internal unsafe static NativeLayouts.random_access_iterator_tag* IteratorTagPtr(NativeLayouts.random_access_iterator_tag* l, GeoComponents.UGHmmMapMatching.SequenceState*** A_0)
    {
        return l;
    }

    /// <summary>
    /// Forwards the three positions to avbp with two zero long arguments. The tag parameter is not
    /// read.
    /// </summary>
    internal static unsafe void RotateSequenceStates(GeoComponents.UGHmmMapMatching.SequenceState** _First, GeoComponents.UGHmmMapMatching.SequenceState** _Mid, GeoComponents.UGHmmMapMatching.SequenceState** _Last, NativeLayouts.random_access_iterator_tag __formal)
    {
        Module1.avbp(_First, _Mid, _Last, 0L, 0L);
    }

    /// <summary>
    /// Moves the pointer stored at _Where by _Off elements, not bytes, because C# scales pointer
    /// arithmetic by the size of SequenceState*. With the 8-byte slots the other helpers here
    /// assume, an _Off of 3 moves 24 bytes, and a negative _Off moves backwards.
    /// </summary>
    internal unsafe static void AdvanceSequenceStatePtr(GeoComponents.UGHmmMapMatching.SequenceState*** _Where, long _Off)
    {
        *_Where += _Off;
    }

    /// <summary>
    /// Same forwarding shape as UninitCopySequenceStates, but for State slots and through avbu.
    /// </summary>
    internal static unsafe GeoComponents.UGHmmMapMatching.State** UninitCopyStates(NativeLayouts.StateIterator _First, NativeLayouts.StateIterator _Last, GeoComponents.UGHmmMapMatching.State** _Dest, NativeLayouts.StateAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.avbu(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.Observation* ReturnObservationPtr(GeoComponents.UGHmmMapMatching.Observation* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Runs the same guarded atjk construction as ConstructObservationSlot: a null _Ptr skips it,
    /// and an exception frees the slot through delete.
    /// </summary>
    internal static unsafe void DestroyObservationAt(NativeLayouts.ObservationAllocator* _Al, GeoComponents.UGHmmMapMatching.Observation* _Ptr, GeoComponents.UGHmmMapMatching.Observation* _Val)
    {
        GeoComponents.UGHmmMapMatching.Observation* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.atjk(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// adbh always runs before the flag test, so the contents are released whatever the flags are.
    /// l is returned in both cases, and after a delete it points at freed memory and must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* ReleasePointStorage(OpenGisDataCore.LayoutBlock32_118* l, uint flags)
    {
        Module1.adbh((NativeLayouts.NativeBlock28*)l);
        // Bit 0 of flags asks for the memory itself to be freed after the contents are released;
        // with the bit clear only adbh runs and the block stays allocated for its owner.
        bool flag = (flags & 1U) > 0U;
        // For example, flags 3 gives 3 & 1 = 1 and frees the block, while flags 2 gives 0 and
        // keeps it.
        if (flag)
        {
            Module1.delete((void*)l);
        }
        return l;
    }

    /// <summary>
    /// Same shape as ReleasePointStorage, with avaf as the teardown step. avaf runs first, and the
    /// block is freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* ReleaseRouteStorage(GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* l, uint flags)
    {
        Module1.avaf(l);
        // For example, flags 1 runs avaf and then delete, while flags 0 runs avaf alone.
        bool flag = (flags & 1U) > 0U;
        if (flag)
        {
            Module1.delete((void*)l);
        }
        return l;
    }

    /// <summary>
    /// Builds a route in the slot at _Ptr from _Val through avao, with the same null skip and
    /// delete-on-exception cleanup as the Observation builders.
    /// </summary>
    internal static unsafe void ConstructRouteAt(NativeLayouts.RealTimeRouteAllocator* l, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Val)
    {
        GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.avao(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Stores the pointer value held at _Val into the slot at _Ptr when the slot is non-null. There
    /// is no cleanup path, and the SequenceState pointed to is shared, not copied.
    /// </summary>
    internal static unsafe void AssignSequenceStateAt(NativeLayouts.SequenceStateAllocatorB* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Same null-guarded pointer store as AssignSequenceStateAt, for State slots.
    /// </summary>
    internal static unsafe void AssignStateAt(NativeLayouts.StateAllocatorB* l, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Null-guarded pointer store for ExtendedState slots; the target object is not copied.
    /// </summary>
    internal static unsafe void AssignExtendedStateAt(NativeLayouts.ExtendedStateAllocator* l, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Ptr, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Null-guarded pointer store for TimeStep slots.
    /// </summary>
    internal static unsafe void AssignTimeStepAt(NativeLayouts.TimeStepAllocator* l, GeoComponents.UGHmmMapMatching.TimeStep** _Ptr, GeoComponents.UGHmmMapMatching.TimeStep** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Guarded atjk construction identical to ConstructObservationSlot; the allocator argument is
    /// not read.
    /// </summary>
    internal static unsafe void ConstructObservationAt(NativeLayouts.ObservationAllocator* l, GeoComponents.UGHmmMapMatching.Observation* _Ptr, GeoComponents.UGHmmMapMatching.Observation* _Val)
    {
        GeoComponents.UGHmmMapMatching.Observation* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.atjk(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded avao construction identical to ConstructRouteAt.
    /// </summary>
    internal static unsafe void ConstructRouteAtCopy(NativeLayouts.RealTimeRouteAllocator* l, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Ptr, GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Val)
    {
        GeoComponents.UGHmmMapMatching.RealTimeLikelyResultRoute* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.avao(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The slot holds a raw pointer, so destroying it does nothing, and the SequenceState it points
    /// to is not released here. Whoever owns that object has to free it separately.
    /// </summary>
    internal static unsafe void DestroySequenceStateSlot(NativeLayouts.SequenceStateAllocatorB* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr)
    {
    }

    /// <summary>
    /// Exchanges the two stored State pointers through a temporary. The State objects themselves do
    /// not move.
    /// </summary>
    internal static unsafe void SwapStatePtrs(GeoComponents.UGHmmMapMatching.State** _Left, GeoComponents.UGHmmMapMatching.State** _Right)
    {
        GeoComponents.UGHmmMapMatching.State* _Ptr = *_Left;
        *_Left = *_Right;
        *_Right = _Ptr;
    }

    /// <summary>
    /// Nothing to do for a raw State pointer slot, and the pointed-to State is left alive.
    /// </summary>
    internal static unsafe void DestroyStateSlot(NativeLayouts.StateAllocatorB* l, GeoComponents.UGHmmMapMatching.State** _Ptr)
    {
    }

    /// <summary>
    /// Nothing to do for a raw ExtendedState pointer slot.
    /// </summary>
    internal static unsafe void DestroyExtendedStateSlot(NativeLayouts.ExtendedStateAllocator* l, GeoComponents.UGHmmMapMatching.ViterbiAlgorithm.ExtendedState** _Ptr)
    {
    }

    /// <summary>
    /// Nothing to do for a raw TimeStep pointer slot.
    /// </summary>
    internal static unsafe void DestroyTimeStepSlot(NativeLayouts.TimeStepAllocator* l, GeoComponents.UGHmmMapMatching.TimeStep** _Ptr)
    {
    }

    /// <summary>
    /// Another guarded atjk construction, with the same null skip and cleanup.
    /// </summary>
    internal static unsafe void ConstructObservationAtCopy(NativeLayouts.ObservationAllocator* l, GeoComponents.UGHmmMapMatching.Observation* _Ptr, GeoComponents.UGHmmMapMatching.Observation* _Val)
    {
        GeoComponents.UGHmmMapMatching.Observation* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.atjk(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Passes the range, destination and allocator to avcl with a default tag value, and returns
    /// avcl's result.
    /// </summary>
    internal static unsafe GeoComponents.UGHmmMapMatching.SequenceState** UninitFillSequenceStates(NativeLayouts.EightByteRecord54 _First, NativeLayouts.EightByteRecord54 _Last, GeoComponents.UGHmmMapMatching.SequenceState** _Dest, NativeLayouts.SequenceStateAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.avcl(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same as UninitFillSequenceStates, for State slots through avcn.
    /// </summary>
    internal static unsafe GeoComponents.UGHmmMapMatching.State** UninitFillStates(NativeLayouts.EightByteRecord55 _First, NativeLayouts.EightByteRecord55 _Last, GeoComponents.UGHmmMapMatching.State** _Dest, NativeLayouts.StateAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.avcn(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Returns a null pointer whatever A_0 holds.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** NullSequenceState(GeoComponents.UGHmmMapMatching.SequenceState** A_0)
    {
        return default(GeoComponents.UGHmmMapMatching.SequenceState**);
    }

    /// <summary>
    /// Returns an empty tag value. Neither argument is read.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag SequenceStateIteratorBase(NativeLayouts.SequenceStateIterator* A_0, GeoComponents.UGHmmMapMatching.SequenceState*** A_1)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag result = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Returns a null Int64 pointer. A_0 is not read.
    /// </summary>
    internal unsafe static System.Int64* NullSequenceStatePtr(GeoComponents.UGHmmMapMatching.SequenceState** A_0)
    {
        return default(System.Int64*);
    }

    /// <summary>
    /// Same element-scaled move as AdvanceSequenceStatePtr; the tag parameter only selects this
    /// overload.
    /// </summary>
    internal unsafe static void AdvanceSequenceStatePos(GeoComponents.UGHmmMapMatching.SequenceState*** _Where, long _Off, NativeLayouts.random_access_iterator_tag __formal)
    {
        *_Where += _Off;
    }

    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag StateIteratorBase(NativeLayouts.StateIterator* A_0, GeoComponents.UGHmmMapMatching.State*** A_1)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag result = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Guarded atjk construction, matching the other Observation builders.
    /// </summary>
    internal static unsafe void ConstructObservationCopy(NativeLayouts.ObservationAllocator* l, GeoComponents.UGHmmMapMatching.Observation* _Ptr, GeoComponents.UGHmmMapMatching.Observation* _Val)
    {
        GeoComponents.UGHmmMapMatching.Observation* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.atjk(_Ptr, _Val);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Reads the first 8 bytes of each record as an address and divides the byte gap by 8 to count
    /// pointer slots. For example, 0x1040 minus 0x1000 is 64 bytes, and 64 / 8 gives 8 slots. The
    /// result is negative when l lies before _Right.
    /// </summary>
    internal unsafe static System.Int64 SequenceStateRangeDifference(NativeLayouts.EightByteRecord55* l, NativeLayouts.SizedBlock8_064* _Right)
    {
        return (*(long*)l - *(long*)_Right) / 8;
    }

    /// <summary>
    /// Same slot count as SequenceStateRangeDifference, for EightByteRecord54 records; 0x1018 minus
    /// 0x1000 gives 24 / 8 = 3.
    /// </summary>
    internal unsafe static System.Int64 SequenceStateRangeCount(NativeLayouts.EightByteRecord54* l, NativeLayouts.SizedBlock8_063* _Right)
    {
        return (*(long*)l - *(long*)_Right) / 8;
    }

    /// <summary>
    /// The iterator's first 8 bytes hold the current slot address, and this returns that address
    /// typed as SequenceState**.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** DerefSequenceStateIterator(NativeLayouts.SequenceStateIterator* l)
    {
        return *(GeoComponents.UGHmmMapMatching.SequenceState***)l;
    }

    /// <summary>
    /// Adds 8 to the stored address, one pointer slot, and returns the same iterator so calls can
    /// chain. For example, 0x1000 becomes 0x1008.
    /// </summary>
    internal unsafe static NativeLayouts.SequenceStateIterator* IncrementSequenceStateIterator(NativeLayouts.SequenceStateIterator* l)
    {
        *(long*)l += 8L;
        return l;
    }

    /// <summary>
    /// Returns the slot address held in the first 8 bytes of the State iterator.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.State** DerefStateIterator(NativeLayouts.StateIterator* l)
    {
        return *(GeoComponents.UGHmmMapMatching.State***)l;
    }

    /// <summary>
    /// Steps the State iterator one 8-byte slot forward, in place.
    /// </summary>
    internal unsafe static NativeLayouts.StateIterator* IncrementStateIterator(NativeLayouts.StateIterator* l)
    {
        *(long*)l += 8L;
        return l;
    }

    /// <summary>
    /// Counts the State slots between two positions by dividing their byte gap by 8.
    /// </summary>
    internal unsafe static System.Int64 StateDifference(NativeLayouts.SizedBlock8_063* l, NativeLayouts.SizedBlock8_063* _Right)
    {
        return (*(long*)l - *(long*)_Right) / 8;
    }

    /// <summary>
    /// Returns the current address stored in the record as a State slot pointer.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.State** DerefStateRange(NativeLayouts.EightByteRecord55* l)
    {
        return *(GeoComponents.UGHmmMapMatching.State***)l;
    }

    /// <summary>
    /// Moves the record's address forward by one 8-byte slot and returns the record.
    /// </summary>
    internal unsafe static NativeLayouts.EightByteRecord55* IncrementStateRange(NativeLayouts.EightByteRecord55* l)
    {
        *(long*)l += 8L;
        return l;
    }

    /// <summary>
    /// Returns the current address stored in the record as a SequenceState slot pointer.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** DerefSequenceStateRange(NativeLayouts.EightByteRecord54* l)
    {
        return *(GeoComponents.UGHmmMapMatching.SequenceState***)l;
    }

    /// <summary>
    /// Moves the record's address forward by one 8-byte slot and returns the record.
    /// </summary>
    internal unsafe static NativeLayouts.EightByteRecord54* IncrementSequenceStateRange(NativeLayouts.EightByteRecord54* l)
    {
        *(long*)l += 8L;
        return l;
    }

    /// <summary>
    /// Same pointer exchange as SwapStatePtrs.
    /// </summary>
    internal unsafe static void SwapStates(GeoComponents.UGHmmMapMatching.State** _Left, GeoComponents.UGHmmMapMatching.State** _Right)
    {
        GeoComponents.UGHmmMapMatching.State* _Ptr = *_Left;
        *_Left = *_Right;
        *_Right = _Ptr;
    }

    /// <summary>
    /// Returns an empty tag value; only its type matters to the callers that take it.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag SequenceStateIteratorTag(NativeLayouts.EightByteRecord54* A_0, GeoComponents.UGHmmMapMatching.SequenceState*** A_1)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag result = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Returns an empty tag value for State ranges; the arguments are not read.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag StateIteratorTag(NativeLayouts.EightByteRecord55* A_0, GeoComponents.UGHmmMapMatching.State*** A_1)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag result = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Identity return; the same address comes back.
    /// </summary>
    internal unsafe static GeoComponents.UGHmmMapMatching.State** ReturnStatePtr(GeoComponents.UGHmmMapMatching.State** _Arg)
    {
        return _Arg;
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.Transition* ReturnTransitionPtr(GeoComponents.UGHmmMapMatching.Transition* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer value into the slot inside try. The finally block frees the slot only if
    /// the copy did not finish, and a null _Ptr skips the copy without freeing anything.
    /// </summary>
    internal static unsafe void ConstructSequenceStateAt(NativeLayouts.SequenceStateAllocator* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Exchanges two SequenceState pointers; the objects they point to stay in place.
    /// </summary>
    internal unsafe static void SwapSequenceStates(GeoComponents.UGHmmMapMatching.SequenceState** _Left, GeoComponents.UGHmmMapMatching.SequenceState** _Right)
    {
        GeoComponents.UGHmmMapMatching.SequenceState* _Ptr = *_Left;
        *_Left = *_Right;
        *_Right = _Ptr;
    }

    /// <summary>
    /// Guarded pointer copy for a State slot, with the same delete-on-exception finally as
    /// ConstructSequenceStateAt.
    /// </summary>
    internal static unsafe void ConstructStateAt(NativeLayouts.StateAllocator* l, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** ReturnSequenceStatePtrB(GeoComponents.UGHmmMapMatching.SequenceState** _Arg)
    {
        return _Arg;
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.State** ReturnStatePtrB(GeoComponents.UGHmmMapMatching.State** _Arg)
    {
        return _Arg;
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.State** ReturnStatePtrC(GeoComponents.UGHmmMapMatching.State** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded pointer copy as ConstructSequenceStateAt.
    /// </summary>
    internal static unsafe void ConstructSequenceStateSlot(NativeLayouts.SequenceStateAllocator* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded pointer copy, for a State slot.
    /// </summary>
    internal static unsafe void ConstructStateSlot(NativeLayouts.StateAllocator* l, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** ReturnSequenceStatePtrC(GeoComponents.UGHmmMapMatching.SequenceState** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded pointer copy taking the second SequenceState allocator type. The allocator itself is
    /// not read.
    /// </summary>
    internal static unsafe void AssignSequenceStateOnAlloc(NativeLayouts.SequenceStateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same exchange as SwapSequenceStates.
    /// </summary>
    internal unsafe static void SwapSequenceStatePtrs(GeoComponents.UGHmmMapMatching.SequenceState** _Left, GeoComponents.UGHmmMapMatching.SequenceState** _Right)
    {
        GeoComponents.UGHmmMapMatching.SequenceState* _Ptr = *_Left;
        *_Left = *_Right;
        *_Right = _Ptr;
    }

    /// <summary>
    /// Guarded pointer copy for a State slot. _Al is not read.
    /// </summary>
    internal static unsafe void AssignStateOnAlloc(NativeLayouts.StateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** ReturnSequenceStatePtrD(GeoComponents.UGHmmMapMatching.SequenceState** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same body as AssignSequenceStateOnAlloc.
    /// </summary>
    internal static unsafe void AssignSequenceStateOnAllocB(NativeLayouts.SequenceStateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.State** ReturnStatePtrD(GeoComponents.UGHmmMapMatching.State** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same body as AssignStateOnAlloc.
    /// </summary>
    internal static unsafe void AssignStateOnAllocB(NativeLayouts.StateAllocatorB* _Al, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded SequenceState pointer copy, identical to the other Construct variants.
    /// </summary>
    internal static unsafe void ConstructSequenceStateOnAlloc(NativeLayouts.SequenceStateAllocatorB* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGHmmMapMatching.SequenceState** ReturnSequenceStatePtrE(GeoComponents.UGHmmMapMatching.SequenceState** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded State pointer copy, identical to ConstructStateAt.
    /// </summary>
    internal static unsafe void ConstructStateOnAlloc(NativeLayouts.StateAllocatorB* l, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded SequenceState pointer copy.
    /// </summary>
    internal static unsafe void ConstructSequenceStateOnAllocB(NativeLayouts.SequenceStateAllocatorB* l, GeoComponents.UGHmmMapMatching.SequenceState** _Ptr, GeoComponents.UGHmmMapMatching.SequenceState** _Val)
    {
        GeoComponents.UGHmmMapMatching.SequenceState** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Guarded State pointer copy.
    /// </summary>
    internal static unsafe void ConstructStateOnAllocB(NativeLayouts.StateAllocatorB* l, GeoComponents.UGHmmMapMatching.State** _Ptr, GeoComponents.UGHmmMapMatching.State** _Val)
    {
        GeoComponents.UGHmmMapMatching.State** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Reads the handler value from yft once and passes it to signal for seven signal numbers in
    /// turn, so each of them gets the same handler.
    /// </summary>
    internal unsafe static void RegisterSignalHandlers()
    {
        long handler = Module1.yft;
        Module1.signal(2, handler);
        Module1.signal(4, handler);
        Module1.signal(8, handler);
        Module1.signal(11, handler);
        Module1.signal(15, handler);
        Module1.signal(21, handler);
        Module1.signal(22, handler);
    }

    /// <summary>
    /// Reinterprets the block and passes it to avez; nothing is freed here.
    /// </summary>
    internal static unsafe void ReleaseGeoLineAllocator(OpenGisDataCore.LayoutBlock32_034* l)
    {
        Module1.avez((NativeLayouts.NativeBlock24Slot74*)l);
    }

    /// <summary>
    /// Same as ReleaseGeoLineAllocator without the cast.
    /// </summary>
    internal unsafe static void ReleaseGeoLineAllocatorB(NativeLayouts.NativeBlock24Slot74* l)
    {
        Module1.avez(l);
    }

    /// <summary>
    /// Copies the first 8 bytes of l into the iterator, so the iterator starts at the address l
    /// holds first, and returns the iterator.
    /// </summary>
    internal unsafe static NativeLayouts.SizedBlock8_054* CopyGeoLineIterator(NativeLayouts.NativeBlock24Slot74* l, NativeLayouts.SizedBlock8_054* _Wherenode)
    {
        *(long*)_Wherenode = *(long*)l;
        return _Wherenode;
    }

    /// <summary>
    /// The range holds raw UGGeoLine pointers, so nothing is destroyed, and the lines they point to
    /// stay alive.
    /// </summary>
    internal static unsafe void DestroyGeoLineRange(NativeLayouts.NativeBlock24Slot74* l, GeoComponents.UGGeoLine** _First, GeoComponents.UGGeoLine** _Last)
    {
    }

    /// <summary>
    /// Empty body; neither argument is touched.
    /// </summary>
    internal static unsafe void ConstructGeoLineVectorBase(NativeLayouts.NativeBlock24Slot054* l, NativeLayouts.GeoLineBuffer* A_0)
    {
    }

    /// <summary>
    /// Returns _Right. l is not read.
    /// </summary>
    internal unsafe static NativeLayouts.GeoLineBuffer* ReturnGeoLineBuffer(NativeLayouts.NativeBlock24Slot054* l, NativeLayouts.GeoLineBuffer* _Right)
    {
        return _Right;
    }

    internal unsafe static NativeLayouts.GeoLineBuffer* ReturnGeoLineBufferB(NativeLayouts.GeoLineBuffer* __formal, NativeLayouts.GeoLineBuffer* _Right)
    {
        return _Right;
    }

    /// <summary>
    /// Frees the array with the single-argument delete. _Count is not read, so the size passed in
    /// does not affect the release.
    /// </summary>
    internal static unsafe void DeallocateGeoLineBuffer(NativeLayouts.GeoLineBuffer* __formal, GeoComponents.UGGeoLine** _Ptr, System.UInt64 _Count)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 − 1, the largest count whose byte size, count times 8, fits in a
    /// UInt64: (2^61 − 1) × 8 = 2^64 − 8. The allocation helpers reject counts above it.
    /// </summary>
    internal unsafe static System.UInt64 GeoLineMaxSize(NativeLayouts.NativeBlock24Slot74* __formal)
    {
        return 2305843009213693951L;
    }

    internal static unsafe void DestroyGeoLineRangeB(NativeLayouts.NativeBlock24Slot74* l, GeoComponents.UGGeoLine** A_0, GeoComponents.UGGeoLine** A_1)
    {
    }

    /// <summary>
    /// Returns l; the allocator carries no state to set up.
    /// </summary>
    internal unsafe static NativeLayouts.GeoLineBufferAllocator* InitGeoLineAllocator(NativeLayouts.GeoLineBufferAllocator* l)
    {
        return l;
    }

    /// <summary>
    /// Same single-argument delete as DeallocateGeoLineBuffer; the count argument is ignored.
    /// </summary>
    internal static unsafe void DeallocateGeoLineBufferB(NativeLayouts.GeoLineBufferAllocator* _Al, GeoComponents.UGGeoLine** _Ptr, System.UInt64 A_2)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns l unchanged; no fields are set.
    /// </summary>
    internal unsafe static NativeLayouts.GeoLineBuffer* InitGeoLineBuffer(NativeLayouts.GeoLineBuffer* l)
    {
        return l;
    }

    internal unsafe static NativeLayouts.GeoLineBuffer* InitGeoLineBuffer(NativeLayouts.GeoLineBuffer* l, NativeLayouts.GeoLineBufferAllocator* _Right)
    {
        return l;
    }

    /// <summary>
    /// A count of 0 returns null without touching new or aysn. A count above the bound leaves
    /// result null, so aysn runs. Otherwise new gets count × 8 bytes, so a count of 3 requests 24,
    /// and a null from new also sends control to aysn. If aysn returns, null is returned.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** AllocateGeoLineBuffer(NativeLayouts.GeoLineBuffer* l, System.UInt64 _Count)
    {
        void* result = null;
        bool flag = _Count != 0UL;
        if (flag)
        {
            // The bound is checked before multiplying so the byte size cannot wrap. At 2^61 the
            // product would be 2^64, which wraps to 0.
            bool flag2 = _Count > 2305843009213693951UL;
            if (!flag2)
            {
                result = Module1.@new(_Count * 8UL);
            }
            // A null result here means either an oversized count or a failed new, and both take
            // the aysn path.
            bool flag3 = result == null;
            if (flag3)
            {
                Module1.aysn();
                return default(GeoComponents.UGGeoLine**);
            }
        }
        return (GeoComponents.UGGeoLine**)result;
    }

    internal unsafe static NativeLayouts.GeoLineBufferAllocator* ReturnGeoLineAllocatorB(NativeLayouts.GeoLineBufferAllocator* l, NativeLayouts.GeoLineBufferAllocator* _Al)
    {
        return l;
    }

    /// <summary>
    /// Stores _Parg as the iterator's position. _Pvector is not read.
    /// </summary>
    internal unsafe static NativeLayouts.SizedBlock8_054* MakeGeoLineIterator(NativeLayouts.SizedBlock8_054* l, GeoComponents.UGGeoLine** _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(GeoComponents.UGGeoLine***)l = _Parg;
        return l;
    }

    /// <summary>
    /// Returns _Right. l is not read.
    /// </summary>
    internal unsafe static NativeLayouts.GeoLineBufferAllocator* ReturnGeoLineAllocatorC(NativeLayouts.GeoLineBufferAllocator* l, NativeLayouts.GeoLineBufferAllocator* _Right)
    {
        return _Right;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.GeoLineBufferAllocator* InitGeoLineAllocator(NativeLayouts.GeoLineBufferAllocator* l, NativeLayouts.GeoLineBufferAllocator* A_1)
    {
        return l;
    }

    /// <summary>
    /// Same three-way outcome as AllocateGeoLineBuffer: null for zero, aysn for too large or a
    /// failed new, otherwise a count × 8 byte block. The allocator argument is unused.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** AllocateGeoLineBufferB(NativeLayouts.GeoLineBufferAllocator* __formal, System.UInt64 _Count)
    {
        void* result = null;
        bool flag = _Count != 0UL;
        if (flag)
        {
            bool flag2 = _Count > 2305843009213693951UL;
            if (!flag2)
            {
                result = Module1.@new(_Count * 8UL);
            }
            bool flag3 = result == null;
            if (flag3)
            {
                Module1.aysn();
                return default(GeoComponents.UGGeoLine**);
            }
        }
        return (GeoComponents.UGGeoLine**)result;
    }

    /// <summary>
    /// Same 2^61 − 1 bound as GeoLineMaxSize.
    /// </summary>
    internal unsafe static System.UInt64 GeoLineBufferMaxSize(NativeLayouts.GeoLineBuffer* __formal)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Same bound; A_0 is not read.
    /// </summary>
    internal unsafe static System.UInt64 GeoLineAllocatorMaxSize(NativeLayouts.GeoLineBufferAllocator* A_0)
    {
        return 2305843009213693951L;
    }

    internal unsafe static System.UInt64 GeoLineAllocatorMaxSizeB(NativeLayouts.GeoLineBufferAllocator* __formal)
    {
        return 2305843009213693951L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GeoLineBufferEquals(NativeLayouts.GeoLineBuffer* _Left, NativeLayouts.GeoLineBuffer* _Right)
    {
        return false;
    }

    /// <summary>
    /// Passes the start, count and allocator to avgz with a zero long and a default tag value.
    /// </summary>
    internal static unsafe void UninitFillPoints(OpenGisDataCore.OgdcPoint2D* _First, System.UInt64 _Count, NativeLayouts.PointAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        Module1.avgz(_First, _Count, _Al, 0L, _Nonscalar_ptr_iterator_tag);
    }

    internal unsafe static GeoComponents.UGGeoLine** ReturnGeoLinePtr(GeoComponents.UGGeoLine** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Guarded UGGeoLine pointer copy, with the same delete-on-exception finally as the other
    /// Construct helpers.
    /// </summary>
    internal static unsafe void ConstructGeoLineAt(NativeLayouts.GeoLineBuffer* l, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        GeoComponents.UGGeoLine** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Null-guarded pointer store into a UGGeoLine slot, with no cleanup path.
    /// </summary>
    internal static unsafe void AssignGeoLineAt(NativeLayouts.GeoLineBuffer* l, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// The slots hold raw pointers, so there is nothing to destroy.
    /// </summary>
    internal unsafe static void DestroyGeoLines(GeoComponents.UGGeoLine** _First, GeoComponents.UGGeoLine** _Last, NativeLayouts.GeoLineBuffer* l)
    {
    }

    /// <summary>
    /// Same bounded allocation as AllocateGeoLineBuffer. The second argument is only used to pick
    /// the element type.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** AllocateGeoLineArray(System.UInt64 _Count, GeoComponents.UGGeoLine** __formal)
    {
        void* result = null;
        bool flag = _Count != 0UL;
        if (flag)
        {
            bool flag2 = _Count > 2305843009213693951UL;
            if (!flag2)
            {
                result = Module1.@new(_Count * 8UL);
            }
            bool flag3 = result == null;
            if (flag3)
            {
                Module1.aysn();
                return default(GeoComponents.UGGeoLine**);
            }
        }
        return (GeoComponents.UGGeoLine**)result;
    }

    /// <summary>
    /// Forwards the iterator range, destination and buffer to avhi with a default tag value and
    /// returns avhi's result.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** UninitCopyGeoLines(NativeLayouts.SizedBlock8_054 _First, NativeLayouts.SizedBlock8_054 _Last, GeoComponents.UGGeoLine** _Dest, NativeLayouts.GeoLineBuffer* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.avhi(_First, _Last, _Dest, _Al, _Nonscalar_ptr_iterator_tag);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GeoLineBufferNotEquals(NativeLayouts.GeoLineBuffer* _Left, NativeLayouts.GeoLineBuffer* _Right)
    {
        return true;
    }

    /// <summary>
    /// Returns an empty scalar-pointer tag, while the range helpers above return the non-scalar
    /// one. The arguments are not read.
    /// </summary>
    internal unsafe static NativeLayouts._Scalar_ptr_iterator_tag ScalarIteratorTag(GeoComponents.UGGeoLine** A_0, GeoComponents.UGGeoLine** A_1)
    {
        NativeLayouts._Scalar_ptr_iterator_tag result = default(NativeLayouts._Scalar_ptr_iterator_tag);
        return result;
    }

    internal unsafe static GeoComponents.UGGeoLine** ReturnGeoLinePtrB(GeoComponents.UGGeoLine** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guarded UGGeoLine pointer copy. _Al is not read.
    /// </summary>
    internal static unsafe void ConstructGeoLineOnAlloc(NativeLayouts.GeoLineBufferAllocator* _Al, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        GeoComponents.UGGeoLine** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    internal unsafe static GeoComponents.UGGeoLine** ReturnGeoLinePtrC(GeoComponents.UGGeoLine** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Null-guarded pointer store; _Al is not read.
    /// </summary>
    internal static unsafe void AssignGeoLineOnAlloc(NativeLayouts.GeoLineBufferAllocator* _Al, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Empty overload taking the scalar tag; the raw pointers need no teardown.
    /// </summary>
    internal unsafe static void DestroyGeoLines(GeoComponents.UGGeoLine** _First, GeoComponents.UGGeoLine** _Last, NativeLayouts.GeoLineBuffer* l, NativeLayouts._Scalar_ptr_iterator_tag __formal)
    {
    }

    /// <summary>
    /// Calls ayrj with the slot alone and no source value, under the same null skip and
    /// delete-on-exception cleanup as the other builders.
    /// </summary>
    internal static unsafe void ConstructPointAt(NativeLayouts.PointAllocator* l, OpenGisDataCore.OgdcPoint2D* _Ptr)
    {
        OpenGisDataCore.OgdcPoint2D* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.ayrj(_Ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Null-guarded pointer store into a UGGeoLine slot.
    /// </summary>
    internal static unsafe void AssignGeoLineSlot(NativeLayouts.GeoLineBufferAllocator* l, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        bool flag = _Ptr != null;
        if (flag)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Returns an empty non-scalar tag; neither argument is read.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag GeoLineIteratorTag(NativeLayouts.SizedBlock8_054* A_0, GeoComponents.UGGeoLine*** A_1)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag result = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Returns true for any pair, so two of these allocators always count as interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GeoLineAllocatorEquals(NativeLayouts.GeoLineBufferAllocator* l, NativeLayouts.GeoLineBufferAllocator* A_1)
    {
        return true;
    }

    /// <summary>
    /// Guarded UGGeoLine pointer copy, identical to ConstructGeoLineOnAlloc.
    /// </summary>
    internal static unsafe void ConstructGeoLineSlot(NativeLayouts.GeoLineBufferAllocator* l, GeoComponents.UGGeoLine** _Ptr, GeoComponents.UGGeoLine** _Val)
    {
        GeoComponents.UGGeoLine** _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                *_Ptr = *_Val;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns a null pointer whatever A_0 holds.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** NullGeoLinePtr(GeoComponents.UGGeoLine** A_0)
    {
        return default(GeoComponents.UGGeoLine**);
    }

    /// <summary>
    /// Same guarded ayrj call as ConstructPointAt, taking the buffer allocator type.
    /// </summary>
    internal static unsafe void ConstructPointOnAlloc(NativeLayouts.PointBufferAllocator* _Al, OpenGisDataCore.OgdcPoint2D* _Ptr)
    {
        OpenGisDataCore.OgdcPoint2D* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.ayrj(_Ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded ayrj call; the allocator is not read.
    /// </summary>
    internal static unsafe void ConstructPointSlot(NativeLayouts.PointBufferAllocator* l, OpenGisDataCore.OgdcPoint2D* _Ptr)
    {
        OpenGisDataCore.OgdcPoint2D* _Left = _Ptr;
        bool flag = false;
        try
        {
            bool flag2 = _Ptr == null;
            if (!flag2)
            {
                Module1.ayrj(_Ptr);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)_Left, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the UGGeoLine slot address held in the iterator's first 8 bytes.
    /// </summary>
    internal unsafe static GeoComponents.UGGeoLine** DerefGeoLineIterator(NativeLayouts.SizedBlock8_054* l)
    {
        return *(GeoComponents.UGGeoLine***)l;
    }

    /// <summary>
    /// Steps the iterator one 8-byte slot forward in place; 0x2000 becomes 0x2008.
    /// </summary>
    internal unsafe static NativeLayouts.SizedBlock8_054* IncrementGeoLineIterator(NativeLayouts.SizedBlock8_054* l)
    {
        *(long*)l += 8L;
        return l;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GeoLineIteratorEquals(NativeLayouts.SizedBlock8_054* l, NativeLayouts.SizedBlock8_054* _Right)
    {
        return *(long*)l != *(long*)_Right;
    }
}
